using System.Xml;

namespace AlneTia.Data.Processing.Interfaces
{
    /// <summary>
    /// Allows building rules that externally supply information via an XmlNode
    /// </summary>
    public interface IRuleProducer
    {
        /// <summary>
        /// Builds a rule from an XML node, or from an action name and its arguments.
        /// </summary>
        IRule Create(XmlNode node);

        IRule Create(string action, object[] arguments);
    }
}
