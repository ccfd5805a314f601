/*
 * Keeps the list of diagrams in memory as a CDiagramList array and moves it to and from an XML
 * file through CDiagram. dbSelect rebuilds the array from the file's diagramList entries, dbInsert
 * and dbUpdate add or replace one entry by fileName, and dbSave writes a whole array back. The
 * array given to the two-argument constructor is shared with the caller only until dbSelect or an
 * append resizes it, so callers should keep the returned array.
 */
using System;
using System.Xml.Linq;

namespace StoryDiagram
{
    public class CLilac
    {
        /// <summary>
        /// File accessor; dbSelect and dbSave are its only users here.
        /// </summary>
        private CDiagram _xmlFile = null;
        /// <summary>
        /// Stays null with the one-argument constructor until dbSelect fills it.
        /// </summary>
        private CDiagramList[] _dd = null;
        public CLilac(string strFileName)
        {
            _xmlFile = new CDiagram(strFileName);
        }
        public CLilac(string strFileName, CDiagramList[] dds)
        {
            _xmlFile = new CDiagram(strFileName);
            _dd = dds;
        }

        /// <summary>
        /// Same as dbUpdate: a known fileName is replaced, any other is appended.
        /// </summary>
        public CDiagramList[] dbInsert(CDiagramList dd)
        {
            return (dbUpdate(dd));
        }

        /// <summary>
        /// Entries match on fileName only, and an entry with bData false is never stored. Example:
        /// with a.xml and b.xml listed, an entry for b.xml replaces slot 1, while one for c.xml is
        /// appended as slot 2 with index 3.
        /// </summary>
        public CDiagramList[] dbUpdate(CDiagramList dd)
        {
            Boolean bnew;
            if (dd.bData)
            {
                bnew = true;
                int i = 0;
                foreach (CDiagramList wk in _dd)
                {
                    if (wk.fileName == dd.fileName)
                    {
                        // The slot holds the caller's object itself, so later changes to dd show
                        // in the list.
                        _dd[i] = dd;
                        bnew = false;
                        break;
                    }
                    else
                    {
                        bnew = true;
                    }
                    i += 1;
                }
            }
            else
            {
                bnew = false;
            }

            if (bnew)
            {
                int iLength = _dd.Length;
                // A single entry with bData false is the placeholder that dbSelect leaves for an
                // empty or missing file. It is overwritten, not kept before the new entry.
                if ((_dd.Length == 1) && (_dd[0].bData == false))
                {
                    iLength = 0;
                }
                // Array.Resize allocates a new array, so only the returned reference sees the
                // added entry.
                Array.Resize(ref _dd, iLength + 1);
                dd.index = iLength + 1;
                _dd[iLength] = new CDiagramList();
                _dd[iLength] = dd;
            }
            return (_dd);
        }
        /// <summary>
        /// Builds the XML text by hand, escaping name, fileName and memo. Index and bData are not
        /// written, because dbSelect rebuilds them on load.
        /// </summary>
        public bool dbSave(CDiagramList[] dds)
        {
            bool isError = false;
            XDocument Xml = new XDocument {};
            string strXml = "";
            strXml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + Environment.NewLine;
            strXml += "<root>" + Environment.NewLine;
            int i = 1;
            foreach (CDiagramList d in dds)
            {
                strXml += "\t<diagramList>" + Environment.NewLine;
                strXml += "\t\t<isDelete>" + d.isDelete.ToString() + "</isDelete>" + Environment.NewLine;
                strXml += "\t\t<name>" + System.Security.SecurityElement.Escape(d.name.ToString()) + "</name>" + Environment.NewLine;
                strXml += "\t\t<fileName>" + System.Security.SecurityElement.Escape(d.fileName.ToString()) + "</fileName>" + Environment.NewLine;
                strXml += "\t\t<memo>" + System.Security.SecurityElement.Escape(d.memo.ToString()) + "</memo>" + Environment.NewLine;
                strXml += "\t</diagramList>" + Environment.NewLine;
                i += 1;
            }
            strXml += "</root>" + Environment.NewLine;

            // CDiagram.save writes only while open, so open has to come first; the document it
            // loads is ignored and the file is overwritten whole.
            _xmlFile.open();
            _xmlFile.save(strXml);
            _xmlFile.close();

            return isError;
        }
        /// <summary>
        /// Starts from one empty placeholder, so a missing file or a file with no entries still
        /// yields a one-element array. A file that exists but can't be read throws.
        /// </summary>
        public CDiagramList[] dbSelect()
        {
            XDocument Xml = _xmlFile.open();
            if (_xmlFile.strError != "")
            {
                throw new System.IO.IOException(_xmlFile.strError);
            }

            Array.Resize(ref _dd, 1);
            _dd[0] = new CDiagramList();

            if (Xml != null)
            {
                // Requires a root element, and name, fileName and memo children in each
                // diagramList, or Value is read from null.
                var root = Xml.Element("root");
                var diagramLists = root.Elements("diagramList");
                int i = 0;
                foreach (var e in diagramLists)
                {
                    CDiagramList wk = new CDiagramList();
                    wk.bData = true;
                    wk.isData = 1;
                    // dbSelect numbers entries from 1, in file order.
                    wk.index = i + 1;
                    wk.name = e.Element("name").Value;
                    wk.fileName = e.Element("fileName").Value;
                    wk.memo = e.Element("memo").Value;

                    try
                    {
                        // A missing or non-numeric isDelete becomes 0.
                        wk.isDelete = int.Parse(e.Element("isDelete").Value);
                    }
                    catch
                    {
                        wk.isDelete = 0;
                    }

                    // The first entry lands in slot 0 over the placeholder, so a file with two
                    // entries gives a length of 2, not 3.
                    Array.Resize(ref _dd, i + 1);
                    _dd[i] = new CDiagramList();
                    _dd[i] = wk;
                    i += 1;
                };
            };
            return (_dd);
        }
    }
}
