/*
 * Stand-in for the maker's utility library CorePack, which no package registry serves: only the
 * members that this program calls, written from their callers.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace CorePack
{
  public static class CCorePack
  {
    /// <summary>
    /// The user's documents folder, where the file dialogs start on the first run.
    /// </summary>
    public static string MyDocumentsPath => Environment.GetFolderPath( Environment.SpecialFolder.MyDocuments );

    /// <summary>
    /// Hands a web address (or a file) to the system's opener, xdg-open. Mono's shell execute finds
    /// xdg-open but reports failure without starting it, so it is run by name.
    /// </summary>
    public static void Shell( string url )
    {
      Process.Start( "xdg-open", url );
    }

    /// <summary>
    /// The folder part of a path, without the closing separator.
    /// </summary>
    public static string GetFilePath( string path )
    {
      return Path.GetDirectoryName( path );
    }

    /// <summary>
    /// The name part of a path.
    /// </summary>
    public static string GetFileName( string path )
    {
      return Path.GetFileName( path );
    }
  }
}
