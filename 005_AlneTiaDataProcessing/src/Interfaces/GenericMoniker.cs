/*
 * Wraps an existing stream as an IMoniker, created only through FromStream, without taking
 * ownership. Dispose leaves the stream open, so the caller stays responsible for closing it.
 */
using System;
using System.IO;

namespace AlneTia.Data.Processing.Interfaces
{
    public class GenericMoniker : IMoniker
    {

        #region public properties


        public Stream Stream
        {
            get { return stream; }
        }


        #endregion


        #region public methods


        public void Dispose()
        {
            // Nothing to do, the stream isn't ours to dispose.
        }


        #endregion


        #region public static methods


        /// <summary>
        /// This factory is the only way to create an instance; a null stream throws
        /// ArgumentNullException.
        /// </summary>
        public static IMoniker FromStream(Stream stream)
        {
            return new GenericMoniker(stream);
        }


        #endregion


        #region private constructors


        private GenericMoniker(Stream stream)
        {
            if (stream == null) throw new ArgumentNullException("stream");
            this.stream = stream;
        }


        #endregion


        #region private fields


        private readonly Stream stream;


        #endregion

    }
}
