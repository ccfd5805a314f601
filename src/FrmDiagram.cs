/*
 * Runs one chart window: character cards (PersonEx controls) sit on a PictureBox and lines are
 * LineShapes on a ShapeContainer over the same PictureBox, sharing its coordinates. Mode flags
 * steer the mouse handlers. _isLineing, set by the line button and cleared by the pointer button,
 * makes a press on a card start a line instead of a drag. _isLineWriter then lets
 * PictureBox_MouseMove stretch that line until the pointer button, and _isDraging lets a card's
 * own MouseMove move it.
 * _PersonEx is the selected card used by the info button.
 */
using Microsoft.VisualBasic.PowerPacks;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace StoryDiagram
{
  public partial class FrmDiagram : Form
  {
    /// <summary>
    /// Only Name is read, as the window title.
    /// </summary>
    private readonly CDiagramList _dd;
    private Boolean _isDraging;      // マウスがドラッグ中かどうかを示す
    /// <summary>
    /// Press position in card coordinates; MouseMove subtracts it so the grabbed point stays under
    /// the cursor.
    /// </summary>
    private Point? _diffPoint;       // ドラッグ開始位置
    private Boolean _isLineing;
    private Boolean _isLineWriter;
    private PersonEx _PersonEx;
    /// <summary>
    /// Created in FrmInit, so lines can be drawn only after Load.
    /// </summary>
    private ShapeContainer _canvas;

    public FrmDiagram( string objBaseFile, CDiagramList objData )
    {
      InitializeComponent();
      CorePack.CCorePack.GetFilePath( objBaseFile );
      _dd = objData;
      _PersonEx = null;
    }

    /// <summary>
    /// フォーム初期化
    /// </summary>
    private void FrmInit()
    {
      // Size and position are restored from settings, and FrmSave writes them back on close.
      Size = Properties.Settings.Default.frmDiagramSize;
      Location = Properties.Settings.Default.frmDiagramPoint;

      // 0 to 3 dock the toolbar top, right, left or bottom; left and right stack the buttons
      // vertically. Any other value falls back to top.
      switch ( Properties.Settings.Default.diagramToolbar )
      {
        case 0: // Top
          toolStrip.Dock = DockStyle.Top;
          toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
          break;
        case 1: // Right
          toolStrip.Dock = DockStyle.Right;
          toolStrip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
          break;
        case 2: // Left
          toolStrip.Dock = DockStyle.Left;
          toolStrip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
          break;
        case 3: // Bottom
          toolStrip.Dock = DockStyle.Bottom;
          toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
          break;
        default: // Top
          toolStrip.Dock = DockStyle.Top;
          toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
          break;
      }

      Text = _dd.Name;
      toolInfo.Enabled = false;
      // Parenting to pictureBox puts lines in the same coordinate space as the cards added to
      // pictureBox.Controls.
      _canvas = new ShapeContainer
      {
        Parent = pictureBox
      };
    }

    /// <summary>
    /// フォーム保存
    /// </summary>
    private void FrmSave()
    {
      // A minimized window keeps its normal place and size in RestoreBounds.
      var bounds = WindowState == FormWindowState.Minimized ? RestoreBounds : Bounds;
      Properties.Settings.Default.frmDiagramSize = bounds.Size;
      Properties.Settings.Default.frmDiagramPoint = bounds.Location;
      Properties.Settings.Default.Save();
    }

    /// <summary>
    /// 人物の変更
    /// </summary>
    /// <param name="px">PersonEx</param>
    private void EditPerson( PersonEx px )
    {
      // A stored dialog position of exactly (0,0) is taken as unset and seeded with this window's
      // location.
      if ( Properties.Settings.Default.frmPersonPoint.X == 0 )
      {
        if ( Properties.Settings.Default.frmPersonPoint.Y == 0 )
        {
          Properties.Settings.Default.frmPersonPoint = Location;
          Properties.Settings.Default.Save();
        }
      }
      // Tag holds the card's CPersonData. Only OK copies the dialog's data back; Cancel leaves the
      // card untouched.
      var cx = (CPersonData)px.Tag;
      var frmPerson = new FrmPerson( cx );
      if ( frmPerson.ShowDialog() == DialogResult.OK )
      {
        cx = frmPerson.PersonData;
        px.Tag = cx;
        px.PersonGroup = cx.StrCategory;
        px.PersonName = cx.StrName;
        px.PersonMemo = cx.StrMemo;
        // The picture is loaded again from the image location on each edit.
        px.PersonImage = cx.GetImage();
      }
      frmPerson.Dispose();
    }

    /// <summary>
    /// 人物を追加
    /// </summary>
    private void AddPerson()
    {
      if ( Properties.Settings.Default.frmPersonPoint.X == 0 )
      {
        if ( Properties.Settings.Default.frmPersonPoint.Y == 0 )
        {
          Properties.Settings.Default.frmPersonPoint = Location;
          Properties.Settings.Default.Save();
        }
      }
      var frmPerson = new FrmPerson();
      // [OK] で呼ばれた時
      if ( frmPerson.ShowDialog() == DialogResult.OK )
      {
        var px = new PersonEx();
        var px_cx = frmPerson.PersonData;
        px.Tag = px_cx;
        px.PersonGroup = px_cx.StrCategory;
        px.PersonName = px_cx.StrName;
        px.PersonMemo = px_cx.StrMemo;
        px.PersonImage = px_cx.GetImage();

        // Cards are created at run time, so every card gets its own handlers here.
        px.MouseDown += PersonEx_MouseDown;
        px.MouseMove += PersonEx_MouseMove;
        px.MouseUp += PersonEx_MouseUp;
        px.MouseHover += PersonEx_MouseHover;
        px.MouseLeave += PersonEx_MouseLeave;
        px.Click += PersonEx_Click;
        px.DoubleClick += PersonEx_DoubleClick;

        // 30 is the collapsed height and 230 the full one; hover expands, while leave and mouse-up
        // go back to this setting.
        if ( Properties.Settings.Default.personMinimum )
        {
          px.Height = 30;
        }
        else
        {
          px.Height = 230;
        }

        px.FocusColor = Properties.Settings.Default.personFocusColor;

        // Added to pictureBox, so the card's Location is in picture-box coordinates.
        pictureBox.Controls.Add( px );
      }
      frmPerson.Dispose();
    }

    /// <summary>
    /// フォームのロードイベントでフォーム初期化
    /// </summary>
    private void FrmDiagram_Load( object sender, EventArgs e )
    {
      FrmInit();
    }

    /// <summary>
    /// フォームが閉じるイベント
    /// </summary>
    private void FrmDiagram_FormClosed( object sender, FormClosedEventArgs e )
    {
      FrmSave();
    }

    /// <summary>
    /// 保存ボタンを押下
    /// </summary>
    private void ToolSave_Click( object sender, EventArgs e )
    {

    }

    /// <summary>
    /// 人物ボタンを押下
    /// </summary>
    private void ToolPerson_Click( object sender, EventArgs e )
    {
      AddPerson();
    }

    /// <summary>
    /// PersonExマウスダウンイベント
    /// </summary>
    private void PersonEx_MouseDown( object sender, MouseEventArgs e )
    {
      if ( e.Button != MouseButtons.Left )
      {
        return;
      }
      // In line mode a press starts a zero-length line at the card centre. A card at (100,50) that
      // is 120 wide and 230 high starts it at (160,165).
      if ( _isLineing )
      {
        var px = (PersonEx)sender;
        var objLine = new LineShape
        {
          Parent = _canvas
        };
        var pt = px.Location;
        var ix = pt.X + ( px.Width / 2 );
        var iy = pt.Y + ( px.Height / 2 );
        objLine.StartPoint = new Point( ix, iy );
        objLine.EndPoint = new Point( ix, iy );
        // Tag carries the line in progress to PictureBox_MouseMove.
        pictureBox.Tag = objLine;
        _isLineWriter = true;
        px.TabIndex = 100;
        return;
      }
      Cursor.Current = Cursors.Hand;
      _isDraging = true;
      // Outside line mode a left press starts a drag.
      _diffPoint = e.Location;
    }

    /// <summary>
    /// PersonEx_MouseHover イベント
    /// 最小化の場合は全開にする
    /// </summary>
    private void PersonEx_MouseHover( object sender, EventArgs e )
    {
      var px = (PersonEx)sender;
      px.Height = 230;
    }

    /// <summary>
    /// PersonEx_MouseLeave イベント
    /// 最大化の場合は元に戻す
    /// </summary>
    private void PersonEx_MouseLeave( object sender, EventArgs e )
    {
      var px = (PersonEx)sender;
      if ( Properties.Settings.Default.personMinimum )
      {
        px.Height = 30;
      }
      else
      {
        px.Height = 230;
      }
    }

    /// <summary>
    /// PersonEx_MouseMove イベント
    /// マウスが左クリック押下中以外は無視
    /// </summary>
    private void PersonEx_MouseMove( object sender, MouseEventArgs e )
    {
      if ( !_isDraging )
      {
        return;
      }
      var px = (PersonEx)sender;
      // A card at (40,40) pressed at (10,5) and moved to (25,5) goes to (55,40). Only the left and
      // top edges are clamped at 0.
      var x = px.Location.X + e.X - _diffPoint.Value.X;
      var y = px.Location.Y + e.Y - _diffPoint.Value.Y;
      if ( x <= 0 )
      {
        x = 0;
      }
      if ( y <= 0 )
      {
        y = 0;
      }
      px.Location = new Point( x, y );
    }

    /// <summary>
    /// PersonEx_MouseUp イベント
    /// マウスを左クリックが離されたタイミング
    /// </summary>
    private void PersonEx_MouseUp( object sender, MouseEventArgs e )
    {
      // Release ends any drag and resets the height from the setting, undoing the hover expansion.
      Cursor.Current = Cursors.Default;
      _isDraging = false;
      var px = (PersonEx)sender;
      if ( Properties.Settings.Default.personMinimum )
      {
        px.Height = 30;
      }
      else
      {
        px.Height = 230;
      }
    }

    /// <summary>
    /// PersonEx_Click イベント
    /// </summary>
    private void PersonEx_Click( object sender, EventArgs e )
    {
      // The previous selection loses its focus mark before the new card gets it; on the first
      // click there is none.
      _PersonEx?.LostFocusEx();
      var px = (PersonEx)sender;
      px.SetFocusEx();
      // A selected card makes the info button usable.
      toolInfo.Enabled = true;
      _PersonEx = px;
    }

    /// <summary>
    /// PersonEx_DoubleClick イベント
    /// フォーカスなしで、人物情報フォームを開く
    /// </summary>
    private void PersonEx_DoubleClick( object sender, EventArgs e )
    {
      var px = (PersonEx)sender;
      // personDoubleClick 0 selects the card and returns early if it is already selected, 2 opens
      // the editor, and 1 or any other value does nothing.
      switch ( Properties.Settings.Default.personDoubleClick )
      {
        case 0:
          if ( _PersonEx == px )
          {
            return;
          }
          _PersonEx.LostFocusEx();
          px.SetFocusEx();
          _PersonEx = px;
          break;
        case 1:
          break;
        case 2:
          EditPerson( px );
          break;
      }
    }

    /// <summary>
    /// マウスが移動したときのイベントハンドラ
    /// </summary>
    private void PictureBox_MouseMove( object sender, MouseEventArgs e )
    {
      // A drag takes precedence; otherwise the line end follows the cursor only after a line has
      // been started. Moves over a card go to the card, not here.
      if ( _isDraging )
      {
        return;
      }
      if ( !_isLineWriter )
      {
        return;
      }
      var objLine = (LineShape)pictureBox.Tag;
      objLine.EndPoint = new Point( e.X, e.Y );
      pictureBox.Tag = objLine;
    }

    /// <summary>
    /// 関係線入力ボタン　押下
    /// </summary>
    private void ToolLine_Click( object sender, EventArgs e )
    {
      // The add and info buttons stay disabled during line mode until ToolPointer_Click enables
      // them again.
      _isLineing = true;
      toolPerson.Enabled = false;
      toolInfo.Enabled = false;
    }

    /// <summary>
    /// 人物情報ボタン　押下
    /// </summary>
    private void ToolInfo_Click( object sender, EventArgs e )
    {
      // The info button can be enabled with no card selected, so this check prevents opening the
      // editor without one.
      if ( _PersonEx == null )
      {
        return;
      }
      EditPerson( _PersonEx );
    }

    /// <summary>
    /// ポインタボタン　押下
    /// </summary>
    private void ToolPointer_Click( object sender, EventArgs e )
    {
      // Returns to drag-and-select mode; a line in progress stays where its end was.
      _isLineing = false;
      _isLineWriter = false;
      toolPerson.Enabled = true;
      toolInfo.Enabled = true;
    }
  }
}
