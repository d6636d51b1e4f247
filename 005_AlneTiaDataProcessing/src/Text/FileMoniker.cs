/*
 * Opens an existing file for reading when constructed and exposes the open stream together with
 * its FileInfo. Other processes may keep reading and writing the file while it is open. Dispose
 * and the finalizer both close the stream once and set it to null, so Stream returns null after
 * disposal.
 */
using System.Diagnostics;
using System;
using System.IO;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Processing.Text
{
    [DebuggerDisplay("{info.FullName}")]
    public class FileMoniker : IFileMoniker, IMoniker, IDisposable
    {
        private Stream stream;
        private readonly FileInfo info;

        public FileMoniker(String path)
            : this(new FileInfo(path))
        {
        }

        public FileMoniker(FileInfo info)
        {
            // Existence is checked before opening, so a missing file fails with an
            // ArgumentException naming the full path.
            if (!info.Exists)
            {
                throw new ArgumentException(String.Format("The file '{0}' does not exist.", info.FullName), "info");
            }

            this.info = info;
            stream = new FileStream(info.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        }

        public FileInfo Info
        {
            get
            {
                return info;
            }
        }

        public Stream Stream
        {
            get
            {
                return stream;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        ~FileMoniker()
        {
            Dispose(false);
        }

        protected void Dispose(bool disposing)
        {
            // The null check makes repeated disposal, including a later call from the finalizer,
            // do nothing.
            if (null != stream)
            {
                stream.Dispose();
                stream = null;
            }
        }
    }
}
