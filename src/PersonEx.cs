/*
 * One character card on the chart: 120 wide, 230 high when open and 30 when collapsed. It paints
 * group and name in its top 30 pixels, the picture below them and the memo under the picture,
 * all by itself and with no child controls, so a press anywhere on the card raises the card's own
 * mouse events. SetFocusEx and LostFocusEx draw and clear a frame in FocusColor.
 */
using System.Drawing;
using System.Windows.Forms;

namespace StoryDiagram
{
  public class PersonEx : Control
  {
    private string _personGroup = "";
    private string _personName = "";
    private string _personMemo = "";
    private Image _personImage;
    private bool _isFocus;

    public PersonEx()
    {
      SetStyle( ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true );
      BackColor = Color.White;
      Size = new Size( 120, 230 );
      FocusColor = Color.Red;
    }

    public string PersonGroup
    {
      get { return _personGroup; }
      set { _personGroup = value; Invalidate(); }
    }

    public string PersonName
    {
      get { return _personName; }
      set { _personName = value; Invalidate(); }
    }

    public string PersonMemo
    {
      get { return _personMemo; }
      set { _personMemo = value; Invalidate(); }
    }

    public Image PersonImage
    {
      get { return _personImage; }
      set { _personImage = value; Invalidate(); }
    }

    public Color FocusColor { get; set; }

    public void SetFocusEx()
    {
      _isFocus = true;
      Invalidate();
    }

    public void LostFocusEx()
    {
      _isFocus = false;
      Invalidate();
    }

    protected override void OnPaint( PaintEventArgs e )
    {
      base.OnPaint( e );
      var g = e.Graphics;
      g.DrawString( _personGroup, Font, Brushes.Gray, new RectangleF( 2, 1, Width - 4, 13 ) );
      using ( var bold = new Font( Font, FontStyle.Bold ) )
      {
        g.DrawString( _personName, bold, Brushes.Black, new RectangleF( 2, 14, Width - 4, 15 ) );
      }
      if ( _personImage != null )
      {
        g.DrawImage( _personImage, new Rectangle( 0, 30, 120, 120 ) );
      }
      g.DrawString( _personMemo, Font, Brushes.Black, new RectangleF( 2, 152, Width - 4, Height - 154 ) );
      if ( _isFocus )
      {
        using ( var pen = new Pen( FocusColor, 3 ) )
        {
          g.DrawRectangle( pen, 1, 1, Width - 3, Height - 3 );
        }
      }
      else
      {
        g.DrawRectangle( Pens.Gray, 0, 0, Width - 1, Height - 1 );
      }
    }
  }
}
