/*
 * Typed wrappers over ArrayList that hold lists of Vehicle, Entry, Name and Error objects. Each
 * class adds overloads that take and return the element type. These overloads cast to object to
 * reach the untyped ArrayList members, and the indexer casts each element back on read. The
 * inherited untyped Add and Insert still accept any object, and the typed indexer then throws
 * InvalidCastException when it reads an element of another type.
 */
namespace AlneTia.Data.Exchange.ResponseVehiclePackageData
{
    using System;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Collections;

    using AlneTia.Data.Exchange.ResponseVehiclePackageDataList;
    
	
    /// <summary>
    /// Vehicles in VehiclePackages.cs wraps this list and reaches its elements only through these
    /// members and the inherited ones.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class VehicleCollection : System.Collections.ArrayList {
        
        /// <summary>
        /// The cast to object sends the call to ArrayList.Add instead of back into this overload,
        /// which would recurse without end. The ArrayList index it returns is dropped, so the
        /// caller gets the same instance back to keep filling in.
        /// </summary>
        public Vehicle Add(Vehicle obj) {
            this.Add(((object)(obj)));
            return obj;
        }
        
        /// <summary>
        /// Appends a Vehicle built by its default constructor and returns it, so the caller can set
        /// its fields in place.
        /// </summary>
        public Vehicle Add() {
            return this.Add(new Vehicle());
        }
        
        /// <summary>
        /// The cast to object selects ArrayList.Insert; an index outside 0..Count throws
        /// ArgumentOutOfRangeException from the base list.
        /// </summary>
        public void Insert(int index, Vehicle obj) {
            this.Insert(index, ((object)(obj)));
        }
        
        /// <summary>
        /// Removes the first element equal to obj, and does nothing when none matches.
        /// </summary>
        public void Remove(Vehicle obj) {
            base.Remove(((object)(obj)));
        }
        
        /// <summary>
        /// IndexerName keeps the metadata name Item, the same as ArrayList's. The getter casts each
        /// element, while the setter stores the value without any check.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Item")]
        public Vehicle this[int index] {
            get {
                return ((Vehicle)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }

    /// <summary>
    /// Same pattern as VehicleCollection, applied to Entry objects.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class EntryCollection : System.Collections.ArrayList {
        
        public Entry Add(Entry obj) {
            this.Add(((object)(obj)));
            return obj;
        }
        
        public Entry Add() {
            return this.Add(new Entry());
        }
        
        public void Insert(int index, Entry obj) {
            this.Insert(index, ((object)(obj)));
        }
        
        public void Remove(Entry obj) {
            base.Remove(((object)(obj)));
        }
        
        [System.Runtime.CompilerServices.IndexerName("Item")]
        public Entry this[int index] {
            get {
                return ((Entry)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }

    /// <summary>
    /// Same pattern as VehicleCollection, applied to Name objects.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class NameCollection : System.Collections.ArrayList {
        
        public Name Add(Name obj) {
            this.Add(((object)(obj)));
            return obj;
        }
        
        public Name Add() {
            return this.Add(new Name());
        }
        
        public void Insert(int index, Name obj) {
            this.Insert(index, ((object)(obj)));
        }
        
        public void Remove(Name obj) {
            base.Remove(((object)(obj)));
        }
        
        [System.Runtime.CompilerServices.IndexerName("Item")]
        public Name this[int index] {
            get {
                return ((Name)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }

    /// <summary>
    /// Same pattern as VehicleCollection, applied to Error objects.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class ErrorCollection : System.Collections.ArrayList {
        
        public Error Add(Error obj) {
            this.Add(((object)(obj)));
            return obj;
        }
        
        public Error Add() {
            return this.Add(new Error());
        }
        
        public void Insert(int index, Error obj) {
            this.Insert(index, ((object)(obj)));
        }
        
        public void Remove(Error obj) {
            base.Remove(((object)(obj)));
        }
        
        [System.Runtime.CompilerServices.IndexerName("Item")]
        public Error this[int index] {
            get {
                return ((Error)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
}
