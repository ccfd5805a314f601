/*
 * Holds one character's group, name, memo, image location and relationship lines, and produces the
 * picture shown on the card. GetImage(string) downloads the image through WebClient and decodes it
 * into a Bitmap. On any failure it falls back to a stock picture, the first time picked by the
 * noImageDefault setting. NoImageNo records that state: -1 while a real picture is loaded,
 * otherwise the fallback number.
 */
using System.Drawing;
using System.Net;

namespace StoryDiagram
{
  public class CPersonData
  {
    public string StrCategory
    {
      get; set;
    }
    public string StrName
    {
      get; set;
    }
    public string StrMemo
    {
      get; set;
    }
    public string StrImageUrl
    {
      get; set;
    }
    public int NoImageNo
    {
      get; set;
    }
    public CDiagramLine [] MDiagramLines;

    public CPersonData()
    {
      StrCategory = "(no name)";
      StrName = "";
      StrMemo = "";
      StrImageUrl = "";
      // -1 means no fallback chosen yet; the first failed load replaces it with the setting value.
      NoImageNo = -1;
      MDiagramLines = new CDiagramLine[0];
    }

    /// <summary>
    /// noImage画像を取得する
    /// </summary>
    private Image NoImage( int iNo )
    {
      Image im;
      // Numbers 0 to 5 pick one of six stock images; any other value gets the black one.
      switch ( iNo )
      {
        case 0:
          im = Properties.Resources.noImage_Black;
          break;
        case 1:
          im = Properties.Resources.noImage_Blue;
          break;
        case 2:
          im = Properties.Resources.noImage_Green;
          break;
        case 3:
          im = Properties.Resources.noImage_Red;
          break;
        case 4:
          im = Properties.Resources.noImage_White;
          break;
        case 5:
          im = Properties.Resources.noImage_Yellow;
          break;
        default:
          im = Properties.Resources.noImage_Black;
          break;
      }
      return im;
    }

    /// <summary>
    /// 画像を取得する
    /// </summary>
    /// <param name="iNo">no_image画像番号</param>
    public Image GetImage( int iNo )
    {
      var im = NoImage( iNo );
      NoImageNo = iNo;
      return im;
    }

    /// <summary>
    /// 画像を取得する
    /// </summary>
    /// <param name="strUrl">画像のURL</param>
    public Image GetImage( string strUrl )
    {
      Image im;
      // 画像があった場合
      try
      {
        using ( var wc = new WebClient() )
        using ( var st = wc.OpenRead( strUrl ) )
        {
          im = new Bitmap( st );
        }
        NoImageNo = -1;
      }
      catch
      {
        // A number already set is kept, so a second failed load does not overwrite it with the
        // current setting.
        if ( NoImageNo == -1 )
        {
          NoImageNo = Properties.Settings.Default.noImageDefault;
        }
        im = NoImage( NoImageNo );
      }
      return im;
    }

    public Image GetImage()
    {
      // An empty StrImageUrl makes OpenRead throw, so a card without an image location gets the
      // stock picture.
      return GetImage( StrImageUrl );
    }
  }
}
