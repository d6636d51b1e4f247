/*
 * ImportRules wraps one XML rule node. The constructor requires a non-empty format attribute,
 * which becomes Name, and keeps the optional params attribute as raw text. Params parses that text
 * into a new dictionary on every read. Context looks up the context attribute in the manager's
 * Contexts dictionary on every read.
 */
using System.Text.RegularExpressions;
using System;
using System.Globalization;

namespace AlneTia.Data.Import.Service
{
    /// <summary>
    ///  configuration for import rules information.
    /// </summary>
    public class ImportRules
    {
        private readonly ImportManager Manager;
        public readonly System.Xml.XmlNode Xml;
        public readonly string Name;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportRules"/> class.
        /// </summary>
        /// <param name="manager">The manager.</param>
        /// <param name="xml">The configuration.</param>
        public ImportRules(ImportManager manager, System.Xml.XmlNode xml)
        {
            if (manager == null) throw new System.ArgumentNullException("manager");
            if (xml == null) throw new System.ArgumentNullException("xml");
            this.Manager = manager;
            this.Xml = xml;

            // A missing or empty format attribute stops construction with an exception.
            System.Xml.XmlNode xnode = this.Xml.SelectSingleNode("@format");
            if (xnode == null || string.IsNullOrEmpty(xnode.Value)) throw new System.Exception("The mandatory attribute 'format' is absent.");
            this.Name = xnode.Value;
            xnode = this.Xml.SelectSingleNode("@params");
            if (xnode != null)
            {
                // The text is stored unparsed, and only Params reads it. A missing attribute
                // leaves it null, so Params returns an empty dictionary.
                this.InternalParams = xnode.Value;
            }
        }

        private string InternalParams { get; set; }

        /// <summary>
        /// Gets the import parameters.
        /// </summary>
        /// <value>The import parameters.</value>
        public System.Collections.Generic.Dictionary<string, string> Params
        {
            get
            {
                if (string.IsNullOrEmpty(this.InternalParams))
                    return new System.Collections.Generic.Dictionary<string, string>();
                else
                {
                    System.Collections.Generic.Dictionary<string, string> result = new System.Collections.Generic.Dictionary<string, string>();
                    // For example, "a=1;;flag;sep=\x3B;x=y=z" yields a→"1", flag→"" and sep→";".
                    // The empty entry is dropped, and "x=y=z" splits into three parts, so it is
                    // skipped. A repeated key makes Dictionary.Add throw.
                    string[] kpl = this.InternalParams.Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);
                    foreach (string pl in kpl)
                    {
                        string[] kp = pl.Split(new char[] { '=' }, System.StringSplitOptions.None);
                        if (2 == kp.Length)
                        {
                            // The pattern matches a backslash, then 'x', then 2 to 4 hex digits.
                            // It is greedy, so "\x41BC" is read as one 4-digit code.
                            result.Add(kp[0], Regex.Replace(kp[1], @"\\x[0-9A-Fa-f]{2,4}", new MatchEvaluator(this.HexUnescaper)));
                        }
                        else if (1 == kp.Length)
                        {
                            result.Add(kp[0], string.Empty);
                        }
                    }
                    return result;
                }
            }
        }

        private string HexUnescaper(Match match)
        {
            if (match.Length != 0)
            {
                // Substring(2) removes the leading "\x" so only the hex digits are parsed.
                int charValue = int.Parse(match.Value.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                return new string(System.Convert.ToChar(charValue), 1);
            }
            else
                return string.Empty;
        }
        public ImportContext Context
        {
            get
            {
                // The attribute is read again on each access. If it is missing or empty, an
                // XmlException is thrown; if the manager does not know the name, a general
                // Exception is thrown.
                System.Xml.XmlNode cnode = this.Xml.SelectSingleNode("@context");
                if (cnode == null || string.IsNullOrEmpty(cnode.Value)) throw new System.Xml.XmlException(string.Format("No context for '{0}' specified.", this.Name));
                if (!this.Manager.Contexts.ContainsKey(cnode.Value)) throw new Exception(string.Format("The context '{0}' is unknown. Ensure that the xml is present in the bin directory.", cnode.Value));
                return this.Manager.Contexts[cnode.Value];
            }
        }
    }
}
