/*
 * One relationship line: pen, points, a PersonEx reference and label text, all unset or empty when
 * constructed.
 */
using System.Drawing;

namespace StoryDiagram
{
  public class CDiagramLine
  {
    public Pen MPen { get; set; }
    public Point[] MPoints { get; set; }
    public PersonEx MPersonEx { get; set; }
    public string StrText { get; set; }

    public CDiagramLine()
    {
      MPen = null;
      MPoints = null;
      MPersonEx = null;
      StrText = "";
    }
  }
}
