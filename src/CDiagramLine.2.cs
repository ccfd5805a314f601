/*
 * Holds one relation line: its pen, points, a PersonEx reference and label text, all left empty or
 * null by the constructor.
 */
using System;
using System.Drawing;

namespace StoryDiagram
{
    public class CDiagramLine
    {
        public Pen mPen { get; set; }
        public Point[] mPoints { get; set; }
        public PersonEx mPersonEx { get; set; }
        public String strText { get; set; }

        public CDiagramLine()
        {
            mPen = null;
            mPoints = null;
            mPersonEx = null;
            strText = "";
        }
    }
}
