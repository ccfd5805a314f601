namespace StoryDiagram
{
  partial class FrmPerson
  {
    private System.Windows.Forms.Label labelGroup;
    private System.Windows.Forms.TextBox textGroup;
    private System.Windows.Forms.Label labelName;
    private System.Windows.Forms.TextBox textName;
    private System.Windows.Forms.Label labelMemo;
    private System.Windows.Forms.TextBox textMemo;
    private System.Windows.Forms.Label labelImageUrl;
    private System.Windows.Forms.TextBox textImageUrl;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;

    private void InitializeComponent()
    {
      this.labelGroup = new System.Windows.Forms.Label();
      this.textGroup = new System.Windows.Forms.TextBox();
      this.labelName = new System.Windows.Forms.Label();
      this.textName = new System.Windows.Forms.TextBox();
      this.labelMemo = new System.Windows.Forms.Label();
      this.textMemo = new System.Windows.Forms.TextBox();
      this.labelImageUrl = new System.Windows.Forms.Label();
      this.textImageUrl = new System.Windows.Forms.TextBox();
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // labelGroup
      this.labelGroup.Location = new System.Drawing.Point( 12, 15 );
      this.labelGroup.Name = "labelGroup";
      this.labelGroup.Size = new System.Drawing.Size( 80, 16 );
      this.labelGroup.Text = "グループ";
      // textGroup
      this.textGroup.Location = new System.Drawing.Point( 98, 12 );
      this.textGroup.Name = "textGroup";
      this.textGroup.Size = new System.Drawing.Size( 270, 20 );
      this.textGroup.TabIndex = 0;
      // labelName
      this.labelName.Location = new System.Drawing.Point( 12, 43 );
      this.labelName.Name = "labelName";
      this.labelName.Size = new System.Drawing.Size( 80, 16 );
      this.labelName.Text = "名前";
      // textName
      this.textName.Location = new System.Drawing.Point( 98, 40 );
      this.textName.Name = "textName";
      this.textName.Size = new System.Drawing.Size( 270, 20 );
      this.textName.TabIndex = 1;
      // labelMemo
      this.labelMemo.Location = new System.Drawing.Point( 12, 71 );
      this.labelMemo.Name = "labelMemo";
      this.labelMemo.Size = new System.Drawing.Size( 80, 16 );
      this.labelMemo.Text = "メモ";
      // textMemo
      this.textMemo.Location = new System.Drawing.Point( 98, 68 );
      this.textMemo.Multiline = true;
      this.textMemo.Name = "textMemo";
      this.textMemo.Size = new System.Drawing.Size( 270, 80 );
      this.textMemo.TabIndex = 2;
      // labelImageUrl
      this.labelImageUrl.Location = new System.Drawing.Point( 12, 159 );
      this.labelImageUrl.Name = "labelImageUrl";
      this.labelImageUrl.Size = new System.Drawing.Size( 80, 16 );
      this.labelImageUrl.Text = "画像の場所";
      // textImageUrl
      this.textImageUrl.Location = new System.Drawing.Point( 98, 156 );
      this.textImageUrl.Name = "textImageUrl";
      this.textImageUrl.Size = new System.Drawing.Size( 270, 20 );
      this.textImageUrl.TabIndex = 3;
      // buttonOK
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOK.Location = new System.Drawing.Point( 212, 188 );
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size( 75, 23 );
      this.buttonOK.TabIndex = 4;
      this.buttonOK.Text = "OK";
      // buttonCancel
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Location = new System.Drawing.Point( 293, 188 );
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size( 75, 23 );
      this.buttonCancel.TabIndex = 5;
      this.buttonCancel.Text = "キャンセル";
      this.buttonOK.Click += new System.EventHandler( this.ButtonOK_Click );
      // FrmPerson
      this.AcceptButton = this.buttonOK;
      this.CancelButton = this.buttonCancel;
      this.ClientSize = new System.Drawing.Size( 380, 223 );
      this.Controls.Add( this.labelGroup );
      this.Controls.Add( this.textGroup );
      this.Controls.Add( this.labelName );
      this.Controls.Add( this.textName );
      this.Controls.Add( this.labelMemo );
      this.Controls.Add( this.textMemo );
      this.Controls.Add( this.labelImageUrl );
      this.Controls.Add( this.textImageUrl );
      this.Controls.Add( this.buttonOK );
      this.Controls.Add( this.buttonCancel );
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmPerson";
      this.ShowInTaskbar = false;
      this.Text = "人物情報";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler( this.FrmPerson_FormClosed );
      this.ResumeLayout( false );
      this.PerformLayout();
    }
  }
}
