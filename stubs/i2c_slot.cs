// Stand-in for the board's i2c_slot driver, which talks to hardware that is not here. The card in
// slot N is read on every call from the environment variable I2C_SLOT<N> by its member name of
// tipo_espansione (NESSUNA when unset); a word written to a card is printed to standard output.
using System;

namespace DriverDAC
{
    /// <summary>
    /// Stand-in del driver i2c_slot della scheda.
    /// </summary>
    public class i2c_slot
    {
        /// <summary>
        /// Istanza condivisa.
        /// </summary>
        public static readonly i2c_slot Instance = new i2c_slot();

        /// <summary>
        /// Tipo di scheda di espansione in uno slot.
        /// </summary>
        public enum tipo_espansione
        {
            /// <summary>
            /// Nessuna scheda.
            /// </summary>
            NESSUNA = 0,

            /// <summary>
            /// Scheda DAC/ADC.
            /// </summary>
            ESPANSIONE_DAC_ADC_IMPCOUNT,
        }

        /// <summary>
        /// Scheda installata nello slot.
        /// </summary>
        /// <param name="slot">Numero dello slot.</param>
        public tipo_espansione get_option_card(int slot)
        {
            string card = Environment.GetEnvironmentVariable("I2C_SLOT" + slot);
            return card == null ? tipo_espansione.NESSUNA : (tipo_espansione)Enum.Parse(typeof(tipo_espansione), card);
        }

        /// <summary>
        /// Scrive una word a 16 bit nel registro della scheda nello slot.
        /// </summary>
        /// <param name="slot">Numero dello slot.</param>
        /// <param name="reg">Registro della scheda.</param>
        /// <param name="value">Valore da scrivere.</param>
        /// <returns>False se lo slot è vuoto o il valore non sta in una word.</returns>
        public bool write_word_reg(int slot, int reg, decimal value)
        {
            if (get_option_card(slot) == tipo_espansione.NESSUNA || value < 0 || value > 65535)
            {
                return false;
            }

            Console.WriteLine("I2C slot {0}: register 0x{1:X2} <- {2}", slot, reg, (ushort)value);
            return true;
        }
    }
}
