namespace AlneTia.Data.Exchange.ResponseVehiclePackages {
	#region Class EntryCollection
	/// <summary>
	/// A strongly-typed collection of <see cref="Entry"/> objects.
	/// </summary>
	[global::System.SerializableAttribute()]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class EntryCollection : global::System.Collections.ArrayList {
		/// <summary>
		/// Adds an instance of type <see cref="Entry"/> to the end of this EntryCollection.
		/// </summary>
		/// <param name="obj">The Entry to be added to the end of this EntryCollection.</param>
		public Entry Add( Entry obj ) {
			// ArrayList.Add does not check the type, so this typed overload is what keeps the list
			// to Entry items. A null is accepted and stored, and duplicates are kept as separate
			// items.
			base.Add( obj );
			return obj;
		}
		
		/// <summary>
		/// Adds an instance of type <see cref="Entry"/> to the end of this EntryCollection.
		/// </summary>
		/// <returns>The Entry to be added to the end of this EntryCollection.</returns>
		public Entry Add() {
			// Creates a default Entry, appends it and hands back the same reference, so the caller
			// fills in the item after it is already in the list.
			return Add( new Entry() );
		}
		
		/// <summary>
		/// Inserts an instance of type <see cref="Entry"/> at the given index of this EntryCollection.
		/// </summary>
		/// <param name="obj">The Entry to be inserted into this EntryCollection.</param>
		public void Insert( int index, Entry obj ) {
			// Index must be between 0 and Count inclusive. Index equal to Count appends, and
			// anything outside that range makes ArrayList throw ArgumentOutOfRangeException.
			base.Insert( index, obj );
		}
		
		/// <summary>
		/// Removes an instance of type <see cref="Entry"/> from this EntryCollection.
		/// </summary>
		/// <param name="obj">The Entry to remove from this EntryCollection.</param>
		public void Remove( Entry obj ) {
			// Only the first item equal to obj is removed. A missing item is ignored without an
			// error, and with no Equals override the match is by reference.
			base.Remove( obj );
		}
		
		/// <summary>
		/// Gets or sets the Entry at a given index in this EntryCollection.
		/// </summary>
		public new Entry this[ int index ] {
			get {
				// The cast throws InvalidCastException if a non-Entry value got in through the
				// untyped ArrayList members. A null item comes back as null.
				return ( Entry ) base[ index ];
			}
			set {
				// Assigning null is allowed and leaves a null slot, which later readers have to
				// handle.
				base[ index ] = value;
			}
		}
	}
	#endregion
	
	#region Class VehicleCollection
	/// <summary>
	/// A strongly-typed collection of <see cref="Vehicle"/> objects.
	/// </summary>
	[global::System.SerializableAttribute()]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class VehicleCollection : global::System.Collections.ArrayList {
		/// <summary>
		/// Adds an instance of type <see cref="Vehicle"/> to the end of this VehicleCollection.
		/// </summary>
		/// <param name="obj">The Vehicle to be added to the end of this VehicleCollection.</param>
		public Vehicle Add( Vehicle obj ) {
			// Same rule as EntryCollection.Add: only this overload limits the list to Vehicle, and
			// nulls and duplicates are stored as given.
			base.Add( obj );
			return obj;
		}
		
		/// <summary>
		/// Adds an instance of type <see cref="Vehicle"/> to the end of this VehicleCollection.
		/// </summary>
		/// <returns>The Vehicle to be added to the end of this VehicleCollection.</returns>
		public Vehicle Add() {
			// The new Vehicle is already in the list when it is returned, so any changes the
			// caller makes show up in the collection.
			return Add( new Vehicle() );
		}
		
		/// <summary>
		/// Inserts an instance of type <see cref="Vehicle"/> at the given index of this VehicleCollection.
		/// </summary>
		/// <param name="obj">The Vehicle to be inserted into this VehicleCollection.</param>
		public void Insert( int index, Vehicle obj ) {
			// Index must be between 0 and Count; index equal to Count appends.
			base.Insert( index, obj );
		}
		
		/// <summary>
		/// Removes an instance of type <see cref="Vehicle"/> from this VehicleCollection.
		/// </summary>
		/// <param name="obj">The Vehicle to remove from this VehicleCollection.</param>
		public void Remove( Vehicle obj ) {
			// Removes the first match only and does nothing if there is none.
			base.Remove( obj );
		}
		
		/// <summary>
		/// Gets or sets the Vehicle at a given index in this VehicleCollection.
		/// </summary>
		public new Vehicle this[ int index ] {
			get {
				// The cast fails if the untyped base Add stored some other type.
				return ( Vehicle ) base[ index ];
			}
			set {
				base[ index ] = value;
			}
		}
	}
	#endregion
	
