/*
 * Tests CLilac's round trip of a chart list through a file: entries are merged in with DbUpdate,
 * written with DbSave and read back through a new CLilac's DbSelect. Other cases check that
 * DbUpdate matches entries by FileName and ignores entries without data, and that an isDelete
 * value that is not a number reads as 0.
 */
using System.IO;
using Xunit;

namespace StoryDiagram.Tests
{
  public class CLilacTests
  {
    /// <summary>
    /// BData true and IsData 1 mark the entry as holding data; the bare entry in the second test
    /// shows that DbUpdate adds nothing without them.
    /// </summary>
    private static CDiagramList Entry( string fileName, string name )
    {
      return new CDiagramList { BData = true, IsData = 1, FileName = fileName, Name = name, Memo = "memo " + name };
    }

    [Fact]
    public void SaveThenSelectBringsBackTheList()
    {
      // GetTempFileName creates the file, so deleting it leaves a path that does not exist yet.
      var path = Path.GetTempFileName();
      File.Delete( path );
      var lilac = new CLilac( path );
      // A missing file reads as the lone placeholder, which the first entry replaces.
      Assert.False( Assert.Single( lilac.DbSelect() ).BData );
      lilac.DbUpdate( Entry( "a", "<Alice & Bob>" ) );
      var dds = lilac.DbUpdate( Entry( "b", "Carol" ) );
      // Indices are given from 1, in list order.
      Assert.Equal( new[] { 1, 2 }, new[] { dds[ 0 ].Index, dds[ 1 ].Index } );
      lilac.DbSave( dds );

      var read = new CLilac( path ).DbSelect();
      Assert.Equal( 2, read.Length );
      // A name with angle brackets and an ampersand must come back unchanged through the XML write
      // and read.
      Assert.Equal( "<Alice & Bob>", read[ 0 ].Name );
      Assert.Equal( "memo Carol", read[ 1 ].Memo );
      Assert.Equal( "b", read[ 1 ].FileName );
      Assert.True( read[ 1 ].BData );
    }

    [Fact]
    public void UpdateMergesByFileNameAndSkipsEntriesWithoutData()
    {
      // This constructor takes the list itself, so the path is never read.
      var lilac = new CLilac( "unused", new[] { Entry( "a", "Alice" ), Entry( "b", "Bob" ) } );
      var dds = lilac.DbUpdate( Entry( "b", "Bobby" ) );
      Assert.Equal( new[] { "Alice", "Bobby" }, new[] { dds[ 0 ].Name, dds[ 1 ].Name } );
      // The entry with no data flags is skipped, so the length stays 2.
      Assert.Equal( 2, lilac.DbUpdate( new CDiagramList { FileName = "c" } ).Length );
    }

    [Fact]
    public void BadIsDeleteReadsAsZero()
    {
      var path = Path.GetTempFileName();
      // The first entry's isDelete is "x", the second's is 1.
      File.WriteAllText( path, "<root><diagramList><isDelete>x</isDelete><name>n</name><fileName>f</fileName><memo>m</memo></diagramList>"
        + "<diagramList><isDelete>1</isDelete><name>d</name><fileName>g</fileName><memo></memo></diagramList></root>" );
      var read = new CLilac( path ).DbSelect();
      Assert.Equal( new[] { 0, 1 }, new[] { read[ 0 ].IsDelete, read[ 1 ].IsDelete } );
    }
  }
}
