/*
 * Builds a slash-separated path string from the root element down to a given node, optionally with
 * attribute predicates.
 */
using System;
using System.Xml;

namespace AlneTia.Utils.Xml
{
    public class XmlUtils
    {
        public static String GetPathFromNode(XmlNode baseNode, bool withAttributes)
        {
            String path = "";
            // ancestor-or-self::* returns the element nodes in document order, root first, so
            // <a><b id="1"/></a> taken at b yields "/a/b[@id='1']" when attributes are included.
            XmlNodeList pathNodes = baseNode.SelectNodes("ancestor-or-self::*");
            foreach (XmlNode pathNode in pathNodes)
            {
                path = path + "/" + pathNode.Name;
                if (withAttributes)
                {
                    foreach (XmlAttribute attr in pathNode.Attributes)
                    {
                        path = path + "[@" + attr.Name + "='" + attr.InnerText + "']";
                    }
                }
            }
            return path;
        }
    }
}
