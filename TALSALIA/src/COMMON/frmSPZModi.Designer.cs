namespace TALSALIA.COMMON
{
    partial class frmSPZModi
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.beFileName = new DevExpress.XtraEditors.ButtonEdit();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.teXuHao = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.beFileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teXuHao.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "序号:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "文件:";
            // 
            // beFileName
            // 
            this.beFileName.Location = new System.Drawing.Point(72, 60);
            this.beFileName.Name = "beFileName";
            this.beFileName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beFileName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.beFileName.Size = new System.Drawing.Size(264, 21);
            this.beFileName.TabIndex = 2;
            this.beFileName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beFileName_ButtonClick);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(204, 113);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确 定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(294, 113);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取 消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // teXuHao
            // 
            this.teXuHao.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.teXuHao.Location = new System.Drawing.Point(72, 12);
            this.teXuHao.Name = "teXuHao";
            this.teXuHao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.teXuHao.Properties.IsFloatValue = false;
            this.teXuHao.Properties.Mask.EditMask = "N00";
            this.teXuHao.Properties.MaxValue = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.teXuHao.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.teXuHao.Properties.UseCtrlIncrement = false;
            this.teXuHao.Size = new System.Drawing.Size(264, 21);
            this.teXuHao.TabIndex = 7;
            // 
            // frmSPZModi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(381, 155);
            this.Controls.Add(this.teXuHao);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.beFileName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSPZModi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "生僻字";
            this.Load += new System.EventHandler(this.frmSPZModi_Load);
            ((System.ComponentModel.ISupportInitialize)(this.beFileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teXuHao.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.ButtonEdit beFileName;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private DevExpress.XtraEditors.SpinEdit teXuHao;
    }
}
