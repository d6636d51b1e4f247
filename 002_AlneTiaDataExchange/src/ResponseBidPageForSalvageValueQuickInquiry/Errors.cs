/*
 * Wraps an ErrorCollection and serializes it as repeated Error elements directly inside Errors,
 * with no extra wrapper element. Each member (enumeration, Add, indexer, Count, Clear, Remove)
 * goes through the ErrorCollection property, which creates the list on first use, so none of them
 * meets a null list.
 */
namespace AlneTia.Data.Exchange.ResponseBidPageForSalvageValueQuickInquiry
{
	using System.Xml.Serialization;
	using System.Collections;
	using System.ComponentModel;
	using System;
	
	[SerializableAttribute()]
	[XmlTypeAttribute(TypeName="Errors")]
	[XmlRootAttribute()]
	public  class Errors {
		
		/// <summary>
		/// Serialization reads this field, not the property: while it is null, no Error elements
		/// are written, and deserialization fills it with one item per Error element.
		/// </summary>
		[XmlElementAttribute(Type=typeof( Error ), ElementName="Error", IsNullable= false,
			 Form= System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public ErrorCollection __ErrorCollection;
		
		/// <summary>
		/// DispId -4 marks this as the COM enumerator member, so COM clients can iterate the errors
		/// with For Each.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		public IEnumerator GetEnumerator() {
			return this.ErrorCollection.GetEnumerator();
		}
		
		public Error Add(Error obj) {
			return this.ErrorCollection.Add(obj);
		}
		
		[XmlIgnoreAttribute()]
		public Error this[int index] {
			get {
				return this.ErrorCollection[index];
			}
		}
		
		[XmlIgnoreAttribute()]
		public int Count {
			get {
				return this.ErrorCollection.Count;
			}
		}
		
		public void Clear() {
			this.ErrorCollection.Clear();
		}
		
		public Error Remove(int index) {
			// Removes by value, not by slot: if the same object also sits at a lower index, that
			// earlier copy is the one removed.
			Error obj = this.ErrorCollection[index];
			this.ErrorCollection.Remove(obj);
			return obj;
		}
		
		public void Remove(object obj) {
			ErrorCollection.Remove(obj);
		}
 
		[XmlIgnoreAttribute()]
		public ErrorCollection ErrorCollection {
			get {
				// The list is created on first read, so the accessor members never see null;
				// assigning null is allowed and only empties the output until the next read.
				if ((this.__ErrorCollection == null)) {
					this.__ErrorCollection = new ErrorCollection();
				}
				return this.__ErrorCollection;
			}
			set {
				this.__ErrorCollection = value;
			}
		}
	}
}
