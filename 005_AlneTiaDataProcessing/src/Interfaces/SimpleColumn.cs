/*
 * Named, immutable column description carrying an alignment, fixed at construction.
 */
using System.Diagnostics;

namespace AlneTia.Data.Processing.Interfaces
{
    [DebuggerDisplay("{Name}")]
    public class SimpleColumn
    {
        public readonly SimpleColumnAlignment Alignment;
        public readonly string Name;

        public SimpleColumn(string name, SimpleColumnAlignment alignment)
        {
            Alignment = alignment;
            Name = name;
        }
    }
}
