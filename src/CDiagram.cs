/*
 * Wraps one XML file path with an open flag. Open loads the document only when the flag is clear,
 * returns null on any load failure, keeping in strError why a file that exists could not be read,
 * and otherwise returns the cached document. Save writes text as UTF-8 only while open, and Close
 * just clears the flag, so callers go Open, Save, Close.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Linq;

namespace StoryDiagram
{
  public class CDiagram
  {
    private Boolean bOpen;
    private readonly String xmlFileName;
    public String strError = "";
    private XDocument xml = new XDocument();

    public CDiagram( String fileName )
    {
      xmlFileName = fileName;
      bOpen = false;
      strError = "";
    }

    public XDocument Open()
    {
      if ( !bOpen )
      {
        bOpen = true;
        try
        {
          xml = XDocument.Load( xmlFileName );
        }
        catch ( Exception ex )
        {
          xml = null;
          // A missing file is a new, empty list; any other failure is kept for the caller.
          if ( !( ex is FileNotFoundException ) )
          {
            strError = ex.Message;
          }
        }
      }
      return xml;
    }

    public void Close()
    {
      if ( bOpen )
      {
        bOpen = false;
      }
    }

    public void Save( String xmlData )
    {
      if ( bOpen )
      {
        var encode = Encoding.GetEncoding( "UTF-8" );
        File.WriteAllText( xmlFileName, xmlData, encode );
      }
    }
  }
}
