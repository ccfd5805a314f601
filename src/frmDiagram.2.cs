/*
 * Window for editing one diagram: people are added as PersonEx controls on a picture box and moved
 * with the mouse, and relation lines are drawn from them onto a ShapeContainer canvas. The toolbar
 * switches between pointer mode and line mode. In pointer mode a mouse press starts a drag, while
 * in line mode it starts a LineShape whose end follows the mouse across the picture box. Selection
 * is tracked in _PersonEx, which also enables the info button that opens the person editor. Window
 * size, position and toolbar placement come from application settings, and size and position are
 * saved back when the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using CodePack;
using Microsoft.VisualBasic.PowerPacks;

namespace StoryDiagram
{
    public partial class frmDiagram : Form
    {
        private string _strBaseFolder;
        /// <summary>
        /// Diagram entry whose name becomes the window title.
        /// </summary>
        private CDiagramList _dd;
        /// <summary>
        /// True from a pointer-mode mouse press on a person until its mouse release; while set, the
        /// canvas does not move a line.
        /// </summary>
        private Boolean _isDraging;
        /// <summary>
        /// Press position inside the dragged person's own coordinates.
        /// </summary>
        private Point? _diffPoint;
        /// <summary>
        /// Line mode, set by the line button and cleared by the pointer button.
        /// </summary>
        private Boolean _isLineing;
        /// <summary>
        /// Set once a line has been started; pictureBox_MouseMove then moves the end of the
        /// LineShape kept in pictureBox.Tag.
        /// </summary>
        private Boolean _isLineWriter;
        /// <summary>
        /// Currently selected person, or null before any click.
        /// </summary>
        private PersonEx _PersonEx;
        /// <summary>
        /// Holds the LineShape objects drawn over the picture box; frmInit creates it.
        /// </summary>
        private ShapeContainer _canvas;
        public frmDiagram(string objBaseFile,CDiagramList objData)
        {
            InitializeComponent();
            // CCodePack.getFilePath of the base file, with a backslash appended.
            _strBaseFolder = CCodePack.getFilePath(objBaseFile) + "\\";
            _dd = objData;
            _PersonEx = null;
        }

        private void frmInit()
        {
            //Window Size 
            this.Size = StoryDiagram.Properties.Settings.Default.frmDiagramSize;
            this.Location = StoryDiagram.Properties.Settings.Default.frmDiagramPoint;

            // 0 docks the toolbar at the top, 1 right, 2 left and 3 bottom; vertical docks stack
            // the buttons vertically, and any other value falls back to the top.
            switch (StoryDiagram.Properties.Settings.Default.diagramToolbar)
            {
                case 0:
                    //center top
                    toolStrip.Dock = DockStyle.Top;
                    toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
                    break;
                case 1:
                    //center right
                    toolStrip.Dock = DockStyle.Right;
                    toolStrip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
                    break;
                case 2:
                    //center left
                    toolStrip.Dock = DockStyle.Left;
                    toolStrip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
                    break;
                case 3:
                    //center bottom
                    toolStrip.Dock = DockStyle.Bottom;
                    toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
                    break;
                default:
                    //center top
                    toolStrip.Dock = DockStyle.Top;
                    toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
                    break;
            }

            this.Text = _dd.name;
            // Stays disabled until a person is clicked, because it edits _PersonEx.
            toolInfo.Enabled = false;

            _canvas = new ShapeContainer();
            _canvas.Parent = pictureBox;
        }

        /// <summary>
        /// Runs from FormClosed, so the size and position the user left become the next frmInit
        /// values.
        /// </summary>
        private void frmSave()
        {
            StoryDiagram.Properties.Settings.Default.frmDiagramSize = this.Size;
            StoryDiagram.Properties.Settings.Default.frmDiagramPoint = this.Location;
            StoryDiagram.Properties.Settings.Default.Save();
        }

        private void editPerson(PersonEx px)
        {
            #region フォームサイズ復元
            // A stored person window position of exactly (0,0) counts as unset and is seeded with
            // this window's location before the dialog opens.
            if (StoryDiagram.Properties.Settings.Default.frmPersonPoint.X == 0)
            {
                if (StoryDiagram.Properties.Settings.Default.frmPersonPoint.Y == 0)
                {
                    StoryDiagram.Properties.Settings.Default.frmPersonPoint = this.Location;
                    StoryDiagram.Properties.Settings.Default.Save();
                }
            }
            #endregion

            // The person's data is carried in the control's Tag; on OK the edited copy is written
            // back there and to the shown fields.
            CPersonData p = (CPersonData)px.Tag;
            frmPerson f = new frmPerson(p);

            if (f.ShowDialog() == DialogResult.OK)
            {
                p = f._PersonData;
                px.Tag = p;
                px.personGroup = p.strCategory;
                px.personName = p.strName;
                px.personMemo = p.strMemo;
                // getImage downloads from the URL again, or falls back to a placeholder.
                px.personImage = p.getImage();
            }
        }
        private void addPerson()
        {
            #region フォームサイズ復元
            if (StoryDiagram.Properties.Settings.Default.frmPersonPoint.X == 0)
            {
                if (StoryDiagram.Properties.Settings.Default.frmPersonPoint.Y == 0)
                {
                    StoryDiagram.Properties.Settings.Default.frmPersonPoint = this.Location;
                    StoryDiagram.Properties.Settings.Default.Save();
                }
            }
            #endregion

            frmPerson f = new frmPerson();

            if (f.ShowDialog() == DialogResult.OK)
            {
                PersonEx px = new PersonEx();
                CPersonData p = f._PersonData;
                px.Tag = p;
                px.personGroup = p.strCategory;
                px.personName = p.strName;
                px.personMemo = p.strMemo;
                px.personImage = p.getImage();

                // Wires the drag, hover, selection and double-click handlers below to the new
                // control.
                px.MouseDown += personEx_MouseDown;
                px.MouseMove += personEx_MouseMove;
                px.MouseUp += personEx_MouseUp;

                px.MouseEnter += personEx_MouseEnter;
                px.MouseHover += personEx_MouseHover;
                px.MouseLeave += personEx_MouseLeave;
                px.Click += personEx_Click;
                px.DoubleClick += personEx_DoubleClick;
                // personMinimum shows people collapsed at 30 pixels high; otherwise they are 230.
                if (StoryDiagram.Properties.Settings.Default.personMinimum)
                {
                    px.Height = 30;
                }
                else
                {
                    px.Height = 230;
                }
                px.FocusColor = StoryDiagram.Properties.Settings.Default.personFocusColor;
                pictureBox.Controls.Add(px);
            }
        }

        private void personEx_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;

            if (_isLineing)
            {
                PersonEx personEx = (PersonEx)sender;
                LineShape l = new LineShape();
                l.Parent = _canvas;

                // The line starts and ends at the person's centre. Example: location (100,50),
                // size 200 by 230 gives (200,165).
                Point xy = personEx.Location;
                int sX = xy.X + (personEx.Width / 2);
                int sY = xy.Y + (personEx.Height / 2);

                l.StartPoint = new Point(sX, sY);
                l.EndPoint = new Point(sX, sY);

                pictureBox.Tag = l;
                _isLineWriter = true;

                personEx.TabIndex = 100;


            }
            else
            {
                Cursor.Current = Cursors.Hand;
                _isDraging = true;
                // Relative to the person, so the grab offset is kept while moving.
                _diffPoint = e.Location;
            }
        }
        private void personEx_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Hovering expands a collapsed person to full height; leaving or releasing restores the
        /// setting.
        /// </summary>
        private void personEx_MouseHover(object sender, EventArgs e)
        {
            PersonEx p = (PersonEx)sender;
            p.Height = 230;
        }

        private void personEx_MouseLeave(object sender, EventArgs e)
        {
            PersonEx p = (PersonEx)sender;
            if (StoryDiagram.Properties.Settings.Default.personMinimum)
            {
                p.Height = 30;
            }
            else
            {
                p.Height = 230;
            }
        }
        private void personEx_MouseMove(object sender, MouseEventArgs e)
        {
            if (_isDraging == false)
            {
                return;
            }

            PersonEx personEx = (PersonEx)sender;
            // New position is old position plus mouse travel since the press. Example: location
            // (100,50), pressed at (10,5), mouse now at (30,15) gives (120,60).
            int x = personEx.Location.X + e.X - _diffPoint.Value.X;
            int y = personEx.Location.Y + e.Y - _diffPoint.Value.Y;

            // Clamped so the person cannot leave the top or left edge.
            if (x <= 0)
            {
                x = 0;
            }
            if (y <= 0)
            {
                y = 0;
            }
            personEx.Location = new Point(x, y);
        }
        private void personEx_MouseUp(object sender, MouseEventArgs e)
        {
            Cursor.Current = Cursors.Default;
            _isDraging = false;

            PersonEx personEx = (PersonEx)sender;
            if (StoryDiagram.Properties.Settings.Default.personMinimum)
            {
                personEx.Height = 30;
            }
            else
            {
                personEx.Height = 230;
            }

            switch (e.Button)
            {
                case MouseButtons.Left:
                    break;
                case MouseButtons.Right:
                    break;
            }
        }

        private void personEx_Click(object sender, EventArgs e)
        {
            // Clears the previous selection's highlight before marking the clicked person.
            if (_PersonEx != null)
            {
                _PersonEx.lostFocusEx();
            }
            PersonEx p = (PersonEx)sender;
            p.setFocusEx();
            toolInfo.Enabled = true;
            _PersonEx = p;
        }
        private void personEx_DoubleClick(object sender, EventArgs e)
        {
            PersonEx p = (PersonEx)sender;
            // Setting 0 moves the selection to the double-clicked person, 1 does nothing, and 2
            // opens the editor.
            switch (StoryDiagram.Properties.Settings.Default.personDoubleClick)
            {
                case 0: //person focus
                    if (_PersonEx != p)
                    {
                        _PersonEx.lostFocusEx();
                        p.setFocusEx();
                        _PersonEx = p;
                    }
                    break;
                case 1:
                    // one click
                    // no focus
                    break;
                case 2:
                    editPerson(p);
                    break;
                default:
                    break;
            }

        }

        private void pictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (_isDraging)
            {
                return;
            }
            // Only while a line is being drawn and no person is being dragged.
            if (_isLineWriter == false)
            {
                return;
            }
            LineShape l = (LineShape)pictureBox.Tag;
            // Mouse coordinates here are relative to the picture box, the same space the canvas
            // lines use.
            l.EndPoint = new Point(e.X, e.Y);
            pictureBox.Tag = l;
        }

        private void frmDiagram_Load(object sender, EventArgs e)
        {
            frmInit();
        }

        private void frmDiagram_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmSave();
        }

        private void toolSave_Click(object sender, EventArgs e)
        {
        }

        private void toolPerson_Click(object sender, EventArgs e)
        {
            addPerson();
        }

        private void toolLine_Click(object sender, EventArgs e)
        {
            // Adding and editing people are disabled while in line mode.
            _isLineing = true;
            toolPerson.Enabled = false;
            toolInfo.Enabled = false;
        }

        private void toolInfo_Click(object sender, EventArgs e)
        {
            editPerson(_PersonEx);
        }

        private void toolPointer_Click(object sender, EventArgs e)
        {
            // Leaves line mode; the info button comes back only if a person is selected.
            _isLineing = false;
            _isLineWriter = false;
            toolPerson.Enabled = true;
            toolInfo.Enabled = (_PersonEx != null);
        }

    }
}
