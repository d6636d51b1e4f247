/*
 * Holds one string per culture, keyed by LCID, with the invariant culture's entry as the required
 * fallback. The values are read either from the Culture child elements of an XML node or from a
 * single default string. The implicit conversion to string picks the entry for the current
 * thread's UI culture and otherwise falls back to the invariant value.
 */
using System;
using System.Globalization;
using System.Xml;
using System.Collections.Generic;
using System.Threading;

namespace AlneTia.Data.Processing.Text
{
    [System.Diagnostics.DebuggerDisplay("{DefaultValue}")]
    public sealed class MultiCultureString
    {
        private static MultiCultureString _default;
        public readonly Dictionary<int, string> Values = new Dictionary<int, string>();

        public MultiCultureString(XmlNode node)
        {
            // Only direct Culture children are read. Each needs an lcid attribute and a non-empty
            // value attribute.
            foreach (XmlNode cnode in node.SelectNodes("./Culture"))
            {
                XmlNode lcidNode = cnode.Attributes["lcid"];
                if (null == lcidNode)
                {
                    throw new Exception(String.Format("The mandatory attribute 'lcid' missing."));
                }

                int lcid = 0;
                // The lcid can be a number, the word "neutral" in any letter case (the invariant
                // culture, LCID 127), or a culture name resolved through GetCultureInfo. An
                // unknown name is rethrown with the culture name in the message.
                if (!Int32.TryParse(lcidNode.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out lcid))
                {
                    if ("neutral".Equals(lcidNode.Value.ToLowerInvariant()))
                    {
                        lcid = CultureInfo.InvariantCulture.LCID;
                    }
                    else
                    {
                        try
                        {
                            lcid = CultureInfo.GetCultureInfo(lcidNode.Value).LCID;
                        }
                        catch (Exception e)
                        {
                            throw new Exception(String.Format("Invalid culture '{0}'.", lcidNode.Value), e);
                        }
                    }
                }
                // An lcid that parses or resolves to 0 is rejected.
                if (0 == lcid)
                {
                    throw new Exception(String.Format("Invalid lcid value '{0}'.", lcidNode.Value));
                }

                XmlNode valueNode = cnode.Attributes["value"];
                if (null == valueNode)
                {
                    throw new Exception(String.Format("No value specified for lcid '{0}'.", lcid));
                }

                if (String.IsNullOrEmpty(valueNode.Value))
                {
                    throw new Exception(String.Format("The value is not specified for lcid '{0}'.", lcid));
                }
                // Each culture may appear only once; a second entry for the same LCID throws
                // instead of overwriting the first.
                if (Values.ContainsKey(lcid))
                {
                    throw new Exception(String.Format("The value is specified more than once for lcid '{0}'.", lcid));
                }

                Values.Add(lcid, valueNode.Value);
            }
            // After all entries are read, the invariant entry must exist, so DefaultValue and the
            // string conversion always have a fallback.
            if (!Values.ContainsKey(CultureInfo.InvariantCulture.LCID))
            {
                throw new Exception(String.Format("The fallback value for the lcid {0} ({1}) is not specified.", CultureInfo.InvariantCulture.LCID, CultureInfo.InvariantCulture.NativeName));
            }
        }

        /// <summary>
        /// Unlike the XML path, this accepts any string, including the empty string used for
        /// Default.
        /// </summary>
        public MultiCultureString(string defaultValue)
        {
            Values.Add(CultureInfo.InvariantCulture.LCID, defaultValue);
        }

        public static MultiCultureString Default
        {
            get { return MultiCultureString._default; }
        }
        static MultiCultureString()
        {
            _default = new MultiCultureString(String.Empty);
        }

        public string this[int i]
        {
            get
            {
                // Throws KeyNotFoundException for an LCID that has no entry.
                return Values[i];
            }
        }

        public string DefaultValue
        {
            get
            {
                return this[CultureInfo.InvariantCulture.LCID];
            }
        }

        public static implicit operator string(MultiCultureString multi)
        {
            // Only the exact UI culture LCID is tried, and then the invariant one. A neutral
            // parent culture is not consulted, so an entry for "de" is not used when the UI
            // culture is "de-AT".
            int id = Thread.CurrentThread.CurrentUICulture.LCID;
            if (multi.Values.ContainsKey(id))
            {
                return multi[id];
            }
            else
            {
                return multi.DefaultValue;
            }
        }
    }
}