	#region Class ErrorCollection
	/// <summary>
	/// A strongly-typed collection of <see cref="Error"/> objects.
	/// </summary>
	[global::System.SerializableAttribute()]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class ErrorCollection : global::System.Collections.ArrayList {
		/// <summary>
		/// Adds an instance of type <see cref="Error"/> to the end of this ErrorCollection.
		/// </summary>
		/// <param name="obj">The Error to be added to the end of this ErrorCollection.</param>
		public Error Add( Error obj ) {
			// The returned reference is the stored item itself, with no copy made.
			base.Add( obj );
			return obj;
		}
		
		/// <summary>
		/// Adds an instance of type <see cref="Error"/> to the end of this ErrorCollection.
		/// </summary>
		/// <returns>The Error to be added to the end of this ErrorCollection.</returns>
		public Error Add() {
			// Appends a default Error, so Count goes up by one even if the caller never fills it
			// in.
			return Add( new Error() );
		}
		
		/// <summary>
		/// Inserts an instance of type <see cref="Error"/> at the given index of this ErrorCollection.
		/// </summary>
		/// <param name="obj">The Error to be inserted into this ErrorCollection.</param>
		public void Insert( int index, Error obj ) {
			// Index must be between 0 and Count, otherwise ArgumentOutOfRangeException.
			base.Insert( index, obj );
		}
		
		/// <summary>
		/// Removes an instance of type <see cref="Error"/> from this ErrorCollection.
		/// </summary>
		/// <param name="obj">The Error to remove from this ErrorCollection.</param>
		public void Remove( Error obj ) {
			// Removing an Error that is not in the list is silently ignored.
			base.Remove( obj );
		}
		
		/// <summary>
		/// Gets or sets the Error at a given index in this ErrorCollection.
		/// </summary>
		public new Error this[ int index ] {
			get {
				// Throws InvalidCastException for items added through the untyped ArrayList
				// members.
				return ( Error ) base[ index ];
			}
			set {
				base[ index ] = value;
			}
		}
	}
	#endregion
	
	#region Class VehicleErrorsCollection
	/// <summary>
	/// A strongly-typed collection of <see cref="VehicleErrors"/> objects.
	/// </summary>
	[global::System.SerializableAttribute()]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class VehicleErrorsCollection : global::System.Collections.ArrayList {
		/// <summary>
		/// Adds an instance of type <see cref="VehicleErrors"/> to the end of this VehicleErrorsCollection.
		/// </summary>
		/// <param name="obj">The VehicleErrors to be added to the end of this VehicleErrorsCollection.</param>
		public VehicleErrors Add( VehicleErrors obj ) {
			// Nulls and duplicate references are both accepted and kept.
			base.Add( obj );
			return obj;
		}
		
		/// <summary>
		/// Adds an instance of type <see cref="VehicleErrors"/> to the end of this VehicleErrorsCollection.
		/// </summary>
		/// <returns>The VehicleErrors to be added to the end of this VehicleErrorsCollection.</returns>
		public VehicleErrors Add() {
			// The default VehicleErrors is appended before the caller sets any values on it.
			return Add( new VehicleErrors() );
		}
		
		/// <summary>
		/// Inserts an instance of type <see cref="VehicleErrors"/> at the given index of this VehicleErrorsCollection.
		/// </summary>
		/// <param name="obj">The VehicleErrors to be inserted into this VehicleErrorsCollection.</param>
		public void Insert( int index, VehicleErrors obj ) {
			// Index must be between 0 and Count inclusive.
			base.Insert( index, obj );
		}
		
		/// <summary>
		/// Removes an instance of type <see cref="VehicleErrors"/> from this VehicleErrorsCollection.
		/// </summary>
		/// <param name="obj">The VehicleErrors to remove from this VehicleErrorsCollection.</param>
		public void Remove( VehicleErrors obj ) {
			// Only the first equal item is removed.
			base.Remove( obj );
		}
		
		/// <summary>
		/// Gets or sets the VehicleErrors at a given index in this VehicleErrorsCollection.
		/// </summary>
		public new VehicleErrors this[ int index ] {
			get {
				return ( VehicleErrors ) base[ index ];
			}
			set {
				base[ index ] = value;
			}
		}
	}
	#endregion
	
