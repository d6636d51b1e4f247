/*
 * Defines the XML-serializable object model of a used-car market analysis response: error and log
 * lists, vehicle packages with query details, a car list, and price and mileage figures. Most
 * members follow one pattern: public fields prefixed with two underscores carry the XmlSerializer
 * attributes and fix the XML shape, while matching properties marked XmlIgnore wrap them for code.
 * Every object- or collection-valued property creates its backing object on first read, so callers
 * can add items without null checks. List wrappers forward Add, indexing, Count, Clear and Remove
 * to an inner typed collection, except CarList.Add, which keeps cars ordered by price.
 */
namespace AlneTia.Data.Exchange.ResponseMarketAnalysisForUsedCars
{
	using System;
	using System.Xml.Serialization;
	using System.Collections;
	using System.Xml.Schema;
	using System.ComponentModel;
	using System.Runtime.InteropServices;


	/// <summary>
	/// Wraps Error items written as repeated Error child elements directly under Errors, with no
	/// wrapping element, because the collection field uses XmlElement rather than XmlArray; XmlRoot
	/// lets the class also be serialized as a document on its own.
	/// </summary>
	[SerializableAttribute()]
	[XmlTypeAttribute(TypeName="Errors")]
	[XmlRootAttribute()]
	public class Errors 
	{
		/// <summary>
		/// Backing list the serializer reads and fills; it stays null until ErrorCollection is
		/// first read, and a null or empty list writes no Error children.
		/// </summary>
		[XmlElementAttribute("Error", Type=typeof(Error), IsNullable=false, Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public ErrorCollection __ErrorCollection;

		/// <summary>
		/// DispId -4 marks this as the COM enumerator member; the public GetEnumerator also lets C#
		/// foreach iterate an Errors instance directly, and on an untouched instance it creates an
		/// empty list rather than failing.
		/// </summary>
		[DispIdAttribute(-4)]
		public IEnumerator GetEnumerator() 
		{
			return this.ErrorCollection.GetEnumerator();
		}

		public Error Add(Error obj) 
		{
			return this.ErrorCollection.Add(obj);
		}

		[XmlIgnoreAttribute()]
		public Error this[int index] 
		{
			get 
			{
				return this.ErrorCollection[index];
			}
		}

		[XmlIgnoreAttribute()]
		public int Count 
		{
			get 
			{
				return this.ErrorCollection.Count;
			}
		}

		public void Clear() 
		{
			this.ErrorCollection.Clear();
		}

		/// <summary>
		/// Looks the item up by position, then removes it by value, so the caller gets back the
		/// Error that was taken out.
		/// </summary>
		public Error Remove(int index) 
		{
			Error tItem = this.ErrorCollection[index];
			this.ErrorCollection.Remove(tItem);
			return tItem;
		}

		public void Remove(Object obj) 
		{
			this.ErrorCollection.Remove(obj);
		}

		/// <summary>
		/// Every member above goes through this accessor, so the first read replaces a null backing
		/// field with an empty collection; assigning null is allowed and only re-triggers creation
		/// on the next read.
		/// </summary>
		[XmlIgnoreAttribute()]
		public ErrorCollection ErrorCollection 
		{
			get 
			{
				if( null == this.__ErrorCollection ) 
				{
					this.__ErrorCollection = new ErrorCollection();
				}
				return this.__ErrorCollection;
			}
			set 
			{
				this.__ErrorCollection = value;
			}
		}

	}

	/// <summary>
	/// One error message, carried as an unqualified Text attribute on its Error element.
	/// </summary>
	[SerializableAttribute()]
	[XmlTypeAttribute(TypeName="Error")]
	[XmlRootAttribute()]
	public class Error 
	{
		[XmlAttributeAttribute(AttributeName="Text", Form=XmlSchemaForm.Unqualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.String __Text;

		[XmlIgnoreAttribute()]
		public string Text 
		{
			get 
			{
				return this.__Text;
			}
			set 
			{
				this.__Text = value;
			}
		}

		/// <summary>
		/// Starting Text as empty makes the serializer write Text=""; a null string attribute would
		/// be left out entirely.
		/// </summary>
		public Error() 
		{
			this.Text = System.String.Empty;
		}
	}

	/// <summary>
	/// Same wrapper pattern as Errors, for Entry items written as repeated Entry elements under
	/// Log.
	/// </summary>
	[SerializableAttribute()]
	[XmlTypeAttribute(TypeName="Log")]
	[XmlRootAttribute()]
	public class Log 
	{
		[XmlElementAttribute("Entry", Type=typeof(Entry), IsNullable=false, Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public EntryCollection __EntryCollection;

		[DispIdAttribute(-4)]
		public IEnumerator GetEnumerator() 
		{
			return this.EntryCollection.GetEnumerator();
		}

		public Entry Add(Entry obj) 
		{
			return this.EntryCollection.Add(obj);
		}

		[XmlIgnoreAttribute()]
		public Entry this[int index] 
		{
			get 
			{
				return this.EntryCollection[index];
			}
		}

		[XmlIgnoreAttribute()]
		public int Count 
		{
			get 
			{
				return this.EntryCollection.Count;
			}
		}

		public void Clear() 
		{
			this.EntryCollection.Clear();
		}

		public Entry Remove(int index) 
		{
			Entry tItem = this.EntryCollection[index];
			this.EntryCollection.Remove(tItem);
			return tItem;
		}

		public void Remove(Object obj) 
		{
			this.EntryCollection.Remove(obj);
		}

		[XmlIgnoreAttribute()]
		public EntryCollection EntryCollection 
		{
			get 
			{
				if( null == this.__EntryCollection ) 
				{
					this.__EntryCollection = new EntryCollection();
				}
				return this.__EntryCollection;
			}
			set 
			{
				this.__EntryCollection = value;
			}
		}

	}

	[SerializableAttribute()]
	[XmlTypeAttribute(TypeName="Entry")]
	[XmlRootAttribute()]
	public class Entry 
	{
		[XmlAttributeAttribute(AttributeName="Text", Form=XmlSchemaForm.Unqualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.String __Text;

		[XmlIgnoreAttribute()]
		public string Text 
		{
			get 
			{
				return this.__Text;
			}
			set 
			{
				this.__Text = value;
			}
		}

		/// <summary>
		/// As with Error, an empty default makes the Text attribute appear even when no text was
		/// set.
		/// </summary>
		public Entry() 
		{
			this.Text = System.String.Empty;
		}
	}

	/// <summary>
	/// Same wrapper pattern again, holding one VehiclePackage element per analysed vehicle.
	/// </summary>
	[SerializableAttribute()]
	[XmlTypeAttribute(TypeName="VehiclePackages")]
	[XmlRootAttribute()]
	public class VehiclePackages 
	{
		[XmlElementAttribute("VehiclePackage", Type=typeof(VehiclePackage), IsNullable=false, Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public VehiclePackageCollection __VehiclePackageCollection;

		[DispIdAttribute(-4)]
		public IEnumerator GetEnumerator() 
		{
			return this.VehiclePackageCollection.GetEnumerator();
		}

		public VehiclePackage Add(VehiclePackage obj) 
		{
			return this.VehiclePackageCollection.Add(obj);
		}

		[XmlIgnoreAttribute()]
		public VehiclePackage this[int index] 
		{
			get 
			{
				return this.VehiclePackageCollection[index];
			}
		}

		[XmlIgnoreAttribute()]
		public int Count 
		{
			get 
			{
				return this.VehiclePackageCollection.Count;
			}
		}

		public void Clear() 
		{
			this.VehiclePackageCollection.Clear();
		}

		public VehiclePackage Remove(int index) 
		{
			VehiclePackage tItem = this.VehiclePackageCollection[index];
			this.VehiclePackageCollection.Remove(tItem);
			return tItem;
		}

		public void Remove(Object obj) 
		{
			this.VehiclePackageCollection.Remove(obj);
		}

		[XmlIgnoreAttribute()]
		public VehiclePackageCollection VehiclePackageCollection 
		{
			get 
			{
				if( null == this.__VehiclePackageCollection ) 
				{
					this.__VehiclePackageCollection = new VehiclePackageCollection();
				}
				return this.__VehiclePackageCollection;
			}
			set 
			{
				this.__VehiclePackageCollection = value;
			}
		}

	}

	/// <summary>
	/// One analysed vehicle: Index as an attribute, identifiers and language as child elements,
	/// nested query, car, overview and status objects, and decimal price and mileage figures.
	/// </summary>
	[SerializableAttribute()]
	[XmlTypeAttribute(TypeName="VehiclePackage")]
	[XmlRootAttribute()]
	public class VehiclePackage 
	{

		/// <summary>
		/// Index is the element's only attribute; the constructor sets it to empty so the attribute
		/// is always written.
		/// </summary>
		[XmlAttributeAttribute(AttributeName="Index", Form=XmlSchemaForm.Unqualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.String __Index;

		/// <summary>
		/// String elements declared with IsNullable=false are omitted entirely while null instead
		/// of being written with xsi:nil.
		/// </summary>
		[XmlElementAttribute("AlneTiaMAVehicleID", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.String __AlneTiaMAVehicleID;

		[XmlElementAttribute("AlneTiaPackageID", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.String __AlneTiaPackageID;

		[XmlElementAttribute("LocalPackageID", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.String __LocalPackageID;

		[XmlElementAttribute("FileNumber", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.String __FileNumber;

		[XmlElementAttribute("LanguageCode", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.String __LanguageCode;

		[XmlElementAttribute("QueryInfo", Type=typeof(QueryInfo), IsNullable=false, Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public QueryInfo __QueryInfo;

		[XmlElementAttribute("CarList", Type=typeof(CarList), IsNullable=false, Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public CarList __CarList;

		/// <summary>
		/// Unlike the string members, these private decimals are serialized through their public
		/// properties below, which carry the XmlElement attributes; as value types with no
		/// Specified flag they are always written, as 0 when never set.
		/// </summary>
		private decimal corridorMinimum;

		private decimal corridorMaximum;

		private decimal minPrice;

		private decimal maxPrice;

		private decimal averagePrice;

		private decimal wbwAnalyse;

		private decimal minMileage;

		private decimal maxMileage;

		private decimal averageMileage;

		[XmlElementAttribute("OverviewDocument", Type=typeof(OverviewDocument), IsNullable=false, Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public OverviewDocument __OverviewDocument;

		[XmlElementAttribute("VehiclePackageStatus", Type=typeof(VehiclePackageStatus), IsNullable=false, Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public VehiclePackageStatus __VehiclePackageStatus;

		[XmlIgnoreAttribute()]
		public string Index 
		{
			get 
			{
				return this.__Index;
			}
			set 
			{
				this.__Index = value;
			}
		}

		[XmlIgnoreAttribute()]
		public string AlneTiaMAVehicleID 
		{
			get 
			{
				return __AlneTiaMAVehicleID;
			}
			set 
			{
				__AlneTiaMAVehicleID = value;
			}
		}

		[XmlIgnoreAttribute()]
		public string AlneTiaPackageID 
		{
			get 
			{
				return __AlneTiaPackageID;
			}
			set 
			{
				__AlneTiaPackageID = value;
			}
		}

		[XmlIgnoreAttribute()]
		public string LocalPackageID 
		{
			get 
			{
				return this.__LocalPackageID;
			}
			set 
			{
				this.__LocalPackageID = value;
			}
		}

		[XmlIgnoreAttribute()]
		public string FileNumber 
		{
			get 
			{
				return this.__FileNumber;
			}
			set 
			{
				this.__FileNumber = value;
			}
		}

		[XmlIgnoreAttribute()]
		public string LanguageCode 
		{
			get 
			{
				return this.__LanguageCode;
			}
			set 
			{
				this.__LanguageCode = value;
			}
		}

		/// <summary>
		/// Even a read only meant to inspect this plants an empty QueryInfo, which is then written
		/// as an element; test the backing field to check whether one was supplied.
		/// </summary>
		[XmlIgnoreAttribute()]
		public QueryInfo QueryInfo 
		{
			get 
			{
				if( null == this.__QueryInfo ) 
				{
					this.__QueryInfo = new QueryInfo();
				}
				return this.__QueryInfo;
			}
			set 
			{
				this.__QueryInfo = value;
			}
		}

		[XmlIgnoreAttribute()]
		public CarList CarList 
		{
			get 
			{
				if( null == this.__CarList ) 
				{
					this.__CarList = new CarList();
				}
				return this.__CarList;
			}
			set 
			{
				this.__CarList = value;
			}
		}

		/// <summary>
		/// The element name is given explicitly, so renaming the property leaves the XML unchanged.
		/// </summary>
		[XmlElementAttribute(ElementName="CorridorMinimum")]
		public decimal CorridorMinimum
		{
			get {return this.corridorMinimum;}
			set {this.corridorMinimum = value;}
		}
		[XmlElementAttribute(ElementName="CorridorMaximum")]
		public decimal CorridorMaximum
		{
			get {return this.corridorMaximum;}
			set {this.corridorMaximum = value;}
		}
		[XmlElementAttribute(ElementName="MinPrice")]
		public decimal MinPrice
		{
			get {return this.minPrice;}
			set {this.minPrice = value;}
		}
		[XmlElementAttribute(ElementName="MaxPrice")]
		public decimal MaxPrice
		{
			get {return this.maxPrice;}
			set {this.maxPrice = value;}
		}
		[XmlElementAttribute(ElementName="AveragePrice")]
		public decimal AveragePrice
		{
			get {return this.averagePrice;}
			set {this.averagePrice = value;}
		}
		[XmlElementAttribute(ElementName="WBWAnalyse")]
		public decimal WBWAnalyse
		{
			get {return this.wbwAnalyse;}
			set {this.wbwAnalyse = value;}
		}
		[XmlElementAttribute(ElementName="MinMileage")]
		public decimal MinMileage
		{
			get {return this.minMileage;}
			set {this.minMileage = value;}
		}
		[XmlElementAttribute(ElementName="MaxMileage")]
		public decimal MaxMileage
		{
			get {return this.maxMileage;}
			set {this.maxMileage = value;}
		}
		[XmlElementAttribute(ElementName="AverageMileage")]
		public decimal AverageMileage
		{
			get {return this.averageMileage;}
			set {this.averageMileage = value;}
		}

		/// <summary>
		/// Like QueryInfo, reading this getter creates the object, after which an OverviewDocument
		/// element is serialized.
		/// </summary>
		[XmlIgnoreAttribute()]
		public OverviewDocument OverviewDocument 
		{
			get 
			{
				if( null == this.__OverviewDocument ) 
				{
					this.__OverviewDocument = new OverviewDocument();
				}
				return this.__OverviewDocument;
			}
			set 
			{
				this.__OverviewDocument = value;
			}
		}

		/// <summary>
		/// Reading this getter likewise creates a VehiclePackageStatus that will then be
		/// serialized.
		/// </summary>
		[XmlIgnoreAttribute()]
		public VehiclePackageStatus VehiclePackageStatus 
		{
			get 
			{
				if( null == this.__VehiclePackageStatus ) 
				{
					this.__VehiclePackageStatus = new VehiclePackageStatus();
				}
				return this.__VehiclePackageStatus;
			}
			set 
			{
				this.__VehiclePackageStatus = value;
			}
		}

		/// <summary>
		/// Only Index is initialized; the other string elements stay null and are left out until
		/// assigned.
		/// </summary>
		public VehiclePackage() 
		{
			this.Index = System.String.Empty;

		}
	}

	/// <summary>
	/// Query details for one package: two plain string elements plus a nested SearchQueryList.
	/// </summary>
	[SerializableAttribute()]
	[XmlTypeAttribute(TypeName="QueryInfo")]
	[XmlRootAttribute()]
	public class QueryInfo 
	{
		/// <summary>
		/// The lowercase element names must match incoming XML exactly, since XML names are
		/// case-sensitive.
		/// </summary>
		[XmlElementAttribute("searchQuery", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.String __searchQuery;

		[XmlElementAttribute("searchPerformed", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.String __searchPerformed;

		[XmlElementAttribute("SearchQueryList", Type=typeof(SearchQueryList), IsNullable=false, Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public SearchQueryList __SearchQueryList;

		[XmlIgnoreAttribute()]
		public string searchQuery 
		{
			get 
			{
				return this.__searchQuery;
			}
			set 
			{
				this.__searchQuery = value;
			}
		}

		[XmlIgnoreAttribute()]
		public string searchPerformed 
		{
			get 
			{
				return this.__searchPerformed;
			}
			set 
			{
				this.__searchPerformed = value;
			}
		}

		[XmlIgnoreAttribute()]
		public SearchQueryList SearchQueryList 
		{
			get 
			{
				if( null == this.__SearchQueryList ) 
				{
					this.__SearchQueryList = new SearchQueryList();
				}
				return this.__SearchQueryList;
			}
			set 
			{
				this.__SearchQueryList = value;
			}
		}

	}

	/// <summary>
	/// Holds the ranked search parameters as repeated SearchParameter elements plus an integer
	/// ListCount attribute.
	/// </summary>
	[SerializableAttribute()]
	[XmlTypeAttribute(TypeName="SearchQueryList")]
	[XmlRootAttribute()]
	public class SearchQueryList 
	{
		/// <summary>
		/// ListCount is stored apart from the collection; nothing here keeps it equal to Count, and
		/// it changes only when assigned.
		/// </summary>
		[XmlAttributeAttribute(AttributeName="ListCount", Form=XmlSchemaForm.Unqualified, DataType="int")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Int32 __ListCount;

		[XmlElementAttribute("SearchParameter", Type=typeof(SearchParameter), IsNullable=false, Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public SearchParameterCollection __SearchParameterCollection;

		[DispIdAttribute(-4)]
		public IEnumerator GetEnumerator() 
		{
			return this.SearchParameterCollection.GetEnumerator();
		}

		public SearchParameter Add(SearchParameter obj) 
		{
			return this.SearchParameterCollection.Add(obj);
		}

		[XmlIgnoreAttribute()]
		public SearchParameter this[int index] 
		{
			get 
			{
				return this.SearchParameterCollection[index];
			}
		}

		[XmlIgnoreAttribute()]
		public int Count 
		{
			get 
			{
				return this.SearchParameterCollection.Count;
			}
		}

		public void Clear() 
		{
			this.SearchParameterCollection.Clear();
		}

		public SearchParameter Remove(int index) 
		{
			SearchParameter tItem = this.SearchParameterCollection[index];
			this.SearchParameterCollection.Remove(tItem);
			return tItem;
		}

		public void Remove(Object obj) 
		{
			this.SearchParameterCollection.Remove(obj);
		}

		[XmlIgnoreAttribute()]
		public int ListCount 
		{
			get 
			{
				return this.__ListCount;
			}
			// Assigning through the property also marks the value as specified, so it is written
			// even after the flag was cleared.
			set 
			{
				this.__ListCount = value;
				this.__ListCountSpecified = true;
			}
		}

		[XmlIgnoreAttribute()]
		public SearchParameterCollection SearchParameterCollection 
		{
			get 
			{
				if( null == this.__SearchParameterCollection ) 
				{
					this.__SearchParameterCollection = new SearchParameterCollection();
				}
				return this.__SearchParameterCollection;
			}
			set 
			{
				this.__SearchParameterCollection = value;
			}
		}

		/// <summary>
		/// Follows the XmlSerializer Specified convention for __ListCount: the ListCount attribute
		/// is written only while this is true, and the serializer sets it when the attribute is
		/// read; it starts true, so the attribute appears unless code clears it.
		/// </summary>
		[XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __ListCountSpecified = true;

		/// <summary>
		/// Going through the setter sets ListCount to 0 and marks it specified, so an empty list
		/// writes ListCount="0".
		/// </summary>
		public SearchQueryList() 
		{
			this.ListCount = ((System.Int32)(0));
		}
	}

	/// <summary>
	/// One search parameter, with Rank and Parameters both carried as string attributes.
	/// </summary>
	[SerializableAttribute()]
	[XmlTypeAttribute(TypeName="SearchParameter")]
	[XmlRootAttribute()]
	public class SearchParameter 
	{
		[XmlAttributeAttribute(AttributeName="Rank", Form=XmlSchemaForm.Unqualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.String __Rank;

		[XmlAttributeAttribute(AttributeName="Parameters", Form=XmlSchemaForm.Unqualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.String __Parameters;

		[XmlIgnoreAttribute()]
		public string Rank 
		{
			get 
			{
				return this.__Rank;
			}
			set 
			{
				this.__Rank = value;
			}
		}

		[XmlIgnoreAttribute()]
		public string Parameters 
		{
			get 
			{
				return this.__Parameters;
			}
			set 
			{
				this.__Parameters = value;
			}
		}

		/// <summary>
		/// Rank defaults to the string "0"; Parameters stays null and is omitted until set.
		/// </summary>
		public SearchParameter() 
		{
			this.Rank = "0";
		}
	}

	/// <summary>
	/// Cars of one package, written as repeated Car elements with total, ListCount, CompleteCount
	/// and DoublesCount attributes; Add keeps them in ascending price order.
	/// </summary>
	[SerializableAttribute()]
	[XmlTypeAttribute(TypeName="CarList")]
	[XmlRootAttribute()]
	public class CarList 
	{
		[XmlAttributeAttribute(AttributeName="total", Form=XmlSchemaForm.Unqualified, DataType="boolean")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Boolean __total;

		/// <summary>
		/// Unlike SearchQueryList, ListCount here is a string attribute; the constructor starts it
		/// at "0".
		/// </summary>
		[XmlAttributeAttribute(AttributeName="ListCount", Form=XmlSchemaForm.Unqualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.String __ListCount;

		/// <summary>
		/// These counts are public int fields with no Specified flag, so both attributes are always
		/// written, as 0 by default.
		/// </summary>
		[XmlAttributeAttribute(AttributeName="CompleteCount", Form=XmlSchemaForm.Unqualified, DataType="int")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Int32 completeCount;

		[XmlAttributeAttribute(AttributeName="DoublesCount", Form=XmlSchemaForm.Unqualified, DataType="int")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Int32 doublesCount;

		[XmlElementAttribute("Car", Type=typeof(Car), IsNullable=false, Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public CarCollection __CarCollection;

		[DispIdAttribute(-4)]
		public IEnumerator GetEnumerator() 
		{
			return this.CarCollection.GetEnumerator();
		}

		/// <summary>
		/// Inserts obj so a list already in ascending price order stays that way, comparing whole
		/// numbers from Convert.ToInt32 of Price.Value. A price at or above the last car's is
		/// appended; otherwise obj goes before the first car with a strictly higher price, so equal
		/// prices keep arrival order. Example: prices 100, 200, 300; adding 150 fails the
		/// last-price test, the loop passes 100 and inserts at index 1, giving 100, 150, 200, 300,
		/// while adding 300 is appended after the existing 300.
		/// </summary>
		public Car Add(Car obj) 
		{
			try
			{
				// Stays 0 when the list is empty or its last slot is null, so any non-negative
				// price is then simply appended.
				int lastCarPrice=0;

				int currentCarPrice=Convert.ToInt32(obj.Price.Value);

				if(this.CarCollection.Count >0)
				{
					if ( this.CarCollection[0] != null )
					{
						int firstCarPrice=Convert.ToInt32(this.CarCollection[0].Price.Value);
					}
				}
				if(this.CarCollection.Count >0)
				{
					if ( this.CarCollection[this.CarCollection.Count-1] != null )
					{
						lastCarPrice = Convert.ToInt32(this.CarCollection[this.CarCollection.Count-1].Price.Value);
					}
				}
				
				// Fast path for the common case of cars arriving cheapest first; also covers the
				// first car.
				if (currentCarPrice >= lastCarPrice)
				{
					return this.CarCollection.Add(obj);
				}


				// Reached only when the new price is below lastCarPrice; when the last car is
				// present its price is higher, so the loop inserts at the latest just before it,
				// and the method then returns obj itself.
				for(int i=0 ; i< this.CarCollection.Count; i++)
				{
					int iCarPrice= Convert.ToInt32(this.CarCollection[i].Price.Value);
				
					if(currentCarPrice < iCarPrice)
					{
						this.CarCollection.Insert(i, obj);
						break;
					}
				}
				return obj;
			}
			catch
			{
				// Any exception in the ordering logic, such as Convert.ToInt32 failing on a
				// Price.Value, falls back to appending obj at the end without sorting.
				return this.CarCollection.Add(obj);
			}
		}

		[XmlIgnoreAttribute()]
		public Car this[int index] 
		{
			get 
			{
				return this.CarCollection[index];
			}
		}

		[XmlIgnoreAttribute()]
		public int Count 
		{
			get 
			{
				return this.CarCollection.Count;
			}
		}

		public void Clear() 
		{
			this.CarCollection.Clear();
		}

		/// <summary>
		/// Looks the car up by position, then removes it by value and returns it.
		/// </summary>
		public Car Remove(int index) 
		{
			Car tItem = this.CarCollection[index];
			this.CarCollection.Remove(tItem);
			return tItem;
		}

		public void Remove(Object obj) 
		{
			this.CarCollection.Remove(obj);
		}

		/// <summary>
		/// The setter also marks total as specified, so an assigned value is always written.
		/// </summary>
		[XmlIgnoreAttribute()]
		public bool total 
		{
			get 
			{
				return this.__total;
			}
			set 
			{
				this.__total = value;
				this.__totalSpecified = true;
			}
		}

		[XmlIgnoreAttribute()]
		public string ListCount 
		{
			get 
			{
				return this.__ListCount;
			}
			set 
			{
				this.__ListCount = value;
			}
		}

		[XmlIgnoreAttribute()]
		public int CompleteCount
		{
			get 
			{
				return this.completeCount;
			}
			set 
			{
				this.completeCount = value;
			}
		}
		[XmlIgnoreAttribute()]
		public int DoublesCount
		{
			get 
			{
				return this.doublesCount;
			}
			set 
			{
				this.doublesCount = value;
			}
		}

		/// <summary>
		/// Lazy accessor shared by Add, the indexer, Count and the other list members.
		/// </summary>
		[XmlIgnoreAttribute()]
		public CarCollection CarCollection 
		{
			get 
			{
				if( null == this.__CarCollection ) 
				{
					this.__CarCollection = new CarCollection();
				}
				return this.__CarCollection;
			}
			set 
			{
				this.__CarCollection = value;
			}
		}

		/// <summary>
		/// Specified flag for the total attribute under the XmlSerializer convention; while true,
		/// total is written even when false.
		/// </summary>
		[XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __totalSpecified = true;

		/// <summary>
		/// Sets the flag and ListCount explicitly; total stays false, so a new list serializes as
		/// total="false" ListCount="0" CompleteCount="0" DoublesCount="0" with no Car children.
		/// </summary>
		public CarList() 
		{
			this.__totalSpecified = true;
			this.ListCount = ((System.String)("0"));
		}
	}

}
