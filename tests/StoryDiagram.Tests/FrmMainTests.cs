/*
 * Drives the main window through its menu items using the Ui helpers. Charts are added, edited and
 * deleted through the register dialog, the list is saved to temp files and opened again, and the
 * option, help and about items are checked. Rows flattens the list view into "index name memo"
 * strings so each test compares the whole list at once. StartProgram instead runs the program's
 * real entry point, so a second start can show what the first one saved.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace StoryDiagram.Tests
{
  public class FrmMainTests
  {
    /// <summary>
    /// Answers the register dialog by filling name and memo and setting DialogResult to OK, without
    /// pressing a button.
    /// </summary>
    private static Action<Form> Regist( string name, string memo )
    {
      return f =>
      {
        Ui.Find<TextBox>( f, "textName" ).Text = name;
        Ui.Find<TextBox>( f, "textMemo" ).Text = memo;
        f.DialogResult = DialogResult.OK;
      };
    }

    private static string[] Rows( FrmMain main )
    {
      // Each row reads as its text plus sub-items 1 and 2, for example "1 Alice first".
      return Ui.Field<ListView>( main, "listView" ).Items.Cast<ListViewItem>()
        .Select( li => li.Text + " " + li.SubItems[ 1 ].Text + " " + li.SubItems[ 2 ].Text ).ToArray();
    }

    private static FrmMain MainWithTwoCharts()
    {
      var main = new FrmMain();
      main.Show();
      Ui.Answer( () => Ui.Click( main, "diagramNew" ), Regist( "Alice", "first" ) );
      Ui.Answer( () => Ui.Click( main, "diagramNew" ), Regist( "Bob", "second" ) );
      return main;
    }

    private static void Select( FrmMain main, int row )
    {
      // Edit, delete and view act on the selected row.
      Ui.Field<ListView>( main, "listView" ).Items[ row ].Selected = true;
    }

    /// <summary>Runs the program's own start, acts on its main window, then closes it.</summary>
    private static void StartProgram( Action<FrmMain> act )
    {
      // A Windows Forms timer ticks only while this thread pumps messages, which happens once the
      // entry point runs its message loop. The tick checks every 100 ms for a visible main window
      // and stops itself so the action runs once. Closing the window is what the test relies on to
      // end the program's run and let Invoke return.
      using ( var timer = new Timer { Interval = 100 } )
      {
        timer.Tick += ( s, e ) =>
        {
          var main = Application.OpenForms.OfType<FrmMain>().FirstOrDefault( f => f.Visible );
          if ( main != null )
          {
            timer.Stop();
            act( main );
            main.Close();
          }
        };
        timer.Start();
        // An empty argument array fits an entry point that takes no parameters.
        typeof( FrmMain ).Assembly.EntryPoint.Invoke( null, new object[ 0 ] );
      }
    }

    [Fact]
    public void MainWindowPlaceAndSizeComeBackAtTheNextStart()
    {
      Ui.Run( () =>
      {
        // The window is moved to (40,50) and sized 500x400. After Reload drops anything unsaved,
        // the second start shows these bounds only if the first run saved them on closing.
        StartProgram( main => { main.Location = new Point( 40, 50 ); main.Size = new Size( 500, 400 ); } );
        // Drops what was not saved, as a new run would.
        Properties.Settings.Default.Reload();
        var place = Rectangle.Empty;
        StartProgram( main => place = main.Bounds );
        Assert.Equal( new Rectangle( 40, 50, 500, 400 ), place );
      } );
    }

    [Fact]
    public void NewChartsAreListedInOrder()
    {
      // Indices 1 and 2 follow the order in which the charts were made.
      Ui.Run( () => Assert.Equal( new[] { "1 Alice first", "2 Bob second" }, Rows( MainWithTwoCharts() ) ) );
    }

    [Fact]
    public void EditChangesTheRowAndCancelKeepsIt()
    {
      Ui.Run( () =>
      {
        var main = MainWithTwoCharts();
        Select( main, 1 );
        Ui.Answer( () => Ui.Click( main, "diagramEdit" ), Regist( "Bobby", "changed" ) );
        Select( main, 0 );
        // Cancelling the edit on row 0 must leave Alice's row as it was.
        Ui.Answer( () => Ui.Click( main, "diagramEdit" ), Ui.Close( DialogResult.Cancel ) );
        Assert.Equal( new[] { "1 Alice first", "2 Bobby changed" }, Rows( main ) );
      } );
    }

    [Fact]
    public void DeletedChartLeavesTheListAndIsSavedAsDeleted()
    {
      Ui.Run( () =>
      {
        var main = MainWithTwoCharts();
        Select( main, 0 );
        // The delete confirmation is answered OK, and the row leaves the view.
        Ui.Answer( () => Ui.Click( main, "diagramDelete" ), Ui.Close( DialogResult.OK ) );
        Assert.Equal( new[] { "2 Bob second" }, Rows( main ) );

        var path = Path.GetTempFileName();
        Ui.SetField( main, "_strStoryDiagramBaseFile", path );
        Ui.Click( main, "fileSave" );
        var saved = new CLilac( path ).DbSelect();
        // The saved file still holds both entries in their first order, the deleted one marked
        // IsDelete 1, and each chart has its own file name.
        Assert.Equal( new[] { 1, 0 }, saved.Select( d => d.IsDelete ) );
        Assert.NotEqual( saved[ 0 ].FileName, saved[ 1 ].FileName );
      } );
    }

    /// <summary>Answers the open dialog with a file.</summary>
    private static Action<Form> Choose( string path )
    {
      return f =>
      {
        // The open dialog is answered through its own controls, found by their text: the combo
        // showing "*.sdp" takes the path, then Open is pressed.
        f.Controls.OfType<ComboBox>().Single( c => c.Text == "*.sdp" ).Text = path;
        f.Controls.OfType<Button>().Single( b => b.Text == "Open" ).PerformClick();
      };
    }

    [Fact]
    public void OpenReadsTheListAndAnUnreadableFileLeavesItAsItWas()
    {
      Ui.Run( () =>
      {
        var path = Path.GetTempFileName();
        var first = MainWithTwoCharts();
        // With the path preset, the save goes to this file, and a fresh main window then opens it.
        Ui.SetField( first, "_strStoryDiagramBaseFile", path );
        Ui.Click( first, "fileSave" );

        var main = new FrmMain();
        main.Show();
        Ui.Answer( () => Ui.Click( main, "fileOpen" ), Choose( path ) );
        Assert.Equal( new[] { "1 Alice first", "2 Bob second" }, Rows( main ) );

        // A list file cut short: the message box follows the open dialog.
        var bad = Path.GetTempFileName();
        // The XML is cut short, so reading fails. Three answers follow: the file choice, then OK
        // for the message box. The list and base file must stay as they were.
        File.WriteAllText( bad, "<root><diagramList><name>Kept</name>" );
        Ui.Answer( () => Ui.Click( main, "fileOpen" ), Choose( bad ), Ui.Close( DialogResult.OK ) );
        Assert.Equal( new[] { "1 Alice first", "2 Bob second" }, Rows( main ) );
        // The base file still names the first list, not the bad one.
        Assert.Equal( path, Ui.Field<string>( main, "_strStoryDiagramBaseFile" ) );
      } );
    }

    [Fact]
    public void SavingAnEmptyListOnlyWarns()
    {
      Ui.Run( () =>
      {
        var main = new FrmMain();
        main.Show();
        string title = null;
        // Only the message box opens: no save dialog follows it.
        Ui.Answer( () => Ui.Click( main, "fileSave" ), f => { title = f.Text; f.DialogResult = DialogResult.OK; } );
        Assert.Equal( "Story Diagram", title );
        // The base file stays empty because nothing was saved.
        Assert.Equal( "", Ui.Field<string>( main, "_strStoryDiagramBaseFile" ) );
      } );
    }

    [Fact]
    public void NewAsksAboutUnsavedChangesThenClears()
    {
      Ui.Run( () =>
      {
        var main = MainWithTwoCharts();
        // Two dialogs open in turn: the first is answered No and the second OK, and the list ends
        // up empty.
        Ui.Answer( () => Ui.Click( main, "fileNew" ), Ui.Close( DialogResult.No ), Ui.Close( DialogResult.OK ) );
        Assert.Empty( Rows( main ) );
      } );
    }

    [Fact]
    public void OptionOkSavesAndCancelDrops()
    {
      Ui.Run( () =>
      {
        var main = new FrmMain();
        main.Show();
        // OK stores and saves toolbar 2 and list double-click 1. The second dialog's Cancel drops
        // the checkbox change, so Reload brings back only the first two values.
        Ui.Answer( () => Ui.Click( main, "optionSetting" ), f =>
        {
          Ui.Find<ComboBox>( f, "comboToolbar" ).SelectedIndex = 2;
          Ui.Find<ComboBox>( f, "comboListDoubleClick" ).SelectedIndex = 1;
          Ui.Find<Button>( f, "buttonOK" ).PerformClick();
        } );
        Ui.Answer( () => Ui.Click( main, "optionSetting" ), f =>
        {
          Ui.Find<CheckBox>( f, "checkPersonMinimum" ).Checked = true;
          f.DialogResult = DialogResult.Cancel;
        } );
        Properties.Settings.Default.Reload();
        Assert.Equal( 2, Properties.Settings.Default.diagramToolbar );
        Assert.Equal( 1, Properties.Settings.Default.listDoubleClick );
        Assert.False( Properties.Settings.Default.personMinimum );

        // listDoubleClick Edit: a double-click on a row opens the edit dialog.
        Ui.Answer( () => Ui.Click( main, "diagramNew" ), Regist( "Alice", "first" ) );
        Select( main, 0 );
        // The edit dialog reached by double-clicking replaces row 0's name and memo.
        Ui.Answer( () => Ui.Raise( Ui.Field<ListView>( main, "listView" ), "OnDoubleClick", EventArgs.Empty ), Regist( "Alicia", "edited" ) );
        Assert.Equal( new[] { "1 Alicia edited" }, Rows( main ) );
      } );
    }

    [Fact]
    public void HelpItemHandsItsAddressToTheSystemOpener()
    {
      Ui.Run( () =>
      {
        // An opener named xdg-open, first on PATH, that writes down what it was given.
        var bin = Directory.CreateDirectory( Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() ) ).FullName;
        var given = Path.Combine( bin, "given" );
        File.WriteAllText( Path.Combine( bin, "xdg-open" ), "#!/bin/sh\necho \"$1\" > " + given + "\n" );
        // The script must be executable for Process.Start to run it by name.
        Process.Start( "chmod", "+x " + Path.Combine( bin, "xdg-open" ) ).WaitForExit();
        var path = Environment.GetEnvironmentVariable( "PATH" );
        // Putting the folder first on PATH makes this script be found before any system opener.
        Environment.SetEnvironmentVariable( "PATH", bin + ":" + path );
        try
        {
          var main = new FrmMain();
          main.Show();
          Ui.Click( main, "helpDeveloper" );
          var text = "";
          // The opener runs as a separate process, so the file is polled up to 50 times at 100 ms,
          // about five seconds in all.
          for ( int i = 0; i < 50 && text == ""; i++ )
          {
            System.Threading.Thread.Sleep( 100 );
            text = File.Exists( given ) ? File.ReadAllText( given ) : "";
          }
          // The script's echo adds a newline after the address it was given.
          Assert.Equal( "https://software-home.example/blog/\n", text );
          // Opening the address must not close or hide the main window.
          Assert.True( main.Visible );
        }
        finally
        {
          // PATH is restored even when an assertion fails, so later tests find the normal opener.
          Environment.SetEnvironmentVariable( "PATH", path );
        }
      } );
    }

    [Fact]
    public void AboutOpensAndCloses()
    {
      Ui.Run( () =>
      {
        var main = new FrmMain();
        main.Show();
        string version = null;
        // The about dialog is found by its version label, read, and then closed with OK.
        Ui.Answer( () => Ui.Click( main, "helpAbout" ), f => { version = f.Controls.Find( "labelVersion", true ).Single().Text; f.DialogResult = DialogResult.OK; } );
        Assert.StartsWith( "Version ", version );
      } );
    }
  }
}
