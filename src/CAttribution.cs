/*
 * Loads up to 30 strings once, in the constructor, from the Control elements under
 * Root/Attribution of an XML file into fixed slots, and returns them by index; the first four
 * slots also have named getters. Slots with no matching Control stay null.
 */
using System.Xml.Linq;

namespace KeyTest
{
    class CAttribution
    {
        const int STRING_COUNT = 30;
        public string GetAttribution(int iIndex)
        {
            if(iIndex >= STRING_COUNT || iIndex < 0)
            {
                    return "";
            }
            return m_sStringShow[iIndex];
        }
        public string GetColor()
        {
            return m_sStringShow[0];
        }
        public string GetLanguage()
        {
            return m_sStringShow[1];
        }
        public string GetTimeout()
        {
            return m_sStringShow[2];
        }
        public string GetKey()
        {
            return m_sStringShow[3];
        }
        private XElement Select(string xmlPath, string elementName)
        {
            XDocument doc = XDocument.Load(xmlPath);
            return doc.Element(elementName);
        }

        string[] m_sStringShow = new string[STRING_COUNT];

        public CAttribution(string sPath)
        {
            try
            {
                XElement xeRoot = this.Select(sPath, "Root");
                var xeSubs = xeRoot.Elements("Attribution").Elements("Control");
                for (int i = 0; i < STRING_COUNT; i++)
                {
                    foreach (var xeSub in xeSubs)
                    {
                        // Indexes compare as text, so "05" never fills slot 5; a later duplicate
                        // index overwrites an earlier one, and a literal backslash-n becomes a
                        // newline.
                        if (xeSub.Attribute("index").Value == i.ToString())
                        {
                            m_sStringShow[i] = xeSub.Attribute("text").Value.Replace("\\n", "\n");
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                // Any failure blanks all 30 slots, even ones already filled.
                for (int i = 0; i < STRING_COUNT; i++)
                {
                    m_sStringShow[i] = "";
                }
            }
        }
    }
}
