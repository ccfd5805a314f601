/*
 * Keeps the chart list as an in-memory array and moves it to and from one XML file through a
 * CDiagram. DbSelect rebuilds the array from root/diagramList elements, or throws when the file
 * exists but can't be read. DbInsert and DbUpdate merge one entry by FileName, and DbSave writes
 * the given array back as new XML text. DbUpdate works on the shared array, so the two-argument
 * constructor or DbSelect must set it first.
 */
using System;
using System.IO;
using System.Security;
using System.Xml.Linq;

namespace StoryDiagram
{
  public class CLilac
  {
    private readonly CDiagram _xmlFile;
    private CDiagramList[] _dd;

    public CLilac( string strFileName )
    {
      _xmlFile = new CDiagram( strFileName );
    }

    public CLilac( string strFileName, CDiagramList[] dds )
    {
      _xmlFile = new CDiagram( strFileName );
      _dd = dds;
    }

    public CDiagramList[] DbInsert( CDiagramList dd )
    {
      // Inserting and updating take the same path through DbUpdate.
      return DbUpdate( dd );
    }

    public CDiagramList[] DbUpdate( CDiagramList dd )
    {
      Boolean f;
      // 更新
      if ( dd.BData )
      {
        f = true;
        var i = 0;
        foreach ( var data in _dd )
        {
          if ( data.FileName == dd.FileName )
          {
            _dd[ i ] = dd;
            f = false;
            break;
          }
          f = true;
          i++;
        }
      }
      else
      {
        f = false;
      }

      if ( f )
      {
        var i = _dd.Length;
        // A lone BData-false entry is the placeholder DbSelect leaves for an empty file, so it is
        // overwritten. Placeholder only gives length 1 and Index 1; three real entries give length
        // 4 and Index 4.
        if ( ( i == 1 ) && ( !_dd[ 0 ].BData ) )
        {
          i = 0;
        }
        Array.Resize( ref _dd, i + 1 );
        dd.Index = i + 1;
        _dd[ i ] = new CDiagramList();
        _dd[ i ] = dd;
      }
      return _dd;
    }

    public Boolean DbSave( CDiagramList[] dds )
    {
      var f = false;
      var strXmlFile = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + Environment.NewLine;
      strXmlFile += "<root>" + Environment.NewLine;
      foreach ( var dd in dds )
      {
        strXmlFile += "\t<diagramList>" + Environment.NewLine;
        strXmlFile += "\t\t<isDelete>" + dd.IsDelete + "</isDelete>" + Environment.NewLine;
        // Escape turns markup characters into entities, so names and memos can't break the element
        // structure.
        strXmlFile += "\t\t<name>" + SecurityElement.Escape( dd.Name ) + "</name>" + Environment.NewLine;
        strXmlFile += "\t\t<fileName>" + SecurityElement.Escape( dd.FileName ) + "</fileName>" + Environment.NewLine;
        strXmlFile += "\t\t<memo>" + SecurityElement.Escape( dd.Memo ) + "</memo>" + Environment.NewLine;
        strXmlFile += "\t</diagramList>" + Environment.NewLine;
      }
      strXmlFile += "</root>" + Environment.NewLine;

      // Save writes only while the wrapper is open, so Open must come first.
      _xmlFile.Open();
      _xmlFile.Save( strXmlFile );
      _xmlFile.Close();
      return f;
    }

    public CDiagramList[] DbSelect()
    {
      var xml = _xmlFile.Open();
      if ( _xmlFile.strError != "" )
      {
        throw new IOException( _xmlFile.strError );
      }
      // Resets to one placeholder, which is the result when the file is missing; the first element
      // read overwrites it.
      Array.Resize( ref _dd, 1 );
      _dd[ 0 ] = new CDiagramList();
      if ( xml != null )
      {
        var items = xml.Element( "root" ).Elements( "diagramList" );
        var i = 0;
        foreach ( var item in items )
        {
          var cd = new CDiagramList
          {
            BData = true,
            IsData = 1,
            Index = i + 1,
            Name = item.Element( "name" ).Value,
            FileName = item.Element( "fileName" ).Value,
            Memo = item.Element( "memo" ).Value
          };
          try
          {
            // A missing or non-numeric isDelete becomes 0.
            cd.IsDelete = int.Parse( item.Element( "isDelete" ).Value );
          }
          catch
          {
            cd.IsDelete = 0;
          }
          Array.Resize( ref _dd, i + 1 );
          _dd[ i ] = new CDiagramList();
          _dd[ i ] = cd;
          i++;
        }
      }
      return _dd;
    }
  }
}
