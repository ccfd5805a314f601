/*
 * Holds one person's category, name, memo and image URL, and supplies the picture shown for them:
 * the image downloaded from the URL, or one of six built-in placeholder images. noImageNo
 * remembers which placeholder is in use, with -1 meaning none, and a failed URL load falls back to
 * it.
 */
using System.Drawing;
using System.IO;
using System.Net;

namespace StoryDiagram
{
    public class CPersonData
    {
        public string strCategory { get; set; }
        public string strName { get; set; }
        public string strMemo { get; set; }
        public string strImageUrl { get; set; }
        /// <summary>
        /// 設定されたNoイメージの場合は値があります。　不明な場合はマイナス値
        /// </summary>
        public int noImageNo { get; set; }
        /// <summary>
        /// Starts as an empty array, not null.
        /// </summary>
        public CDiagramLine[] mDiagramLines;
        public CPersonData()
        {
            strCategory = "(no name)";
            strName = "";
            strMemo = "";
            strImageUrl = "";
            noImageNo = -1;
            mDiagramLines = new CDiagramLine[0];
        }
        /// <summary>
        /// 0 to 5 pick black, blue, green, red, white and yellow; any other number gives black.
        /// </summary>
        private Image noImage(int iNo)
        {
            Image ret;
            switch (iNo)
            {
                case 0:
                    //black
                    ret = StoryDiagram.Properties.Resources.noImage_Black;
                    break;
                case 1:
                    //blue
                    ret = StoryDiagram.Properties.Resources.noImage_Blue;
                    break;
                case 2:
                    //green
                    ret = StoryDiagram.Properties.Resources.noImage_Green;
                    break;
                case 3:
                    //red
                    ret = StoryDiagram.Properties.Resources.noImage_Red;
                    break;
                case 4:
                    //white
                    ret = StoryDiagram.Properties.Resources.noImage_White;
                    break;
                case 5:
                    //yellow
                    ret = StoryDiagram.Properties.Resources.noImage_Yellow;
                    break;
                default:
                    //black
                    ret = StoryDiagram.Properties.Resources.noImage_Black;
                    break;
            }
            return (ret);
        }
        public Image getImage(int iNo)
        {
            Image ret = noImage(iNo);
            // Recording the number lets a later failed URL load reuse this placeholder.
            noImageNo = iNo;
            return (ret);
        }
        public Image getImage(string strUrl)
        {
            Image ret;
            try
            {
                using (WebClient wc = new WebClient())
                using (Stream stream = wc.OpenRead(strUrl))
                {
                    ret = new Bitmap(stream);
                }
                // A downloaded image replaces any placeholder choice.
                noImageNo = -1;
            }
            catch
            {
                // Any download or decode failure lands here. With noImageNo 3 the red placeholder
                // is returned; with -1 the settings default is stored first and used.
                if (noImageNo == -1)
                {
                    noImageNo= StoryDiagram.Properties.Settings.Default.noImageDefault;
                }
                ret = noImage(noImageNo);
            }
            return (ret);
        }
        public Image getImage()
        {
            return (getImage(strImageUrl));
        }

    }
}
