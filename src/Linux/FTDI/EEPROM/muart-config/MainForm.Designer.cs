namespace muArt
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.lblWaitingForDevice = new System.Windows.Forms.Label();
            this.panelWait = new System.Windows.Forms.Panel();
            this.tableWait = new System.Windows.Forms.TableLayoutPanel();
            this.progressBarWait = new System.Windows.Forms.ProgressBar();
            this.panelSettings = new System.Windows.Forms.Panel();
            this.tableSettings = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxDevId = new System.Windows.Forms.GroupBox();
            this.tableDevId = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.lblDevice = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblSerial = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblComPort = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblDateCode = new System.Windows.Forms.Label();
            this.groupBoxConfiguration = new System.Windows.Forms.GroupBox();
            this.tableConfig = new System.Windows.Forms.TableLayoutPanel();
            this.label12 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboRxLed = new System.Windows.Forms.ComboBox();
            this.comboTxLed = new System.Windows.Forms.ComboBox();
            this.comboGpoPin = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupActions = new System.Windows.Forms.GroupBox();
            this.tableActions = new System.Windows.Forms.TableLayoutPanel();
            this.btnWriteConfig = new System.Windows.Forms.Button();
            this.btnFactoryReset = new System.Windows.Forms.Button();
            this.panelFactory = new System.Windows.Forms.Panel();
            this.tableFactory = new System.Windows.Forms.TableLayoutPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.txtPriv = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btnMassInitStart = new System.Windows.Forms.Button();
            this.txtDateCode = new System.Windows.Forms.TextBox();
            this.btnMassInitStop = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lblFactoryStatus = new System.Windows.Forms.Label();
            this.lblFactoryResult = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelWait.SuspendLayout();
            this.tableWait.SuspendLayout();
            this.panelSettings.SuspendLayout();
            this.tableSettings.SuspendLayout();
            this.groupBoxDevId.SuspendLayout();
            this.tableDevId.SuspendLayout();
            this.groupBoxConfiguration.SuspendLayout();
            this.tableConfig.SuspendLayout();
            this.groupActions.SuspendLayout();
            this.tableActions.SuspendLayout();
            this.panelFactory.SuspendLayout();
            this.tableFactory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblWaitingForDevice
            // 
            this.lblWaitingForDevice.AutoSize = true;
            this.lblWaitingForDevice.Location = new System.Drawing.Point(2, 0);
            this.lblWaitingForDevice.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblWaitingForDevice.Name = "lblWaitingForDevice";
            this.lblWaitingForDevice.Size = new System.Drawing.Size(270, 117);
            this.lblWaitingForDevice.TabIndex = 0;
            this.lblWaitingForDevice.Text = resources.GetString("lblWaitingForDevice.Text");
            // 
            // panelWait
            // 
            this.panelWait.Controls.Add(this.tableWait);
            this.panelWait.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWait.Location = new System.Drawing.Point(0, 0);
            this.panelWait.Margin = new System.Windows.Forms.Padding(2);
            this.panelWait.Name = "panelWait";
            this.panelWait.Size = new System.Drawing.Size(322, 371);
            this.panelWait.TabIndex = 1;
            this.panelWait.SizeChanged += new System.EventHandler(this.panelWait_SizeChanged);
            // 
            // tableWait
            // 
            this.tableWait.AutoSize = true;
            this.tableWait.ColumnCount = 1;
            this.tableWait.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableWait.Controls.Add(this.progressBarWait, 0, 2);
            this.tableWait.Controls.Add(this.lblWaitingForDevice, 0, 0);
            this.tableWait.Location = new System.Drawing.Point(38, 152);
            this.tableWait.Margin = new System.Windows.Forms.Padding(2);
            this.tableWait.Name = "tableWait";
            this.tableWait.RowCount = 3;
            this.tableWait.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableWait.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableWait.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableWait.Size = new System.Drawing.Size(278, 185);
            this.tableWait.TabIndex = 2;
            // 
            // progressBarWait
            // 
            this.progressBarWait.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBarWait.Location = new System.Drawing.Point(2, 135);
            this.progressBarWait.Margin = new System.Windows.Forms.Padding(2);
            this.progressBarWait.Name = "progressBarWait";
            this.progressBarWait.Size = new System.Drawing.Size(274, 48);
            this.progressBarWait.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBarWait.TabIndex = 1;
            this.progressBarWait.Visible = false;
            // 
            // panelSettings
            // 
            this.panelSettings.Controls.Add(this.tableSettings);
            this.panelSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSettings.Location = new System.Drawing.Point(0, 0);
            this.panelSettings.Margin = new System.Windows.Forms.Padding(2);
            this.panelSettings.Name = "panelSettings";
            this.panelSettings.Size = new System.Drawing.Size(322, 371);
            this.panelSettings.TabIndex = 2;
            // 
            // tableSettings
            // 
            this.tableSettings.ColumnCount = 1;
            this.tableSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableSettings.Controls.Add(this.groupBoxDevId, 0, 0);
            this.tableSettings.Controls.Add(this.groupBoxConfiguration, 0, 1);
            this.tableSettings.Controls.Add(this.groupActions, 0, 2);
            this.tableSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableSettings.Location = new System.Drawing.Point(0, 0);
            this.tableSettings.Margin = new System.Windows.Forms.Padding(2);
            this.tableSettings.Name = "tableSettings";
            this.tableSettings.RowCount = 4;
            this.tableSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableSettings.Size = new System.Drawing.Size(322, 371);
            this.tableSettings.TabIndex = 1;
            // 
            // groupBoxDevId
            // 
            this.groupBoxDevId.Controls.Add(this.pictureBox1);
            this.groupBoxDevId.Controls.Add(this.tableDevId);
            this.groupBoxDevId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDevId.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBoxDevId.Location = new System.Drawing.Point(2, 2);
            this.groupBoxDevId.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxDevId.Name = "groupBoxDevId";
            this.groupBoxDevId.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxDevId.Size = new System.Drawing.Size(318, 128);
            this.groupBoxDevId.TabIndex = 0;
            this.groupBoxDevId.TabStop = false;
            this.groupBoxDevId.Text = "Device Identification";
            // 
            // tableDevId
            // 
            this.tableDevId.AutoSize = true;
            this.tableDevId.ColumnCount = 3;
            this.tableDevId.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableDevId.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableDevId.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableDevId.Controls.Add(this.label5, 0, 1);
            this.tableDevId.Controls.Add(this.lblDevice, 1, 0);
            this.tableDevId.Controls.Add(this.label1, 0, 0);
            this.tableDevId.Controls.Add(this.lblSerial, 1, 1);
            this.tableDevId.Controls.Add(this.label3, 0, 2);
            this.tableDevId.Controls.Add(this.lblComPort, 1, 2);
            this.tableDevId.Controls.Add(this.label7, 0, 3);
            this.tableDevId.Controls.Add(this.lblDateCode, 1, 3);
            this.tableDevId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableDevId.Location = new System.Drawing.Point(2, 14);
            this.tableDevId.Margin = new System.Windows.Forms.Padding(2);
            this.tableDevId.Name = "tableDevId";
            this.tableDevId.Padding = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.tableDevId.RowCount = 5;
            this.tableDevId.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableDevId.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableDevId.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableDevId.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableDevId.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableDevId.Size = new System.Drawing.Size(314, 112);
            this.tableDevId.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(2, 29);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Serial Number:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDevice
            // 
            this.lblDevice.AutoSize = true;
            this.lblDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblDevice.Location = new System.Drawing.Point(82, 16);
            this.lblDevice.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(35, 13);
            this.lblDevice.TabIndex = 1;
            this.lblDevice.Text = "label2";
            this.lblDevice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(2, 16);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Device:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSerial
            // 
            this.lblSerial.AutoSize = true;
            this.lblSerial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblSerial.Location = new System.Drawing.Point(82, 29);
            this.lblSerial.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSerial.Name = "lblSerial";
            this.lblSerial.Size = new System.Drawing.Size(35, 13);
            this.lblSerial.TabIndex = 5;
            this.lblSerial.Text = "label6";
            this.lblSerial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(2, 42);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "COM Port:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblComPort
            // 
            this.lblComPort.AutoSize = true;
            this.lblComPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblComPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblComPort.Location = new System.Drawing.Point(82, 42);
            this.lblComPort.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblComPort.Name = "lblComPort";
            this.lblComPort.Size = new System.Drawing.Size(35, 13);
            this.lblComPort.TabIndex = 3;
            this.lblComPort.Text = "label4";
            this.lblComPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.Location = new System.Drawing.Point(2, 55);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(76, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Date Code:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDateCode
            // 
            this.lblDateCode.AutoSize = true;
            this.lblDateCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDateCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblDateCode.Location = new System.Drawing.Point(82, 55);
            this.lblDateCode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblDateCode.Name = "lblDateCode";
            this.lblDateCode.Size = new System.Drawing.Size(35, 13);
            this.lblDateCode.TabIndex = 7;
            this.lblDateCode.Text = "label8";
            this.lblDateCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxConfiguration
            // 
            this.groupBoxConfiguration.Controls.Add(this.tableConfig);
            this.groupBoxConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxConfiguration.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBoxConfiguration.Location = new System.Drawing.Point(2, 134);
            this.groupBoxConfiguration.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxConfiguration.Name = "groupBoxConfiguration";
            this.groupBoxConfiguration.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxConfiguration.Size = new System.Drawing.Size(318, 128);
            this.groupBoxConfiguration.TabIndex = 1;
            this.groupBoxConfiguration.TabStop = false;
            this.groupBoxConfiguration.Text = "Configuration";
            // 
            // tableConfig
            // 
            this.tableConfig.AutoSize = true;
            this.tableConfig.ColumnCount = 2;
            this.tableConfig.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableConfig.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableConfig.Controls.Add(this.label12, 0, 2);
            this.tableConfig.Controls.Add(this.label2, 0, 0);
            this.tableConfig.Controls.Add(this.comboRxLed, 1, 0);
            this.tableConfig.Controls.Add(this.comboTxLed, 1, 1);
            this.tableConfig.Controls.Add(this.comboGpoPin, 1, 2);
            this.tableConfig.Controls.Add(this.label6, 0, 1);
            this.tableConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableConfig.Location = new System.Drawing.Point(2, 14);
            this.tableConfig.Margin = new System.Windows.Forms.Padding(2);
            this.tableConfig.Name = "tableConfig";
            this.tableConfig.Padding = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.tableConfig.RowCount = 4;
            this.tableConfig.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableConfig.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableConfig.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableConfig.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableConfig.Size = new System.Drawing.Size(314, 112);
            this.tableConfig.TabIndex = 0;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label12.Location = new System.Drawing.Point(2, 66);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(95, 25);
            this.label12.TabIndex = 7;
            this.label12.Text = "GPO Pin Function:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(2, 16);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 25);
            this.label2.TabIndex = 0;
            this.label2.Text = "RX Led Function:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboRxLed
            // 
            this.comboRxLed.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboRxLed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRxLed.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.comboRxLed.FormattingEnabled = true;
            this.comboRxLed.Location = new System.Drawing.Point(101, 18);
            this.comboRxLed.Margin = new System.Windows.Forms.Padding(2);
            this.comboRxLed.Name = "comboRxLed";
            this.comboRxLed.Size = new System.Drawing.Size(92, 21);
            this.comboRxLed.TabIndex = 8;
            // 
            // comboTxLed
            // 
            this.comboTxLed.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboTxLed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTxLed.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.comboTxLed.FormattingEnabled = true;
            this.comboTxLed.Location = new System.Drawing.Point(101, 43);
            this.comboTxLed.Margin = new System.Windows.Forms.Padding(2);
            this.comboTxLed.Name = "comboTxLed";
            this.comboTxLed.Size = new System.Drawing.Size(92, 21);
            this.comboTxLed.TabIndex = 9;
            // 
            // comboGpoPin
            // 
            this.comboGpoPin.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboGpoPin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboGpoPin.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.comboGpoPin.FormattingEnabled = true;
            this.comboGpoPin.Location = new System.Drawing.Point(101, 68);
            this.comboGpoPin.Margin = new System.Windows.Forms.Padding(2);
            this.comboGpoPin.Name = "comboGpoPin";
            this.comboGpoPin.Size = new System.Drawing.Size(92, 21);
            this.comboGpoPin.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new System.Drawing.Point(2, 41);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(95, 25);
            this.label6.TabIndex = 2;
            this.label6.Text = "TX Led Function:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupActions
            // 
            this.groupActions.Controls.Add(this.tableActions);
            this.groupActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupActions.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupActions.Location = new System.Drawing.Point(2, 266);
            this.groupActions.Margin = new System.Windows.Forms.Padding(2);
            this.groupActions.Name = "groupActions";
            this.groupActions.Padding = new System.Windows.Forms.Padding(2);
            this.groupActions.Size = new System.Drawing.Size(318, 158);
            this.groupActions.TabIndex = 2;
            this.groupActions.TabStop = false;
            this.groupActions.Text = "Actions";
            // 
            // tableActions
            // 
            this.tableActions.AutoSize = true;
            this.tableActions.ColumnCount = 1;
            this.tableActions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableActions.Controls.Add(this.btnWriteConfig, 0, 0);
            this.tableActions.Controls.Add(this.btnFactoryReset, 0, 1);
            this.tableActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableActions.Location = new System.Drawing.Point(2, 14);
            this.tableActions.Margin = new System.Windows.Forms.Padding(2, 24, 2, 24);
            this.tableActions.Name = "tableActions";
            this.tableActions.Padding = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.tableActions.RowCount = 3;
            this.tableActions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableActions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableActions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableActions.Size = new System.Drawing.Size(314, 142);
            this.tableActions.TabIndex = 0;
            // 
            // btnWriteConfig
            // 
            this.btnWriteConfig.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnWriteConfig.AutoSize = true;
            this.btnWriteConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnWriteConfig.Location = new System.Drawing.Point(62, 18);
            this.btnWriteConfig.Margin = new System.Windows.Forms.Padding(2);
            this.btnWriteConfig.Name = "btnWriteConfig";
            this.btnWriteConfig.Size = new System.Drawing.Size(189, 23);
            this.btnWriteConfig.TabIndex = 0;
            this.btnWriteConfig.Text = "Write Config To Device";
            this.btnWriteConfig.UseVisualStyleBackColor = true;
            this.btnWriteConfig.Click += new System.EventHandler(this.btnWriteConfig_Click);
            // 
            // btnFactoryReset
            // 
            this.btnFactoryReset.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnFactoryReset.AutoSize = true;
            this.btnFactoryReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnFactoryReset.Location = new System.Drawing.Point(62, 45);
            this.btnFactoryReset.Margin = new System.Windows.Forms.Padding(2);
            this.btnFactoryReset.Name = "btnFactoryReset";
            this.btnFactoryReset.Size = new System.Drawing.Size(189, 23);
            this.btnFactoryReset.TabIndex = 1;
            this.btnFactoryReset.Text = "Factory Reset";
            this.btnFactoryReset.UseVisualStyleBackColor = true;
            this.btnFactoryReset.Click += new System.EventHandler(this.btnFactoryReset_Click);
            // 
            // panelFactory
            // 
            this.panelFactory.Controls.Add(this.tableFactory);
            this.panelFactory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFactory.Location = new System.Drawing.Point(0, 0);
            this.panelFactory.Margin = new System.Windows.Forms.Padding(2);
            this.panelFactory.Name = "panelFactory";
            this.panelFactory.Size = new System.Drawing.Size(322, 371);
            this.panelFactory.TabIndex = 3;
            // 
            // tableFactory
            // 
            this.tableFactory.ColumnCount = 2;
            this.tableFactory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableFactory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableFactory.Controls.Add(this.label9, 0, 2);
            this.tableFactory.Controls.Add(this.txtPriv, 1, 1);
            this.tableFactory.Controls.Add(this.label8, 0, 1);
            this.tableFactory.Controls.Add(this.btnMassInitStart, 0, 3);
            this.tableFactory.Controls.Add(this.txtDateCode, 1, 2);
            this.tableFactory.Controls.Add(this.btnMassInitStop, 0, 4);
            this.tableFactory.Controls.Add(this.label4, 0, 7);
            this.tableFactory.Controls.Add(this.lblFactoryStatus, 1, 7);
            this.tableFactory.Controls.Add(this.lblFactoryResult, 1, 8);
            this.tableFactory.Controls.Add(this.label11, 0, 8);
            this.tableFactory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableFactory.Location = new System.Drawing.Point(0, 0);
            this.tableFactory.Margin = new System.Windows.Forms.Padding(2);
            this.tableFactory.Name = "tableFactory";
            this.tableFactory.RowCount = 10;
            this.tableFactory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableFactory.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableFactory.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableFactory.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableFactory.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableFactory.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableFactory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableFactory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableFactory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableFactory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableFactory.Size = new System.Drawing.Size(322, 371);
            this.tableFactory.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Location = new System.Drawing.Point(2, 39);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(89, 24);
            this.label9.TabIndex = 5;
            this.label9.Text = "Date Code:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPriv
            // 
            this.txtPriv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPriv.Location = new System.Drawing.Point(95, 18);
            this.txtPriv.Margin = new System.Windows.Forms.Padding(2);
            this.txtPriv.Multiline = true;
            this.txtPriv.Name = "txtPriv";
            this.txtPriv.Size = new System.Drawing.Size(248, 19);
            this.txtPriv.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Location = new System.Drawing.Point(2, 16);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(89, 23);
            this.label8.TabIndex = 3;
            this.label8.Text = "Private Key XML:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnMassInitStart
            // 
            this.btnMassInitStart.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnMassInitStart.AutoSize = true;
            this.tableFactory.SetColumnSpan(this.btnMassInitStart, 2);
            this.btnMassInitStart.Location = new System.Drawing.Point(92, 65);
            this.btnMassInitStart.Margin = new System.Windows.Forms.Padding(2);
            this.btnMassInitStart.Name = "btnMassInitStart";
            this.btnMassInitStart.Size = new System.Drawing.Size(160, 23);
            this.btnMassInitStart.TabIndex = 4;
            this.btnMassInitStart.Text = "Start Mass Programming";
            this.btnMassInitStart.UseVisualStyleBackColor = true;
            this.btnMassInitStart.Click += new System.EventHandler(this.btnFactoryInit_Click);
            // 
            // txtDateCode
            // 
            this.txtDateCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDateCode.Location = new System.Drawing.Point(95, 41);
            this.txtDateCode.Margin = new System.Windows.Forms.Padding(2);
            this.txtDateCode.Name = "txtDateCode";
            this.txtDateCode.Size = new System.Drawing.Size(248, 20);
            this.txtDateCode.TabIndex = 6;
            // 
            // btnMassInitStop
            // 
            this.btnMassInitStop.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnMassInitStop.AutoSize = true;
            this.tableFactory.SetColumnSpan(this.btnMassInitStop, 2);
            this.btnMassInitStop.Enabled = false;
            this.btnMassInitStop.Location = new System.Drawing.Point(92, 92);
            this.btnMassInitStop.Margin = new System.Windows.Forms.Padding(2);
            this.btnMassInitStop.Name = "btnMassInitStop";
            this.btnMassInitStop.Size = new System.Drawing.Size(160, 23);
            this.btnMassInitStop.TabIndex = 7;
            this.btnMassInitStop.Text = "Stop";
            this.btnMassInitStop.UseVisualStyleBackColor = true;
            this.btnMassInitStop.Click += new System.EventHandler(this.btnMassInitStop_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(2, 133);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 16);
            this.label4.TabIndex = 8;
            this.label4.Text = "Status:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFactoryStatus
            // 
            this.lblFactoryStatus.AutoSize = true;
            this.lblFactoryStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFactoryStatus.Location = new System.Drawing.Point(95, 133);
            this.lblFactoryStatus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFactoryStatus.Name = "lblFactoryStatus";
            this.lblFactoryStatus.Size = new System.Drawing.Size(248, 16);
            this.lblFactoryStatus.TabIndex = 9;
            this.lblFactoryStatus.Text = "Stopped.";
            this.lblFactoryStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFactoryResult
            // 
            this.lblFactoryResult.AutoSize = true;
            this.lblFactoryResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFactoryResult.Location = new System.Drawing.Point(95, 149);
            this.lblFactoryResult.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFactoryResult.Name = "lblFactoryResult";
            this.lblFactoryResult.Size = new System.Drawing.Size(248, 16);
            this.lblFactoryResult.TabIndex = 10;
            this.lblFactoryResult.Text = "-";
            this.lblFactoryResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.Location = new System.Drawing.Point(2, 149);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(89, 16);
            this.label11.TabIndex = 11;
            this.label11.Text = "Result:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Image = global::muArt.Properties.Resources.logo;
            this.pictureBox1.Location = new System.Drawing.Point(191, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(125, 90);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBox1, "Visit Website");
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(322, 371);
            this.Controls.Add(this.panelSettings);
            this.Controls.Add(this.panelFactory);
            this.Controls.Add(this.panelWait);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "μArt Configuration Tool";
            this.panelWait.ResumeLayout(false);
            this.panelWait.PerformLayout();
            this.tableWait.ResumeLayout(false);
            this.tableWait.PerformLayout();
            this.panelSettings.ResumeLayout(false);
            this.tableSettings.ResumeLayout(false);
            this.groupBoxDevId.ResumeLayout(false);
            this.groupBoxDevId.PerformLayout();
            this.tableDevId.ResumeLayout(false);
            this.tableDevId.PerformLayout();
            this.groupBoxConfiguration.ResumeLayout(false);
            this.groupBoxConfiguration.PerformLayout();
            this.tableConfig.ResumeLayout(false);
            this.tableConfig.PerformLayout();
            this.groupActions.ResumeLayout(false);
            this.groupActions.PerformLayout();
            this.tableActions.ResumeLayout(false);
            this.tableActions.PerformLayout();
            this.panelFactory.ResumeLayout(false);
            this.tableFactory.ResumeLayout(false);
            this.tableFactory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        //*************************//
        //            OUR          //
        //*************************//

        private System.Windows.Forms.Timer DeviceScanTimer;
        private int ComNumber = -1;
        private System.Windows.Forms.Label lblWaitingForDevice;
        private System.Windows.Forms.Panel panelWait;
        private System.Windows.Forms.TableLayoutPanel tableWait;
        private System.Windows.Forms.ProgressBar progressBarWait;
        private System.Windows.Forms.Panel panelSettings;
        private System.Windows.Forms.TableLayoutPanel tableSettings;
        private System.Windows.Forms.GroupBox groupBoxDevId;
        private System.Windows.Forms.TableLayoutPanel tableDevId;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblDevice;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblComPort;
        private System.Windows.Forms.Label lblSerial;
        private System.Windows.Forms.Label lblDateCode;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBoxConfiguration;
        private System.Windows.Forms.TableLayoutPanel tableConfig;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboRxLed;
        private System.Windows.Forms.ComboBox comboTxLed;
        private System.Windows.Forms.ComboBox comboGpoPin;
        private System.Windows.Forms.GroupBox groupActions;
        private System.Windows.Forms.TableLayoutPanel tableActions;
        private System.Windows.Forms.Button btnWriteConfig;
        private System.Windows.Forms.Button btnFactoryReset;
        private FTD2XX_NET.FTDI.FT_XSERIES_EEPROM_STRUCTURE DeviceConfig;
        private ProductInformation ProductId;
        private System.Windows.Forms.Panel panelFactory;
        private System.Windows.Forms.TableLayoutPanel tableFactory;
        private System.Windows.Forms.TextBox txtPriv;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnMassInitStart;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtDateCode;
        private System.Windows.Forms.Button btnMassInitStop;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblFactoryStatus;
        private System.Windows.Forms.Label lblFactoryResult;
        private System.Windows.Forms.Label label11;
        private readonly bool FactoryMode;
        private System.Threading.ManualResetEvent DeviceChangeEvent = new System.Threading.ManualResetEvent(false);
        private bool MassInitRunning = false;
        private System.Threading.Thread MassInitThread;
        private System.Media.SoundPlayer SuccessSound = new System.Media.SoundPlayer(Properties.Resources.success);
        private System.Media.SoundPlayer ErrorSound = new System.Media.SoundPlayer(Properties.Resources.error);
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
