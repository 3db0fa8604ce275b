using UserControls;

namespace DRARAVAN
{
    partial class FrmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainerEx1 = new UserControls.SplitContainerEx();
            this.definePanel1 = new UserControls.definePanel(this.components);
            this.tabConn = new System.Windows.Forms.TabControl();
            this.tbInfoAll = new System.Windows.Forms.TabPage();
            this.fl_InfoAll = new System.Windows.Forms.FlowLayoutPanel();
            this.gbGateWayInfo = new System.Windows.Forms.GroupBox();
            this.lbl_GateWayInfo = new System.Windows.Forms.Label();
            this.txtMacAddr = new System.Windows.Forms.TextBox();
            this.txtSN = new System.Windows.Forms.TextBox();
            this.txtFwVer = new System.Windows.Forms.TextBox();
            this.txtProductType = new System.Windows.Forms.TextBox();
            this.txtProductVer = new System.Windows.Forms.TextBox();
            this.lblMacAddr = new System.Windows.Forms.Label();
            this.lblSN = new System.Windows.Forms.Label();
            this.lblFwVer = new System.Windows.Forms.Label();
            this.lblProductType = new System.Windows.Forms.Label();
            this.lblProductModel = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rbCANopenMaster = new System.Windows.Forms.RadioButton();
            this.rbCANopenSlave = new System.Windows.Forms.RadioButton();
            this.lblDataChannal = new System.Windows.Forms.Label();
            this.tb_InterfaceSet = new System.Windows.Forms.TabPage();
            this.fl_InterfaceSet = new System.Windows.Forms.FlowLayoutPanel();
            this.gbCANParams = new System.Windows.Forms.GroupBox();
            this.pnlCANBAUD = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.txtSJW = new System.Windows.Forms.TextBox();
            this.lblBRP = new System.Windows.Forms.Label();
            this.txtBRP = new System.Windows.Forms.TextBox();
            this.lblBS2 = new System.Windows.Forms.Label();
            this.txtBS2 = new System.Windows.Forms.TextBox();
            this.lblBS1 = new System.Windows.Forms.Label();
            this.txtBS1 = new System.Windows.Forms.TextBox();
            this.pnlCAN = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCANBaudcustomize = new System.Windows.Forms.TextBox();
            this.rbCANBaudcustomize = new System.Windows.Forms.RadioButton();
            this.cmbCANBaud = new System.Windows.Forms.ComboBox();
            this.rbCANBaud = new System.Windows.Forms.RadioButton();
            this.lblCANID = new System.Windows.Forms.Label();
            this.txtCANID = new System.Windows.Forms.TextBox();
            this.rdbtnCAN = new System.Windows.Forms.RadioButton();
            this.lblProtocol = new System.Windows.Forms.Label();
            this.lblLoraParams = new System.Windows.Forms.Label();
            this.gbSerial = new System.Windows.Forms.GroupBox();
            this.lblStop = new System.Windows.Forms.Label();
            this.lblCheck = new System.Windows.Forms.Label();
            this.cmbStop = new System.Windows.Forms.ComboBox();
            this.cmbData = new System.Windows.Forms.ComboBox();
            this.cmbCheck = new System.Windows.Forms.ComboBox();
            this.lblData = new System.Windows.Forms.Label();
            this.cmbBaudRate = new System.Windows.Forms.ComboBox();
            this.lblBaudRate = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.gbNet = new System.Windows.Forms.GroupBox();
            this.txtDNS = new UserControls.TextBoxUi();
            this.label7 = new System.Windows.Forms.Label();
            this.txtStaticIP = new UserControls.TextBoxUi();
            this.txtSubnetMask = new UserControls.TextBoxUi();
            this.txtGateWayAddr = new UserControls.TextBoxUi();
            this.label72 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.cmbIPAddrType = new System.Windows.Forms.ComboBox();
            this.label69 = new System.Windows.Forms.Label();
            this.lblNerParams = new System.Windows.Forms.Label();
            this.tb_modbus = new System.Windows.Forms.TabPage();
            this.fl_modbus = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.lblNODEID = new System.Windows.Forms.Label();
            this.txtNODEID = new System.Windows.Forms.TextBox();
            this.pnlTCP = new System.Windows.Forms.Panel();
            this.lblRemotPort = new System.Windows.Forms.Label();
            this.txtRemotPort = new System.Windows.Forms.TextBox();
            this.lblLocalPort = new System.Windows.Forms.Label();
            this.txtSockALocalPort = new System.Windows.Forms.TextBox();
            this.lblServerIp = new System.Windows.Forms.Label();
            this.txtServerIp = new System.Windows.Forms.TextBox();
            this.cmbMDBSMOD = new System.Windows.Forms.ComboBox();
            this.lblMDBSMOD = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabReport = new System.Windows.Forms.TabControl();
            this.tabSend = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.TPDODataGridView = new System.Windows.Forms.DataGridView();
            this.TPDOPTDataGridView = new System.Windows.Forms.DataGridView();
            this.tabRcv = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.RPDODataGridView = new System.Windows.Forms.DataGridView();
            this.RPDOPTDataGridView = new System.Windows.Forms.DataGridView();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.btnModbusQuery = new System.Windows.Forms.Button();
            this.btnModbusExport = new System.Windows.Forms.Button();
            this.btnModbusImport = new System.Windows.Forms.Button();
            this.btnAddVar = new System.Windows.Forms.Button();
            this.btnAddReport = new System.Windows.Forms.Button();
            this.dgv_devices = new System.Windows.Forms.DataGridView();
            this.deviceIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeviceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MacAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Version = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNetCard = new System.Windows.Forms.DataGridViewButtonColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnRestart = new System.Windows.Forms.Button();
            this.btnRestore = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripbtn_Connect = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.网络连接ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBtnSerialPortStatus = new System.Windows.Forms.ToolStripSplitButton();
            this.memuSerialPortSet = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBtnNetStastus = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnEnterConfigState = new System.Windows.Forms.ToolStripButton();
            this.tsbtnReadParam = new System.Windows.Forms.ToolStripButton();
            this.tsSetParam = new System.Windows.Forms.ToolStripButton();
            this.tsbtnExitConfigState = new System.Windows.Forms.ToolStripButton();
            this.tsbtnFwUP = new System.Windows.Forms.ToolStripButton();
            this.tsbtnLanguage = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripZhCn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripEN = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnhelp = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripMenuWeb = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuInstruction = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnLogExport = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.rtb_Log = new System.Windows.Forms.RichTextBox();
            this.contextMenuLog = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.清除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chbScrollNewMsg = new System.Windows.Forms.CheckBox();
            this.rtb_Send = new System.Windows.Forms.RichTextBox();
            this.contextMenuSend = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.chbHex = new System.Windows.Forms.CheckBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.tmrSendTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerEx1)).BeginInit();
            this.splitContainerEx1.Panel1.SuspendLayout();
            this.splitContainerEx1.Panel2.SuspendLayout();
            this.splitContainerEx1.SuspendLayout();
            this.definePanel1.SuspendLayout();
            this.tabConn.SuspendLayout();
            this.tbInfoAll.SuspendLayout();
            this.fl_InfoAll.SuspendLayout();
            this.gbGateWayInfo.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tb_InterfaceSet.SuspendLayout();
            this.fl_InterfaceSet.SuspendLayout();
            this.gbCANParams.SuspendLayout();
            this.pnlCANBAUD.SuspendLayout();
            this.pnlCAN.SuspendLayout();
            this.gbSerial.SuspendLayout();
            this.gbNet.SuspendLayout();
            this.tb_modbus.SuspendLayout();
            this.fl_modbus.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.pnlTCP.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabReport.SuspendLayout();
            this.tabSend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TPDODataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TPDOPTDataGridView)).BeginInit();
            this.tabRcv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RPDODataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RPDOPTDataGridView)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_devices)).BeginInit();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuLog.SuspendLayout();
            this.contextMenuSend.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerEx1
            // 
            this.splitContainerEx1.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.splitContainerEx1, "splitContainerEx1");
            this.splitContainerEx1.Name = "splitContainerEx1";
            // 
            // splitContainerEx1.Panel1
            // 
            this.splitContainerEx1.Panel1.Controls.Add(this.definePanel1);
            this.splitContainerEx1.Panel1.Controls.Add(this.panel1);
            this.splitContainerEx1.Panel1.Controls.Add(this.toolStrip1);
            // 
            // splitContainerEx1.Panel2
            // 
            this.splitContainerEx1.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainerEx1.Panel2.Controls.Add(this.chbHex);
            this.splitContainerEx1.Panel2.Controls.Add(this.btnSend);
            this.splitContainerEx1.Panel2.Controls.Add(this.btnClear);
            // 
            // definePanel1
            // 
            this.definePanel1.Controls.Add(this.tabConn);
            this.definePanel1.Controls.Add(this.dgv_devices);
            resources.ApplyResources(this.definePanel1, "definePanel1");
            this.definePanel1.Name = "definePanel1";
            // 
            // tabConn
            // 
            resources.ApplyResources(this.tabConn, "tabConn");
            this.tabConn.Controls.Add(this.tbInfoAll);
            this.tabConn.Controls.Add(this.tb_InterfaceSet);
            this.tabConn.Controls.Add(this.tb_modbus);
            this.tabConn.Name = "tabConn";
            this.tabConn.SelectedIndex = 0;
            this.tabConn.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            // 
            // tbInfoAll
            // 
            resources.ApplyResources(this.tbInfoAll, "tbInfoAll");
            this.tbInfoAll.BackColor = System.Drawing.SystemColors.HighlightText;
            this.tbInfoAll.Controls.Add(this.fl_InfoAll);
            this.tbInfoAll.Name = "tbInfoAll";
            // 
            // fl_InfoAll
            // 
            resources.ApplyResources(this.fl_InfoAll, "fl_InfoAll");
            this.fl_InfoAll.Controls.Add(this.gbGateWayInfo);
            this.fl_InfoAll.Controls.Add(this.groupBox5);
            this.fl_InfoAll.Name = "fl_InfoAll";
            // 
            // gbGateWayInfo
            // 
            this.gbGateWayInfo.BackColor = System.Drawing.SystemColors.HighlightText;
            this.gbGateWayInfo.Controls.Add(this.lbl_GateWayInfo);
            this.gbGateWayInfo.Controls.Add(this.txtMacAddr);
            this.gbGateWayInfo.Controls.Add(this.txtSN);
            this.gbGateWayInfo.Controls.Add(this.txtFwVer);
            this.gbGateWayInfo.Controls.Add(this.txtProductType);
            this.gbGateWayInfo.Controls.Add(this.txtProductVer);
            this.gbGateWayInfo.Controls.Add(this.lblMacAddr);
            this.gbGateWayInfo.Controls.Add(this.lblSN);
            this.gbGateWayInfo.Controls.Add(this.lblFwVer);
            this.gbGateWayInfo.Controls.Add(this.lblProductType);
            this.gbGateWayInfo.Controls.Add(this.lblProductModel);
            resources.ApplyResources(this.gbGateWayInfo, "gbGateWayInfo");
            this.gbGateWayInfo.Name = "gbGateWayInfo";
            this.gbGateWayInfo.TabStop = false;
            // 
            // lbl_GateWayInfo
            // 
            resources.ApplyResources(this.lbl_GateWayInfo, "lbl_GateWayInfo");
            this.lbl_GateWayInfo.Name = "lbl_GateWayInfo";
            // 
            // txtMacAddr
            // 
            resources.ApplyResources(this.txtMacAddr, "txtMacAddr");
            this.txtMacAddr.Name = "txtMacAddr";
            this.txtMacAddr.ReadOnly = true;
            // 
            // txtSN
            // 
            resources.ApplyResources(this.txtSN, "txtSN");
            this.txtSN.Name = "txtSN";
            this.txtSN.ReadOnly = true;
            // 
            // txtFwVer
            // 
            resources.ApplyResources(this.txtFwVer, "txtFwVer");
            this.txtFwVer.Name = "txtFwVer";
            this.txtFwVer.ReadOnly = true;
            // 
            // txtProductType
            // 
            resources.ApplyResources(this.txtProductType, "txtProductType");
            this.txtProductType.Name = "txtProductType";
            this.txtProductType.ReadOnly = true;
            // 
            // txtProductVer
            // 
            resources.ApplyResources(this.txtProductVer, "txtProductVer");
            this.txtProductVer.Name = "txtProductVer";
            this.txtProductVer.ReadOnly = true;
            // 
            // lblMacAddr
            // 
            resources.ApplyResources(this.lblMacAddr, "lblMacAddr");
            this.lblMacAddr.Name = "lblMacAddr";
            // 
            // lblSN
            // 
            resources.ApplyResources(this.lblSN, "lblSN");
            this.lblSN.Name = "lblSN";
            // 
            // lblFwVer
            // 
            resources.ApplyResources(this.lblFwVer, "lblFwVer");
            this.lblFwVer.Name = "lblFwVer";
            // 
            // lblProductType
            // 
            resources.ApplyResources(this.lblProductType, "lblProductType");
            this.lblProductType.Name = "lblProductType";
            // 
            // lblProductModel
            // 
            resources.ApplyResources(this.lblProductModel, "lblProductModel");
            this.lblProductModel.Name = "lblProductModel";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.rbCANopenMaster);
            this.groupBox5.Controls.Add(this.rbCANopenSlave);
            this.groupBox5.Controls.Add(this.lblDataChannal);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // rbCANopenMaster
            // 
            resources.ApplyResources(this.rbCANopenMaster, "rbCANopenMaster");
            this.rbCANopenMaster.Name = "rbCANopenMaster";
            this.rbCANopenMaster.UseVisualStyleBackColor = true;
            // 
            // rbCANopenSlave
            // 
            resources.ApplyResources(this.rbCANopenSlave, "rbCANopenSlave");
            this.rbCANopenSlave.Checked = true;
            this.rbCANopenSlave.Name = "rbCANopenSlave";
            this.rbCANopenSlave.TabStop = true;
            this.rbCANopenSlave.UseVisualStyleBackColor = true;
            // 
            // lblDataChannal
            // 
            resources.ApplyResources(this.lblDataChannal, "lblDataChannal");
            this.lblDataChannal.Name = "lblDataChannal";
            // 
            // tb_InterfaceSet
            // 
            resources.ApplyResources(this.tb_InterfaceSet, "tb_InterfaceSet");
            this.tb_InterfaceSet.BackColor = System.Drawing.SystemColors.HighlightText;
            this.tb_InterfaceSet.Controls.Add(this.fl_InterfaceSet);
            this.tb_InterfaceSet.Name = "tb_InterfaceSet";
            // 
            // fl_InterfaceSet
            // 
            resources.ApplyResources(this.fl_InterfaceSet, "fl_InterfaceSet");
            this.fl_InterfaceSet.Controls.Add(this.gbCANParams);
            this.fl_InterfaceSet.Controls.Add(this.gbSerial);
            this.fl_InterfaceSet.Controls.Add(this.gbNet);
            this.fl_InterfaceSet.Name = "fl_InterfaceSet";
            // 
            // gbCANParams
            // 
            this.gbCANParams.Controls.Add(this.pnlCANBAUD);
            this.gbCANParams.Controls.Add(this.pnlCAN);
            this.gbCANParams.Controls.Add(this.lblCANID);
            this.gbCANParams.Controls.Add(this.txtCANID);
            this.gbCANParams.Controls.Add(this.rdbtnCAN);
            this.gbCANParams.Controls.Add(this.lblProtocol);
            this.gbCANParams.Controls.Add(this.lblLoraParams);
            resources.ApplyResources(this.gbCANParams, "gbCANParams");
            this.gbCANParams.Name = "gbCANParams";
            this.gbCANParams.TabStop = false;
            // 
            // pnlCANBAUD
            // 
            this.pnlCANBAUD.Controls.Add(this.label21);
            this.pnlCANBAUD.Controls.Add(this.txtSJW);
            this.pnlCANBAUD.Controls.Add(this.lblBRP);
            this.pnlCANBAUD.Controls.Add(this.txtBRP);
            this.pnlCANBAUD.Controls.Add(this.lblBS2);
            this.pnlCANBAUD.Controls.Add(this.txtBS2);
            this.pnlCANBAUD.Controls.Add(this.lblBS1);
            this.pnlCANBAUD.Controls.Add(this.txtBS1);
            resources.ApplyResources(this.pnlCANBAUD, "pnlCANBAUD");
            this.pnlCANBAUD.Name = "pnlCANBAUD";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // txtSJW
            // 
            resources.ApplyResources(this.txtSJW, "txtSJW");
            this.txtSJW.Name = "txtSJW";
            this.txtSJW.Validating += new System.ComponentModel.CancelEventHandler(this.txtSJW_Validating);
            // 
            // lblBRP
            // 
            resources.ApplyResources(this.lblBRP, "lblBRP");
            this.lblBRP.Name = "lblBRP";
            // 
            // txtBRP
            // 
            resources.ApplyResources(this.txtBRP, "txtBRP");
            this.txtBRP.Name = "txtBRP";
            this.txtBRP.Validating += new System.ComponentModel.CancelEventHandler(this.txtBRP_Validating);
            this.txtBRP.Validated += new System.EventHandler(this.txtBS1_Validated);
            // 
            // lblBS2
            // 
            resources.ApplyResources(this.lblBS2, "lblBS2");
            this.lblBS2.Name = "lblBS2";
            // 
            // txtBS2
            // 
            resources.ApplyResources(this.txtBS2, "txtBS2");
            this.txtBS2.Name = "txtBS2";
            this.txtBS2.Validating += new System.ComponentModel.CancelEventHandler(this.txtBS2_Validating);
            this.txtBS2.Validated += new System.EventHandler(this.txtBS1_Validated);
            // 
            // lblBS1
            // 
            resources.ApplyResources(this.lblBS1, "lblBS1");
            this.lblBS1.Name = "lblBS1";
            // 
            // txtBS1
            // 
            resources.ApplyResources(this.txtBS1, "txtBS1");
            this.txtBS1.Name = "txtBS1";
            this.txtBS1.Validating += new System.ComponentModel.CancelEventHandler(this.txtBS1_Validating);
            this.txtBS1.Validated += new System.EventHandler(this.txtBS1_Validated);
            // 
            // pnlCAN
            // 
            this.pnlCAN.Controls.Add(this.label1);
            this.pnlCAN.Controls.Add(this.txtCANBaudcustomize);
            this.pnlCAN.Controls.Add(this.rbCANBaudcustomize);
            this.pnlCAN.Controls.Add(this.cmbCANBaud);
            this.pnlCAN.Controls.Add(this.rbCANBaud);
            resources.ApplyResources(this.pnlCAN, "pnlCAN");
            this.pnlCAN.Name = "pnlCAN";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtCANBaudcustomize
            // 
            resources.ApplyResources(this.txtCANBaudcustomize, "txtCANBaudcustomize");
            this.txtCANBaudcustomize.Name = "txtCANBaudcustomize";
            this.txtCANBaudcustomize.ReadOnly = true;
            // 
            // rbCANBaudcustomize
            // 
            resources.ApplyResources(this.rbCANBaudcustomize, "rbCANBaudcustomize");
            this.rbCANBaudcustomize.Name = "rbCANBaudcustomize";
            this.rbCANBaudcustomize.UseVisualStyleBackColor = true;
            this.rbCANBaudcustomize.CheckedChanged += new System.EventHandler(this.rbCANBaud_CheckedChanged);
            // 
            // cmbCANBaud
            // 
            this.cmbCANBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCANBaud.FormattingEnabled = true;
            this.cmbCANBaud.Items.AddRange(new object[] {
            resources.GetString("cmbCANBaud.Items"),
            resources.GetString("cmbCANBaud.Items1"),
            resources.GetString("cmbCANBaud.Items2"),
            resources.GetString("cmbCANBaud.Items3"),
            resources.GetString("cmbCANBaud.Items4"),
            resources.GetString("cmbCANBaud.Items5"),
            resources.GetString("cmbCANBaud.Items6"),
            resources.GetString("cmbCANBaud.Items7"),
            resources.GetString("cmbCANBaud.Items8"),
            resources.GetString("cmbCANBaud.Items9"),
            resources.GetString("cmbCANBaud.Items10"),
            resources.GetString("cmbCANBaud.Items11"),
            resources.GetString("cmbCANBaud.Items12"),
            resources.GetString("cmbCANBaud.Items13"),
            resources.GetString("cmbCANBaud.Items14")});
            resources.ApplyResources(this.cmbCANBaud, "cmbCANBaud");
            this.cmbCANBaud.Name = "cmbCANBaud";
            // 
            // rbCANBaud
            // 
            resources.ApplyResources(this.rbCANBaud, "rbCANBaud");
            this.rbCANBaud.Name = "rbCANBaud";
            this.rbCANBaud.UseVisualStyleBackColor = true;
            this.rbCANBaud.CheckedChanged += new System.EventHandler(this.rbCANBaud_CheckedChanged);
            // 
            // lblCANID
            // 
            resources.ApplyResources(this.lblCANID, "lblCANID");
            this.lblCANID.Name = "lblCANID";
            // 
            // txtCANID
            // 
            resources.ApplyResources(this.txtCANID, "txtCANID");
            this.txtCANID.Name = "txtCANID";
            // 
            // rdbtnCAN
            // 
            resources.ApplyResources(this.rdbtnCAN, "rdbtnCAN");
            this.rdbtnCAN.Checked = true;
            this.rdbtnCAN.Name = "rdbtnCAN";
            this.rdbtnCAN.TabStop = true;
            this.rdbtnCAN.UseVisualStyleBackColor = true;
            // 
            // lblProtocol
            // 
            resources.ApplyResources(this.lblProtocol, "lblProtocol");
            this.lblProtocol.Name = "lblProtocol";
            // 
            // lblLoraParams
            // 
            resources.ApplyResources(this.lblLoraParams, "lblLoraParams");
            this.lblLoraParams.Name = "lblLoraParams";
            // 
            // gbSerial
            // 
            this.gbSerial.BackColor = System.Drawing.SystemColors.MenuBar;
            this.gbSerial.Controls.Add(this.lblStop);
            this.gbSerial.Controls.Add(this.lblCheck);
            this.gbSerial.Controls.Add(this.cmbStop);
            this.gbSerial.Controls.Add(this.cmbData);
            this.gbSerial.Controls.Add(this.cmbCheck);
            this.gbSerial.Controls.Add(this.lblData);
            this.gbSerial.Controls.Add(this.cmbBaudRate);
            this.gbSerial.Controls.Add(this.lblBaudRate);
            this.gbSerial.Controls.Add(this.label3);
            resources.ApplyResources(this.gbSerial, "gbSerial");
            this.gbSerial.Name = "gbSerial";
            this.gbSerial.TabStop = false;
            // 
            // lblStop
            // 
            resources.ApplyResources(this.lblStop, "lblStop");
            this.lblStop.Name = "lblStop";
            // 
            // lblCheck
            // 
            resources.ApplyResources(this.lblCheck, "lblCheck");
            this.lblCheck.Name = "lblCheck";
            // 
            // cmbStop
            // 
            this.cmbStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStop.FormattingEnabled = true;
            this.cmbStop.Items.AddRange(new object[] {
            resources.GetString("cmbStop.Items"),
            resources.GetString("cmbStop.Items1")});
            resources.ApplyResources(this.cmbStop, "cmbStop");
            this.cmbStop.Name = "cmbStop";
            // 
            // cmbData
            // 
            this.cmbData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbData.FormattingEnabled = true;
            this.cmbData.Items.AddRange(new object[] {
            resources.GetString("cmbData.Items"),
            resources.GetString("cmbData.Items1")});
            resources.ApplyResources(this.cmbData, "cmbData");
            this.cmbData.Name = "cmbData";
            // 
            // cmbCheck
            // 
            this.cmbCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCheck.FormattingEnabled = true;
            this.cmbCheck.Items.AddRange(new object[] {
            resources.GetString("cmbCheck.Items"),
            resources.GetString("cmbCheck.Items1"),
            resources.GetString("cmbCheck.Items2")});
            resources.ApplyResources(this.cmbCheck, "cmbCheck");
            this.cmbCheck.Name = "cmbCheck";
            // 
            // lblData
            // 
            resources.ApplyResources(this.lblData, "lblData");
            this.lblData.Name = "lblData";
            // 
            // cmbBaudRate
            // 
            this.cmbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudRate.FormattingEnabled = true;
            this.cmbBaudRate.Items.AddRange(new object[] {
            resources.GetString("cmbBaudRate.Items"),
            resources.GetString("cmbBaudRate.Items1"),
            resources.GetString("cmbBaudRate.Items2"),
            resources.GetString("cmbBaudRate.Items3"),
            resources.GetString("cmbBaudRate.Items4"),
            resources.GetString("cmbBaudRate.Items5"),
            resources.GetString("cmbBaudRate.Items6"),
            resources.GetString("cmbBaudRate.Items7"),
            resources.GetString("cmbBaudRate.Items8"),
            resources.GetString("cmbBaudRate.Items9")});
            resources.ApplyResources(this.cmbBaudRate, "cmbBaudRate");
            this.cmbBaudRate.Name = "cmbBaudRate";
            // 
            // lblBaudRate
            // 
            resources.ApplyResources(this.lblBaudRate, "lblBaudRate");
            this.lblBaudRate.Name = "lblBaudRate";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // gbNet
            // 
            this.gbNet.Controls.Add(this.txtDNS);
            this.gbNet.Controls.Add(this.label7);
            this.gbNet.Controls.Add(this.txtStaticIP);
            this.gbNet.Controls.Add(this.txtSubnetMask);
            this.gbNet.Controls.Add(this.txtGateWayAddr);
            this.gbNet.Controls.Add(this.label72);
            this.gbNet.Controls.Add(this.label71);
            this.gbNet.Controls.Add(this.label70);
            this.gbNet.Controls.Add(this.cmbIPAddrType);
            this.gbNet.Controls.Add(this.label69);
            this.gbNet.Controls.Add(this.lblNerParams);
            resources.ApplyResources(this.gbNet, "gbNet");
            this.gbNet.Name = "gbNet";
            this.gbNet.TabStop = false;
            // 
            // txtDNS
            // 
            resources.ApplyResources(this.txtDNS, "txtDNS");
            this.txtDNS.Name = "txtDNS";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // txtStaticIP
            // 
            resources.ApplyResources(this.txtStaticIP, "txtStaticIP");
            this.txtStaticIP.Name = "txtStaticIP";
            this.txtStaticIP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            // 
            // txtSubnetMask
            // 
            resources.ApplyResources(this.txtSubnetMask, "txtSubnetMask");
            this.txtSubnetMask.Name = "txtSubnetMask";
            this.txtSubnetMask.Validating += new System.ComponentModel.CancelEventHandler(this.txtSubnetMask_Validating);
            // 
            // txtGateWayAddr
            // 
            resources.ApplyResources(this.txtGateWayAddr, "txtGateWayAddr");
            this.txtGateWayAddr.Name = "txtGateWayAddr";
            this.txtGateWayAddr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            // 
            // label72
            // 
            resources.ApplyResources(this.label72, "label72");
            this.label72.Name = "label72";
            // 
            // label71
            // 
            resources.ApplyResources(this.label71, "label71");
            this.label71.Name = "label71";
            // 
            // label70
            // 
            resources.ApplyResources(this.label70, "label70");
            this.label70.Name = "label70";
            // 
            // cmbIPAddrType
            // 
            this.cmbIPAddrType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIPAddrType.FormattingEnabled = true;
            this.cmbIPAddrType.Items.AddRange(new object[] {
            resources.GetString("cmbIPAddrType.Items"),
            resources.GetString("cmbIPAddrType.Items1")});
            resources.ApplyResources(this.cmbIPAddrType, "cmbIPAddrType");
            this.cmbIPAddrType.Name = "cmbIPAddrType";
            this.cmbIPAddrType.SelectedIndexChanged += new System.EventHandler(this.cmbIPAddrType_SelectedIndexChanged);
            // 
            // label69
            // 
            resources.ApplyResources(this.label69, "label69");
            this.label69.Name = "label69";
            // 
            // lblNerParams
            // 
            resources.ApplyResources(this.lblNerParams, "lblNerParams");
            this.lblNerParams.Name = "lblNerParams";
            // 
            // tb_modbus
            // 
            this.tb_modbus.Controls.Add(this.fl_modbus);
            resources.ApplyResources(this.tb_modbus, "tb_modbus");
            this.tb_modbus.Name = "tb_modbus";
            this.tb_modbus.UseVisualStyleBackColor = true;
            // 
            // fl_modbus
            // 
            resources.ApplyResources(this.fl_modbus, "fl_modbus");
            this.fl_modbus.BackColor = System.Drawing.SystemColors.HighlightText;
            this.fl_modbus.Controls.Add(this.groupBox10);
            this.fl_modbus.Controls.Add(this.groupBox11);
            this.fl_modbus.Name = "fl_modbus";
            // 
            // groupBox10
            // 
            this.groupBox10.BackColor = System.Drawing.SystemColors.HighlightText;
            this.groupBox10.Controls.Add(this.lblNODEID);
            this.groupBox10.Controls.Add(this.txtNODEID);
            this.groupBox10.Controls.Add(this.pnlTCP);
            this.groupBox10.Controls.Add(this.cmbMDBSMOD);
            this.groupBox10.Controls.Add(this.lblMDBSMOD);
            resources.ApplyResources(this.groupBox10, "groupBox10");
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.TabStop = false;
            // 
            // lblNODEID
            // 
            resources.ApplyResources(this.lblNODEID, "lblNODEID");
            this.lblNODEID.Name = "lblNODEID";
            // 
            // txtNODEID
            // 
            resources.ApplyResources(this.txtNODEID, "txtNODEID");
            this.txtNODEID.Name = "txtNODEID";
            this.txtNODEID.ShortcutsEnabled = false;
            this.txtNODEID.Validating += new System.ComponentModel.CancelEventHandler(this.txtNODEID_Validating);
            // 
            // pnlTCP
            // 
            this.pnlTCP.Controls.Add(this.lblRemotPort);
            this.pnlTCP.Controls.Add(this.txtRemotPort);
            this.pnlTCP.Controls.Add(this.lblLocalPort);
            this.pnlTCP.Controls.Add(this.txtSockALocalPort);
            this.pnlTCP.Controls.Add(this.lblServerIp);
            this.pnlTCP.Controls.Add(this.txtServerIp);
            resources.ApplyResources(this.pnlTCP, "pnlTCP");
            this.pnlTCP.Name = "pnlTCP";
            // 
            // lblRemotPort
            // 
            resources.ApplyResources(this.lblRemotPort, "lblRemotPort");
            this.lblRemotPort.Name = "lblRemotPort";
            // 
            // txtRemotPort
            // 
            resources.ApplyResources(this.txtRemotPort, "txtRemotPort");
            this.txtRemotPort.Name = "txtRemotPort";
            this.txtRemotPort.ShortcutsEnabled = false;
            this.txtRemotPort.Validating += new System.ComponentModel.CancelEventHandler(this.txtRemotPort_Validating);
            // 
            // lblLocalPort
            // 
            resources.ApplyResources(this.lblLocalPort, "lblLocalPort");
            this.lblLocalPort.Name = "lblLocalPort";
            // 
            // txtSockALocalPort
            // 
            resources.ApplyResources(this.txtSockALocalPort, "txtSockALocalPort");
            this.txtSockALocalPort.Name = "txtSockALocalPort";
            this.txtSockALocalPort.ShortcutsEnabled = false;
            this.txtSockALocalPort.Validating += new System.ComponentModel.CancelEventHandler(this.txtSockALocalPort_Validating);
            // 
            // lblServerIp
            // 
            resources.ApplyResources(this.lblServerIp, "lblServerIp");
            this.lblServerIp.Name = "lblServerIp";
            // 
            // txtServerIp
            // 
            resources.ApplyResources(this.txtServerIp, "txtServerIp");
            this.txtServerIp.Name = "txtServerIp";
            this.txtServerIp.Validating += new System.ComponentModel.CancelEventHandler(this.txtServerIp_Validating);
            // 
            // cmbMDBSMOD
            // 
            this.cmbMDBSMOD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMDBSMOD.FormattingEnabled = true;
            this.cmbMDBSMOD.Items.AddRange(new object[] {
            resources.GetString("cmbMDBSMOD.Items"),
            resources.GetString("cmbMDBSMOD.Items1")});
            resources.ApplyResources(this.cmbMDBSMOD, "cmbMDBSMOD");
            this.cmbMDBSMOD.Name = "cmbMDBSMOD";
            this.cmbMDBSMOD.SelectedIndexChanged += new System.EventHandler(this.cmbMDBSMOD_SelectedIndexChanged);
            // 
            // lblMDBSMOD
            // 
            resources.ApplyResources(this.lblMDBSMOD, "lblMDBSMOD");
            this.lblMDBSMOD.Name = "lblMDBSMOD";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.panel2);
            this.groupBox11.Controls.Add(this.panel4);
            resources.ApplyResources(this.groupBox11, "groupBox11");
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tabReport);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // tabReport
            // 
            resources.ApplyResources(this.tabReport, "tabReport");
            this.tabReport.Controls.Add(this.tabSend);
            this.tabReport.Controls.Add(this.tabRcv);
            this.tabReport.Multiline = true;
            this.tabReport.Name = "tabReport";
            this.tabReport.SelectedIndex = 0;
            this.tabReport.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            // 
            // tabSend
            // 
            this.tabSend.Controls.Add(this.splitContainer2);
            resources.ApplyResources(this.tabSend, "tabSend");
            this.tabSend.Name = "tabSend";
            this.tabSend.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.TPDODataGridView);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.TPDOPTDataGridView);
            // 
            // TPDODataGridView
            // 
            this.TPDODataGridView.AllowUserToAddRows = false;
            this.TPDODataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.TPDODataGridView, "TPDODataGridView");
            this.TPDODataGridView.Name = "TPDODataGridView";
            this.TPDODataGridView.RowTemplate.Height = 23;
            this.TPDODataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.TPDODataGridView_CellClick);
            this.TPDODataGridView.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.TPDODataGridView_CellParsing);
            this.TPDODataGridView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.TPDODataGridView_DataBindingComplete);
            this.TPDODataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.TPDODataGridView_EditingControlShowing);
            this.TPDODataGridView.SelectionChanged += new System.EventHandler(this.TPDODataGridView_SelectionChanged);
            // 
            // TPDOPTDataGridView
            // 
            this.TPDOPTDataGridView.AllowUserToAddRows = false;
            this.TPDOPTDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.TPDOPTDataGridView, "TPDOPTDataGridView");
            this.TPDOPTDataGridView.Name = "TPDOPTDataGridView";
            this.TPDOPTDataGridView.RowTemplate.Height = 23;
            this.TPDOPTDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.TPDOPTDataGridView_CellClick);
            this.TPDOPTDataGridView.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.TPDOPTDataGridView_CellParsing);
            this.TPDOPTDataGridView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.TPDOPTDataGridView_DataBindingComplete);
            this.TPDOPTDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.TPDOPTDataGridView_DataError);
            this.TPDOPTDataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.TPDOPTDataGridView_EditingControlShowing);
            // 
            // tabRcv
            // 
            this.tabRcv.Controls.Add(this.splitContainer3);
            resources.ApplyResources(this.tabRcv, "tabRcv");
            this.tabRcv.Name = "tabRcv";
            this.tabRcv.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.RPDODataGridView);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.RPDOPTDataGridView);
            // 
            // RPDODataGridView
            // 
            this.RPDODataGridView.AllowUserToAddRows = false;
            this.RPDODataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.RPDODataGridView, "RPDODataGridView");
            this.RPDODataGridView.Name = "RPDODataGridView";
            this.RPDODataGridView.RowTemplate.Height = 23;
            this.RPDODataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.RPDODataGridView_CellClick);
            this.RPDODataGridView.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.RPDODataGridView_CellParsing);
            this.RPDODataGridView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.RPDODataGridView_DataBindingComplete);
            this.RPDODataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.RPDODataGridView_EditingControlShowing);
            this.RPDODataGridView.SelectionChanged += new System.EventHandler(this.RPDODataGridView_SelectionChanged);
            // 
            // RPDOPTDataGridView
            // 
            this.RPDOPTDataGridView.AllowUserToAddRows = false;
            this.RPDOPTDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.RPDOPTDataGridView, "RPDOPTDataGridView");
            this.RPDOPTDataGridView.Name = "RPDOPTDataGridView";
            this.RPDOPTDataGridView.RowTemplate.Height = 23;
            this.RPDOPTDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.RPDOPTDataGridView_CellClick);
            this.RPDOPTDataGridView.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.RPDOPTDataGridView_CellParsing);
            this.RPDOPTDataGridView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.RPDOPTDataGridView_DataBindingComplete);
            this.RPDOPTDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.RPDOPTDataGridView_DataError);
            this.RPDOPTDataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.RPDOPTDataGridView_EditingControlShowing);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Control;
            this.panel4.Controls.Add(this.btnDeleteAll);
            this.panel4.Controls.Add(this.btnModbusQuery);
            this.panel4.Controls.Add(this.btnModbusExport);
            this.panel4.Controls.Add(this.btnModbusImport);
            this.panel4.Controls.Add(this.btnAddVar);
            this.panel4.Controls.Add(this.btnAddReport);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // btnDeleteAll
            // 
            resources.ApplyResources(this.btnDeleteAll, "btnDeleteAll");
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.UseVisualStyleBackColor = true;
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // btnModbusQuery
            // 
            resources.ApplyResources(this.btnModbusQuery, "btnModbusQuery");
            this.btnModbusQuery.Name = "btnModbusQuery";
            this.btnModbusQuery.UseVisualStyleBackColor = true;
            this.btnModbusQuery.Click += new System.EventHandler(this.btnModbusQuery_Click);
            // 
            // btnModbusExport
            // 
            resources.ApplyResources(this.btnModbusExport, "btnModbusExport");
            this.btnModbusExport.Name = "btnModbusExport";
            this.btnModbusExport.UseVisualStyleBackColor = true;
            this.btnModbusExport.Click += new System.EventHandler(this.btnModbusExport_Click);
            // 
            // btnModbusImport
            // 
            resources.ApplyResources(this.btnModbusImport, "btnModbusImport");
            this.btnModbusImport.Name = "btnModbusImport";
            this.btnModbusImport.UseVisualStyleBackColor = true;
            this.btnModbusImport.Click += new System.EventHandler(this.btnModbusImport_Click);
            // 
            // btnAddVar
            // 
            resources.ApplyResources(this.btnAddVar, "btnAddVar");
            this.btnAddVar.Name = "btnAddVar";
            this.btnAddVar.UseVisualStyleBackColor = true;
            this.btnAddVar.Click += new System.EventHandler(this.btnAddVar_Click);
            // 
            // btnAddReport
            // 
            resources.ApplyResources(this.btnAddReport, "btnAddReport");
            this.btnAddReport.Name = "btnAddReport";
            this.btnAddReport.UseVisualStyleBackColor = true;
            this.btnAddReport.Click += new System.EventHandler(this.btnAddReport_Click);
            // 
            // dgv_devices
            // 
            this.dgv_devices.AllowUserToAddRows = false;
            this.dgv_devices.AllowUserToDeleteRows = false;
            this.dgv_devices.AllowUserToResizeRows = false;
            this.dgv_devices.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_devices.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgv_devices.BackgroundColor = System.Drawing.Color.White;
            this.dgv_devices.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_devices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dgv_devices, "dgv_devices");
            this.dgv_devices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.deviceIP,
            this.DeviceName,
            this.MacAddr,
            this.Version,
            this.colNetCard});
            this.dgv_devices.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgv_devices.MultiSelect = false;
            this.dgv_devices.Name = "dgv_devices";
            this.dgv_devices.ReadOnly = true;
            this.dgv_devices.RowHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgv_devices.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_devices.RowTemplate.Height = 25;
            this.dgv_devices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_devices.ShowEditingIcon = false;
            this.dgv_devices.VirtualMode = true;
            this.dgv_devices.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_devices_CellMouseUp);
            // 
            // deviceIP
            // 
            this.deviceIP.DataPropertyName = "deviceIP";
            this.deviceIP.FillWeight = 129.1641F;
            resources.ApplyResources(this.deviceIP, "deviceIP");
            this.deviceIP.Name = "deviceIP";
            this.deviceIP.ReadOnly = true;
            // 
            // DeviceName
            // 
            this.DeviceName.DataPropertyName = "DeviceName";
            this.DeviceName.FillWeight = 122.6222F;
            resources.ApplyResources(this.DeviceName, "DeviceName");
            this.DeviceName.Name = "DeviceName";
            this.DeviceName.ReadOnly = true;
            // 
            // MacAddr
            // 
            this.MacAddr.DataPropertyName = "MacAddr";
            this.MacAddr.FillWeight = 143.1472F;
            resources.ApplyResources(this.MacAddr, "MacAddr");
            this.MacAddr.Name = "MacAddr";
            this.MacAddr.ReadOnly = true;
            // 
            // Version
            // 
            this.Version.DataPropertyName = "Version";
            this.Version.FillWeight = 75.06647F;
            resources.ApplyResources(this.Version, "Version");
            this.Version.Name = "Version";
            this.Version.ReadOnly = true;
            // 
            // colNetCard
            // 
            resources.ApplyResources(this.colNetCard, "colNetCard");
            this.colNetCard.Name = "colNetCard";
            this.colNetCard.ReadOnly = true;
            this.colNetCard.Text = "打开";
            this.colNetCard.UseColumnTextForButtonValue = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnRestart);
            this.panel1.Controls.Add(this.btnRestore);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnRestart
            // 
            resources.ApplyResources(this.btnRestart, "btnRestart");
            this.btnRestart.Name = "btnRestart";
            this.btnRestart.UseVisualStyleBackColor = true;
            this.btnRestart.Click += new System.EventHandler(this.btnRestart_Click);
            // 
            // btnRestore
            // 
            resources.ApplyResources(this.btnRestore, "btnRestore");
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripbtn_Connect,
            this.toolBtnSerialPortStatus,
            this.toolBtnNetStastus,
            this.tsbtnEnterConfigState,
            this.tsbtnReadParam,
            this.tsSetParam,
            this.tsbtnExitConfigState,
            this.tsbtnFwUP,
            this.tsbtnLanguage,
            this.tsBtnhelp,
            this.tsbtnLogExport});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripbtn_Connect
            // 
            this.toolStripbtn_Connect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.网络连接ToolStripMenuItem});
            this.toolStripbtn_Connect.Image = global::DRARAVAN.Properties.Resources.终端状态_正常;
            resources.ApplyResources(this.toolStripbtn_Connect, "toolStripbtn_Connect");
            this.toolStripbtn_Connect.Name = "toolStripbtn_Connect";
            this.toolStripbtn_Connect.ButtonClick += new System.EventHandler(this.toolStripbtn_Connect_ButtonClick);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // 网络连接ToolStripMenuItem
            // 
            this.网络连接ToolStripMenuItem.Name = "网络连接ToolStripMenuItem";
            resources.ApplyResources(this.网络连接ToolStripMenuItem, "网络连接ToolStripMenuItem");
            this.网络连接ToolStripMenuItem.Click += new System.EventHandler(this.网络连接ToolStripMenuItem_Click);
            // 
            // toolBtnSerialPortStatus
            // 
            this.toolBtnSerialPortStatus.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.memuSerialPortSet});
            this.toolBtnSerialPortStatus.Image = global::DRARAVAN.Properties.Resources.终端状态_正常;
            resources.ApplyResources(this.toolBtnSerialPortStatus, "toolBtnSerialPortStatus");
            this.toolBtnSerialPortStatus.Name = "toolBtnSerialPortStatus";
            this.toolBtnSerialPortStatus.ButtonClick += new System.EventHandler(this.toolBtnSerialPortStatus_ButtonClick);
            // 
            // memuSerialPortSet
            // 
            this.memuSerialPortSet.Name = "memuSerialPortSet";
            resources.ApplyResources(this.memuSerialPortSet, "memuSerialPortSet");
            this.memuSerialPortSet.Click += new System.EventHandler(this.memuSerialPortSet_Click);
            // 
            // toolBtnNetStastus
            // 
            this.toolBtnNetStastus.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem4});
            this.toolBtnNetStastus.Image = global::DRARAVAN.Properties.Resources.搜索;
            resources.ApplyResources(this.toolBtnNetStastus, "toolBtnNetStastus");
            this.toolBtnNetStastus.Name = "toolBtnNetStastus";
            this.toolBtnNetStastus.ButtonClick += new System.EventHandler(this.toolBtnNetStastus_ButtonClick);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // tsbtnEnterConfigState
            // 
            resources.ApplyResources(this.tsbtnEnterConfigState, "tsbtnEnterConfigState");
            this.tsbtnEnterConfigState.Image = global::DRARAVAN.Properties.Resources.进入;
            this.tsbtnEnterConfigState.Name = "tsbtnEnterConfigState";
            this.tsbtnEnterConfigState.Click += new System.EventHandler(this.tsbtnEnterConfigState_Click);
            // 
            // tsbtnReadParam
            // 
            resources.ApplyResources(this.tsbtnReadParam, "tsbtnReadParam");
            this.tsbtnReadParam.Image = global::DRARAVAN.Properties.Resources.读取数据库;
            this.tsbtnReadParam.Name = "tsbtnReadParam";
            this.tsbtnReadParam.Click += new System.EventHandler(this.tsbtnReadParam_Click);
            // 
            // tsSetParam
            // 
            resources.ApplyResources(this.tsSetParam, "tsSetParam");
            this.tsSetParam.Image = global::DRARAVAN.Properties.Resources.提交;
            this.tsSetParam.Name = "tsSetParam";
            this.tsSetParam.Click += new System.EventHandler(this.tsSetParam_Click);
            // 
            // tsbtnExitConfigState
            // 
            resources.ApplyResources(this.tsbtnExitConfigState, "tsbtnExitConfigState");
            this.tsbtnExitConfigState.Image = global::DRARAVAN.Properties.Resources.退出;
            this.tsbtnExitConfigState.Name = "tsbtnExitConfigState";
            this.tsbtnExitConfigState.Click += new System.EventHandler(this.tsbtnExitConfigState_Click);
            // 
            // tsbtnFwUP
            // 
            this.tsbtnFwUP.Image = global::DRARAVAN.Properties.Resources.升级;
            resources.ApplyResources(this.tsbtnFwUP, "tsbtnFwUP");
            this.tsbtnFwUP.Name = "tsbtnFwUP";
            this.tsbtnFwUP.Click += new System.EventHandler(this.tsbtnFwUP_Click);
            // 
            // tsbtnLanguage
            // 
            this.tsbtnLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripZhCn,
            this.toolStripEN});
            this.tsbtnLanguage.Image = global::DRARAVAN.Properties.Resources.language;
            resources.ApplyResources(this.tsbtnLanguage, "tsbtnLanguage");
            this.tsbtnLanguage.Name = "tsbtnLanguage";
            // 
            // toolStripZhCn
            // 
            this.toolStripZhCn.Name = "toolStripZhCn";
            resources.ApplyResources(this.toolStripZhCn, "toolStripZhCn");
            this.toolStripZhCn.Click += new System.EventHandler(this.toolStripZhCn_Click);
            // 
            // toolStripEN
            // 
            this.toolStripEN.Name = "toolStripEN";
            resources.ApplyResources(this.toolStripEN, "toolStripEN");
            this.toolStripEN.Click += new System.EventHandler(this.toolStripZhEN_Click);
            // 
            // tsBtnhelp
            // 
            this.tsBtnhelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuWeb,
            this.toolStripMenuInstruction});
            this.tsBtnhelp.Image = global::DRARAVAN.Properties.Resources.关于;
            resources.ApplyResources(this.tsBtnhelp, "tsBtnhelp");
            this.tsBtnhelp.Name = "tsBtnhelp";
            // 
            // toolStripMenuWeb
            // 
            this.toolStripMenuWeb.Name = "toolStripMenuWeb";
            resources.ApplyResources(this.toolStripMenuWeb, "toolStripMenuWeb");
            this.toolStripMenuWeb.Click += new System.EventHandler(this.toolStripMenuWeb_Click);
            // 
            // toolStripMenuInstruction
            // 
            this.toolStripMenuInstruction.Name = "toolStripMenuInstruction";
            resources.ApplyResources(this.toolStripMenuInstruction, "toolStripMenuInstruction");
            this.toolStripMenuInstruction.Click += new System.EventHandler(this.toolStripMenuInstruction_Click);
            // 
            // tsbtnLogExport
            // 
            this.tsbtnLogExport.Image = global::DRARAVAN.Properties.Resources.日志导出;
            resources.ApplyResources(this.tsbtnLogExport, "tsbtnLogExport");
            this.tsbtnLogExport.Name = "tsbtnLogExport";
            this.tsbtnLogExport.Click += new System.EventHandler(this.tsbtnLogExport_Click);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.rtb_Log);
            this.splitContainer1.Panel1.Controls.Add(this.chbScrollNewMsg);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.rtb_Send);
            // 
            // rtb_Log
            // 
            resources.ApplyResources(this.rtb_Log, "rtb_Log");
            this.rtb_Log.ContextMenuStrip = this.contextMenuLog;
            this.rtb_Log.Name = "rtb_Log";
            // 
            // contextMenuLog
            // 
            this.contextMenuLog.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.清除ToolStripMenuItem});
            this.contextMenuLog.Name = "contextMenuLog";
            resources.ApplyResources(this.contextMenuLog, "contextMenuLog");
            // 
            // 清除ToolStripMenuItem
            // 
            this.清除ToolStripMenuItem.Name = "清除ToolStripMenuItem";
            resources.ApplyResources(this.清除ToolStripMenuItem, "清除ToolStripMenuItem");
            this.清除ToolStripMenuItem.Click += new System.EventHandler(this.清除ToolStripMenuItem_Click);
            // 
            // chbScrollNewMsg
            // 
            resources.ApplyResources(this.chbScrollNewMsg, "chbScrollNewMsg");
            this.chbScrollNewMsg.BackColor = System.Drawing.SystemColors.Control;
            this.chbScrollNewMsg.Checked = true;
            this.chbScrollNewMsg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbScrollNewMsg.Name = "chbScrollNewMsg";
            this.chbScrollNewMsg.UseVisualStyleBackColor = false;
            // 
            // rtb_Send
            // 
            this.rtb_Send.ContextMenuStrip = this.contextMenuSend;
            resources.ApplyResources(this.rtb_Send, "rtb_Send");
            this.rtb_Send.Name = "rtb_Send";
            this.rtb_Send.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtb_Send_KeyDown);
            // 
            // contextMenuSend
            // 
            this.contextMenuSend.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2});
            this.contextMenuSend.Name = "contextMenuSend";
            resources.ApplyResources(this.contextMenuSend, "contextMenuSend");
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // chbHex
            // 
            resources.ApplyResources(this.chbHex, "chbHex");
            this.chbHex.Name = "chbHex";
            this.chbHex.UseVisualStyleBackColor = true;
            this.chbHex.CheckedChanged += new System.EventHandler(this.chbHex_CheckedChanged);
            // 
            // btnSend
            // 
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.Name = "btnSend";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            this.btnSend.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnSend_KeyDown);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // tmrSendTimer
            // 
            this.tmrSendTimer.Interval = 6000;
            this.tmrSendTimer.Tick += new System.EventHandler(this.tmrSendTimer_Tick);
            // 
            // FrmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerEx1);
            this.HelpButton = true;
            this.Name = "FrmMain";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.ResizeEnd += new System.EventHandler(this.FrmMain_ResizeEnd);
            this.splitContainerEx1.Panel1.ResumeLayout(false);
            this.splitContainerEx1.Panel1.PerformLayout();
            this.splitContainerEx1.Panel2.ResumeLayout(false);
            this.splitContainerEx1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerEx1)).EndInit();
            this.splitContainerEx1.ResumeLayout(false);
            this.definePanel1.ResumeLayout(false);
            this.tabConn.ResumeLayout(false);
            this.tbInfoAll.ResumeLayout(false);
            this.tbInfoAll.PerformLayout();
            this.fl_InfoAll.ResumeLayout(false);
            this.gbGateWayInfo.ResumeLayout(false);
            this.gbGateWayInfo.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tb_InterfaceSet.ResumeLayout(false);
            this.fl_InterfaceSet.ResumeLayout(false);
            this.gbCANParams.ResumeLayout(false);
            this.gbCANParams.PerformLayout();
            this.pnlCANBAUD.ResumeLayout(false);
            this.pnlCANBAUD.PerformLayout();
            this.pnlCAN.ResumeLayout(false);
            this.pnlCAN.PerformLayout();
            this.gbSerial.ResumeLayout(false);
            this.gbSerial.PerformLayout();
            this.gbNet.ResumeLayout(false);
            this.gbNet.PerformLayout();
            this.tb_modbus.ResumeLayout(false);
            this.fl_modbus.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.pnlTCP.ResumeLayout(false);
            this.pnlTCP.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabReport.ResumeLayout(false);
            this.tabSend.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TPDODataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TPDOPTDataGridView)).EndInit();
            this.tabRcv.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RPDODataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RPDOPTDataGridView)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_devices)).EndInit();
            this.panel1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuLog.ResumeLayout(false);
            this.contextMenuSend.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private UserControls.SplitContainerEx splitContainerEx1;
        private UserControls.definePanel definePanel1;
        private System.Windows.Forms.TabControl tabConn;
        private System.Windows.Forms.TabPage tbInfoAll;
        private System.Windows.Forms.FlowLayoutPanel fl_InfoAll;
        private System.Windows.Forms.GroupBox gbGateWayInfo;
        private System.Windows.Forms.Label lbl_GateWayInfo;
        private System.Windows.Forms.TextBox txtMacAddr;
        private System.Windows.Forms.TextBox txtSN;
        private System.Windows.Forms.TextBox txtFwVer;
        private System.Windows.Forms.TextBox txtProductType;
        private System.Windows.Forms.TextBox txtProductVer;
        private System.Windows.Forms.Label lblMacAddr;
        private System.Windows.Forms.Label lblSN;
        private System.Windows.Forms.Label lblFwVer;
        private System.Windows.Forms.Label lblProductType;
        private System.Windows.Forms.Label lblProductModel;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton rbCANopenMaster;
        private System.Windows.Forms.RadioButton rbCANopenSlave;
        private System.Windows.Forms.Label lblDataChannal;
        private System.Windows.Forms.TabPage tb_InterfaceSet;
        private System.Windows.Forms.FlowLayoutPanel fl_InterfaceSet;
        private System.Windows.Forms.GroupBox gbCANParams;
        private System.Windows.Forms.Panel pnlCANBAUD;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtSJW;
        private System.Windows.Forms.Label lblBRP;
        private System.Windows.Forms.TextBox txtBRP;
        private System.Windows.Forms.Label lblBS2;
        private System.Windows.Forms.TextBox txtBS2;
        private System.Windows.Forms.Label lblBS1;
        private System.Windows.Forms.TextBox txtBS1;
        private System.Windows.Forms.Panel pnlCAN;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCANBaudcustomize;
        private System.Windows.Forms.RadioButton rbCANBaudcustomize;
        private System.Windows.Forms.ComboBox cmbCANBaud;
        private System.Windows.Forms.RadioButton rbCANBaud;
        private System.Windows.Forms.Label lblCANID;
        private System.Windows.Forms.TextBox txtCANID;
        private System.Windows.Forms.RadioButton rdbtnCAN;
        private System.Windows.Forms.Label lblProtocol;
        private System.Windows.Forms.Label lblLoraParams;
        private System.Windows.Forms.GroupBox gbSerial;
        private System.Windows.Forms.Label lblStop;
        private System.Windows.Forms.Label lblCheck;
        private System.Windows.Forms.ComboBox cmbStop;
        private System.Windows.Forms.ComboBox cmbData;
        private System.Windows.Forms.ComboBox cmbCheck;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.ComboBox cmbBaudRate;
        private System.Windows.Forms.Label lblBaudRate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox gbNet;
        private UserControls.TextBoxUi txtDNS;
        private System.Windows.Forms.Label label7;
        private UserControls.TextBoxUi txtStaticIP;
        private UserControls.TextBoxUi txtSubnetMask;
        private UserControls.TextBoxUi txtGateWayAddr;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.ComboBox cmbIPAddrType;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label lblNerParams;
        private System.Windows.Forms.TabPage tb_modbus;
        private System.Windows.Forms.FlowLayoutPanel fl_modbus;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Label lblNODEID;
        private System.Windows.Forms.TextBox txtNODEID;
        private System.Windows.Forms.Panel pnlTCP;
        private System.Windows.Forms.Label lblRemotPort;
        private System.Windows.Forms.TextBox txtRemotPort;
        private System.Windows.Forms.Label lblLocalPort;
        private System.Windows.Forms.TextBox txtSockALocalPort;
        private System.Windows.Forms.Label lblServerIp;
        private System.Windows.Forms.TextBox txtServerIp;
        private System.Windows.Forms.ComboBox cmbMDBSMOD;
        private System.Windows.Forms.Label lblMDBSMOD;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabControl tabReport;
        private System.Windows.Forms.TabPage tabSend;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.DataGridView TPDODataGridView;
        private System.Windows.Forms.DataGridView TPDOPTDataGridView;
        private System.Windows.Forms.TabPage tabRcv;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.DataGridView RPDODataGridView;
        private System.Windows.Forms.DataGridView RPDOPTDataGridView;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnDeleteAll;
        private System.Windows.Forms.Button btnModbusQuery;
        private System.Windows.Forms.Button btnModbusExport;
        private System.Windows.Forms.Button btnModbusImport;
        private System.Windows.Forms.Button btnAddVar;
        private System.Windows.Forms.Button btnAddReport;
        private System.Windows.Forms.DataGridView dgv_devices;
        private System.Windows.Forms.DataGridViewTextBoxColumn deviceIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeviceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn MacAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Version;
        private System.Windows.Forms.DataGridViewButtonColumn colNetCard;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnRestart;
        private System.Windows.Forms.Button btnRestore;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSplitButton toolStripbtn_Connect;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem 网络连接ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSplitButton toolBtnSerialPortStatus;
        private System.Windows.Forms.ToolStripMenuItem memuSerialPortSet;
        private System.Windows.Forms.ToolStripSplitButton toolBtnNetStastus;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripButton tsbtnEnterConfigState;
        private System.Windows.Forms.ToolStripButton tsbtnReadParam;
        private System.Windows.Forms.ToolStripButton tsSetParam;
        private System.Windows.Forms.ToolStripButton tsbtnExitConfigState;
        private System.Windows.Forms.ToolStripButton tsbtnFwUP;
        private System.Windows.Forms.ToolStripSplitButton tsbtnLanguage;
        private System.Windows.Forms.ToolStripMenuItem toolStripZhCn;
        private System.Windows.Forms.ToolStripMenuItem toolStripEN;
        private System.Windows.Forms.ToolStripSplitButton tsBtnhelp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuWeb;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuInstruction;
        private System.Windows.Forms.ToolStripButton tsbtnLogExport;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.RichTextBox rtb_Log;
        private System.Windows.Forms.ContextMenuStrip contextMenuLog;
        private System.Windows.Forms.ToolStripMenuItem 清除ToolStripMenuItem;
        private System.Windows.Forms.CheckBox chbScrollNewMsg;
        private System.Windows.Forms.RichTextBox rtb_Send;
        private System.Windows.Forms.ContextMenuStrip contextMenuSend;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.CheckBox chbHex;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Timer tmrSendTimer;
    }
}
