using System.Collections.Generic;

namespace AlneTia.Data
{
    /// <summary>
    /// This class represents arbitrary information not compiled into the original code.
    /// Dynamically defined data will be supplied to the email templates on a field-by-name basis.
    /// </summary>
    [System.Serializable]
    public class DynamicData
    {
        /// <summary>
        /// To map the name of a template field (i.e. 'Model') to a core type, 
        /// the datastructure identifier must be provided as an element of the Ids collection.
        /// </summary>
        public List<int> Ids
        {
            get
            {
                return this.ids;
            }
            set
            {
                // A null assignment is kept as is; Clone would then throw on enumeration.
                this.ids = value;
            }
        }

        /// <summary>
        /// Starts empty so callers can add ids without creating the list.
        /// </summary>
        private List<int> ids = new List<int>();
        
        /// <summary>
        /// The value to render into the template field.
        /// </summary>
        public object Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }

        private object value;

        /// <summary>
        /// Creates a copy of the instance.
        /// </summary>
        /// <returns>Returns the copy of the instance.</returns>
        public DynamicData Clone()
        {
            DynamicData copy = new DynamicData();
            // The ids are copied into a new list, so the copy's list is separate from the
            // original.
            foreach (int id in this.Ids)
            {
                copy.Ids.Add(id);
            }
            // Value is copied by reference; a mutable object is shared between the original and
            // the copy.
            copy.value = this.value;

            return copy;
        }
    }
}
