/*
 * Turns a path of dot-prefixed property names such as ".Customer.Name" into an IFunctor for the
 * last property. It reads the first segment on Entry. For a longer path it builds a new resolver
 * on that property's current value and resolves the rest there. Intermediate levels are read once
 * at resolve time, while the final property stays live through the Functor.
 */
using System;
using System.Text.RegularExpressions;
using System.Reflection;

namespace AlneTia.Data.Processing.Interfaces
{
    public class PropertyResolver
    {
        public readonly object Entry;

        public PropertyResolver(object entry)
        {
            if (entry == null)
            {
                throw new ArgumentNullException("entry");
            }
            Entry = entry;
        }

        public IFunctor Resolve(string path)
        {
            return Resolve(path, true);
        }

        public IFunctor Resolve(string path, bool @throw)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("path");
            }

            // Every segment must start with a dot and hold only letters, digits or underscores, so
            // "Customer.Name" without the leading dot, or ".a-b", is rejected.
            const string pattern = @"^(\.(?<token>([A-Za-z_0-9]+)+))*$";
            Regex regex = new Regex(pattern);
            Match match = regex.Match(path);
            if (match.Length == 0)
            {
                throw new ArgumentException("Wrong event source path.", "path");
            }

            // The group keeps one capture per segment, in order; the first is resolved at this
            // level.
            Group group = match.Groups["token"];
            string name = group.Captures[0].Value;

            PropertyInfo property = Entry.GetType().GetProperty(name);
            if (property == null)
            {
                if (@throw)
                {
                    throw new ArgumentException(
                        string.Format(
                            "The public property '{0}' referenced in the event source path does not exist.",
                            name),
                        "path");
                }
                return null;
            }
            if (!property.CanRead)
            {
                throw new ArgumentException(
                    string.Format("The property '{0}' has no public get-accessor.", name),
                    "path");
            }
            if (property.GetIndexParameters().Length != 0)
            {
                throw new ArgumentException(
                    string.Format("The property '{0}' is indexed and not supported yet.", name),
                    "path");
            }

            // The remaining captures are rejoined with leading dots, e.g. ".Customer.Address.City"
            // leaves ".Address.City" for the next level.
            string subPath = string.Empty;
            if (1 < group.Captures.Count)
            {
                for (int i = 1; i < group.Captures.Count; i++)
                {
                    subPath += "." + group.Captures[i].Value;
                }
            }

            if (string.IsNullOrEmpty(subPath))
            {
                return new Functor(
                    Entry,
                    property);
            }

            // The intermediate value is read now; if it is null, the new resolver's constructor
            // throws ArgumentNullException.
            PropertyResolver resolver = new PropertyResolver(property.GetValue(Entry, null));
            return resolver.Resolve(
                subPath,
                @throw);
        }
    }
}
