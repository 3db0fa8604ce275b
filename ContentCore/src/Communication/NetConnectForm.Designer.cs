namespace ContentCore.Communication
{
    partial class NetConnectForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel_Bottom;
        private System.Windows.Forms.DataGridView dgv_devices;
        private System.Windows.Forms.Button btn_SelectDev;
        private System.Windows.Forms.Button btn_SearchDev;
        private System.Windows.Forms.GroupBox grpBasicSet;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.TextBox txtGateWay;
        private System.Windows.Forms.TextBox txtMask;
        private System.Windows.Forms.TextBox txtStaticIP;
        private System.Windows.Forms.Label lblGateWay;
        private System.Windows.Forms.Label lblMask;
        private System.Windows.Forms.Label lblStaticIP;
        private System.Windows.Forms.ComboBox cmbIpType;
        private System.Windows.Forms.Label lblIPType;
        private System.Windows.Forms.DataGridViewTextBoxColumn deviceIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeviceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn MacAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Version;
        private System.Windows.Forms.DataGridViewButtonColumn colNetCard;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetConnectForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel_Bottom = new System.Windows.Forms.Panel();
            this.btn_SelectDev = new System.Windows.Forms.Button();
            this.btn_SearchDev = new System.Windows.Forms.Button();
            this.dgv_devices = new System.Windows.Forms.DataGridView();
            this.grpBasicSet = new System.Windows.Forms.GroupBox();
            this.btnSet = new System.Windows.Forms.Button();
            this.txtGateWay = new System.Windows.Forms.TextBox();
            this.txtMask = new System.Windows.Forms.TextBox();
            this.txtStaticIP = new System.Windows.Forms.TextBox();
            this.lblGateWay = new System.Windows.Forms.Label();
            this.lblMask = new System.Windows.Forms.Label();
            this.lblStaticIP = new System.Windows.Forms.Label();
            this.cmbIpType = new System.Windows.Forms.ComboBox();
            this.lblIPType = new System.Windows.Forms.Label();
            this.deviceIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeviceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MacAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Version = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNetCard = new System.Windows.Forms.DataGridViewButtonColumn();
            this.panel_Bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_devices)).BeginInit();
            this.grpBasicSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Controls.Add(this.btn_SelectDev);
            this.panel_Bottom.Controls.Add(this.btn_SearchDev);
            resources.ApplyResources(this.panel_Bottom, "panel_Bottom");
            this.panel_Bottom.Name = "panel_Bottom";
            // 
            // btn_SelectDev
            // 
            resources.ApplyResources(this.btn_SelectDev, "btn_SelectDev");
            this.btn_SelectDev.Name = "btn_SelectDev";
            this.btn_SelectDev.UseVisualStyleBackColor = true;
            this.btn_SelectDev.Click += new System.EventHandler(this.btn_SelectDev_Click);
            // 
            // btn_SearchDev
            // 
            resources.ApplyResources(this.btn_SearchDev, "btn_SearchDev");
            this.btn_SearchDev.Name = "btn_SearchDev";
            this.btn_SearchDev.UseVisualStyleBackColor = true;
            this.btn_SearchDev.Click += new System.EventHandler(this.btn_SearchDev_Click);
            // 
            // dgv_devices
            // 
            this.dgv_devices.AllowUserToAddRows = false;
            this.dgv_devices.AllowUserToDeleteRows = false;
            this.dgv_devices.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgv_devices, "dgv_devices");
            this.dgv_devices.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_devices.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgv_devices.BackgroundColor = System.Drawing.Color.White;
            this.dgv_devices.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_devices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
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
            // grpBasicSet
            // 
            resources.ApplyResources(this.grpBasicSet, "grpBasicSet");
            this.grpBasicSet.Controls.Add(this.btnSet);
            this.grpBasicSet.Controls.Add(this.txtGateWay);
            this.grpBasicSet.Controls.Add(this.txtMask);
            this.grpBasicSet.Controls.Add(this.txtStaticIP);
            this.grpBasicSet.Controls.Add(this.lblGateWay);
            this.grpBasicSet.Controls.Add(this.lblMask);
            this.grpBasicSet.Controls.Add(this.lblStaticIP);
            this.grpBasicSet.Controls.Add(this.cmbIpType);
            this.grpBasicSet.Controls.Add(this.lblIPType);
            this.grpBasicSet.Name = "grpBasicSet";
            this.grpBasicSet.TabStop = false;
            // 
            // btnSet
            // 
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // txtGateWay
            // 
            resources.ApplyResources(this.txtGateWay, "txtGateWay");
            this.txtGateWay.Name = "txtGateWay";
            // 
            // txtMask
            // 
            resources.ApplyResources(this.txtMask, "txtMask");
            this.txtMask.Name = "txtMask";
            // 
            // txtStaticIP
            // 
            resources.ApplyResources(this.txtStaticIP, "txtStaticIP");
            this.txtStaticIP.Name = "txtStaticIP";
            // 
            // lblGateWay
            // 
            resources.ApplyResources(this.lblGateWay, "lblGateWay");
            this.lblGateWay.Name = "lblGateWay";
            // 
            // lblMask
            // 
            resources.ApplyResources(this.lblMask, "lblMask");
            this.lblMask.Name = "lblMask";
            // 
            // lblStaticIP
            // 
            resources.ApplyResources(this.lblStaticIP, "lblStaticIP");
            this.lblStaticIP.Name = "lblStaticIP";
            // 
            // cmbIpType
            // 
            this.cmbIpType.FormattingEnabled = true;
            this.cmbIpType.Items.AddRange(new object[] {
            resources.GetString("cmbIpType.Items"),
            resources.GetString("cmbIpType.Items1")});
            resources.ApplyResources(this.cmbIpType, "cmbIpType");
            this.cmbIpType.Name = "cmbIpType";
            this.cmbIpType.SelectedIndexChanged += new System.EventHandler(this.cmbIpType_SelectedIndexChanged);
            // 
            // lblIPType
            // 
            resources.ApplyResources(this.lblIPType, "lblIPType");
            this.lblIPType.Name = "lblIPType";
            // 
            // deviceIP
            // 
            this.deviceIP.DataPropertyName = "deviceIP";
            resources.ApplyResources(this.deviceIP, "deviceIP");
            this.deviceIP.Name = "deviceIP";
            this.deviceIP.ReadOnly = true;
            // 
            // DeviceName
            // 
            this.DeviceName.DataPropertyName = "DeviceName";
            this.DeviceName.FillWeight = 150F;
            resources.ApplyResources(this.DeviceName, "DeviceName");
            this.DeviceName.Name = "DeviceName";
            this.DeviceName.ReadOnly = true;
            // 
            // MacAddr
            // 
            this.MacAddr.DataPropertyName = "MacAddr";
            this.MacAddr.FillWeight = 120F;
            resources.ApplyResources(this.MacAddr, "MacAddr");
            this.MacAddr.Name = "MacAddr";
            this.MacAddr.ReadOnly = true;
            // 
            // Version
            // 
            this.Version.DataPropertyName = "Version";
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
            // NetConnectForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpBasicSet);
            this.Controls.Add(this.dgv_devices);
            this.Controls.Add(this.panel_Bottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "NetConnectForm";
            this.panel_Bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_devices)).EndInit();
            this.grpBasicSet.ResumeLayout(false);
            this.grpBasicSet.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
