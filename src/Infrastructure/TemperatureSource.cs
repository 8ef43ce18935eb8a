/*
 * Reads a value from a device through the native GMH3x32E library over a COM port. The constructor
 * opens the port numbered by Appsettings.GMHPort at 4800 baud. GetTemperature asks device address
 * 1 for one floating-point value, and Dispose closes the port.
 */
using System;
using System.Runtime.InteropServices;

namespace Jaltelio.Common.Ui.GenesisToolBox.Infrastructure
{
    public class TemperatureSource : IDisposable
    {
        private readonly bool connected;

        [DllImport("GMH3x32E.dll")]
        public static extern short UniversalOpenCom([MarshalAs(UnmanagedType.I2)] short ini16COMPortNumber, UInt32 inui32BaudRate, [MarshalAs(UnmanagedType.I2)] short inui16ConverterType, [MarshalAs(UnmanagedType.I2)] short ini16Parity, [MarshalAs(UnmanagedType.I2)] short ini16StoppBits);

        [DllImport("GMH3x32E.dll")]
        public static extern short GMH_CloseCom();

        [DllImport("GMH3x32E.dll")]
        public static extern unsafe short GMH_Transmit([MarshalAs(UnmanagedType.I2)] short ini16DeviceAddress, [MarshalAs(UnmanagedType.I2)] short ini16TransmitCode, [MarshalAs(UnmanagedType.I2)] short* refi16ptrPriority, [MarshalAs(UnmanagedType.R8)] double* refdblptrFloatValue, int* refi32ptrIntegerValue);

        public TemperatureSource()
        {
            // connected is true only when the open call returns 2.
            connected = UniversalOpenCom(Appsettings.GMHPort, 4800, 8, 0, 0) == 2;
        }

        public unsafe double GetTemperature()
        {
            try
            {
                short Priority = 0;
                // Preset to double.MinValue, so a call that does not write the value returns that
                // rather than 0.
                double Float = double.MinValue;
                int Integer = 0;
                // The return code is ignored; only the value written into Float is returned.
                GMH_Transmit(1, 0, &Priority, &Float, &Integer);
                return Float;
            }
            catch
            {
                // Reached for managed exceptions from the call, such as DllNotFoundException when
                // the library cannot be loaded.
                return 0;
            }
        }

        public void Dispose()
        {
            GMH_CloseCom();
        }
    }
}
