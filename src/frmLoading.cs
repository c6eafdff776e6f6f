/*
 * Shows a borderless prompt whose single button downloads a text list. If the first host returns
 * nothing, it tries a second host, then stores the lines in Urls and closes. The button's
 * DialogResult makes ShowDialog report OK.
 */
namespace ZZBox {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmLoading : Form {
        private IContainer components;
        private Label label1;
        private Button btnOK;

        /// <summary>
        /// Null until the button is clicked. After that it holds one entry per newline-separated
        /// line, and each entry keeps any trailing carriage return.
        /// </summary>
        public string[] Urls;

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.label1 = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(140, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(167, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "是否下载最新外链接数据包...";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(190, 24);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "点击获取";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(445, 54);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLoading";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "数据加载中";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public frmLoading() {
            this.InitializeComponent();
        }


        private void btnOK_Click(object sender, EventArgs e) {
            string html = Utils.GetHtml("http://s1.linkdata.example/seo.txt");
            if (html.Length > 0) {
                this.Urls = html.Split(new char[] { '\n' });
            }
            else {
                html = Utils.GetHtml("http://s2.linkdata.example/seo.txt");
                this.Urls = html.Split(new char[] { '\n' });
            }
            this.Close();
        }

    }
}
