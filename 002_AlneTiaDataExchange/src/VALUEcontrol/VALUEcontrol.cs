/*
 * Declares dealer type, relevance status and sort enumerations; with no XML attributes, the
 * serializer writes their member names.
 */
namespace AlneTia.Data.Exchange.VALUEcontrol
{
    using System.Xml.Serialization;
    using System.Xml.Schema;

    public enum DealerType
    {
        P,
        M,
        U
    }
    public enum RelevanceStatus
    {
        NoRelevanceModel,
        PrognosedataNotAvailable,
        Relevant,
        Irrelevant,
        Manual
    }
    /// <summary>
    /// Integer values follow declaration order: Price is 0, Color is 2.
    /// </summary>
    public enum SortCriteria
    {
        Price,
        Distance,
        Color
    }
    public enum SortDirection
    {
        Ascending,
        Descending
    }
}
