/*
 * Specializes Node<string> with a name and a string dictionary of property values, the form
 * NodeTreeBuilder produces.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace AlneTia.Data.Processing.Interfaces
{
    [DebuggerDisplay("{Value}")]
    public class NodeContainer : Node<string>
    {
        public NodeContainer(string name)
            : base(name)
        {
            Properties = new Dictionary<string, string>();
        }

        public Dictionary<string, string> Properties
        {
            get;
            private set;
        }

        /// <summary>
        /// True when no node in the subtree, this one included, has any property; having child
        /// nodes alone does not make it non-empty.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                int count = 0;
                new List<Node<string>>(AllNodes).ForEach((node) =>
                    {
                        NodeContainer container = node as NodeContainer;
                        count += container.Properties.Keys.Count;
                    });
                return (count == 0);
            }
        }

        /// <summary>
        /// Merges the property values of the whole subtree in the pre-order of AllNodes. For a
        /// repeated key the first one met wins, so a root "Name"="A" hides a child's "Name"="B".
        /// </summary>
        public Dictionary<string, string> FlatProperties
        {
            get
            {
                Dictionary<string, string> properties = new Dictionary<string, string>();
                new List<Node<string>>(AllNodes).ForEach((node) =>
                    {
                        NodeContainer container = node as NodeContainer;
                        foreach (string key in container.Properties.Keys)
                        {
                            if (!properties.ContainsKey(key))
                            {
                                properties.Add(key, container.Properties[key]);
                            }
                        }
                    });
                return properties;
            }
        }
    }
}
