using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace DriverDAC
{
    /// <summary>
    /// Tipo scheda dai registri di debug, sotto lo schermo 800x480 del comando di test.
    /// </summary>
    public class DeviceTypeTests
    {
        [Theory]
        [InlineData("C7", "D3", DeviceType.DeviceTypeEnum.DD1010)]
        [InlineData(null, "D3", DeviceType.DeviceTypeEnum.DD1050X)]
        [InlineData(null, null, DeviceType.DeviceTypeEnum.DD1050)]
        public void TypeComesFromTheRegistersAndIsKept(string dd1010, string dd1050x, DeviceType.DeviceTypeEnum expected)
        {
            // Reflection resets the private cache to NOT_INIT so each data row computes the type
            // again instead of returning the previous row's value.
            typeof(DeviceType).GetField("pType", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, DeviceType.DeviceTypeEnum.NOT_INIT);
            Environment.SetEnvironmentVariable("DEBUG_REGISTER_DD1010", dd1010);
            Environment.SetEnvironmentVariable("DEBUG_REGISTER_DD1050X", dd1050x);
            Assert.Equal(expected, DeviceType.Type);

            // Changing a register after the first read must leave the result unchanged, showing
            // the type is kept.
            Environment.SetEnvironmentVariable("DEBUG_REGISTER_DD1010", "C0");
            Assert.Equal(expected, DeviceType.Type);
        }
    }

    /// <summary>
    /// Scheda DAC negli slot, simulata dalle variabili I2C_SLOT.
    /// </summary>
    public class ManagerTests
    {
        [Fact]
        public void ValidCardSeesTheCardOnEveryCall()
        {
            Environment.SetEnvironmentVariable("I2C_SLOT2", null);
            Assert.False(Manager.ValidCard(Manager.SlotID.SLOT2));

            Environment.SetEnvironmentVariable("I2C_SLOT2", "ESPANSIONE_DAC_ADC_IMPCOUNT");
            Assert.True(Manager.ValidCard(Manager.SlotID.SLOT2));
        }

        [Fact]
        public void SetOutputWritesTheWordToTheCardOnly()
        {
            StringWriter written = new StringWriter();
            Console.SetOut(written);
            Environment.SetEnvironmentVariable("I2C_SLOT1", "ESPANSIONE_DAC_ADC_IMPCOUNT");
            Environment.SetEnvironmentVariable("I2C_SLOT3", null);

            Assert.Equal(Manager.CmdResult.OK, Manager.SetOutput(Manager.SlotID.SLOT1, 1234));
            Assert.Equal(Manager.CmdResult.NO_CARD, Manager.SetOutput(Manager.SlotID.SLOT3, 1234));
            // 70000 is above 65535, so write_word_reg returns false and prints nothing.
            Assert.Equal(Manager.CmdResult.ERROR, Manager.SetOutput(Manager.SlotID.SLOT1, 70000));
            // Only the first SLOT1 write reaches the output.
            Assert.Equal("I2C slot 1: register 0x58 <- 1234" + Environment.NewLine, written.ToString());
        }
    }
}
