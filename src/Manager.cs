namespace DriverDAC
{
    /// <summary>
    /// Classe di gestione della scheda.
    /// </summary>
    public class Manager
    {
        /// <summary>
        /// Enumerazione che definisce lo slot dove si trova la scheda.
        /// </summary>
        public enum SlotID
        {
            /// <summary>
            /// Slot 1
            /// </summary>
            SLOT1 = 1,

            /// <summary>
            /// Slot 2
            /// </summary>
            SLOT2 = 2,

            /// <summary>
            /// Slot 3
            /// </summary>
            SLOT3 = 3,
        };

        /// <summary>
        /// Enumerazione che definisce il tipo di risultato del comando.
        /// </summary>
        public enum CmdResult
        {
            /// <summary>
            /// Scheda non trovata.
            /// </summary>
            NO_CARD = 0,

            /// <summary>
            /// Errore.
            /// </summary>
            ERROR,

            /// <summary>
            /// Operazione ok.
            /// </summary>
            OK
        };

        /// <summary>
        /// Imposta su scheda il valore desiderato.
        /// </summary>
        /// <param name="CardSlot">Slot della scheda.</param>
        /// <param name="Value">Valore da impostare.</param>
        /// <returns>Esito dell'operazione.</returns>
        public static CmdResult SetOutput(SlotID CardSlot, decimal Value)
        {
            // The enum values 1 to 3 are passed unchanged as the slot number, so the enum
            // numbering must match the hardware slot numbering.
            int iSlot = (int)CardSlot;

            // A slot holding any other expansion type, or none, yields NO_CARD before anything is
            // written to the bus.
            if (i2c_slot.Instance.get_option_card(iSlot) != i2c_slot.tipo_espansione.ESPANSIONE_DAC_ADC_IMPCOUNT)
            {
                return CmdResult.NO_CARD;
            }

            // Register address on the card where the output value is written; only used for this
            // write.
            const int I2C_FSC_BASE_ADDR = 0x58;

            // A false return from the write is reported as ERROR, kept distinct from NO_CARD so
            // callers can tell a missing card from a failed write.
            if (!i2c_slot.Instance.write_word_reg(iSlot, I2C_FSC_BASE_ADDR, Value))
            {
                return CmdResult.ERROR;
            }

            return CmdResult.OK;
        }

        /// <summary>
        /// Verifica se nello slot è installata la scheda desiderata.
        /// </summary>
        /// <param name="CardSlot">Slot da verificare.</param>
        public static bool ValidCard(SlotID CardSlot)
        {
            // Same card check as SetOutput; it reads the hardware on every call and caches
            // nothing.
            int iSlot = (int)CardSlot;
            return i2c_slot.Instance.get_option_card(iSlot) == i2c_slot.tipo_espansione.ESPANSIONE_DAC_ADC_IMPCOUNT;
        }
    }
}
