// Stand-in for the board's option_io driver, which talks to hardware that is not here. Each debug
// register is read on every call from the environment variable DEBUG_REGISTER_DD1010 or
// DEBUG_REGISTER_DD1050X as hexadecimal (for example C7), 0 when unset.
using System;

namespace DriverDAC
{
    /// <summary>
    /// Stand-in del driver option_io della scheda.
    /// </summary>
    public class option_io
    {
        /// <summary>
        /// Istanza condivisa.
        /// </summary>
        public static readonly option_io Instance = new option_io();

        /// <summary>
        /// Valore del registro di debug DD1010.
        /// </summary>
        public int GetDebugRegisterDD1010()
        {
            return Convert.ToInt32(Environment.GetEnvironmentVariable("DEBUG_REGISTER_DD1010") ?? "0", 16);
        }

        /// <summary>
        /// Valore del registro di debug DD1050X.
        /// </summary>
        public int GetDebugRegisterDD1050X()
        {
            return Convert.ToInt32(Environment.GetEnvironmentVariable("DEBUG_REGISTER_DD1050X") ?? "0", 16);
        }
    }
}
