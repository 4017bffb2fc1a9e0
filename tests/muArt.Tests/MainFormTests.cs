/*
 * Drives the real main form through its window messages, private fields and buttons, checking what
 * it does with the board behind the FTDI driver in Globals.ftdi. Start builds a fresh driver
 * object and form for each test, and Dispose closes the form afterwards. Pump keeps the message
 * loop running so that timers and queued UI work can act. PortChange imitates plug and unplug
 * events, and ClickAndAnswer clicks through the dialogs. BoardOpened and BoardEeprom then read the
 * board's state back through the same static driver the form uses.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using FTD2XX_NET;
using Xunit;
using static FTD2XX_NET.FTDI;

namespace muArt.Tests
{
    // Each test starts the form as Program.Main does, on the stand-in board of stubs/.
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// These are the WM_DEVICECHANGE wParam codes that WndProc looks at: one for a device that
        /// arrived and one for a device whose removal completed.
        /// </summary>
        const int DBT_DEVICEARRIVAL = 0x8000, DBT_DEVICEREMOVECOMPLETE = 0x8004;
        MainForm form;

        void Start(bool factoryMode, string key)
        {
            // The form finds the driver through the static Globals.ftdi, so each test replaces it
            // before the form is built.
            Globals.ftdi = new FTDI();
            form = new MainForm(factoryMode, key);
            form.Show();
            // This only runs the message loop for 200 ms, because the condition never holds. It
            // gives the form's load and first device handling time to run.
            Pump(() => false, 200);
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
        }

        static FieldInfo Field(string name)
        {
            return typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
        }

        T Get<T>(string field)
        {
            return (T)Field(field).GetValue(form);
        }

        static void Pump(Func<bool> until, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // The loop stops as soon as the condition holds, or after the time limit. Callers must
            // still assert afterwards, because a timeout passes silently.
            while (!until() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        // what Windows hands WndProc when a port comes or goes: WM_DEVICECHANGE with a DEV_BROADCAST_PORT
        void PortChange(int dbt)
        {
            // This builds a DEV_BROADCAST_PORT in unmanaged memory: size 32 at offset 0, device
            // type 3 (port) at offset 4, and the ASCII port name at offset 12 after the reserved
            // field. The rest of the buffer stays zero.
            IntPtr port = Marshal.AllocHGlobal(32);
            byte[] broadcast = new byte[32];
            BitConverter.GetBytes(32).CopyTo(broadcast, 0);
            BitConverter.GetBytes(3).CopyTo(broadcast, 4);
            System.Text.Encoding.ASCII.GetBytes("COM3").CopyTo(broadcast, 12);
            Marshal.Copy(broadcast, 0, port, broadcast.Length);
            object[] args = { Message.Create(form.Handle, 0x219, new IntPtr(dbt), port) };
            // WndProc is protected, so it is invoked through reflection. The call runs the form's
            // handler synchronously, and the buffer is freed only after it returns.
            typeof(MainForm).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
            Marshal.FreeHGlobal(port);
        }

        static bool BoardOpened()
        {
            Globals.ftdi.GetDeviceList(out FT_DEVICE_INFO_NODE[] nodes);
            // The test reads only the first node's opened flag, so it assumes a single board.
            return (nodes[0].Flags & FT_FLAGS.FT_FLAGS_OPENED) != 0;
        }

        // the board after the program cycled its port: re-enumerated, opened afresh
        static FT_XSERIES_EEPROM_STRUCTURE BoardEeprom()
        {
            // After the program writes its EEPROM and cycles the port, the device list is expected
            // to be empty. The test then opens index 0 itself to read the written configuration
            // back.
            Globals.ftdi.GetDeviceList(out FT_DEVICE_INFO_NODE[] nodes);
            Assert.Empty(nodes);
            Assert.Equal(FT_STATUS.FT_OK, Globals.ftdi.OpenByIndex(0));
            FT_XSERIES_EEPROM_STRUCTURE eeprom = new FT_XSERIES_EEPROM_STRUCTURE();
            Globals.ftdi.ReadXSeriesEEPROM(eeprom);
            return eeprom;
        }

        // clicks a button and then, in the dialog it opens, the button named answer
        static void ClickAndAnswer(Button button, string answer)
        {
            bool answered = false;
            // A Windows Forms timer is used because it ticks on the UI thread, including inside
            // the modal loop of a dialog. That matters because PerformClick does not return while
            // a dialog opened by the click is still showing.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms)
                    foreach (Control control in dialog.Controls)
                        if (!(dialog is MainForm) && control is Button && control.Text == answer)
                        {
                            timer.Stop();
                            answered = true;
                            ((Button)control).PerformClick();
                            // Returning leaves both loops at once, so only one button is clicked
                            // per dialog.
                            return;
                        }
            };
            timer.Start();
            button.PerformClick();
            timer.Dispose();
            // The assert fails if no dialog offering the answer appeared before the click
            // returned.
            Assert.True(answered);
        }

        // the state that OpenDevice leaves for a board whose identity verified
        void AsVerifiedBoard(string serial)
        {
            // Identity verification is skipped here. The test sets DeviceConfig and ProductId
            // directly and then enables the settings controls through ActivateGui(true).
            Globals.ftdi.OpenByIndex(0);
            FT_XSERIES_EEPROM_STRUCTURE config = new FT_XSERIES_EEPROM_STRUCTURE();
            Globals.ftdi.ReadXSeriesEEPROM(config);
            Field("DeviceConfig").SetValue(form, config);
            Field("ProductId").SetValue(form, new ProductInformation { Product = "μArt", Revision = "C3", DateCode = "2650", Serial = serial });
            typeof(MainForm).GetMethod("ActivateGui", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { true });
        }

        [Fact]
        public void NormalModeRefusesTheUnsignedBoard()
        {
            Start(false, string.Empty);

            Assert.True(Get<Panel>("panelWait").Visible);
            Assert.False(Get<Panel>("panelSettings").Visible);
            // The three combo boxes are still filled with their option lists (6, 7 and 8 entries)
            // even though the settings stay hidden.
            Assert.Equal(6, Get<ComboBox>("comboRxLed").Items.Count);
            Assert.Equal(7, Get<ComboBox>("comboTxLed").Items.Count);
            Assert.Equal(8, Get<ComboBox>("comboGpoPin").Items.Count);
            Assert.False(BoardOpened());
        }

        [Fact]
        public void FactoryModeShowsTheKeyAndDateCode()
        {
            Start(true, "S0mEkEy=");

            Assert.True(Get<Panel>("panelFactory").Visible);
            Assert.False(Get<Panel>("panelSettings").Visible);
            Assert.Equal("S0mEkEy=", Get<TextBox>("txtPriv").Text);
            // The default date code is the two-digit year followed by the ISO week padded to two
            // digits, so week 3 ends in "03".
            Assert.Equal(DateTime.Now.ToString("yy") + Helpers.GetIso8601WeekOfYear(DateTime.Now).ToString("00"), Get<TextBox>("txtDateCode").Text);
        }

        [Fact]
        public void UnplugClosesTheBoardAndPlugOpensItAfterFiveSeconds()
        {
            Start(true, string.Empty);
            Assert.True(BoardOpened());

            PortChange(DBT_DEVICEREMOVECOMPLETE);
            Pump(() => false, 200);
            Assert.False(BoardOpened());

            PortChange(DBT_DEVICEARRIVAL);
            // No reopen is allowed within 4 s of arrival, but one is required within the next 3 s.
            // That brackets a delay of about five seconds between 4 and 7 s.
            Pump(() => false, 4000);
            Assert.False(BoardOpened());
            Pump(BoardOpened, 3000);
            Assert.True(BoardOpened());
        }

        [Fact]
        public void WriteConfigWritesTheChosenCbusOptions()
        {
            Start(false, string.Empty);
            AsVerifiedBoard("Q7K2M9");
            Get<ComboBox>("comboRxLed").SelectedValue = FT_XSERIES_CBUS_OPTIONS.FT_CBUS_BCD_Charger_N;
            Get<ComboBox>("comboTxLed").SelectedValue = FT_XSERIES_CBUS_OPTIONS.FT_CBUS_GPIO;
            Get<ComboBox>("comboGpoPin").SelectedValue = FT_XSERIES_CBUS_OPTIONS.FT_CBUS_CLK12MHz;

            ClickAndAnswer(Get<Button>("btnWriteConfig"), "OK");

            FT_XSERIES_EEPROM_STRUCTURE eeprom = BoardEeprom();
            // The Rx LED choice goes to CBUS2, the Tx LED choice to CBUS1 and the GPO pin choice
            // to CBUS0.
            Assert.Equal(FT_XSERIES_CBUS_OPTIONS.FT_CBUS_BCD_Charger_N, eeprom.Cbus2);
            Assert.Equal(FT_XSERIES_CBUS_OPTIONS.FT_CBUS_GPIO, eeprom.Cbus1);
            Assert.Equal(FT_XSERIES_CBUS_OPTIONS.FT_CBUS_CLK12MHz, eeprom.Cbus0);
            // Choosing the BCD charger output for a pin also turns on BCD detection.
            Assert.Equal(1, eeprom.BCDEnable);
        }

        [Fact]
        public void FactoryResetWritesTheDefaultsOnlyWhenConfirmed()
        {
            Start(false, string.Empty);
            AsVerifiedBoard("Q7K2M9");

            ClickAndAnswer(Get<Button>("btnFactoryReset"), "No");
            // Answering No writes nothing and leaves the board open. After Yes, BoardEeprom finds
            // the port cycled.
            Assert.True(BoardOpened());

            ClickAndAnswer(Get<Button>("btnFactoryReset"), "Yes");
            FT_XSERIES_EEPROM_STRUCTURE eeprom = BoardEeprom();
            // The reset keeps the board's serial but restores the default strings and pin
            // functions: CBUS1 and CBUS2 drive the LEDs, CBUS0 and CBUS3 are GPIO, and BCD is off.
            Assert.Equal("Q7K2M9", eeprom.SerialNumber);
            Assert.Equal("Priroren Kft.", eeprom.Manufacturer);
            Assert.Equal("USB-UART adapter", eeprom.Description);
            Assert.Equal(FT_XSERIES_CBUS_OPTIONS.FT_CBUS_GPIO, eeprom.Cbus3);
            Assert.Equal(FT_XSERIES_CBUS_OPTIONS.FT_CBUS_TXLED, eeprom.Cbus2);
            Assert.Equal(FT_XSERIES_CBUS_OPTIONS.FT_CBUS_RXLED, eeprom.Cbus1);
            Assert.Equal(FT_XSERIES_CBUS_OPTIONS.FT_CBUS_GPIO, eeprom.Cbus0);
            Assert.Equal(0, eeprom.BCDEnable);
        }

        [Fact]
        public void MassProgrammingSignsTheBoardAndStopsAtTheIdentityCheck()
        {
            RulesTests.TestKeyPair(out string privateKey, out string publicKey);
            Start(true, privateKey);
            Button start = Get<Button>("btnMassInitStart");
            Label status = Get<Label>("lblFactoryStatus");
            Label result = Get<Label>("lblFactoryResult");

            Get<TextBox>("txtDateCode").Text = string.Empty;
            ClickAndAnswer(start, "OK");
            // With an empty date code, the start button only shows a dialog and does not start a
            // run, so the stop button stays disabled.
            Assert.False(Get<Button>("btnMassInitStop").Enabled);

            Get<TextBox>("txtDateCode").Text = "2650";
            start.PerformClick();
            Pump(() => status.Text == "Waiting for a new device.", 2000);
            PortChange(DBT_DEVICEREMOVECOMPLETE);
            PortChange(DBT_DEVICEARRIVAL);
            // EepromInit gives the unit its serial while it holds the lock on the driver
            Pump(() => { lock (Globals.ftdi) return Get<ProductInformation>("ProductId").Serial != null; }, 8000);
            PortChange(DBT_DEVICEREMOVECOMPLETE);
            PortChange(DBT_DEVICEARRIVAL);
            // The result must match the form's message text exactly, including its spelling.
            Pump(() => result.Text == "Device EEPROM verificatoin failed.", 10000);
            Assert.Equal("Device EEPROM verificatoin failed.", result.Text);

            Get<Button>("btnMassInitStop").PerformClick();
            uint size = 0, read = 0;
            Globals.ftdi.EEUserAreaSize(ref size);
            byte[] userArea = new byte[size];
            Globals.ftdi.EEReadUserArea(userArea, ref read);
            EepromContainer container = EepromContainer.FromByteArray(userArea);
            // What was written to the user area must verify with the public half of the test's own
            // key pair.
            Assert.True(container.VerifySignature(publicKey));
            ProductInformation info = XmlHelper.DeserializeFromXmlByteArray<ProductInformation>(container.Payload);
            FT_XSERIES_EEPROM_STRUCTURE eeprom = new FT_XSERIES_EEPROM_STRUCTURE();
            Globals.ftdi.ReadXSeriesEEPROM(eeprom);
            // The signed payload carries the same serial that the program wrote into the EEPROM's
            // serial-number field.
            Assert.Equal(new ProductInformation { Product = "μArt", Revision = "C3", DateCode = "2650", Serial = eeprom.SerialNumber }, info);
            Assert.Matches("^[A-Z0-9]{6}$", info.Serial);
        }
    }
}
