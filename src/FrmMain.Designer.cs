namespace StoryDiagram
{
    partial class FrmMain
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.fileNew = new System.Windows.Forms.ToolStripMenuItem();
            this.fileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.fileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.fileAsSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.fileClose = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDiagram = new System.Windows.Forms.ToolStripMenuItem();
            this.diagramNew = new System.Windows.Forms.ToolStripMenuItem();
            this.diagramEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.diagramDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.diagramView = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOption = new System.Windows.Forms.ToolStripMenuItem();
            this.optionSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.helpSupport = new System.Windows.Forms.ToolStripMenuItem();
            this.helpNewSite = new System.Windows.Forms.ToolStripMenuItem();
            this.helpDeveloper = new System.Windows.Forms.ToolStripMenuItem();
            this.helpContact = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.helpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.listView = new System.Windows.Forms.ListView();
            this.columnNo = new System.Windows.Forms.ColumnHeader();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnMemo = new System.Windows.Forms.ColumnHeader();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuDiagram,
            this.menuOption,
            this.menuHelp});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(304, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileNew,
            this.fileOpen,
            this.toolStripMenuItem1,
            this.fileSave,
            this.fileAsSave,
            this.toolStripMenuItem2,
            this.fileClose});
            this.menuFile.Name = "menuFile";
            this.menuFile.Size = new System.Drawing.Size(67, 20);
            this.menuFile.Text = "ファイル(&F)";
            // 
            // fileNew
            // 
            this.fileNew.Name = "fileNew";
            this.fileNew.Size = new System.Drawing.Size(174, 22);
            this.fileNew.Text = "新規作成(&N)";
            this.fileNew.Click += new System.EventHandler(this.FileNew_Click);
            // 
            // fileOpen
            // 
            this.fileOpen.Name = "fileOpen";
            this.fileOpen.Size = new System.Drawing.Size(174, 22);
            this.fileOpen.Text = "開く(&O)";
            this.fileOpen.Click += new System.EventHandler(this.FileOpen_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(171, 6);
            // 
            // fileSave
            // 
            this.fileSave.Name = "fileSave";
            this.fileSave.Size = new System.Drawing.Size(174, 22);
            this.fileSave.Text = "保存(&S)";
            this.fileSave.Click += new System.EventHandler(this.FileSave_Click);
            // 
            // fileAsSave
            // 
            this.fileAsSave.Name = "fileAsSave";
            this.fileAsSave.Size = new System.Drawing.Size(174, 22);
            this.fileAsSave.Text = "名前をつけて保存(&A)";
            this.fileAsSave.Click += new System.EventHandler(this.FileAsSave_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(171, 6);
            // 
            // fileClose
            // 
            this.fileClose.Name = "fileClose";
            this.fileClose.Size = new System.Drawing.Size(174, 22);
            this.fileClose.Text = "終了(&X)";
            this.fileClose.Click += new System.EventHandler(this.FileClose_Click);
            // 
            // menuDiagram
            // 
            this.menuDiagram.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.diagramNew,
            this.diagramEdit,
            this.diagramDelete,
            this.toolStripMenuItem3,
            this.diagramView});
            this.menuDiagram.Name = "menuDiagram";
            this.menuDiagram.Size = new System.Drawing.Size(71, 20);
            this.menuDiagram.Text = "関係図(&D)";
            // 
            // diagramNew
            // 
            this.diagramNew.Name = "diagramNew";
            this.diagramNew.Size = new System.Drawing.Size(152, 22);
            this.diagramNew.Text = "新規追加(&N)";
            this.diagramNew.Click += new System.EventHandler(this.DiagramNew_Click);
            // 
            // diagramEdit
            // 
            this.diagramEdit.Name = "diagramEdit";
            this.diagramEdit.Size = new System.Drawing.Size(152, 22);
            this.diagramEdit.Text = "編集(&E)";
            this.diagramEdit.Click += new System.EventHandler(this.DiagramEdit_Click);
            // 
            // diagramDelete
            // 
            this.diagramDelete.Name = "diagramDelete";
            this.diagramDelete.Size = new System.Drawing.Size(152, 22);
            this.diagramDelete.Text = "削除(&D)";
            this.diagramDelete.Click += new System.EventHandler(this.DiagramDelete_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(149, 6);
            // 
            // diagramView
            // 
            this.diagramView.Name = "diagramView";
            this.diagramView.Size = new System.Drawing.Size(152, 22);
            this.diagramView.Text = "表示(&V)";
            this.diagramView.Click += new System.EventHandler(this.DiagramView_Click);
            // 
            // menuOption
            // 
            this.menuOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionSetting});
            this.menuOption.Name = "menuOption";
            this.menuOption.Size = new System.Drawing.Size(60, 20);
            this.menuOption.Text = "設定(&O)";
            // 
            // optionSetting
            // 
            this.optionSetting.Name = "optionSetting";
            this.optionSetting.Size = new System.Drawing.Size(152, 22);
            this.optionSetting.Text = "設定(&S)";
            this.optionSetting.Click += new System.EventHandler(this.OptionSetting_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpSupport,
            this.helpNewSite,
            this.helpDeveloper,
            this.helpContact,
            this.toolStripMenuItem4,
            this.helpAbout});
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.Size = new System.Drawing.Size(65, 20);
            this.menuHelp.Text = "ヘルプ(&H)";
            // 
            // helpSupport
            // 
            this.helpSupport.Name = "helpSupport";
            this.helpSupport.Size = new System.Drawing.Size(183, 22);
            this.helpSupport.Text = "サポーター登録(&S)";
            this.helpSupport.Click += new System.EventHandler(this.HelpSupport_Click);
            // 
            // helpNewSite
            // 
            this.helpNewSite.Name = "helpNewSite";
            this.helpNewSite.Size = new System.Drawing.Size(183, 22);
            this.helpNewSite.Text = "最新バージョン確認(&N)";
            this.helpNewSite.Click += new System.EventHandler(this.HelpNewSite_Click);
            // 
            // helpDeveloper
            // 
            this.helpDeveloper.Name = "helpDeveloper";
            this.helpDeveloper.Size = new System.Drawing.Size(183, 22);
            this.helpDeveloper.Text = "開発者(&D)";
            this.helpDeveloper.Click += new System.EventHandler(this.HelpDeveloper_Click);
            // 
            // helpContact
            // 
            this.helpContact.Name = "helpContact";
            this.helpContact.Size = new System.Drawing.Size(183, 22);
            this.helpContact.Text = "コンタクト(&C)";
            this.helpContact.Click += new System.EventHandler(this.HelpContact_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(180, 6);
            // 
            // helpAbout
            // 
            this.helpAbout.Name = "helpAbout";
            this.helpAbout.Size = new System.Drawing.Size(183, 22);
            this.helpAbout.Text = "バージョン情報(&A)";
            this.helpAbout.Click += new System.EventHandler(this.HelpAbout_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Location = new System.Drawing.Point(0, 179);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(304, 22);
            this.statusStrip.TabIndex = 1;
            this.statusStrip.Text = "statusStrip1";
            // 
            // listView
            // 
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnNo,
            this.columnName,
            this.columnMemo});
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.Location = new System.Drawing.Point(0, 24);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.ShowItemToolTips = true;
            this.listView.Size = new System.Drawing.Size(304, 155);
            this.listView.TabIndex = 2;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.DoubleClick += new System.EventHandler(this.ListView_DoubleClick);
            // 
            // columnNo
            // 
            this.columnNo.Text = "No";
            // 
            // columnName
            // 
            this.columnName.Text = "表示名";
            this.columnName.Width = 120;
            // 
            // columnMemo
            // 
            this.columnMemo.Text = "メモ(覚書)";
            this.columnMemo.Width = 120;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 201);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.Name = "frmMain";
            this.Text = "Story Diagram";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem fileNew;
        private System.Windows.Forms.ToolStripMenuItem fileOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem fileSave;
        private System.Windows.Forms.ToolStripMenuItem fileAsSave;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem fileClose;
        private System.Windows.Forms.ToolStripMenuItem menuDiagram;
        private System.Windows.Forms.ToolStripMenuItem diagramNew;
        private System.Windows.Forms.ToolStripMenuItem diagramEdit;
        private System.Windows.Forms.ToolStripMenuItem diagramDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem diagramView;
        private System.Windows.Forms.ToolStripMenuItem menuOption;
        private System.Windows.Forms.ToolStripMenuItem optionSetting;
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private System.Windows.Forms.ToolStripMenuItem helpSupport;
        private System.Windows.Forms.ToolStripMenuItem helpNewSite;
        private System.Windows.Forms.ToolStripMenuItem helpDeveloper;
        private System.Windows.Forms.ToolStripMenuItem helpContact;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem helpAbout;
        private System.Windows.Forms.ColumnHeader columnNo;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnMemo;
    }
}
