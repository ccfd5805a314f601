/*
 * The pictures in Resources.resx: the six stock pictures that a card shows when its image can't be
 * loaded (blank placeholders in their colour).
 */
using System.Drawing;
using System.Resources;

namespace StoryDiagram.Properties
{
  internal static class Resources
  {
    private static readonly ResourceManager _manager = new ResourceManager( typeof( Resources ) );

    internal static Bitmap noImage_Black => (Bitmap)_manager.GetObject( nameof( noImage_Black ) );
    internal static Bitmap noImage_Blue => (Bitmap)_manager.GetObject( nameof( noImage_Blue ) );
    internal static Bitmap noImage_Green => (Bitmap)_manager.GetObject( nameof( noImage_Green ) );
    internal static Bitmap noImage_Red => (Bitmap)_manager.GetObject( nameof( noImage_Red ) );
    internal static Bitmap noImage_White => (Bitmap)_manager.GetObject( nameof( noImage_White ) );
    internal static Bitmap noImage_Yellow => (Bitmap)_manager.GetObject( nameof( noImage_Yellow ) );
  }
}
