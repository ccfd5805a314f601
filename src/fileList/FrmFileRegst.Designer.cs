namespace StoryDiagram.fileList
{
    partial class FrmFileRegst
    {
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textName;
        private System.Windows.Forms.Label labelMemo;
        private System.Windows.Forms.TextBox textMemo;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        private void InitializeComponent()
        {
            this.labelName = new System.Windows.Forms.Label();
            this.textName = new System.Windows.Forms.TextBox();
            this.labelMemo = new System.Windows.Forms.Label();
            this.textMemo = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(12, 15);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(60, 16);
            this.labelName.Text = "名前";
            // 
            // textName
            // 
            this.textName.Location = new System.Drawing.Point(78, 12);
            this.textName.Name = "textName";
            this.textName.Size = new System.Drawing.Size(280, 19);
            this.textName.TabIndex = 0;
            // 
            // labelMemo
            // 
            this.labelMemo.Location = new System.Drawing.Point(12, 41);
            this.labelMemo.Name = "labelMemo";
            this.labelMemo.Size = new System.Drawing.Size(60, 16);
            this.labelMemo.Text = "メモ";
            // 
            // textMemo
            // 
            this.textMemo.Location = new System.Drawing.Point(78, 38);
            this.textMemo.Multiline = true;
            this.textMemo.Name = "textMemo";
            this.textMemo.Size = new System.Drawing.Size(280, 80);
            this.textMemo.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(202, 128);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(283, 128);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "キャンセル";
            // 
            // FrmFileRegst
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(370, 163);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textName);
            this.Controls.Add(this.labelMemo);
            this.Controls.Add(this.textMemo);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFileRegst";
            this.ShowInTaskbar = false;
            this.Text = "関係図の編集";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmFileRegst_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
