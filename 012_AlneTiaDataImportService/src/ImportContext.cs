using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Xml;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Import.Service
{
    /// <summary>
    /// Configuration of an import context: the container or documents a file is read into and the
    /// parser context that parses each document.
    /// </summary>
    public class ImportContext
    {
        /// <summary>
        /// A type read from the configuration together with the file extensions it reads.
        /// </summary>
        public class Entry
        {
            public readonly Type Type;
            public readonly List<string> FileExtensions;

            /// <summary>
            /// Initializes a new instance from an element with the attributes 'assembly', 'class'
            /// and 'fileExtensions' (separated by ';', e.g. ".dat;.txt").
            /// </summary>
            public Entry(XmlNode xml, TypeLoader loader)
            {
                this.Type = loader.LoadType(xml);
                this.FileExtensions = new List<string>();
                XmlNode xnode = xml.SelectSingleNode("@fileExtensions");
                if (xnode != null)
                    this.FileExtensions.AddRange(xnode.Value.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
            }

            /// <summary>
            /// Creates an instance of the type on a moniker; types that take parameters (such as the
            /// document matcher of SimpleDocumentProvider) get them as second argument.
            /// </summary>
            public object Create(IMoniker moniker, Dictionary<string, string> parameters)
            {
                foreach (ConstructorInfo constructor in this.Type.GetConstructors())
                {
                    if (2 == constructor.GetParameters().Length)
                        return constructor.Invoke(new object[] { moniker, parameters });
                }
                return Activator.CreateInstance(this.Type, new object[] { moniker });
            }
        }

        public readonly string Name;
        public readonly Entry Container;
        public readonly List<Entry> Documents;
        public readonly Entry DefaultDocument;
        public readonly Type ParserContext;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportContext"/> class.
        /// </summary>
        /// <param name="xml">The configuration: 'name', a 'Container' element or 'Document' elements (the first is the default) and a 'ParserContext' element.</param>
        /// <param name="loader">The loader of the configured types.</param>
        public ImportContext(XmlNode xml, TypeLoader loader)
        {
            if (xml == null) throw new ArgumentNullException("xml");
            if (loader == null) throw new ArgumentNullException("loader");

            XmlNode xnode = xml.SelectSingleNode("@name");
            if (xnode == null || string.IsNullOrEmpty(xnode.Value)) throw new XmlException("The mandatory attribute 'name' is absent.");
            this.Name = xnode.Value;

            xnode = xml.SelectSingleNode("Container");
            if (xnode != null)
                this.Container = new Entry(xnode, loader);

            this.Documents = new List<Entry>();
            foreach (XmlNode dnode in xml.SelectNodes("Document"))
                this.Documents.Add(new Entry(dnode, loader));
            if (0 != this.Documents.Count)
                this.DefaultDocument = this.Documents[0];
            else if (this.Container == null)
                throw new XmlException(string.Format("The context '{0}' has neither a container nor a document.", this.Name));

            xnode = xml.SelectSingleNode("ParserContext");
            if (xnode == null) throw new XmlException(string.Format("The context '{0}' has no parser context.", this.Name));
            this.ParserContext = loader.LoadType(xnode);
        }

        /// <summary>
        /// Reads the documents of a file: a configured document type reads the file as one document
        /// (the one whose extension fits, else the default); otherwise the container splits it.
        /// </summary>
        public List<ITextProvider> CreateDocuments(IFileMoniker moniker, Dictionary<string, string> parameters)
        {
            List<ITextProvider> result = new List<ITextProvider>();
            try
            {
                if (0 != this.Documents.Count)
                {
                    Entry document = this.Documents.Find(delegate(Entry entry) { return entry.FileExtensions.Exists(delegate(string extension) { return moniker.Info.Name.EndsWith(extension, StringComparison.OrdinalIgnoreCase); }); });
                    result.Add((ITextProvider)(document ?? this.DefaultDocument).Create(moniker, parameters));
                    return result;
                }

                // IDocumentContainer<T> is generic, so its Documents are read by name.
                object container = this.Container.Create(moniker, parameters);
                foreach (ITextProvider document in (IEnumerable)container.GetType().GetProperty("Documents").GetValue(container, null))
                    result.Add(document);
            }
            catch (TargetInvocationException ex)
            {
                // Reflection wraps what the container or document throws; the caller shows that error.
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
            return result;
        }
    }
}
