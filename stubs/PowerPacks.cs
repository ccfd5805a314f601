/*
 * Stand-in for the two Visual Basic PowerPacks shapes that the chart window uses; no package
 * registry serves PowerPacks. A ShapeContainer is no control of its own: it paints its lines on
 * the control given as Parent, so that control keeps getting the mouse.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
  public class ShapeContainer
  {
    private Control _parent;
    internal readonly List<LineShape> Shapes = new List<LineShape>();

    public Control Parent
    {
      get { return _parent; }
      set
      {
        _parent = value;
        _parent.Paint += Parent_Paint;
      }
    }

    internal void Invalidate()
    {
      _parent?.Invalidate();
    }

    private void Parent_Paint( object sender, PaintEventArgs e )
    {
      foreach ( var line in Shapes )
      {
        e.Graphics.DrawLine( Pens.Black, line.StartPoint, line.EndPoint );
      }
    }
  }

  public class LineShape
  {
    private ShapeContainer _parent;
    private Point _startPoint;
    private Point _endPoint;

    public ShapeContainer Parent
    {
      get { return _parent; }
      set
      {
        _parent = value;
        _parent.Shapes.Add( this );
        _parent.Invalidate();
      }
    }

    public Point StartPoint
    {
      get { return _startPoint; }
      set { _startPoint = value; _parent?.Invalidate(); }
    }

    public Point EndPoint
    {
      get { return _endPoint; }
      set { _endPoint = value; _parent?.Invalidate(); }
    }
  }
}
