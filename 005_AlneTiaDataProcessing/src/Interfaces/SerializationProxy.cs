/*
 * Wraps a non-null object in a Serializable type that implements ISerializable and
 * IDeserializationCallback. The constructor rejects null and keeps the object in a read-only
 * field.
 */
using System;
using System.Runtime.Serialization;

namespace AlneTia.Data.Processing.Interfaces
{
    [Serializable]
    public class SerializationProxy : ISerializable, IDeserializationCallback
    {
        private readonly object Target;

        public SerializationProxy(object target)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            Target = target;
        }

        #region ISerializable Members

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        #endregion

        #region IDeserializationCallback Members

        public void OnDeserialization(object sender)
        {
        }

        #endregion
    }
}
