/*
 * Models the status for one vehicle package. A numeric code and a text are attributes, free text
 * is the element content, and a VehiclePackageErrors child lists the individual
 * VehiclePackageError elements. VehiclePackageErrors wraps a VehiclePackageErrorCollection and
 * forwards enumeration, indexing, counting, adding and removal to it. It always goes through a
 * getter that creates the collection on first use, so none of these members meets a null list.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.ResponseMarketAnalysisForUsedCars
{
	[SerializableAttribute()]
	[XmlTypeAttribute(TypeName="VehiclePackageStatus")]
	[XmlRootAttribute()]
	public class VehiclePackageStatus
	{
		/// <summary>
		/// Integer attribute whose flag starts true and is set again by the property setter, so it
		/// is written even when it is 0.
		/// </summary>
		[XmlAttributeAttribute("VehiclePackageCode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  int __VehiclePackageCode;

		[XmlIgnore]
		public  int VehiclePackageCode 
		{
			get 
			{
				return this.__VehiclePackageCode;
			}
			set 
			{
				this.__VehiclePackageCode = value;
				this.__VehiclePackageCodeSpecified = true;
			}
		}

		[XmlAttributeAttribute("VehiclePackageText", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  string __VehiclePackageText;

		[XmlIgnore]
		public  string VehiclePackageText 
		{
			get 
			{
				return this.__VehiclePackageText;
			}
			set 
			{
				this.__VehiclePackageText = value;
			}
		}

		/// <summary>
		/// Created lazily like the nested car types. Reading VehiclePackageErrors, or calling any
		/// member on it, makes the errors element appear on the next serialization.
		/// </summary>
		[XmlElementAttribute("VehiclePackageErrors", typeof(VehiclePackageErrors), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  VehiclePackageErrors __VehiclePackageErrors;

		[XmlIgnore]
		public  VehiclePackageErrors VehiclePackageErrors 
		{
			get 
			{ 
				if (__VehiclePackageErrors == null) 
					__VehiclePackageErrors = new VehiclePackageErrors();
				return this.__VehiclePackageErrors;
			}
			set 
			{
				this.__VehiclePackageErrors = value;
			}
		}

		/// <summary>
		/// Element text beside the errors child, so the serialized status can mix text and child
		/// content.
		/// </summary>
		[XmlTextAttribute(DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  string __Value;

		[XmlIgnore]
		public  string Value 
		{
			get 
			{
				return this.__Value;
			}
			set 
			{
				this.__Value = value;
			}
		}

		[XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  bool __VehiclePackageCodeSpecified = true;

		/// <summary>
		/// Assigned through the property, so a fresh status writes VehiclePackageCode="0".
		/// </summary>
		public VehiclePackageStatus() 
		{
			this.VehiclePackageCode = 0;
		}

	
	}

	[SerializableAttribute()]
	[XmlTypeAttribute(TypeName="VehiclePackageErrors")]
	[XmlRootAttribute()]
	public class VehiclePackageErrors
	{
		/// <summary>
		/// XmlElement on the collection field writes each item as its own VehiclePackageError
		/// element directly inside VehiclePackageErrors, with no extra wrapper element.
		/// </summary>
		[XmlElementAttribute("VehiclePackageError", typeof(VehiclePackageError), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  VehiclePackageErrorCollection __VehiclePackageErrorCollection;

		/// <summary>
		/// DispId -4 is the COM enumerator id, which lets COM clients iterate the errors;
		/// enumeration walks the inner collection.
		/// </summary>
		[DispIdAttribute(-4)]
		public IEnumerator GetEnumerator() 
		{
			return this.VehiclePackageErrorCollection.GetEnumerator();
		}

		public  VehiclePackageError Add(VehiclePackageError obj) 
		{
			return this.VehiclePackageErrorCollection.Add(obj);
		}

		[XmlIgnore]
		public  VehiclePackageError this[int index] 
		{
			get 
			{
				return this.VehiclePackageErrorCollection[index];
			}
		}

		[XmlIgnore]
		public  int Count 
		{
			get 
			{
				return this.VehiclePackageErrorCollection.Count;
			}
		}

		public  void Clear() 
		{
			this.VehiclePackageErrorCollection.Clear();
		}

		/// <summary>
		/// Looks the item up by index first so it can be returned after being removed from the
		/// collection.
		/// </summary>
		public  VehiclePackageError Remove(int index) 
		{
			VehiclePackageError obj = this.VehiclePackageErrorCollection[index];
			this.VehiclePackageErrorCollection.Remove(obj);
			return obj;
		}

		public  void Remove(object obj) 
		{
			this.VehiclePackageErrorCollection.Remove(obj);
		}

		/// <summary>
		/// Every member above goes through this getter, which replaces a null field with a new
		/// collection. Assigning null here only defers that creation to the next access.
		/// </summary>
		[XmlIgnore]
		public  VehiclePackageErrorCollection VehiclePackageErrorCollection 
		{
			get 
			{ 
				if (__VehiclePackageErrorCollection == null) 
					__VehiclePackageErrorCollection = new VehiclePackageErrorCollection();
				return this.__VehiclePackageErrorCollection;
			}
			set 
			{
				this.__VehiclePackageErrorCollection = value;
			}
		}
	}
}
