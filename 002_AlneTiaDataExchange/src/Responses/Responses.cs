namespace AlneTia.Data.Exchange.Responses
{
    using System.Xml.Serialization;
    using System.Xml.Schema;

    /// <summary>
    /// A const is compiled into every assembly that reads it, so a change needs those assemblies
    /// rebuilt.
    /// </summary>
    public struct Declarations
    {
        public const string SchemaVersion = "";
    }

    /// <summary>
    /// Beschreibt mögliche Werte für die Art einer Änderung.
    /// </summary>
    public enum HistoryItemKind
    {
        /// <summary>
        /// The numbers are explicit so stored integers keep their meaning. XML without XmlEnum uses
        /// the names.
        /// </summary>
        Bugfix = 0,
        Change = 1,
        Improvement = 2,
        Feature = 3
    }
}
