namespace UV_TransmittanceMeter.UI
{
    partial class FormDeviceConnect
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gridControlSerialPort;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSerialPort;
        private DevExpress.XtraEditors.GroupControl groupControlUsbPorts;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRefresh;
        private DevExpress.XtraEditors.SimpleButton simpleButtonConnect;
        private DevExpress.XtraEditors.PanelControl panelControlDeviceInfo;
        private DevExpress.XtraEditors.LabelControl labelControlPortNameTitle;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDisconnect;
        private DevExpress.XtraEditors.LabelControl labelControlPortName;
        private DevExpress.XtraEditors.LabelControl labelControlHardwareVersion;
        private DevExpress.XtraEditors.LabelControl labelControlHardwareVersionTitle;
        private DevExpress.XtraEditors.LabelControl labelControlSoftwareVersion;
        private DevExpress.XtraEditors.LabelControl labelControlSoftwareVersionTitle;
        private DevExpress.XtraEditors.LabelControl labelControlSerialNumber;
        private DevExpress.XtraEditors.LabelControl labelControlSerialNumberTitle;
        private DevExpress.XtraEditors.LabelControl labelControlModel;
        private DevExpress.XtraEditors.LabelControl labelControlModelTitle;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControlSerialPort = new DevExpress.XtraGrid.GridControl();
            this.gridViewSerialPort = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupControlUsbPorts = new DevExpress.XtraEditors.GroupControl();
            this.simpleButtonRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonConnect = new DevExpress.XtraEditors.SimpleButton();
            this.panelControlDeviceInfo = new DevExpress.XtraEditors.PanelControl();
            this.labelControlHardwareVersion = new DevExpress.XtraEditors.LabelControl();
            this.labelControlHardwareVersionTitle = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSoftwareVersion = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSoftwareVersionTitle = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSerialNumber = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSerialNumberTitle = new DevExpress.XtraEditors.LabelControl();
            this.labelControlModel = new DevExpress.XtraEditors.LabelControl();
            this.labelControlModelTitle = new DevExpress.XtraEditors.LabelControl();
            this.labelControlPortName = new DevExpress.XtraEditors.LabelControl();
            this.labelControlPortNameTitle = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonDisconnect = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSerialPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSerialPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlUsbPorts)).BeginInit();
            this.groupControlUsbPorts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlDeviceInfo)).BeginInit();
            this.panelControlDeviceInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControlSerialPort
            // 
            this.gridControlSerialPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlSerialPort.Location = new System.Drawing.Point(2, 23);
            this.gridControlSerialPort.MainView = this.gridViewSerialPort;
            this.gridControlSerialPort.Name = "gridControlSerialPort";
            this.gridControlSerialPort.Size = new System.Drawing.Size(436, 299);
            this.gridControlSerialPort.TabIndex = 0;
            this.gridControlSerialPort.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSerialPort});
            // 
            // gridViewSerialPort
            // 
            this.gridViewSerialPort.GridControl = this.gridControlSerialPort;
            this.gridViewSerialPort.Name = "gridViewSerialPort";
            this.gridViewSerialPort.OptionsBehavior.Editable = false;
            this.gridViewSerialPort.OptionsCustomization.AllowSort = false;
            this.gridViewSerialPort.OptionsView.ShowGroupPanel = false;
            // 
            // groupControlUsbPorts
            // 
            this.groupControlUsbPorts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControlUsbPorts.Controls.Add(this.gridControlSerialPort);
            this.groupControlUsbPorts.GroupStyle = DevExpress.Utils.GroupStyle.Card;
            this.groupControlUsbPorts.Location = new System.Drawing.Point(12, 12);
            this.groupControlUsbPorts.Name = "groupControlUsbPorts";
            this.groupControlUsbPorts.Size = new System.Drawing.Size(440, 324);
            this.groupControlUsbPorts.TabIndex = 1;
            this.groupControlUsbPorts.Text = "USB串口";
            // 
            // simpleButtonRefresh
            // 
            this.simpleButtonRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonRefresh.Location = new System.Drawing.Point(294, 342);
            this.simpleButtonRefresh.Name = "simpleButtonRefresh";
            this.simpleButtonRefresh.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonRefresh.TabIndex = 2;
            this.simpleButtonRefresh.Text = "刷新";
            this.simpleButtonRefresh.Click += new System.EventHandler(this.SimpleButtonRefresh_Click);
            // 
            // simpleButtonConnect
            // 
            this.simpleButtonConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonConnect.Location = new System.Drawing.Point(375, 342);
            this.simpleButtonConnect.Name = "simpleButtonConnect";
            this.simpleButtonConnect.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonConnect.TabIndex = 3;
            this.simpleButtonConnect.Text = "连接";
            this.simpleButtonConnect.Click += new System.EventHandler(this.SimpleButtonConnect_Click);
            // 
            // panelControlDeviceInfo
            // 
            this.panelControlDeviceInfo.Controls.Add(this.labelControlHardwareVersion);
            this.panelControlDeviceInfo.Controls.Add(this.labelControlHardwareVersionTitle);
            this.panelControlDeviceInfo.Controls.Add(this.labelControlSoftwareVersion);
            this.panelControlDeviceInfo.Controls.Add(this.labelControlSoftwareVersionTitle);
            this.panelControlDeviceInfo.Controls.Add(this.labelControlSerialNumber);
            this.panelControlDeviceInfo.Controls.Add(this.labelControlSerialNumberTitle);
            this.panelControlDeviceInfo.Controls.Add(this.labelControlModel);
            this.panelControlDeviceInfo.Controls.Add(this.labelControlModelTitle);
            this.panelControlDeviceInfo.Controls.Add(this.labelControlPortName);
            this.panelControlDeviceInfo.Controls.Add(this.labelControlPortNameTitle);
            this.panelControlDeviceInfo.Controls.Add(this.simpleButtonDisconnect);
            this.panelControlDeviceInfo.Location = new System.Drawing.Point(0, 0);
            this.panelControlDeviceInfo.Name = "panelControlDeviceInfo";
            this.panelControlDeviceInfo.Size = new System.Drawing.Size(467, 377);
            this.panelControlDeviceInfo.TabIndex = 4;
            this.panelControlDeviceInfo.Visible = false;
            // 
            // labelControlHardwareVersion
            // 
            this.labelControlHardwareVersion.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControlHardwareVersion.Appearance.Options.UseFont = true;
            this.labelControlHardwareVersion.Appearance.Options.UseTextOptions = true;
            this.labelControlHardwareVersion.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlHardwareVersion.Location = new System.Drawing.Point(215, 209);
            this.labelControlHardwareVersion.Name = "labelControlHardwareVersion";
            this.labelControlHardwareVersion.Size = new System.Drawing.Size(43, 19);
            this.labelControlHardwareVersion.TabIndex = 10;
            this.labelControlHardwareVersion.Text = "COM5";
            // 
            // labelControlHardwareVersionTitle
            // 
            this.labelControlHardwareVersionTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControlHardwareVersionTitle.Appearance.Options.UseFont = true;
            this.labelControlHardwareVersionTitle.Appearance.Options.UseTextOptions = true;
            this.labelControlHardwareVersionTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlHardwareVersionTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlHardwareVersionTitle.Location = new System.Drawing.Point(33, 209);
            this.labelControlHardwareVersionTitle.Name = "labelControlHardwareVersionTitle";
            this.labelControlHardwareVersionTitle.Size = new System.Drawing.Size(155, 19);
            this.labelControlHardwareVersionTitle.TabIndex = 9;
            this.labelControlHardwareVersionTitle.Text = "硬件版本";
            // 
            // labelControlSoftwareVersion
            // 
            this.labelControlSoftwareVersion.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControlSoftwareVersion.Appearance.Options.UseFont = true;
            this.labelControlSoftwareVersion.Appearance.Options.UseTextOptions = true;
            this.labelControlSoftwareVersion.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlSoftwareVersion.Location = new System.Drawing.Point(215, 170);
            this.labelControlSoftwareVersion.Name = "labelControlSoftwareVersion";
            this.labelControlSoftwareVersion.Size = new System.Drawing.Size(43, 19);
            this.labelControlSoftwareVersion.TabIndex = 8;
            this.labelControlSoftwareVersion.Text = "COM5";
            // 
            // labelControlSoftwareVersionTitle
            // 
            this.labelControlSoftwareVersionTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControlSoftwareVersionTitle.Appearance.Options.UseFont = true;
            this.labelControlSoftwareVersionTitle.Appearance.Options.UseTextOptions = true;
            this.labelControlSoftwareVersionTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlSoftwareVersionTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlSoftwareVersionTitle.Location = new System.Drawing.Point(33, 170);
            this.labelControlSoftwareVersionTitle.Name = "labelControlSoftwareVersionTitle";
            this.labelControlSoftwareVersionTitle.Size = new System.Drawing.Size(155, 19);
            this.labelControlSoftwareVersionTitle.TabIndex = 7;
            this.labelControlSoftwareVersionTitle.Text = "软件版本";
            // 
            // labelControlSerialNumber
            // 
            this.labelControlSerialNumber.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControlSerialNumber.Appearance.Options.UseFont = true;
            this.labelControlSerialNumber.Appearance.Options.UseTextOptions = true;
            this.labelControlSerialNumber.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlSerialNumber.Location = new System.Drawing.Point(215, 131);
            this.labelControlSerialNumber.Name = "labelControlSerialNumber";
            this.labelControlSerialNumber.Size = new System.Drawing.Size(43, 19);
            this.labelControlSerialNumber.TabIndex = 6;
            this.labelControlSerialNumber.Text = "COM5";
            // 
            // labelControlSerialNumberTitle
            // 
            this.labelControlSerialNumberTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControlSerialNumberTitle.Appearance.Options.UseFont = true;
            this.labelControlSerialNumberTitle.Appearance.Options.UseTextOptions = true;
            this.labelControlSerialNumberTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlSerialNumberTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlSerialNumberTitle.Location = new System.Drawing.Point(33, 131);
            this.labelControlSerialNumberTitle.Name = "labelControlSerialNumberTitle";
            this.labelControlSerialNumberTitle.Size = new System.Drawing.Size(155, 19);
            this.labelControlSerialNumberTitle.TabIndex = 5;
            this.labelControlSerialNumberTitle.Text = "序列号";
            // 
            // labelControlModel
            // 
            this.labelControlModel.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControlModel.Appearance.Options.UseFont = true;
            this.labelControlModel.Appearance.Options.UseTextOptions = true;
            this.labelControlModel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlModel.Location = new System.Drawing.Point(215, 92);
            this.labelControlModel.Name = "labelControlModel";
            this.labelControlModel.Size = new System.Drawing.Size(43, 19);
            this.labelControlModel.TabIndex = 4;
            this.labelControlModel.Text = "COM5";
            // 
            // labelControlModelTitle
            // 
            this.labelControlModelTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControlModelTitle.Appearance.Options.UseFont = true;
            this.labelControlModelTitle.Appearance.Options.UseTextOptions = true;
            this.labelControlModelTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlModelTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlModelTitle.Location = new System.Drawing.Point(33, 92);
            this.labelControlModelTitle.Name = "labelControlModelTitle";
            this.labelControlModelTitle.Size = new System.Drawing.Size(155, 19);
            this.labelControlModelTitle.TabIndex = 3;
            this.labelControlModelTitle.Text = "型号";
            // 
            // labelControlPortName
            // 
            this.labelControlPortName.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControlPortName.Appearance.Options.UseFont = true;
            this.labelControlPortName.Appearance.Options.UseTextOptions = true;
            this.labelControlPortName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlPortName.Location = new System.Drawing.Point(215, 53);
            this.labelControlPortName.Name = "labelControlPortName";
            this.labelControlPortName.Size = new System.Drawing.Size(43, 19);
            this.labelControlPortName.TabIndex = 2;
            this.labelControlPortName.Text = "COM5";
            // 
            // labelControlPortNameTitle
            // 
            this.labelControlPortNameTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControlPortNameTitle.Appearance.Options.UseFont = true;
            this.labelControlPortNameTitle.Appearance.Options.UseTextOptions = true;
            this.labelControlPortNameTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlPortNameTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlPortNameTitle.Location = new System.Drawing.Point(33, 53);
            this.labelControlPortNameTitle.Name = "labelControlPortNameTitle";
            this.labelControlPortNameTitle.Size = new System.Drawing.Size(155, 19);
            this.labelControlPortNameTitle.TabIndex = 1;
            this.labelControlPortNameTitle.Text = "串口名称";
            // 
            // simpleButtonDisconnect
            // 
            this.simpleButtonDisconnect.Location = new System.Drawing.Point(183, 274);
            this.simpleButtonDisconnect.Name = "simpleButtonDisconnect";
            this.simpleButtonDisconnect.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDisconnect.TabIndex = 0;
            this.simpleButtonDisconnect.Text = "断开连接";
            this.simpleButtonDisconnect.Click += new System.EventHandler(this.SimpleButtonDisconnect_Click);
            // 
            // FormDeviceConnect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(467, 377);
            this.Controls.Add(this.panelControlDeviceInfo);
            this.Controls.Add(this.simpleButtonConnect);
            this.Controls.Add(this.simpleButtonRefresh);
            this.Controls.Add(this.groupControlUsbPorts);
            this.Name = "FormDeviceConnect";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDeviceConnect_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSerialPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSerialPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlUsbPorts)).EndInit();
            this.groupControlUsbPorts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlDeviceInfo)).EndInit();
            this.panelControlDeviceInfo.ResumeLayout(false);
            this.panelControlDeviceInfo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
