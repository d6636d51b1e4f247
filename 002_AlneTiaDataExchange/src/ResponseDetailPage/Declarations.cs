/*
 * Provides the schema version constant; changing it requires recompiling assemblies that use it.
 */
namespace AlneTia.Data.Exchange.ResponseDetailPage
{
    using System.Xml.Serialization;
    using System.Xml.Schema;


    public struct Declarations
    {
        public const string SchemaVersion = "";
    }


}
