namespace StoryDiagram
{
  partial class FrmDiagram
  {
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.ToolStrip toolStrip;
    private System.Windows.Forms.ToolStripButton toolSave;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton toolPerson;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton toolLine;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripButton toolInfo;
    private System.Windows.Forms.PictureBox pictureBox;
    private System.Windows.Forms.ToolStripButton toolPointer;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ToolStripButton toolDiagram;

    protected override void Dispose( bool disposing )
    {
      if ( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FrmDiagram ) );
      this.toolStrip = new System.Windows.Forms.ToolStrip();
      this.toolSave = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.toolPerson = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.toolLine = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.toolInfo = new System.Windows.Forms.ToolStripButton();
      this.pictureBox = new System.Windows.Forms.PictureBox();
      this.toolPointer = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.toolDiagram = new System.Windows.Forms.ToolStripButton();
      this.toolStrip.SuspendLayout();
      ( (System.ComponentModel.ISupportInitialize)( this.pictureBox ) ).BeginInit();
      this.SuspendLayout();
      // 
      // toolStrip
      // 
      this.toolStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolSave,
            this.toolStripSeparator1,
            this.toolPointer,
            this.toolStripSeparator4,
            this.toolPerson,
            this.toolStripSeparator2,
            this.toolLine,
            this.toolStripSeparator3,
            this.toolInfo,
            this.toolStripSeparator5,
            this.toolDiagram} );
      this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
      this.toolStrip.Location = new System.Drawing.Point( 0, 0 );
      this.toolStrip.Name = "toolStrip";
      this.toolStrip.Size = new System.Drawing.Size( 784, 25 );
      this.toolStrip.TabIndex = 1;
      // 
      // toolSave
      // 
      this.toolSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolSave.Image = ( (System.Drawing.Image)( resources.GetObject( "toolSave.Image" ) ) );
      this.toolSave.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolSave.Name = "toolSave";
      this.toolSave.Size = new System.Drawing.Size( 23, 22 );
      this.toolSave.Text = "保存";
      this.toolSave.Click += new System.EventHandler( this.ToolSave_Click );
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size( 6, 25 );
      // 
      // toolPerson
      // 
      this.toolPerson.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolPerson.Image = ( (System.Drawing.Image)( resources.GetObject( "toolPerson.Image" ) ) );
      this.toolPerson.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolPerson.Name = "toolPerson";
      this.toolPerson.Size = new System.Drawing.Size( 23, 22 );
      this.toolPerson.Text = "人物を挿入";
      this.toolPerson.Click += new System.EventHandler( this.ToolPerson_Click );
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size( 6, 25 );
      // 
      // toolLine
      // 
      this.toolLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolLine.Image = ( (System.Drawing.Image)( resources.GetObject( "toolLine.Image" ) ) );
      this.toolLine.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolLine.Name = "toolLine";
      this.toolLine.Size = new System.Drawing.Size( 23, 22 );
      this.toolLine.Text = "関係線を入れる";
      this.toolLine.Click += new System.EventHandler( this.ToolLine_Click );
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size( 6, 25 );
      // 
      // toolInfo
      // 
      this.toolInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolInfo.Image = ( (System.Drawing.Image)( resources.GetObject( "toolInfo.Image" ) ) );
      this.toolInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolInfo.Name = "toolInfo";
      this.toolInfo.Size = new System.Drawing.Size( 23, 22 );
      this.toolInfo.Text = "情報";
      this.toolInfo.Click += new System.EventHandler( this.ToolInfo_Click );
      // 
      // pictureBox
      // 
      this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pictureBox.Location = new System.Drawing.Point( 0, 25 );
      this.pictureBox.Name = "pictureBox";
      this.pictureBox.Size = new System.Drawing.Size( 784, 536 );
      this.pictureBox.TabIndex = 2;
      this.pictureBox.TabStop = false;
      this.pictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler( this.PictureBox_MouseMove );
      // 
      // toolPointer
      // 
      this.toolPointer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolPointer.Image = ( (System.Drawing.Image)( resources.GetObject( "toolPointer.Image" ) ) );
      this.toolPointer.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolPointer.Name = "toolPointer";
      this.toolPointer.Size = new System.Drawing.Size( 23, 22 );
      this.toolPointer.Text = "選択モード";
      this.toolPointer.Click += new System.EventHandler( this.ToolPointer_Click );
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size( 6, 25 );
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      this.toolStripSeparator5.Size = new System.Drawing.Size( 6, 25 );
      // 
      // toolDiagram
      // 
      this.toolDiagram.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolDiagram.Image = ( (System.Drawing.Image)( resources.GetObject( "toolDiagram.Image" ) ) );
      this.toolDiagram.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolDiagram.Name = "toolDiagram";
      this.toolDiagram.Size = new System.Drawing.Size( 23, 22 );
      this.toolDiagram.Text = "関連図プロパティ";
      // 
      // FrmDiagram
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size( 784, 561 );
      this.Controls.Add( this.pictureBox );
      this.Controls.Add( this.toolStrip );
      this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmDiagram";
      this.Text = "frmDiagram";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler( this.FrmDiagram_FormClosed );
      this.Load += new System.EventHandler( this.FrmDiagram_Load );
      this.toolStrip.ResumeLayout( false );
      this.toolStrip.PerformLayout();
      ( (System.ComponentModel.ISupportInitialize)( this.pictureBox ) ).EndInit();
      this.ResumeLayout( false );
      this.PerformLayout();
    }
  }
}
