namespace ZZBox
{
    partial class ucLink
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.cbbUrl = new System.Windows.Forms.ComboBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnQuery = new System.Windows.Forms.Button();
            this.gvLink = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Website = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AlexaRank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Baidu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BaiduKz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Google = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LinkNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsLink = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvLink)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(73, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "http://";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label1.Location = new System.Drawing.Point(7, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "查询网站：";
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
            this.splitContainer1.Panel1.Controls.Add(this.cbbUrl);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.progressBar1);
            this.splitContainer1.Panel1.Controls.Add(this.btnQuery);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gvLink);
            this.splitContainer1.Size = new System.Drawing.Size(778, 360);
            this.splitContainer1.SplitterDistance = 38;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 1;
            // 
            // cbbUrl
            // 
            this.cbbUrl.FormattingEnabled = true;
            this.cbbUrl.Location = new System.Drawing.Point(120, 10);
            this.cbbUrl.Name = "cbbUrl";
            this.cbbUrl.Size = new System.Drawing.Size(311, 20);
            this.cbbUrl.TabIndex = 10;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(518, 8);
            this.progressBar1.Maximum = 20;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(253, 23);
            this.progressBar1.TabIndex = 8;
            this.progressBar1.Visible = false;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(437, 8);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 7;
            this.btnQuery.Text = "开始";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // gvLink
            // 
            this.gvLink.AllowUserToAddRows = false;
            this.gvLink.AllowUserToResizeColumns = false;
            this.gvLink.AllowUserToResizeRows = false;
            this.gvLink.BackgroundColor = System.Drawing.Color.White;
            this.gvLink.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.gvLink.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvLink.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvLink.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.Website,
            this.Pr,
            this.AlexaRank,
            this.Baidu,
            this.BaiduKz,
            this.Google,
            this.LinkNum,
            this.IsLink});
            this.gvLink.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvLink.Location = new System.Drawing.Point(0, 0);
            this.gvLink.Name = "gvLink";
            this.gvLink.RowHeadersVisible = false;
            this.gvLink.RowTemplate.Height = 23;
            this.gvLink.Size = new System.Drawing.Size(778, 321);
            this.gvLink.TabIndex = 0;
            // 
            // ID
            // 
            this.ID.HeaderText = "序号";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Width = 40;
            // 
            // Website
            // 
            this.Website.HeaderText = "友情链接";
            this.Website.Name = "Website";
            this.Website.ReadOnly = true;
            this.Website.Width = 180;
            // 
            // Pr
            // 
            this.Pr.HeaderText = "PR";
            this.Pr.Name = "Pr";
            this.Pr.ReadOnly = true;
            this.Pr.Width = 40;
            // 
            // AlexaRank
            // 
            this.AlexaRank.HeaderText = "Alexa";
            this.AlexaRank.Name = "AlexaRank";
            this.AlexaRank.ReadOnly = true;
            this.AlexaRank.Width = 60;
            // 
            // Baidu
            // 
            this.Baidu.HeaderText = "百度收录";
            this.Baidu.Name = "Baidu";
            this.Baidu.ReadOnly = true;
            // 
            // BaiduKz
            // 
            this.BaiduKz.HeaderText = "百度快照";
            this.BaiduKz.Name = "BaiduKz";
            this.BaiduKz.ReadOnly = true;
            // 
            // Google
            // 
            this.Google.HeaderText = "谷歌收录";
            this.Google.Name = "Google";
            this.Google.ReadOnly = true;
            // 
            // LinkNum
            // 
            this.LinkNum.HeaderText = "链接数";
            this.LinkNum.Name = "LinkNum";
            this.LinkNum.ReadOnly = true;
            this.LinkNum.Width = 80;
            // 
            // IsLink
            // 
            this.IsLink.HeaderText = "反链";
            this.IsLink.Name = "IsLink";
            this.IsLink.ReadOnly = true;
            this.IsLink.Width = 60;
            // 
            // ucLink
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "ucLink";
            this.Size = new System.Drawing.Size(778, 360);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvLink)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ComboBox cbbUrl;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.DataGridView gvLink;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Website;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pr;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlexaRank;
        private System.Windows.Forms.DataGridViewTextBoxColumn Baidu;
        private System.Windows.Forms.DataGridViewTextBoxColumn BaiduKz;
        private System.Windows.Forms.DataGridViewTextBoxColumn Google;
        private System.Windows.Forms.DataGridViewTextBoxColumn LinkNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsLink;
    }
}
