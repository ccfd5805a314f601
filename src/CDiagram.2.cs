using System.Text;
using System.Xml.Linq;
using System.IO;

namespace StoryDiagram
{
    /// <summary>
    /// Wraps one XML file path. open loads the file and save overwrites it in UTF-8, but only
    /// between open and close.
    /// </summary>
    public class CDiagram
    {
        public string strError = "";
        bool bOpen;
        string xmlFileName;
        XDocument xml = new XDocument { };
        public CDiagram(string fileName)
        {
            xmlFileName = fileName;
            bOpen = false;
            strError = "";
        }
        public XDocument open()
        {
            // The file is loaded only on the first open after close. Later calls return the
            // document already loaded.
            if (bOpen == false) {
                bOpen = true;
                try
                {
                    xml = XDocument.Load(xmlFileName);
                }
                catch (System.Exception ex)
                {
                    // A missing or malformed file gives null, but the object still counts as open,
                    // so save can create the file. Why a file that exists could not be read is
                    // kept in strError.
                    xml = null;
                    if (!(ex is FileNotFoundException))
                    {
                        strError = ex.Message;
                    }
                }
            }
            return (xml);
        }
        public void close()
        {
            if (bOpen) {
                bOpen = false;
            }
        }
        public void save(string xmlData)
        {
            if (bOpen) {
                System.Text.Encoding enc = System.Text.Encoding.GetEncoding("UTF-8");
                File.WriteAllText(xmlFileName, xmlData, enc);
            }
        }
    }
}
