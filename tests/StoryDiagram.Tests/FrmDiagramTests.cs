/*
 * Drives the chart window the way a user reaches it. OpenChart makes a list with one chart in the
 * main window, saves it to a temp file and opens it with Chart > View, and AddCard answers the
 * person dialog opened from the toolbar. The tests then check new cards against the no-image
 * setting, selection and info editing, dragging, and the line tool. Mouse actions are raised
 * through the controls' protected methods, with coordinates relative to the control that receives
 * them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic.PowerPacks;
using Xunit;

namespace StoryDiagram.Tests
{
  public class FrmDiagramTests
  {
    /// <summary>
    /// Fills group, name and image address, then presses OK. Adding and Info both use it, so both
    /// paths must show a dialog with these control names.
    /// </summary>
    private static Action<Form> Person( string name, string imageUrl )
    {
      return f =>
      {
        Ui.Find<TextBox>( f, "textGroup" ).Text = "group";
        Ui.Find<TextBox>( f, "textName" ).Text = name;
        Ui.Find<TextBox>( f, "textImageUrl" ).Text = imageUrl;
        Ui.Find<Button>( f, "buttonOK" ).PerformClick();
      };
    }

    /// <summary>Chart > View on a saved list, as the main window opens a chart.</summary>
    private static FrmDiagram OpenChart()
    {
      var main = new FrmMain();
      main.Show();
      // The new-chart dialog is closed by setting DialogResult rather than by pressing a button.
      Ui.Answer( () => Ui.Click( main, "diagramNew" ), f => { Ui.Find<TextBox>( f, "textName" ).Text = "Chart"; f.DialogResult = DialogResult.OK; } );
      // With a base file already set, saving writes there, and no save dialog opens that would
      // need an answer.
      Ui.SetField( main, "_strStoryDiagramBaseFile", Path.GetTempFileName() );
      Ui.Click( main, "fileSave" );
      // View acts on the selected row, so row 0 is selected first.
      Ui.Field<ListView>( main, "listView" ).Items[ 0 ].Selected = true;
      Ui.Click( main, "diagramView" );
      // Single fails if View opened no chart window or more than one.
      return Application.OpenForms.OfType<FrmDiagram>().Single();
    }

    private static PersonEx AddCard( FrmDiagram chart, string name, string imageUrl = "" )
    {
      Ui.Answer( () => Ui.Click( chart, "toolPerson" ), Person( name, imageUrl ) );
      // The newest card is the last PersonEx among the picture box's child controls.
      return Ui.Field<PictureBox>( chart, "pictureBox" ).Controls.OfType<PersonEx>().Last();
    }

    private static MouseEventArgs Left( int x, int y )
    {
      return new MouseEventArgs( MouseButtons.Left, 1, x, y, 0 );
    }

    [Fact]
    public void PersonButtonAddsCardsWithTheChosenNoImagePicture()
    {
      Ui.Run( () =>
      {
        // Set before the chart opens. The card whose picture file is missing then shows a red
        // pixel at (5,5), and its CPersonData records NoImageNo 3.
        Properties.Settings.Default.noImageDefault = 3;
        var chart = OpenChart();
        Assert.Equal( "Chart", chart.Text );
        var first = AddCard( chart, "Alice", "/no/such/picture.png" );
        var second = AddCard( chart, "Bob" );
        Assert.Equal( new[] { "Alice", "Bob" }, new[] { first.PersonName, second.PersonName } );
        Assert.Equal( "group", first.PersonGroup );
        Assert.Equal( new Size( 120, 230 ), first.Size );
        Assert.Equal( Color.Red.ToArgb(), ( (Bitmap)first.PersonImage ).GetPixel( 5, 5 ).ToArgb() );
        Assert.Equal( 3, ( (CPersonData)first.Tag ).NoImageNo );
      } );
    }

    [Fact]
    public void ClickSelectsAndInfoEdits()
    {
      Ui.Run( () =>
      {
        var chart = OpenChart();
        // The main window saved the settings; the next run reads them back.
        Properties.Settings.Default.Reload();
        var card = AddCard( chart, "Alice" );
        // A click makes the card the chart's current one (_PersonEx) and gives it the focus color
        // from the reloaded settings, which the test expects to be red.
        Ui.Raise( card, "OnClick", EventArgs.Empty );
        Assert.Same( card, Ui.Field<PersonEx>( chart, "_PersonEx" ) );
        Assert.Equal( Color.Red, card.FocusColor );
        // Info reopens the person dialog for the current card. The new name must reach both the
        // card and the CPersonData in its Tag.
        Ui.Answer( () => Ui.Click( chart, "toolInfo" ), Person( "Alicia", "" ) );
        Assert.Equal( "Alicia", card.PersonName );
        Assert.Equal( "Alicia", ( (CPersonData)card.Tag ).StrName );
      } );
    }

    [Fact]
    public void LeftDragMovesTheCard()
    {
      Ui.Run( () =>
      {
        var chart = OpenChart();
        var card = AddCard( chart, "Alice" );
        card.Location = new Point( 40, 40 );
        // Pressing at (10,5) and moving to (25,5) shifts the card by 15 to the right: (40,40)
        // becomes (55,40).
        Ui.Raise( card, "OnMouseDown", Left( 10, 5 ) );
        Ui.Raise( card, "OnMouseMove", Left( 25, 5 ) );
        Ui.Raise( card, "OnMouseUp", Left( 25, 5 ) );
        Assert.Equal( new Point( 55, 40 ), card.Location );
        // After mouse up, a move without a press must leave the card where it is.
        Ui.Raise( card, "OnMouseMove", Left( 50, 50 ) );
        Assert.Equal( new Point( 55, 40 ), card.Location );
      } );
    }

    [Fact]
    public void LineStartsAtTheCardAndFollowsTheMouseUntilPointer()
    {
      Ui.Run( () =>
      {
        var chart = OpenChart();
        var card = AddCard( chart, "Alice" );
        card.Location = new Point( 100, 50 );
        var pictureBox = Ui.Field<PictureBox>( chart, "pictureBox" );
        Ui.Click( chart, "toolLine" );
        // In line mode, a press on the card starts a LineShape kept in the picture box's Tag. Its
        // start (160,165) is the card's location (100,50) plus (60,115), half of the 120x230 card,
        // so the line begins at the card's center.
        Ui.Raise( card, "OnMouseDown", Left( 10, 10 ) );
        var line = (LineShape)pictureBox.Tag;
        Assert.Equal( new Point( 160, 165 ), line.StartPoint );
        // In line mode the press does not move the card.
        Assert.Equal( card.Location, new Point( 100, 50 ) );
        Ui.Raise( pictureBox, "OnMouseMove", Left( 300, 280 ) );
        Assert.Equal( new Point( 300, 280 ), line.EndPoint );

        // Pointer mode stops the line from following the mouse, and dragging works again: a
        // 10-pixel move takes the card from x 100 to 110.
        Ui.Click( chart, "toolPointer" );
        Ui.Raise( pictureBox, "OnMouseMove", Left( 400, 400 ) );
        Assert.Equal( new Point( 300, 280 ), line.EndPoint );
        Ui.Raise( card, "OnMouseDown", Left( 10, 10 ) );
        Ui.Raise( card, "OnMouseMove", Left( 20, 10 ) );
        Assert.Equal( new Point( 110, 50 ), card.Location );
      } );
    }
  }
}