	#region Class VehiclePackageCollection
	/// <summary>
	/// A strongly-typed collection of <see cref="VehiclePackage"/> objects.
	/// </summary>
	[global::System.SerializableAttribute()]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class VehiclePackageCollection : global::System.Collections.ArrayList {
		/// <summary>
		/// Adds an instance of type <see cref="VehiclePackage"/> to the end of this VehiclePackageCollection.
		/// </summary>
		/// <param name="obj">The VehiclePackage to be added to the end of this VehiclePackageCollection.</param>
		public VehiclePackage Add( VehiclePackage obj ) {
			// Nulls and duplicate references are both accepted and kept.
			base.Add( obj );
			return obj;
		}
		
		/// <summary>
		/// Adds an instance of type <see cref="VehiclePackage"/> to the end of this VehiclePackageCollection.
		/// </summary>
		/// <returns>The VehiclePackage to be added to the end of this VehiclePackageCollection.</returns>
		public VehiclePackage Add() {
			// The default VehiclePackage is appended before the caller sets any values on it.
			return Add( new VehiclePackage() );
		}
		
		/// <summary>
		/// Inserts an instance of type <see cref="VehiclePackage"/> at the given index of this VehiclePackageCollection.
		/// </summary>
		/// <param name="obj">The VehiclePackage to be inserted into this VehiclePackageCollection.</param>
		public void Insert( int index, VehiclePackage obj ) {
			// Index must be between 0 and Count inclusive.
			base.Insert( index, obj );
		}
		
		/// <summary>
		/// Removes an instance of type <see cref="VehiclePackage"/> from this VehiclePackageCollection.
		/// </summary>
		/// <param name="obj">The VehiclePackage to remove from this VehiclePackageCollection.</param>
		public void Remove( VehiclePackage obj ) {
			// Only the first equal item is removed.
			base.Remove( obj );
		}
		
		/// <summary>
		/// Gets or sets the VehiclePackage at a given index in this VehiclePackageCollection.
		/// </summary>
		public new VehiclePackage this[ int index ] {
			get {
				return ( VehiclePackage ) base[ index ];
			}
			set {
				base[ index ] = value;
			}
		}
	}
	#endregion
	
	#region Class VehiclePackageErrorCollection
	/// <summary>
	/// A strongly-typed collection of <see cref="VehiclePackageError"/> objects.
	/// </summary>
	[global::System.SerializableAttribute()]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class VehiclePackageErrorCollection : global::System.Collections.ArrayList {
		/// <summary>
		/// Adds an instance of type <see cref="VehiclePackageError"/> to the end of this VehiclePackageErrorCollection.
		/// </summary>
		/// <param name="obj">The VehiclePackageError to be added to the end of this VehiclePackageErrorCollection.</param>
		public VehiclePackageError Add( VehiclePackageError obj ) {
			// Nulls and duplicate references are both accepted and kept.
			base.Add( obj );
			return obj;
		}
		
		/// <summary>
		/// Adds an instance of type <see cref="VehiclePackageError"/> to the end of this VehiclePackageErrorCollection.
		/// </summary>
		/// <returns>The VehiclePackageError to be added to the end of this VehiclePackageErrorCollection.</returns>
		public VehiclePackageError Add() {
			// The default VehiclePackageError is appended before the caller sets any values on it.
			return Add( new VehiclePackageError() );
		}
		
		/// <summary>
		/// Inserts an instance of type <see cref="VehiclePackageError"/> at the given index of this VehiclePackageErrorCollection.
		/// </summary>
		/// <param name="obj">The VehiclePackageError to be inserted into this VehiclePackageErrorCollection.</param>
		public void Insert( int index, VehiclePackageError obj ) {
			// Index must be between 0 and Count inclusive.
			base.Insert( index, obj );
		}
		
		/// <summary>
		/// Removes an instance of type <see cref="VehiclePackageError"/> from this VehiclePackageErrorCollection.
		/// </summary>
		/// <param name="obj">The VehiclePackageError to remove from this VehiclePackageErrorCollection.</param>
		public void Remove( VehiclePackageError obj ) {
			// Only the first equal item is removed.
			base.Remove( obj );
		}
		
		/// <summary>
		/// Gets or sets the VehiclePackageError at a given index in this VehiclePackageErrorCollection.
		/// </summary>
		public new VehiclePackageError this[ int index ] {
			get {
				return ( VehiclePackageError ) base[ index ];
			}
			set {
				base[ index ] = value;
			}
		}
	}
	#endregion
}
