namespace StoryDiagram.setting
{
    partial class FrmOption
    {
        private System.Windows.Forms.Label labelFolder;
        private System.Windows.Forms.TextBox textFolder;
        private System.Windows.Forms.Label labelListDoubleClick;
        private System.Windows.Forms.ComboBox comboListDoubleClick;
        private System.Windows.Forms.Label labelToolbar;
        private System.Windows.Forms.ComboBox comboToolbar;
        private System.Windows.Forms.Label labelPersonDoubleClick;
        private System.Windows.Forms.ComboBox comboPersonDoubleClick;
        private System.Windows.Forms.Label labelNoImage;
        private System.Windows.Forms.ComboBox comboNoImage;
        private System.Windows.Forms.Label labelFocusColor;
        private System.Windows.Forms.Button buttonFocusColor;
        private System.Windows.Forms.CheckBox checkPersonMinimum;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        private void InitializeComponent()
        {
            this.labelFolder = new System.Windows.Forms.Label();
            this.textFolder = new System.Windows.Forms.TextBox();
            this.labelListDoubleClick = new System.Windows.Forms.Label();
            this.comboListDoubleClick = new System.Windows.Forms.ComboBox();
            this.labelToolbar = new System.Windows.Forms.Label();
            this.comboToolbar = new System.Windows.Forms.ComboBox();
            this.labelPersonDoubleClick = new System.Windows.Forms.Label();
            this.comboPersonDoubleClick = new System.Windows.Forms.ComboBox();
            this.labelNoImage = new System.Windows.Forms.Label();
            this.comboNoImage = new System.Windows.Forms.ComboBox();
            this.labelFocusColor = new System.Windows.Forms.Label();
            this.buttonFocusColor = new System.Windows.Forms.Button();
            this.checkPersonMinimum = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelFolder
            // 
            this.labelFolder.Location = new System.Drawing.Point(12, 15);
            this.labelFolder.Name = "labelFolder";
            this.labelFolder.Size = new System.Drawing.Size(130, 16);
            this.labelFolder.Text = "既定のフォルダ";
            // 
            // textFolder
            // 
            this.textFolder.Location = new System.Drawing.Point(148, 12);
            this.textFolder.Name = "textFolder";
            this.textFolder.Size = new System.Drawing.Size(220, 20);
            this.textFolder.TabIndex = 0;
            // 
            // labelListDoubleClick
            // 
            this.labelListDoubleClick.Location = new System.Drawing.Point(12, 43);
            this.labelListDoubleClick.Name = "labelListDoubleClick";
            this.labelListDoubleClick.Size = new System.Drawing.Size(130, 16);
            this.labelListDoubleClick.Text = "一覧のダブルクリック";
            // 
            // comboListDoubleClick
            // 
            this.comboListDoubleClick.Location = new System.Drawing.Point(148, 40);
            this.comboListDoubleClick.Name = "comboListDoubleClick";
            this.comboListDoubleClick.Size = new System.Drawing.Size(220, 20);
            this.comboListDoubleClick.TabIndex = 1;
            this.comboListDoubleClick.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboListDoubleClick.Items.AddRange(new object[] { "開く", "編集" });
            // 
            // labelToolbar
            // 
            this.labelToolbar.Location = new System.Drawing.Point(12, 71);
            this.labelToolbar.Name = "labelToolbar";
            this.labelToolbar.Size = new System.Drawing.Size(130, 16);
            this.labelToolbar.Text = "ツールバーの位置";
            // 
            // comboToolbar
            // 
            this.comboToolbar.Location = new System.Drawing.Point(148, 68);
            this.comboToolbar.Name = "comboToolbar";
            this.comboToolbar.Size = new System.Drawing.Size(220, 20);
            this.comboToolbar.TabIndex = 2;
            this.comboToolbar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboToolbar.Items.AddRange(new object[] { "上", "右", "左", "下" });
            // 
            // labelPersonDoubleClick
            // 
            this.labelPersonDoubleClick.Location = new System.Drawing.Point(12, 99);
            this.labelPersonDoubleClick.Name = "labelPersonDoubleClick";
            this.labelPersonDoubleClick.Size = new System.Drawing.Size(130, 16);
            this.labelPersonDoubleClick.Text = "人物のダブルクリック";
            // 
            // comboPersonDoubleClick
            // 
            this.comboPersonDoubleClick.Location = new System.Drawing.Point(148, 96);
            this.comboPersonDoubleClick.Name = "comboPersonDoubleClick";
            this.comboPersonDoubleClick.Size = new System.Drawing.Size(220, 20);
            this.comboPersonDoubleClick.TabIndex = 3;
            this.comboPersonDoubleClick.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPersonDoubleClick.Items.AddRange(new object[] { "選択", "何もしない", "編集" });
            // 
            // labelNoImage
            // 
            this.labelNoImage.Location = new System.Drawing.Point(12, 127);
            this.labelNoImage.Name = "labelNoImage";
            this.labelNoImage.Size = new System.Drawing.Size(130, 16);
            this.labelNoImage.Text = "画像がない時の色";
            // 
            // comboNoImage
            // 
            this.comboNoImage.Location = new System.Drawing.Point(148, 124);
            this.comboNoImage.Name = "comboNoImage";
            this.comboNoImage.Size = new System.Drawing.Size(220, 20);
            this.comboNoImage.TabIndex = 4;
            this.comboNoImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboNoImage.Items.AddRange(new object[] { "黒", "青", "緑", "赤", "白", "黄" });
            // 
            // labelFocusColor
            // 
            this.labelFocusColor.Location = new System.Drawing.Point(12, 155);
            this.labelFocusColor.Name = "labelFocusColor";
            this.labelFocusColor.Size = new System.Drawing.Size(130, 16);
            this.labelFocusColor.Text = "選択枠の色";
            // 
            // buttonFocusColor
            // 
            this.buttonFocusColor.Location = new System.Drawing.Point(148, 152);
            this.buttonFocusColor.Name = "buttonFocusColor";
            this.buttonFocusColor.Size = new System.Drawing.Size(220, 20);
            this.buttonFocusColor.TabIndex = 5;
            this.buttonFocusColor.Click += new System.EventHandler(this.ButtonFocusColor_Click);
            // 
            // checkPersonMinimum
            // 
            this.checkPersonMinimum.Location = new System.Drawing.Point(12, 180);
            this.checkPersonMinimum.Name = "checkPersonMinimum";
            this.checkPersonMinimum.Size = new System.Drawing.Size(356, 20);
            this.checkPersonMinimum.TabIndex = 6;
            this.checkPersonMinimum.Text = "人物を最小化して表示する";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(212, 212);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(293, 212);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "キャンセル";
            this.buttonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // FrmOption
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(380, 247);
            this.Controls.Add(this.labelFolder);
            this.Controls.Add(this.textFolder);
            this.Controls.Add(this.labelListDoubleClick);
            this.Controls.Add(this.comboListDoubleClick);
            this.Controls.Add(this.labelToolbar);
            this.Controls.Add(this.comboToolbar);
            this.Controls.Add(this.labelPersonDoubleClick);
            this.Controls.Add(this.comboPersonDoubleClick);
            this.Controls.Add(this.labelNoImage);
            this.Controls.Add(this.comboNoImage);
            this.Controls.Add(this.labelFocusColor);
            this.Controls.Add(this.buttonFocusColor);
            this.Controls.Add(this.checkPersonMinimum);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOption";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "設定";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
