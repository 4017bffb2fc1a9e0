// STAND-IN for the FTDI D2XX driver's .NET wrapper (FTD2XX_NET) and for one μArt board (FT230X).
// Neither the native driver nor a device is available on the build and test machines. This class keeps one
// board on the factory test jig in memory (TXD wired to RXD, RTS to CTS, CBUS0 to CBUS3) and offers only the
// members that muArt calls. On a PC with the driver, FTDI's own FTD2XX_NET.dll takes the place of this assembly.
using System;
using System.Collections.Generic;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK = 0,
            FT_INVALID_HANDLE = 1,
            FT_DEVICE_NOT_FOUND = 2,
            FT_DEVICE_NOT_OPENED = 3,
            FT_INVALID_PARAMETER = 6
        }

        [Flags]
        public enum FT_FLAGS : uint
        {
            FT_FLAGS_OPENED = 0x01
        }

        public enum FT_DEVICE : uint
        {
            FT_DEVICE_X_SERIES = 9
        }

        public enum FT_XSERIES_CBUS_OPTIONS : byte
        {
            FT_CBUS_TXLED = 0x01,
            FT_CBUS_RXLED = 0x02,
            FT_CBUS_TXRXLED = 0x03,
            FT_CBUS_SLEEP = 0x05,
            FT_CBUS_Drive_0 = 0x06,
            FT_CBUS_Drive_1 = 0x07,
            FT_CBUS_GPIO = 0x08,
            FT_CBUS_TXDEN = 0x09,
            FT_CBUS_CLK24MHz = 0x0A,
            FT_CBUS_CLK12MHz = 0x0B,
            FT_CBUS_CLK6MHz = 0x0C,
            FT_CBUS_BCD_Charger = 0x0D,
            FT_CBUS_BCD_Charger_N = 0x0E
        }

        public class FT_DEVICE_INFO_NODE
        {
            public FT_FLAGS Flags;
            public FT_DEVICE Type;
        }

        public class FT_XSERIES_EEPROM_STRUCTURE
        {
            public string Manufacturer, ManufacturerID, Description, SerialNumber;
            public bool SerNumEnable, PullDownEnable, RemoteWakeup, SelfPowered;
            public byte IsVCP, BCDEnable, BCDForceCbusPWREN;
            public byte InvertTXD, InvertRXD, InvertRTS, InvertCTS, InvertDTR, InvertDSR, InvertDCD, InvertRI;
            public byte ACSlowSlew, ACSchmittInput, ACDriveCurrent, ADSlowSlew, ADSchmittInput, ADDriveCurrent;
            public FT_XSERIES_CBUS_OPTIONS Cbus0, Cbus1, Cbus2, Cbus3;
        }

        const byte CBUS_BITBANG = 0x20;
        const int COM_PORT = 3;

        // the board
        readonly FT_XSERIES_EEPROM_STRUCTURE eeprom = new FT_XSERIES_EEPROM_STRUCTURE
        {
            Manufacturer = "FTDI", ManufacturerID = "FT", Description = "FT230X Basic UART", SerialNumber = "DK0A3F7Q",
            SerNumEnable = true, RemoteWakeup = true, IsVCP = 1, ACDriveCurrent = 4, ADDriveCurrent = 4,
            Cbus0 = FT_XSERIES_CBUS_OPTIONS.FT_CBUS_TXDEN, Cbus1 = FT_XSERIES_CBUS_OPTIONS.FT_CBUS_RXLED,
            Cbus2 = FT_XSERIES_CBUS_OPTIONS.FT_CBUS_TXLED, Cbus3 = FT_XSERIES_CBUS_OPTIONS.FT_CBUS_SLEEP
        };
        readonly byte[] userArea = new byte[128];
        readonly Queue<byte> loopback = new Queue<byte>();
        bool rts;
        byte bitMask, bitMode;
        bool reenumerating;

        // the handle
        bool opened;

        static void Copy(FT_XSERIES_EEPROM_STRUCTURE from, FT_XSERIES_EEPROM_STRUCTURE to)
        {
            foreach (var field in typeof(FT_XSERIES_EEPROM_STRUCTURE).GetFields())
                field.SetValue(to, field.GetValue(from));
        }

        public FT_STATUS GetDeviceList(out FT_DEVICE_INFO_NODE[] devicelist)
        {
            // After CyclePort, exactly one call lists no device and clears the flag, so the board
            // is back on the next call. A real device stays absent until it has re-enumerated.
            devicelist = reenumerating ? new FT_DEVICE_INFO_NODE[0] :
                new[] { new FT_DEVICE_INFO_NODE { Flags = opened ? FT_FLAGS.FT_FLAGS_OPENED : 0, Type = FT_DEVICE.FT_DEVICE_X_SERIES } };
            reenumerating = false;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenByIndex(uint index)
        {
            if (index != 0 || reenumerating) return FT_STATUS.FT_DEVICE_NOT_FOUND;
            if (opened) return FT_STATUS.FT_DEVICE_NOT_OPENED;
            opened = true;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Close()
        {
            if (!opened) return FT_STATUS.FT_INVALID_HANDLE;
            opened = false;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS CyclePort()
        {
            if (!opened) return FT_STATUS.FT_INVALID_HANDLE;
            opened = false;
            reenumerating = true;
            rts = false;
            bitMode = 0;
            loopback.Clear();
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetCOMPortNumber(out int comPortNumber)
        {
            comPortNumber = -1;
            if (!opened) return FT_STATUS.FT_INVALID_HANDLE;
            // A fixed number here, whereas the real wrapper returns the port the driver assigned.
            comPortNumber = COM_PORT;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS ReadXSeriesEEPROM(FT_XSERIES_EEPROM_STRUCTURE ee)
        {
            if (!opened) return FT_STATUS.FT_INVALID_HANDLE;
            Copy(eeprom, ee);
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS WriteXSeriesEEPROM(FT_XSERIES_EEPROM_STRUCTURE ee)
        {
            if (!opened) return FT_STATUS.FT_INVALID_HANDLE;
            // Takes effect at once here, whereas a real chip applies new EEPROM settings only
            // after it re-enumerates.
            Copy(ee, eeprom);
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS EEUserAreaSize(ref uint UASize)
        {
            if (!opened) return FT_STATUS.FT_INVALID_HANDLE;
            UASize = (uint)userArea.Length;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS EEReadUserArea(byte[] UserAreaDataBuffer, ref uint numBytesRead)
        {
            if (!opened) return FT_STATUS.FT_INVALID_HANDLE;
            numBytesRead = (uint)Math.Min(UserAreaDataBuffer.Length, userArea.Length);
            Array.Copy(userArea, UserAreaDataBuffer, numBytesRead);
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS EEWriteUserArea(byte[] UserAreaDataBuffer)
        {
            if (!opened) return FT_STATUS.FT_INVALID_HANDLE;
            if (UserAreaDataBuffer.Length > userArea.Length) return FT_STATUS.FT_INVALID_PARAMETER;
            Array.Copy(UserAreaDataBuffer, userArea, UserAreaDataBuffer.Length);
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS SetBaudRate(uint BaudRate)
        {
            // The rate is ignored here, whereas the real call sets the chip's baud rate.
            return opened ? FT_STATUS.FT_OK : FT_STATUS.FT_INVALID_HANDLE;
        }

        public FT_STATUS SetTimeouts(uint ReadTimeout, uint WriteTimeout)
        {
            return opened ? FT_STATUS.FT_OK : FT_STATUS.FT_INVALID_HANDLE;
        }

        // TXD is wired to RXD: what is written comes back on Read
        public FT_STATUS Write(byte[] dataBuffer, int numBytesToWrite, ref uint numBytesWritten)
        {
            if (!opened) return FT_STATUS.FT_INVALID_HANDLE;
            for (int i = 0; i < numBytesToWrite; ++i)
                loopback.Enqueue(dataBuffer[i]);
            numBytesWritten = (uint)numBytesToWrite;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Read(byte[] dataBuffer, uint numBytesToRead, ref uint numBytesRead)
        {
            if (!opened) return FT_STATUS.FT_INVALID_HANDLE;
            numBytesRead = 0;
            // Returns at once with whatever is queued, whereas the real Read waits up to the read
            // timeout for the requested count.
            while (numBytesRead < numBytesToRead && loopback.Count > 0)
                dataBuffer[numBytesRead++] = loopback.Dequeue();
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS SetRTS(bool Enable)
        {
            if (!opened) return FT_STATUS.FT_INVALID_HANDLE;
            rts = Enable;
            return FT_STATUS.FT_OK;
        }

        // RTS is wired to CTS (bit 0x10 of the modem status)
        public FT_STATUS GetModemStatus(ref byte ModemStatus)
        {
            if (!opened) return FT_STATUS.FT_INVALID_HANDLE;
            // Only CTS follows RTS, and the DSR, RI and DCD bits always read 0 here, unlike a real
            // port.
            ModemStatus = (byte)(rts ? 0x10 : 0x00);
            return FT_STATUS.FT_OK;
        }

        // Mask: the high nibble makes CBUS3..0 outputs, the low nibble gives their levels
        public FT_STATUS SetBitMode(byte Mask, byte BitMode)
        {
            if (!opened) return FT_STATUS.FT_INVALID_HANDLE;
            bitMask = Mask;
            bitMode = BitMode;
            return FT_STATUS.FT_OK;
        }

        // CBUS0 is wired to CBUS3: in CBUS bit-bang mode CBUS3 reads the level driven on CBUS0
        public FT_STATUS GetPinStates(ref byte BitMode)
        {
            if (!opened) return FT_STATUS.FT_INVALID_HANDLE;
            // Undriven pins read 0 here, and so do all pins outside CBUS bit-bang mode, whereas
            // real pins report their level. For example, Mask 0x11 gives driven 0x01 and a result
            // of 0x09.
            int driven = bitMode == CBUS_BITBANG ? bitMask & (bitMask >> 4) & 0x0F : 0;
            BitMode = (byte)(driven | (driven & 0x01) << 3);
            return FT_STATUS.FT_OK;
        }
    }
}
