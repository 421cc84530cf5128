/*
 * A Windows Forms window that hosts an ActiveX document control docked along its bottom edge, with
 * two buttons above it. InitializeComponent wires the buttons to btn_save and btn_dth, and the
 * paragraph-replace button hands the work to the control's replaceParaWithForm.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TALSALIA.NOTICE
{
    public class frmMfileEdit : Form
	{

		private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// Created in InitializeComponent, with its starting state restored from the form's
        /// resources through OcxState.
        /// </summary>
        private AxEvneTro.AxdoubleApplication axdoubleOA1;
        private System.ComponentModel.IContainer components = null;
        
        public frmMfileEdit()
		{
			// All controls are null until this call, so handlers such as btn_dth depend on it.
			InitializeComponent();
		}

        private void frmMfileEdit_Load(object sender, EventArgs e)
        {
            GC.Collect();
            short sOpenMode = 5;
            string stpath = "e:\\temp\\100002.xml";
            string stSec  = "e:\\temp\\100002_1.xml";
            int intCurCellNo = 100002;
            string outString = "";
            Boolean bRet=true;
        }
        private void btn_save(object sender, EventArgs e)
        {
            string stpath = "e:\\temp\\100002.xml";
            int intCurCellNo = 100002;
            int iRet = 0;
        }
        private void btn_dth(object sender, EventArgs e)
        {
            // 替换文档段  
            axdoubleOA1.replaceParaWithForm();
        }

        protected override void Dispose(bool disposing)
        {
            // Containers are released only on an explicit Dispose, not from the finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and EndInit bracket the ActiveX setup so the control applies OcxState after
        /// its properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMfileEdit));
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.axdoubleOA1 = new AxEvneTro.AxdoubleApplication();
            ((ISupportInitialize)(this.axdoubleOA1)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new Point(12, 0);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "保存";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.btn_save);
            // 
            // button2
            // 
            this.button2.Location = new Point(93, 0);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "段替换";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.btn_dth);
            // 
            // axdoubleOA1
            // 
            this.axdoubleOA1.Dock = DockStyle.Bottom;
            this.axdoubleOA1.Enabled = true;
            this.axdoubleOA1.Location = new Point(0, 53);
            this.axdoubleOA1.Name = "axdoubleOA1";
            this.axdoubleOA1.OcxState = ((AxHost.State)(resources.GetObject("axdoubleOA1.OcxState")));
            this.axdoubleOA1.Size = new Size(1028, 678);
            this.axdoubleOA1.TabIndex = 3;
            // 
            // frmMfileEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1028, 731);
            this.Controls.Add(this.axdoubleOA1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Name = "frmMfileEdit";
            this.Text = "frmMfileEdit";
            this.Load += new EventHandler(this.frmMfileEdit_Load);
            ((ISupportInitialize)(this.axdoubleOA1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
