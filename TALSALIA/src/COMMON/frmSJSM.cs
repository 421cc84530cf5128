/*
 * A read-only dialog that, on load, fills a multiline text box with the lines of update.txt under
 * Program.CONFIG_ROOT_PATH, and closes when its button is clicked. The Load handler calls
 * GetUpdate, which reads the file as GB2312 text line by line; if the file is absent, the box
 * stays empty.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace TALSALIA.COMMON
{
    public class frmSJSM : Form
    {
        private System.Windows.Forms.TextBox txtSJSM;
        private System.Windows.Forms.Button btnOK;

        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmSJSM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.txtSJSM = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtSJSM
            // 
            this.txtSJSM.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSJSM.BackColor = System.Drawing.Color.White;
            this.txtSJSM.Location = new System.Drawing.Point(2, 1);
            this.txtSJSM.MaxLength = 65432;
            this.txtSJSM.Multiline = true;
            this.txtSJSM.Name = "txtSJSM";
            this.txtSJSM.ReadOnly = true;
            this.txtSJSM.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtSJSM.Size = new System.Drawing.Size(720, 346);
            this.txtSJSM.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(636, 353);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定(&O)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmSJSM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(723, 388);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtSJSM);
            this.MaximizeBox = false;
            this.Name = "frmSJSM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "升级说明";
            this.Load += new System.EventHandler(this.frmSJSM_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmSJSM_Load(object sender, EventArgs e)
        {
            GetUpdate();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 读取更新txt
        /// </summary>
        private void GetUpdate()
        {
            // CONFIG_ROOT_PATH is joined by plain concatenation, so it must already end with a
            // path separator for the file name to land inside that folder.
            string strPath = Program.CONFIG_ROOT_PATH + "update.txt";
            if (File.Exists(strPath))
            {
                FileStream fs = new FileStream(strPath, FileMode.Open, FileAccess.Read);
                StreamReader sr = new StreamReader(fs, Encoding.GetEncoding("GB2312"));
                while (true)
                {
                    string st = sr.ReadLine();
                    if (st == null) break;
                    // ReadLine strips line terminators, so each line gets CRLF added back to keep
                    // the text box's line breaks, including a trailing one after the last line.
                    txtSJSM.Text += st + "\r\n";
                }
                fs.Flush();
                fs.Close();
            }
        }
    }
}
