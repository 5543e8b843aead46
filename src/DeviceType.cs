using System.Drawing;
using System.Windows.Forms;

namespace DriverDAC
{
    /// <summary>
    /// Classe che identifica il tipo di scheda.
    /// </summary>
    public class DeviceType
    {
        /// <summary>
        /// Starts as NOT_INIT (zero) and is set once by Type; every later read returns the cached
        /// value.
        /// </summary>
        private static DeviceTypeEnum pType;

        /// <summary>
        /// Enumerazione che definisce il tipo di scheda.
        /// </summary>
        public enum DeviceTypeEnum
        {
            /// <summary>
            /// Scheda non inizializzata.
            /// </summary>
            NOT_INIT = 0,

            /// <summary>
            /// Scheda sconosciuta.
            /// </summary>
            UNKNOWN,

            /// <summary>
            /// Scheda DD1050
            /// </summary>
            DD1050,

            /// <summary>
            /// Scheda DD2050
            /// </summary>
            DD2050,

            /// <summary>
            /// Scheda DD1010
            /// </summary>
            DD1010,

            /// <summary>
            /// Scheda DD1050X
            /// </summary>
            DD1050X,

            /// <summary>
            /// Scheda DD2050X
            /// </summary>
            DD2050X,
        }

        /// <summary>
        /// Tipo scheda.
        /// </summary>
        public static DeviceTypeEnum Type
        {
            get
            {
                // Detection runs only on the first read, so later changes to screen size do not
                // affect the result.
                if (pType != DeviceTypeEnum.NOT_INIT)
                {
                    return pType;
                }

                byte ModelDD1010 = (byte)option_io.Instance.GetDebugRegisterDD1010();
                // Only the high nibble is compared; for example a register value 0xC7 masks to
                // 0xC0 and selects DD1010.
                if ((ModelDD1010 & 0xF0) == 0xC0)
                {
                    pType = DeviceTypeEnum.DD1010;
                    return pType;
                }

                byte ModelDD1050X = (byte)option_io.Instance.GetDebugRegisterDD1050X();
                // Checked only after the DD1010 test fails, so the order of the register checks
                // decides which model wins.
                if ((ModelDD1050X & 0xF0) == 0xD0)
                {
                    Rectangle resolution = Screen.PrimaryScreen.Bounds;
                    // Both X models share the same register signature and are told apart by screen
                    // height alone: below 500 pixels is the smaller model.
                    if (resolution.Height < 500)
                    {
                        pType = DeviceTypeEnum.DD1050X;
                    }
                    else
                    {
                        pType = DeviceTypeEnum.DD2050X;
                    }

                    return pType;
                }

                // Fallback when neither register matches; the type is then guessed from the screen
                // height alone, so UNKNOWN is never assigned here.
                Rectangle resolutionOld = Screen.PrimaryScreen.Bounds;
                if (resolutionOld.Height < 500)
                {
                    pType = DeviceTypeEnum.DD1050;
                }
                else
                {
                    pType = DeviceTypeEnum.DD2050;
                }

                return pType;
            }
        }
    }
}
