/*
 * Runs a Windows Forms tool that configures one FTDI X-series USB-UART adapter, in one of two
 * modes. In settings mode it reads the chip EEPROM and a signed product record from the user area,
 * shows them, and lets the user rewrite three CBUS pin functions or restore defaults. In factory
 * mode a background thread runs a state machine: it waits for a unit, writes a new product record
 * and defaults, waits for re-enumeration, then runs loopback tests. Plug and unplug events arrive
 * in WndProc, are posted to the UI thread, and end in OpenDevice, which fills or clears
 * DeviceConfig and always signals DeviceChangeEvent. The worker reads DeviceConfig being null as
 * "no device present", and Globals.ftdi is locked around opening, programming and testing.
 */
using FTD2XX_NET;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static FTD2XX_NET.FTDI;

namespace muArt
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// factoryKey is only copied into txtPriv; the mass-programming thread later reads it from
        /// that text box, so the user can still edit it before starting.
        /// </summary>
        public MainForm(bool factoryMode, string factoryKey)
        {
            InitializeComponent();
            // Centres the wait table once by hand, because the SizeChanged handler may not run
            // before the form is first shown.
            panelWait_SizeChanged(null, null);
            FactoryMode = factoryMode;
            txtPriv.Text = factoryKey;
            // Only one of the two working panels is kept; the other is hidden for the life of the
            // form, because ActivateGui never makes panelFactory visible again.
            if (FactoryMode)
            {
                panelSettings.Visible = false;
            }
            else
            {
                panelFactory.Visible = false;
            }

            {
                // Each combo is bound to a list of CBusOption objects. DisplayMember and
                // ValueMember make SelectedValue the FT_XSERIES_CBUS_OPTIONS value, which
                // OpenDevice assigns and btnWriteConfig_Click casts back. Each list is a separate
                // instance so the three combos do not share a selection.
                List<CBusOption> items = new List<CBusOption>();
                items.Add(new CBusOption("UART RX", FT_XSERIES_CBUS_OPTIONS.FT_CBUS_TXLED));
                items.Add(new CBusOption("UART RX & TX", FT_XSERIES_CBUS_OPTIONS.FT_CBUS_TXRXLED));
                items.Add(new CBusOption("Always Off", FT_XSERIES_CBUS_OPTIONS.FT_CBUS_Drive_1));
                items.Add(new CBusOption("Always On", FT_XSERIES_CBUS_OPTIONS.FT_CBUS_Drive_0));
                items.Add(new CBusOption("Charger Detect", FT_XSERIES_CBUS_OPTIONS.FT_CBUS_BCD_Charger_N));
                items.Add(new CBusOption("USB Suspend", FT_XSERIES_CBUS_OPTIONS.FT_CBUS_SLEEP));

                // comboRxLed is paired with Cbus2, comboTxLed with Cbus1 and comboGpoPin with
                // Cbus0. Both OpenDevice and btnWriteConfig_Click depend on this pairing, so
                // change it in both places or not at all.
                comboRxLed.DataSource = items;
                comboRxLed.DisplayMember = "FriendlyName";
                comboRxLed.ValueMember = "Value";
            }

            {
                List<CBusOption> items = new List<CBusOption>();
                items.Add(new CBusOption("UART TX", FT_XSERIES_CBUS_OPTIONS.FT_CBUS_RXLED));
                items.Add(new CBusOption("UART RX & TX", FT_XSERIES_CBUS_OPTIONS.FT_CBUS_TXRXLED));
                items.Add(new CBusOption("GPIO Output", FT_XSERIES_CBUS_OPTIONS.FT_CBUS_GPIO));
                items.Add(new CBusOption("Always Off", FT_XSERIES_CBUS_OPTIONS.FT_CBUS_Drive_1));
                items.Add(new CBusOption("Always On", FT_XSERIES_CBUS_OPTIONS.FT_CBUS_Drive_0));
                items.Add(new CBusOption("Charger Detect", FT_XSERIES_CBUS_OPTIONS.FT_CBUS_BCD_Charger_N));
                items.Add(new CBusOption("USB Suspend", FT_XSERIES_CBUS_OPTIONS.FT_CBUS_SLEEP));

                comboTxLed.DataSource = items;
                comboTxLed.DisplayMember = "FriendlyName";
                comboTxLed.ValueMember = "Value";
            }

            {
                List<CBusOption> items = new List<CBusOption>();
                items.Add(new CBusOption("GPIO Output", FT_XSERIES_CBUS_OPTIONS.FT_CBUS_GPIO));
                items.Add(new CBusOption("TXDEN", FT_XSERIES_CBUS_OPTIONS.FT_CBUS_TXDEN));
                items.Add(new CBusOption("Drive 0", FT_XSERIES_CBUS_OPTIONS.FT_CBUS_Drive_0));
                items.Add(new CBusOption("Drive 1", FT_XSERIES_CBUS_OPTIONS.FT_CBUS_Drive_1));
                items.Add(new CBusOption("Charger Detect", FT_XSERIES_CBUS_OPTIONS.FT_CBUS_BCD_Charger_N));
                items.Add(new CBusOption("Clock Out 6MHz", FT_XSERIES_CBUS_OPTIONS.FT_CBUS_CLK6MHz));
                items.Add(new CBusOption("Clock Out 12MHz", FT_XSERIES_CBUS_OPTIONS.FT_CBUS_CLK12MHz));
                items.Add(new CBusOption("Clock Out 24MHz", FT_XSERIES_CBUS_OPTIONS.FT_CBUS_CLK24MHz));

                comboGpoPin.DataSource = items;
                comboGpoPin.DisplayMember = "FriendlyName";
                comboGpoPin.ValueMember = "Value";
            }

            // The timer starts disabled and is only started by OnDeviceChange. It acts as a
            // one-shot delay, because its Tick handler stops it before calling OpenDevice.
            DeviceScanTimer = new System.Windows.Forms.Timer();
            DeviceScanTimer.Enabled = false;
            DeviceScanTimer.Tick += DeviceScanTimer_Tick;

            DateTime now = DateTime.Now;
            int week = Helpers.GetIso8601WeekOfYear(now);
            // The default date code is the two-digit year followed by the zero-padded ISO week.
            // For example, year "25" and week 7 give "2507".
            txtDateCode.Text = now.ToString("yy") + week.ToString("00");

            // Tries the device once at start-up; if that fails, ActivateGui(false) leaves the wait
            // panel showing until a port event arrives.
            OpenDevice();
        }

        private void DeviceScanTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes each Start in OnDeviceChange produce exactly one retry.
            DeviceScanTimer.Stop();
            OpenDevice();
        }

        /// <summary>
        /// Switches the UI between "device ready" and "waiting". On deactivation it also closes the
        /// shared handle and clears DeviceConfig and ComNumber. The factory state machine depends
        /// on that null DeviceConfig to notice a removal.
        /// </summary>
        private void ActivateGui(bool activate)
        {
            // In factory mode the panels are left alone; only the close-and-clear part of
            // deactivation applies.
            if (FactoryMode)
            {
                if (!activate)
                {
                    Globals.ftdi.Close();
                    DeviceConfig = null;
                    ComNumber = -1;
                }
                return;
            }
            if (activate)
            {
                panelSettings.Enabled = true;
                panelFactory.Enabled = true;
                panelSettings.Visible = true;
                panelWait.Visible = false;
            }
            else
            {
                panelWait.Visible = true;
                panelSettings.Enabled = false;
                panelFactory.Enabled = false;
                panelSettings.Visible = false;
                Globals.ftdi.Close();
                DeviceConfig = null;
                ComNumber = -1;
            }
            // Hides the marquee in both branches, since OnDeviceChange shows it while an arrival
            // is pending.
            progressBarWait.Visible = false;
        }

        /// <summary>
        /// Succeeds only when the driver lists exactly one device, it is not already open by
        /// anyone, and it is an X-series part. If there are zero or several adapters, or the device
        /// is in use, it returns false, and dev is left as an empty node.
        /// </summary>
        bool ScanDevices(out FT_DEVICE_INFO_NODE dev)
        {
            dev = new FT_DEVICE_INFO_NODE();

            FT_DEVICE_INFO_NODE[] nodes;
            FT_STATUS rc = Globals.ftdi.GetDeviceList(out nodes);
            if (rc != FT_STATUS.FT_OK)
                return false;
            if (nodes.Length != 1)
                return false;
            if ((nodes[0].Flags & FT_FLAGS.FT_FLAGS_OPENED) == FT_FLAGS.FT_FLAGS_OPENED)
                return false;
            if (nodes[0].Type != FT_DEVICE.FT_DEVICE_X_SERIES)
                return false;

            dev = nodes[0];
            return true;
        }

        /// <summary>
        /// Opens the single adapter, reads its EEPROM and fills the UI; any failed step throws and
        /// lands in the catch. Every outcome ends by setting DeviceChangeEvent, so the worker
        /// re-checks DeviceConfig after each attempt, whether it succeeded or failed.
        /// </summary>
        private void OpenDevice()
        {
            try
            {
                FT_DEVICE_INFO_NODE node;

                // The lock keeps this UI-thread open/read from overlapping the worker's
                // programming or test sequence on the same handle.
                lock (Globals.ftdi)
                {
                    if (!ScanDevices(out node))
                        throw new Exception();
                    // Index 0 is safe only because ScanDevices has just required the list to hold
                    // exactly one device.
                    if (Globals.ftdi.OpenByIndex(0) != FT_STATUS.FT_OK)
                        throw new Exception();
                    if (Globals.ftdi.GetCOMPortNumber(out ComNumber) != FT_STATUS.FT_OK)
                        throw new Exception();
                    // -1 is also the "no device" value that ActivateGui writes back, so a device
                    // with no assigned port number is treated as absent.
                    if (-1 == ComNumber)
                        throw new Exception();

                    if (!FactoryMode)
                    {
                        // Only settings mode needs the signed product record. In factory mode the
                        // unit may not have one yet, and FactoryRunTests reads it itself after
                        // programming.
                        if (!EepromRead(out ProductId))
                            throw new Exception();
                        lblDevice.Text = ProductId.Product + "     (rev. " + ProductId.Revision + ")";
                        lblSerial.Text = ProductId.Serial;
                        lblDateCode.Text = ProductId.DateCode;
                    }

                    lblComPort.Text = "COM" + ComNumber.ToString();
                    DeviceConfig = new FTDI.FT_XSERIES_EEPROM_STRUCTURE();
                    // DeviceConfig is created fresh for each successful open. A non-null value is
                    // what the state machine uses as its "device present" signal.
                    Globals.ftdi.ReadXSeriesEEPROM(DeviceConfig);

                    // The strings read back are passed through Helpers.RemoveTrailingNulls before
                    // reuse. The serial cleaned here is the value FactoryRunTests compares against
                    // the product record.
                    DeviceConfig.SerialNumber = Helpers.RemoveTrailingNulls(DeviceConfig.SerialNumber);
                    DeviceConfig.Manufacturer = Helpers.RemoveTrailingNulls(DeviceConfig.Manufacturer);
                    DeviceConfig.ManufacturerID = Helpers.RemoveTrailingNulls(DeviceConfig.ManufacturerID);
                    DeviceConfig.Description = Helpers.RemoveTrailingNulls(DeviceConfig.Description);

                    comboRxLed.SelectedValue = DeviceConfig.Cbus2;
                    comboTxLed.SelectedValue = DeviceConfig.Cbus1;
                    comboGpoPin.SelectedValue = DeviceConfig.Cbus0;

                    ActivateGui(true);
                }

            }
            catch (System.Exception)
            {
                // Any failure, including one thrown from EepromRead, falls back to the waiting
                // state and clears the device fields.
                ActivateGui(false);
            }
            DeviceChangeEvent.Set();
        }

        /// <summary>
        /// Sets BCDEnable to 1 when any of CBUS0 to CBUS3 is set to a charger-detect function of
        /// either polarity, and to 0 otherwise. Callers run it after assigning the pins and before
        /// writing, so this flag always matches the pin choices.
        /// </summary>
        static void SetBcdOptions(FTDI.FT_XSERIES_EEPROM_STRUCTURE cfg)
        {
            if (cfg.Cbus0 == FT_XSERIES_CBUS_OPTIONS.FT_CBUS_BCD_Charger ||
                cfg.Cbus0 == FT_XSERIES_CBUS_OPTIONS.FT_CBUS_BCD_Charger_N ||
                cfg.Cbus1 == FT_XSERIES_CBUS_OPTIONS.FT_CBUS_BCD_Charger ||
                cfg.Cbus1 == FT_XSERIES_CBUS_OPTIONS.FT_CBUS_BCD_Charger_N ||
                cfg.Cbus2 == FT_XSERIES_CBUS_OPTIONS.FT_CBUS_BCD_Charger ||
                cfg.Cbus2 == FT_XSERIES_CBUS_OPTIONS.FT_CBUS_BCD_Charger_N ||
                cfg.Cbus3 == FT_XSERIES_CBUS_OPTIONS.FT_CBUS_BCD_Charger ||
                cfg.Cbus3 == FT_XSERIES_CBUS_OPTIONS.FT_CBUS_BCD_Charger_N
            ) {
                cfg.BCDEnable = 0x01;
            } else {
                cfg.BCDEnable = 0x00;
            }
        }

        private void btnWriteConfig_Click(object sender, EventArgs e)
        {
            // Copies the three combo choices back into the EEPROM image read by OpenDevice. Every
            // other field is kept as it was read.
            DeviceConfig.Cbus2 = (FT_XSERIES_CBUS_OPTIONS) comboRxLed.SelectedValue;
            DeviceConfig.Cbus1 = (FT_XSERIES_CBUS_OPTIONS) comboTxLed.SelectedValue;
            DeviceConfig.Cbus0 = (FT_XSERIES_CBUS_OPTIONS) comboGpoPin.SelectedValue;
            SetBcdOptions(DeviceConfig);

            if (Globals.ftdi.WriteXSeriesEEPROM(DeviceConfig) == FT_STATUS.FT_OK)
            {
                MessageBox.Show(this, "Settings successfully written to device.\nPlease be patient while the μArt re-enumerates.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(this, "Operation failed. Please be patient while the μArt re-enumerates.", "Failure", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The port is cycled whether or not the write succeeded. The device then drops off and
            // re-enumerates, and the removal and arrival events run OpenDevice again to reload the
            // UI from the device.
            Globals.ftdi.CyclePort();
        }

        /// <summary>
        /// On removal it reopens at once; OpenDevice then normally fails and shows the wait panel.
        /// On arrival it waits 5000 ms before trying.
        /// </summary>
        void OnDeviceChange(PortChangeEnum e, string name)
        {
            if (e == PortChangeEnum.PORT_REMOVED)
            {
                OpenDevice();
                return;
            }

            DeviceScanTimer.Interval = 5000;
            progressBarWait.Visible = true;

            // Restarting the timer resets the 5-second countdown, so several quick arrival events
            // lead to a single OpenDevice call.
            DeviceScanTimer.Stop();
            DeviceScanTimer.Start();
        }

        /*************************/
        /*      WINDOW PROC      */
        /*************************/

        protected override void WndProc(ref Message m)
        {
            long wparam = m.WParam.ToInt64();
            switch (m.Msg)
            {
                case 0x219: // WM_DEVICECHANGE
                    // Only arrival and remove-complete notifications are handled; other
                    // device-change codes fall through to the base handler unchanged.
                    if (wparam == 0x8000 || wparam == 0x8004) // DBT_DEVICEARRIVAL | DBT_DEVICEREMOVECOMPLETE
                    {
                        // In a DEV_BROADCAST_PORT structure the device type is the 32-bit field at
                        // offset 4, and the port name begins at offset 12, after the size, type
                        // and reserved fields.
                        if (System.Runtime.InteropServices.Marshal.ReadInt32(m.LParam, 4) == 0x00000003) // DBT_DEVTYP_PORT
                        {
                            PortChangeEnum evType = (wparam == 0x8000) ? PortChangeEnum.PORT_ADDED : PortChangeEnum.PORT_REMOVED;
                            IntPtr nameP = new IntPtr(m.LParam.ToInt64() + 12);
                            string devName = System.Runtime.InteropServices.Marshal.PtrToStringAuto(nameP);
                            // BeginInvoke queues the handling so WndProc returns straight away and
                            // OpenDevice runs later on the UI thread.
                            BeginInvoke(new MethodInvoker(() => { OnDeviceChange(evType, devName); }));
                        }
                    }
                    break;
            }
            base.WndProc(ref m);
        }

        private void panelWait_SizeChanged(object sender, EventArgs e)
        {
            // Centres tableWait inside panelWait. With the designer sizes, a 322x371 panel and a
            // 278x185 table give the point (161-139, 185-92) = (22, 93).
            tableWait.Location = new System.Drawing.Point(panelWait.Width / 2 - tableWait.Size.Width / 2, panelWait.Height / 2 - tableWait.Size.Height / 2);
        }

        /// <summary>
        /// Writes a fixed default configuration over DeviceConfig. ProductId.Serial must already be
        /// set, either by EepromRead or by EepromInit, because it becomes the USB serial number. On
        /// success the port is cycled, so the device re-enumerates with the new settings.
        /// </summary>
        private bool FactoryReset()
        {
            DeviceConfig.Cbus3 = FT_XSERIES_CBUS_OPTIONS.FT_CBUS_GPIO;
            DeviceConfig.Cbus2 = FT_XSERIES_CBUS_OPTIONS.FT_CBUS_TXLED;
            DeviceConfig.Cbus1 = FT_XSERIES_CBUS_OPTIONS.FT_CBUS_RXLED;
            DeviceConfig.Cbus0 = FT_XSERIES_CBUS_OPTIONS.FT_CBUS_GPIO;
            DeviceConfig.Manufacturer = "Priroren Kft.";
            DeviceConfig.Description = "USB-UART adapter";
            DeviceConfig.SerialNumber = ProductId.Serial;
            DeviceConfig.SerNumEnable = true;
            DeviceConfig.PullDownEnable = false;
            DeviceConfig.BCDForceCbusPWREN = 0;
            DeviceConfig.InvertCTS = 0;
            DeviceConfig.InvertDCD = 0;
            DeviceConfig.InvertDSR = 0;
            DeviceConfig.InvertDTR = 0;
            DeviceConfig.InvertRI = 0;
            DeviceConfig.InvertRTS = 0;
            DeviceConfig.InvertRXD = 0;
            DeviceConfig.InvertTXD = 0;
            DeviceConfig.IsVCP = 1;
            DeviceConfig.RemoteWakeup = false;
            DeviceConfig.SelfPowered = false;
            DeviceConfig.ACSlowSlew = 1;
            DeviceConfig.ACSchmittInput = 1;
            DeviceConfig.ACDriveCurrent = 8;
            DeviceConfig.ADSlowSlew = 1;
            DeviceConfig.ADSchmittInput = 1;
            DeviceConfig.ADDriveCurrent = 8;
            // With these defaults no CBUS pin is a charger function, so BCDEnable ends up 0.
            SetBcdOptions(DeviceConfig);
            if (Globals.ftdi.WriteXSeriesEEPROM(DeviceConfig) != FT_STATUS.FT_OK) return false;
            if (Globals.ftdi.CyclePort() != FT_STATUS.FT_OK) return false;
            return true;
        }

        private void btnFactoryReset_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Reset device to factory defaults?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) !=
                DialogResult.Yes) return;
            FactoryReset();
        }

        /// <summary>
        /// Builds a new product record with a fresh serial from Helpers.GenerateSerial(6), packs it
        /// with the key text into an EepromContainer, and writes it to the user area. It then runs
        /// FactoryReset, which copies the same serial into the chip's serial number. Each failure
        /// reports its own message and returns false.
        /// </summary>
        private bool EepromInit(string privKey, string dateCode)
        {
            ProductId.Product = "μArt";
            ProductId.Revision = "C3";
            ProductId.DateCode = dateCode;
            ProductId.Serial = Helpers.GenerateSerial(6);

            EepromContainer ec = new EepromContainer(ProductId, privKey);
            byte[] eeprom = ec.ToByteArray();

            UInt32 eepromSize = 0;
            if (Globals.ftdi.EEUserAreaSize(ref eepromSize) != FT_STATUS.FT_OK)
            {
                SetFactoryResult("Failed to get available EEEPROM area.", FactoryResult.FAILURE);
                return false;
            }
            // The packed record must be shorter than the reported user-area size and also shorter
            // than 88 bytes; otherwise nothing is written.
            if (eepromSize <= eeprom.Length || 88 <= eeprom.Length)
            {
                SetFactoryResult("Not enough space in EEPROM.", FactoryResult.FAILURE);
                return false;
            }
            if (Globals.ftdi.EEWriteUserArea(eeprom) != FT_STATUS.FT_OK)
            {
                SetFactoryResult("Failed to write to EEPROM.", FactoryResult.FAILURE);
                return false;
            }
            if (!FactoryReset())
            {
                SetFactoryResult("Factory reset failed.", FactoryResult.FAILURE);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the whole user area, unpacks the container and returns false if its signature does
        /// not verify. Read errors throw after showing a message box, and a size-query error also
        /// cycles the port. In OpenDevice both cases end in ActivateGui(false).
        /// </summary>
        private bool EepromRead(out ProductInformation prodInfo)
        {
            prodInfo = new ProductInformation();

            uint eepromSize = 0;
            if (Globals.ftdi.EEUserAreaSize(ref eepromSize) != FT_STATUS.FT_OK)
            {
                MessageBox.Show(this, "Error while communiating with device. Will cycle port now.", "Communication error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Globals.ftdi.CyclePort();
                throw new Exception();
            }
            // The buffer is sized from the reported user-area size, so the container is parsed
            // from the whole area.
            byte[] eedata = new byte[eepromSize];

            uint read = 0;
            if (Globals.ftdi.EEReadUserArea(eedata, ref read) != FT_STATUS.FT_OK)
            {
                MessageBox.Show(this, "EEPROM read failed.", "Operation error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw new Exception();
            }

            EepromContainer ec = EepromContainer.FromByteArray(eedata);

            if (!ec.VerifySignature("BMOG1BCoCu2Dr6MydJvryT5OCkHL8EuC60i0H4g="))
            {
                return false;
            }

            // The payload is only deserialized after the signature has passed.
            prodInfo = XmlHelper.DeserializeFromXmlByteArray<ProductInformation>(ec.Payload);
            return true;
        }

        /// <summary>
        /// Turns any exception from EepromInit into false, so the state machine only has to handle
        /// a boolean.
        /// </summary>
        private bool FactoryInitUnit(string privKey, string dateCode)
        {
            try
            {
                if (!EepromInit(privKey, dateCode)) throw new Exception();
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Runs the post-programming checks in order: the product record against the serial number,
        /// then TX/RX, RTS/CTS and the GPO/GPI pair. Each check expects the unit to be wired so
        /// that its outputs loop back to its inputs. The first failure reports a result and returns
        /// false, and exceptions also return false.
        /// </summary>
        private bool FactoryRunTests()
        {
            try
            {
                SetFactoryStatus("Verifying device ID...");
                // This EepromRead reloads ProductId from the freshly re-enumerated device. Its
                // serial must equal the serial number OpenDevice read back, which FactoryReset had
                // set from the same value.
                if (!EepromRead(out ProductId) || !ProductId.Serial.Equals(DeviceConfig.SerialNumber))
                {
                    SetFactoryResult("Device EEPROM verificatoin failed.", FactoryResult.FAILURE);
                    return false;
                }

                SetFactoryStatus("Verifying TX/RX pair...");
                uint bytesWorkedWith = 0;
                byte[] tx = new byte[256];
                byte[] rx = new byte[tx.Length];
                Random rnd = new Random();
                // This sends 100 rounds of 256 random bytes at 3,000,000 baud, 25,600 bytes in
                // total. With 100 ms timeouts, a short read counts as lost data, not as a wait.
                Globals.ftdi.SetBaudRate(3000000);
                Globals.ftdi.SetTimeouts(100, 100);
                for (int i = 0; i < 100; ++i)
                {
                    rnd.NextBytes(tx);
                    if (Globals.ftdi.Write(tx, tx.Length, ref bytesWorkedWith) != FT_STATUS.FT_OK ||
                        bytesWorkedWith != tx.Length)
                    {
                        SetFactoryResult("Failed to send all data to device.", FactoryResult.FAILURE);
                        return false;
                    }
                    // The count is reset so the Read result is not mixed with the Write count.
                    bytesWorkedWith = 0;
                    if (Globals.ftdi.Read(rx, (uint) rx.Length, ref bytesWorkedWith) != FT_STATUS.FT_OK)
                    {
                        SetFactoryResult("Failed read from device.", FactoryResult.FAILURE);
                        return false;
                    }

                    if (bytesWorkedWith != rx.Length)
                    {
                        SetFactoryResult("Failed to receive all sent data.", FactoryResult.FAILURE);
                        return false;
                    }

                    if (!rx.SequenceEqual(tx))
                    {
                        SetFactoryResult("Received corrupted data.", FactoryResult.FAILURE);
                        return false;
                    }
                }

                SetFactoryStatus("Verifying RTS/CTS pair...");
                // For each of 100 cycles, RTS is driven low and then high. Bit 0x10 of the modem
                // status, which this test treats as the looped-back CTS line, must follow after a
                // 1 ms settle.
                byte status = 0;
                for (int i = 0; i < 100; ++i)
                {
                    Globals.ftdi.SetRTS(false);
                    System.Threading.Thread.Sleep(1);
                    Globals.ftdi.GetModemStatus(ref status);
                    if ((status & 0x10) != 0x00)
                    {
                        SetFactoryResult("Error in RTS / CTS pair.", FactoryResult.FAILURE);
                        return false;
                    }
                    Globals.ftdi.SetRTS(true);
                    System.Threading.Thread.Sleep(1);
                    Globals.ftdi.GetModemStatus(ref status);
                    if ((status & 0x10) != 0x10)
                    {
                        SetFactoryResult("Error in RTS / CTS pair.", FactoryResult.FAILURE);
                        return false;
                    }
                }

                SetFactoryStatus("Verifying GPO/GPI pair...");
                byte pinStates = 0;
                // Five cycles in CBUS bit-bang mode (0x20): writing 0x10 and then 0x11 toggles the
                // lowest output bit low and then high. Bit 0x08 of the pin states must follow each
                // time. The sleeps add up to about 1.5 s in total.
                for (int i = 0; i < 5; ++i)
                {
                    Globals.ftdi.SetBitMode(0x10, 0x20);
                    System.Threading.Thread.Sleep(100);
                    Globals.ftdi.GetPinStates(ref pinStates);
                    if ((pinStates & 0x08) != 0x00)
                    {
                        SetFactoryResult("Error in GPO / GPI pair.", FactoryResult.FAILURE);
                        return false;
                    }
                    Globals.ftdi.SetBitMode(0x11, 0x20);
                    System.Threading.Thread.Sleep(1);
                    Globals.ftdi.GetPinStates(ref pinStates);
                    if ((pinStates & 0x08) != 0x08)
                    {
                        SetFactoryResult("Error in GPO / GPI pair.", FactoryResult.FAILURE);
                        return false;
                    }
                    System.Threading.Thread.Sleep(200);
                }
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Refuses an empty date code, then swaps the button states and starts the background
        /// worker. IsBackground keeps the thread from holding the process open when the form
        /// closes.
        /// </summary>
        private void btnFactoryInit_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtDateCode.Text))
            {
                MessageBox.Show(this, "Date Code cannot be left empty!", "Missing field", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            btnMassInitStart.Enabled = false;
            btnMassInitStop.Enabled = true;
            MassInitRunning = true;
            MassInitThread = new System.Threading.Thread(() => { MassInitStateMachine(txtPriv.Text, txtDateCode.Text); });
            MassInitThread.IsBackground = true;
            MassInitThread.Start();
        }

        /// <summary>
        /// Clears the running flag and then sets the event, so a worker blocked in WaitOne wakes
        /// up, finishes its current pass and leaves the loop. Join blocks the UI until that
        /// happens, including any programming or test run in progress.
        /// </summary>
        private void btnMassInitStop_Click(object sender, EventArgs e)
        {
            MassInitRunning = false;
            btnMassInitStop.Enabled = false;
            DeviceChangeEvent.Set();
            MassInitThread.Join();
            btnMassInitStart.Enabled = true;
        }

        enum FactoryResult {
            SUCCESS,
            FAILURE,
            NEUTRAL
        }

        /// <summary>
        /// Both reporting helpers are called from the worker thread, so they post the label update
        /// to the UI thread with BeginInvoke and do not wait for it.
        /// </summary>
        private void SetFactoryStatus(string text)
        {
            BeginInvoke(new MethodInvoker(() => { lblFactoryStatus.Text = text; }));
        }
        /// <summary>
        /// SUCCESS turns the label green and plays the success sound, FAILURE turns it red and
        /// plays the error sound, and NEUTRAL only restores the default background.
        /// </summary>
        private void SetFactoryResult(string text, FactoryResult type)
        {
            BeginInvoke(new MethodInvoker(() => {
                lblFactoryResult.Text = text;
                switch (type) {
                    case FactoryResult.NEUTRAL:
                        lblFactoryResult.BackColor = System.Drawing.SystemColors.Control;
                        break;
                    case FactoryResult.SUCCESS:
                        lblFactoryResult.BackColor = System.Drawing.Color.LightGreen;
                        SuccessSound.Play();
                        break;
                    case FactoryResult.FAILURE:
                        lblFactoryResult.BackColor = System.Drawing.Color.Red;
                        ErrorSound.Play();
                        break;
                }
            }));
        }

        enum MassInitState {
            WAIT_FOR_NEW_DEV,
            WAIT_FOR_DEV_INSERT,
            PROGRAM_EEPROM,
            WAIT_FOR_REINSERT,
            RUN_TESTS
        }

        /// <summary>
        /// Each waiting state blocks on DeviceChangeEvent, resets it, and then checks whether
        /// DeviceConfig is null. WAIT_FOR_NEW_DEV requires the previous unit to be unplugged first,
        /// so a unit still attached after a success or failure is never reprocessed. Programming is
        /// followed by waiting for the cycled port to drop and come back, and then by the tests.
        /// </summary>
        private void MassInitStateMachine(string privKey, string dateCode)
        {
            MassInitState state = MassInitState.WAIT_FOR_NEW_DEV;
            while (MassInitRunning) {
                switch (state)
                {
                    case MassInitState.WAIT_FOR_NEW_DEV:
                        SetFactoryStatus("Waiting for a new device.");
                        DeviceChangeEvent.WaitOne();
                        DeviceChangeEvent.Reset();
                        if (DeviceConfig == null) {
                            state = MassInitState.WAIT_FOR_DEV_INSERT;
                        }
                        break;
                    case MassInitState.WAIT_FOR_DEV_INSERT:
                        DeviceChangeEvent.WaitOne();
                        DeviceChangeEvent.Reset();
                        if (DeviceConfig != null) state = MassInitState.PROGRAM_EEPROM;
                        break;
                    case MassInitState.PROGRAM_EEPROM:
                        SetFactoryResult("-", FactoryResult.NEUTRAL);
                        SetFactoryStatus("Burning EEPROM...");
                        // A break inside the lock leaves the switch and releases the lock. A
                        // failed programming attempt goes back to waiting for an unplug.
                        lock (Globals.ftdi) {
                            if (!FactoryInitUnit(privKey, dateCode))
                            {
                                state = MassInitState.WAIT_FOR_NEW_DEV;
                                break;
                            }
                        }
                        // FactoryReset has cycled the port, so the next event is expected to be
                        // the removal that clears DeviceConfig.
                        DeviceChangeEvent.WaitOne();
                        DeviceChangeEvent.Reset();
                        if (DeviceConfig == null) {
                            state = MassInitState.WAIT_FOR_REINSERT;
                        }
                        break;
                    case MassInitState.WAIT_FOR_REINSERT:
                        SetFactoryStatus("Waiting for reenumeration...");
                        DeviceChangeEvent.WaitOne();
                        DeviceChangeEvent.Reset();
                        if (DeviceConfig != null) state = MassInitState.RUN_TESTS;
                        break;
                    case MassInitState.RUN_TESTS:
                        SetFactoryStatus("Running tests...");
                        lock (Globals.ftdi)
                        {
                            if (!FactoryRunTests())
                            {
                                state = MassInitState.WAIT_FOR_NEW_DEV;
                                break;
                            }
                        }
                        // Appends the tested serial to tested.log in the current working
                        // directory. Any file error is ignored so that logging cannot stop the
                        // run.
                        SetFactoryResult("Success.", FactoryResult.SUCCESS);
                        try {
                            using (System.IO.StreamWriter file = System.IO.File.AppendText(@"tested.log")) {
                                file.WriteLine(ProductId.Serial);
                            }
                        } catch { }
                        state = MassInitState.WAIT_FOR_NEW_DEV;
                        break;
                }
            }
            // Posted once the loop exits after Stop clears MassInitRunning.
            SetFactoryStatus("Stopped.");
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Opens the site address in the system's default handler when the logo is clicked.
            System.Diagnostics.Process.Start("https://www.product-site.example");
        }
    }
}
