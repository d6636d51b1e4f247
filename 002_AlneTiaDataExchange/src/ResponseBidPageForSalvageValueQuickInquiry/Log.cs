/*
 * Wraps an EntryCollection and serializes it as repeated Entry elements directly inside Log, with
 * no extra wrapper element. Each member (enumeration, Add, indexer, Count, Clear, Remove) goes
 * through the EntryCollection property, which creates the list on first use, so none of them meets
 * a null list.
 */
namespace AlneTia.Data.Exchange.ResponseBidPageForSalvageValueQuickInquiry
{
	using System.Xml.Serialization;
	using System.Collections;
	using System.ComponentModel;
	using System;
	
	[SerializableAttribute()]
	[XmlTypeAttribute(TypeName="Log")]
	[XmlRootAttribute()]
	public  class Log {
		
		/// <summary>
		/// Serialization reads this field, not the property: while it is null, no Entry elements
		/// are written, and deserialization fills it with one item per Entry element.
		/// </summary>
		[XmlElementAttribute(Type=typeof( Entry ), ElementName="Entry", IsNullable= false,
			 Form= System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public EntryCollection __EntryCollection;
		
		/// <summary>
		/// DispId -4 marks this as the COM enumerator member, so COM clients can iterate the log
		/// entries with For Each.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		public IEnumerator GetEnumerator() {
			return this.EntryCollection.GetEnumerator();
		}
		
		public Entry Add(Entry obj) {
			return this.EntryCollection.Add(obj);
		}
		
		[XmlIgnoreAttribute()]
		public Entry this[int index] {
			get {
				return this.EntryCollection[index];
			}
		}
		
		[XmlIgnoreAttribute()]
		public int Count {
			get {
				return this.EntryCollection.Count;
			}
		}
		
		public void Clear() {
			this.EntryCollection.Clear();
		}
		
		public Entry Remove(int index) {
			// Removes by value, not by slot: if the same object also sits at a lower index, that
			// earlier copy is the one removed.
			Entry obj = this.EntryCollection[index];
			this.EntryCollection.Remove(obj);
			return obj;
		}
		
		public void Remove(object obj) {
			EntryCollection.Remove(obj);
		}
 
		[XmlIgnoreAttribute()]
		public EntryCollection EntryCollection {
			get {
				// The list is created on first read, so the accessor members never see null;
				// assigning null is allowed and only empties the output until the next read.
				if ((this.__EntryCollection == null)) {
					this.__EntryCollection = new EntryCollection();
				}
				return this.__EntryCollection;
			}
			set {
				this.__EntryCollection = value;
			}
		}
	}
}
