/*
 * Resolves a dotted property path against a fixed entry object through PropertyResolver. A null or
 * empty path returns the entry itself.
 */
namespace AlneTia.Data.Processing.Interfaces
{
    public class PathResolver
    {
        readonly PropertyResolver Internal;

        public PathResolver(object entry)
        {
            Internal = new PropertyResolver(entry);
        }

        public object Resolve(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return Internal.Entry;
            }
            // Resolve runs in throwing mode, so an unknown property raises ArgumentException
            // rather than returning null.
            return Internal.Resolve(path).Value;
        }
    }
}
