namespace ZZBox
{
    partial class ucMonitor
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.linkLog = new System.Windows.Forms.LinkLabel();
            this.linkConfig = new System.Windows.Forms.LinkLabel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.cbbType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gvWebSite = new System.Windows.Forms.DataGridView();
            this.WebSiteID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatusName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsVisit = new System.Windows.Forms.DataGridViewImageColumn();
            this.Url = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VisitCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NormalCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Online = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnStatus = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnUpdate = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnDelete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.linkClear = new System.Windows.Forms.LinkLabel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuAllStart = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAllStop = new System.Windows.Forms.ToolStripMenuItem();
            this.menuImport = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOfficialSite = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvWebSite)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(225)))), ((int)(((byte)(243)))));
            this.splitContainer1.Panel1.Controls.Add(this.linkClear);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.linkLog);
            this.splitContainer1.Panel1.Controls.Add(this.linkConfig);
            this.splitContainer1.Panel1.Controls.Add(this.btnAdd);
            this.splitContainer1.Panel1.Controls.Add(this.cbbType);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.txtUrl);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gvWebSite);
            this.splitContainer1.Size = new System.Drawing.Size(778, 360);
            this.splitContainer1.SplitterDistance = 38;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // linkLog
            // 
            this.linkLog.AutoSize = true;
            this.linkLog.Location = new System.Drawing.Point(651, 18);
            this.linkLog.Name = "linkLog";
            this.linkLog.Size = new System.Drawing.Size(53, 12);
            this.linkLog.TabIndex = 19;
            this.linkLog.TabStop = true;
            this.linkLog.Text = "查看日志";
            this.linkLog.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLog_LinkClicked);
            // 
            // linkConfig
            // 
            this.linkConfig.AutoSize = true;
            this.linkConfig.Location = new System.Drawing.Point(592, 18);
            this.linkConfig.Name = "linkConfig";
            this.linkConfig.Size = new System.Drawing.Size(53, 12);
            this.linkConfig.TabIndex = 18;
            this.linkConfig.TabStop = true;
            this.linkConfig.Text = "参数设置";
            this.linkConfig.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkConfig_LinkClicked);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(499, 7);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 17;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // cbbType
            // 
            this.cbbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbType.FormattingEnabled = true;
            this.cbbType.Items.AddRange(new object[] {
            "Web",
            "Ping"});
            this.cbbType.Location = new System.Drawing.Point(372, 9);
            this.cbbType.Name = "cbbType";
            this.cbbType.Size = new System.Drawing.Size(110, 20);
            this.cbbType.TabIndex = 16;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(311, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 15;
            this.label3.Text = "监测类型：";
            // 
            // txtUrl
            // 
            this.txtUrl.Location = new System.Drawing.Point(126, 9);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(179, 21);
            this.txtUrl.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label1.Location = new System.Drawing.Point(13, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "网站地址：";
            // 
            // gvWebSite
            // 
            this.gvWebSite.AllowUserToAddRows = false;
            this.gvWebSite.AllowUserToResizeColumns = false;
            this.gvWebSite.AllowUserToResizeRows = false;
            this.gvWebSite.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gvWebSite.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.gvWebSite.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvWebSite.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvWebSite.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.WebSiteID,
            this.Status,
            this.StatusName,
            this.IsVisit,
            this.Url,
            this.Type,
            this.VisitCount,
            this.NormalCount,
            this.Online,
            this.btnStatus,
            this.btnUpdate,
            this.btnDelete});
            this.gvWebSite.ContextMenuStrip = this.contextMenuStrip1;
            this.gvWebSite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvWebSite.Location = new System.Drawing.Point(0, 0);
            this.gvWebSite.Name = "gvWebSite";
            this.gvWebSite.RowHeadersVisible = false;
            this.gvWebSite.RowTemplate.Height = 23;
            this.gvWebSite.Size = new System.Drawing.Size(778, 321);
            this.gvWebSite.TabIndex = 2;
            this.gvWebSite.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvWebSite_CellContentClick);
            // 
            // WebSiteID
            // 
            this.WebSiteID.HeaderText = "ID";
            this.WebSiteID.Name = "WebSiteID";
            this.WebSiteID.Visible = false;
            // 
            // Status
            // 
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.Visible = false;
            // 
            // StatusName
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.StatusName.DefaultCellStyle = dataGridViewCellStyle2;
            this.StatusName.HeaderText = "监控";
            this.StatusName.Name = "StatusName";
            this.StatusName.ReadOnly = true;
            this.StatusName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.StatusName.Width = 50;
            // 
            // IsVisit
            // 
            this.IsVisit.HeaderText = "网站状态";
            this.IsVisit.Name = "IsVisit";
            this.IsVisit.ReadOnly = true;
            this.IsVisit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.IsVisit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.IsVisit.Width = 60;
            // 
            // Url
            // 
            this.Url.HeaderText = "网址/IP";
            this.Url.Name = "Url";
            this.Url.ReadOnly = true;
            this.Url.Width = 290;
            // 
            // Type
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Type.DefaultCellStyle = dataGridViewCellStyle3;
            this.Type.HeaderText = "监控类型";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            this.Type.Width = 60;
            // 
            // VisitCount
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.VisitCount.DefaultCellStyle = dataGridViewCellStyle4;
            this.VisitCount.HeaderText = "监控总数";
            this.VisitCount.Name = "VisitCount";
            this.VisitCount.ReadOnly = true;
            this.VisitCount.Width = 60;
            // 
            // NormalCount
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.NormalCount.DefaultCellStyle = dataGridViewCellStyle5;
            this.NormalCount.HeaderText = "成功连接";
            this.NormalCount.Name = "NormalCount";
            this.NormalCount.ReadOnly = true;
            this.NormalCount.Width = 60;
            // 
            // Online
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Online.DefaultCellStyle = dataGridViewCellStyle6;
            this.Online.HeaderText = "在线率";
            this.Online.Name = "Online";
            this.Online.ReadOnly = true;
            this.Online.Width = 60;
            // 
            // btnStatus
            // 
            this.btnStatus.HeaderText = "运行";
            this.btnStatus.Name = "btnStatus";
            this.btnStatus.ReadOnly = true;
            this.btnStatus.Text = "";
            this.btnStatus.Width = 60;
            // 
            // btnUpdate
            // 
            this.btnUpdate.HeaderText = "修改";
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.ReadOnly = true;
            this.btnUpdate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.btnUpdate.Visible = false;
            this.btnUpdate.Width = 60;
            // 
            // btnDelete
            // 
            this.btnDelete.HeaderText = "删除";
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ReadOnly = true;
            this.btnDelete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.btnDelete.Width = 60;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(78, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 20;
            this.label2.Text = "http://";
            // 
            // linkClear
            // 
            this.linkClear.AutoSize = true;
            this.linkClear.Location = new System.Drawing.Point(710, 18);
            this.linkClear.Name = "linkClear";
            this.linkClear.Size = new System.Drawing.Size(53, 12);
            this.linkClear.TabIndex = 21;
            this.linkClear.TabStop = true;
            this.linkClear.Text = "清空网站";
            this.linkClear.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkClear_LinkClicked);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAllStart,
            this.menuAllStop,
            this.menuImport,
            this.menuOfficialSite});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 92);
            // 
            // menuAllStart
            // 
            this.menuAllStart.Name = "menuAllStart";
            this.menuAllStart.Size = new System.Drawing.Size(124, 22);
            this.menuAllStart.Text = "全部开始";
            this.menuAllStart.Click += new System.EventHandler(this.menuAllStart_Click);
            // 
            // menuAllStop
            // 
            this.menuAllStop.Name = "menuAllStop";
            this.menuAllStop.Size = new System.Drawing.Size(124, 22);
            this.menuAllStop.Text = "全部暂停";
            this.menuAllStop.Click += new System.EventHandler(this.menuAllStop_Click);
            // 
            // menuImport
            // 
            this.menuImport.Name = "menuImport";
            this.menuImport.Size = new System.Drawing.Size(124, 22);
            this.menuImport.Text = "导入网站";
            this.menuImport.Click += new System.EventHandler(this.menuImport_Click);
            // 
            // menuOfficialSite
            // 
            this.menuOfficialSite.Name = "menuOfficialSite";
            this.menuOfficialSite.Size = new System.Drawing.Size(124, 22);
            this.menuOfficialSite.Text = "官方网站";
            this.menuOfficialSite.Click += new System.EventHandler(this.menuOfficialSite_Click);
            // 
            // ucMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "ucMonitor";
            this.Size = new System.Drawing.Size(778, 360);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvWebSite)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.LinkLabel linkLog;
        private System.Windows.Forms.LinkLabel linkConfig;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.ComboBox cbbType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtUrl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView gvWebSite;
        private System.Windows.Forms.DataGridViewTextBoxColumn WebSiteID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn StatusName;
        private System.Windows.Forms.DataGridViewImageColumn IsVisit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Url;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn VisitCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn NormalCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Online;
        private System.Windows.Forms.DataGridViewButtonColumn btnStatus;
        private System.Windows.Forms.DataGridViewButtonColumn btnUpdate;
        private System.Windows.Forms.DataGridViewButtonColumn btnDelete;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel linkClear;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuAllStart;
        private System.Windows.Forms.ToolStripMenuItem menuAllStop;
        private System.Windows.Forms.ToolStripMenuItem menuImport;
        private System.Windows.Forms.ToolStripMenuItem menuOfficialSite;
    }
}
