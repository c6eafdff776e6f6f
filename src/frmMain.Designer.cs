namespace ZZBox
{
    partial class frmMain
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabMonitor = new System.Windows.Forms.TabPage();
            this.ucMonitor1 = new ZZBox.ucMonitor();
            this.tabLink = new System.Windows.Forms.TabPage();
            this.ucLink1 = new ZZBox.ucLink();
            this.tabMain.SuspendLayout();
            this.tabMonitor.SuspendLayout();
            this.tabLink.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabMonitor);
            this.tabMain.Controls.Add(this.tabLink);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(786, 386);
            this.tabMain.TabIndex = 0;
            // 
            // tabMonitor
            // 
            this.tabMonitor.Controls.Add(this.ucMonitor1);
            this.tabMonitor.Location = new System.Drawing.Point(4, 22);
            this.tabMonitor.Name = "tabMonitor";
            this.tabMonitor.Size = new System.Drawing.Size(778, 360);
            this.tabMonitor.TabIndex = 0;
            this.tabMonitor.Text = "网站监控";
            this.tabMonitor.UseVisualStyleBackColor = true;
            // 
            // ucMonitor1
            // 
            this.ucMonitor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucMonitor1.Location = new System.Drawing.Point(0, 0);
            this.ucMonitor1.Name = "ucMonitor1";
            this.ucMonitor1.Size = new System.Drawing.Size(778, 360);
            this.ucMonitor1.TabIndex = 0;
            // 
            // tabLink
            // 
            this.tabLink.Controls.Add(this.ucLink1);
            this.tabLink.Location = new System.Drawing.Point(4, 22);
            this.tabLink.Name = "tabLink";
            this.tabLink.Size = new System.Drawing.Size(778, 360);
            this.tabLink.TabIndex = 1;
            this.tabLink.Text = "友情链接查询";
            this.tabLink.UseVisualStyleBackColor = true;
            // 
            // ucLink1
            // 
            this.ucLink1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLink1.Location = new System.Drawing.Point(0, 0);
            this.ucLink1.Name = "ucLink1";
            this.ucLink1.Size = new System.Drawing.Size(778, 360);
            this.ucLink1.TabIndex = 0;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(786, 386);
            this.Controls.Add(this.tabMain);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "站长宝盒";
            this.tabMain.ResumeLayout(false);
            this.tabMonitor.ResumeLayout(false);
            this.tabLink.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabMonitor;
        private ZZBox.ucMonitor ucMonitor1;
        private System.Windows.Forms.TabPage tabLink;
        private ZZBox.ucLink ucLink1;
    }
}
