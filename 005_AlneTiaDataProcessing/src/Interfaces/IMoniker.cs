using System;
using System.IO;

namespace AlneTia.Data.Processing.Interfaces
{
    /// <summary>
    /// Disposing the moniker is the owner's way to release the Stream it exposes.
    /// </summary>
    public interface IMoniker : IDisposable
    {
        /// <summary>
        /// Gets the stream representing the resource
        /// </summary>
        Stream Stream { get; }
    }
}
