using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using AlneTia.Data.Processing.Interfaces;
using AlneTia.Data.Processing.Text;

namespace AlneTia.Data.Import.Service
{
    /// <summary>
    /// Imports files with the rule sets and import contexts configured in the xml files
    /// (Import*.xml) in the bin directory.
    /// </summary>
    public class ImportManager
    {
        public readonly Dictionary<string, ImportRules> ImportRules;
        public readonly Dictionary<string, ImportContext> Contexts;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportManager"/> class and loads the
        /// configuration: 'ImportContexts/Context' and 'ImportRules/RuleSet' elements.
        /// </summary>
        public ImportManager()
        {
            this.ImportRules = new Dictionary<string, ImportRules>();
            this.Contexts = new Dictionary<string, ImportContext>();

            DirectoryInfo directory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            TypeLoader loader = new TypeLoader(directory);
            foreach (FileInfo file in directory.GetFiles("Import*.xml"))
            {
                XmlDocument xml = new XmlDocument();
                xml.Load(file.FullName);
                foreach (XmlNode node in xml.SelectNodes("/ImportContexts/Context"))
                {
                    ImportContext context = new ImportContext(node, loader);
                    this.Contexts.Add(context.Name, context);
                }
                foreach (XmlNode node in xml.SelectNodes("/ImportRules/RuleSet"))
                {
                    ImportRules rules = new ImportRules(this, node);
                    this.ImportRules.Add(rules.Name, rules);
                }
            }
        }

        /// <summary>
        /// Reads a file into its documents and parses each with the rule set.
        /// </summary>
        /// <param name="fileName">The file.</param>
        /// <param name="rules">The name of the rule set.</param>
        /// <param name="scope">The keys to parse, or null for all.</param>
        /// <returns>One parsed context per document.</returns>
        public IEnumerable<IParserContext> Import(string fileName, string rules, List<string> scope)
        {
            ImportRules importRules = this.GetRules(rules);
            List<IParserContext> result = new List<IParserContext>();
            using (FileMoniker moniker = new FileMoniker(fileName))
            {
                foreach (ITextProvider document in importRules.Context.CreateDocuments(moniker, importRules.Params))
                {
                    result.Add(this.Parse(document, importRules, scope));
                }
            }
            return result;
        }

        /// <summary>
        /// Parses one document with the whole rule set.
        /// </summary>
        public IParserContext ImportFromDocument(ITextProvider document, string rules)
        {
            return this.Parse(document, this.GetRules(rules), null);
        }

        private ImportRules GetRules(string rules)
        {
            if (!this.ImportRules.ContainsKey(rules)) throw new Exception(string.Format("The rule set '{0}' is unknown. Ensure that the xml is present in the bin directory.", rules));
            return this.ImportRules[rules];
        }

        private IParserContext Parse(ITextProvider document, ImportRules rules, List<string> scope)
        {
            ParserContext context = (ParserContext)Activator.CreateInstance(rules.Context.ParserContext, new object[] { rules.Xml });
            // The scope also limits the chained rules, which the parser alone does not.
            context.CurrentScope = scope;
            context.Factory.CreateParser().Parse(document, scope ?? new List<string>());
            return context;
        }
    }
}
