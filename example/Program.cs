using System;

namespace DriverDAC
{
    /// <summary>
    /// Esempio d'uso: imposta il valore sulla scheda nello slot indicato.
    /// </summary>
    public class Program
    {
        /// <summary>
        /// Argomenti: slot (SLOT1, SLOT2 o SLOT3) e valore.
        /// </summary>
        public static void Main(string[] args)
        {
            Manager.SlotID slot = (Manager.SlotID)Enum.Parse(typeof(Manager.SlotID), args[0]);
            decimal value = decimal.Parse(args[1]);
            Console.WriteLine("Type: " + DeviceType.Type);
            Console.WriteLine("ValidCard: " + Manager.ValidCard(slot));
            Console.WriteLine("SetOutput: " + Manager.SetOutput(slot, value));
        }
    }
}
