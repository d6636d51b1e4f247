/*
 * Exposes an integer-valued System.Drawing.Size for objects that can be measured.
 */
using System.Drawing;

namespace AlneTia.Data.Processing.Interfaces {
    public interface IMeasurable {
        Size Size { get; }
    }
}
