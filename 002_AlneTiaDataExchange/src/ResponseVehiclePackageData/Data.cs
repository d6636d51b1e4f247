/*
 * Defines XML-mapped value types for vehicle package data, for use with XmlSerializer. The amount
 * types Wage, ReplacementValue and SalvageValue put a currency in a Currency attribute and the
 * decimal amount in the element text. Calculation, DamageDescription and VehicleRemarks likewise
 * pair an href attribute with text content. StatisticData, Location, Images, Image and
 * CarTVInformation hold child elements or attributes using the same scheme: mapped
 * double-underscore fields sit behind XmlIgnore properties, and object-typed properties are
 * created on first read. Images forwards its list operations to a lazily created ImageCollection,
 * whose items appear as repeated Image elements.
 */
namespace AlneTia.Data.Exchange.ResponseVehiclePackageData {
	using System.Xml.Serialization;
	using System;


	/// <summary>
	/// Monetary amount: Currency "EUR" with Value 120.50 serializes as a Currency="EUR" attribute
	/// and 120.50 as the element text.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="Wage")]
	public class Wage {
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Currency", DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Currency;
          
		/// <summary>
		/// Because of XmlText, the amount is the element's content and there is no Value child
		/// element.
		/// </summary>
		[System.Xml.Serialization.XmlTextAttribute(DataType="decimal")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public decimal __Value;
    
		/// <summary>
		/// Währung
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Currency {
			get {
                return __Currency;
			}
			set {
                __Currency = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public decimal Value {
			get {
                return __Value;
			}
			set {
                __Value = value;
                __ValueSpecified = true;
			}
		}

		/// <summary>
		/// Starts true, and this class only ever sets it to true.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __ValueSpecified = true;
        
		/// <summary>
		/// An empty Currency, rather than null, means the attribute is still written as Currency=""
		/// when no currency was set; XmlSerializer leaves out attributes whose value is null.
		/// </summary>
		public Wage() {
            this.Currency = string.Empty;
		}
	}


	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="ReplacementValue")]
	public class ReplacementValue {
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Currency", DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Currency;
          
		[System.Xml.Serialization.XmlTextAttribute(DataType="decimal")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public decimal __Value;
    
		/// <summary>
		/// Währung
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Currency {
			get {
                return __Currency;
			}
			set {
                __Currency = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public decimal Value {
			get {
                return __Value;
			}
			set {
                __Value = value;
                __ValueSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __ValueSpecified = true;
        
		/// <summary>
		/// Uses the same default as Wage, so a new ReplacementValue always carries a Currency
		/// attribute, possibly empty.
		/// </summary>
		public ReplacementValue() {
            this.Currency = string.Empty;
		}
	}


	/// <summary>
	/// Text content with an optional href attribute: a null href is left out of the XML, and a null
	/// Value gives an element with no text.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="Calculation")]
	public class Calculation {
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="href", DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __href;
          
		[System.Xml.Serialization.XmlTextAttribute(DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Value;
    
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string href {
			get {
                return __href;
			}
			set {
                __href = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Value {
			get {
                return __Value;
			}
			set {
                __Value = value;
			}
		}
	}


	/// <summary>
	/// Three optional string child elements; any that are null are omitted because IsNullable is
	/// false, so a Location with only a post code set writes just LocationPostCode.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="Location")]
	public class Location {
          
		[System.Xml.Serialization.XmlElementAttribute(ElementName="LocationCountry", IsNullable=false, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __LocationCountry;
          
		[System.Xml.Serialization.XmlElementAttribute(ElementName="LocationPostCode", IsNullable=false, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __LocationPostCode;
          
		[System.Xml.Serialization.XmlElementAttribute(ElementName="LocationRegion", IsNullable=false, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __LocationRegion;
    
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string LocationCountry {
			get {
                return __LocationCountry;
			}
			set {
                __LocationCountry = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string LocationPostCode {
			get {
                return __LocationPostCode;
			}
			set {
                __LocationPostCode = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string LocationRegion {
			get {
                return __LocationRegion;
			}
			set {
                __LocationRegion = value;
			}
		}
	}


	/// <summary>
	/// Uses the same href-plus-text layout as Calculation.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="DamageDescription")]
	public class DamageDescription {
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="href", DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __href;
          
		[System.Xml.Serialization.XmlTextAttribute(DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Value;
    
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string href {
			get {
                return __href;
			}
			set {
                __href = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Value {
			get {
                return __Value;
			}
			set {
                __Value = value;
			}
		}
	}


	/// <summary>
	/// Again an href attribute plus element text, with both values passed through unchanged.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="VehicleRemarks")]
	public class VehicleRemarks {
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="href", DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __href;
          
		[System.Xml.Serialization.XmlTextAttribute(DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Value;
    
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string href {
			get {
                return __href;
			}
			set {
                __href = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Value {
			get {
                return __Value;
			}
			set {
                __Value = value;
			}
		}
	}

	/// <summary>
	/// Statistische Daten wie das Restwertergebnis
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="StatisticData")]
	public class StatisticData {
          
		/// <summary>
		/// A null CalculationRemarks is omitted, while SalvageValue appears once its property has
		/// been read or set.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="CalculationRemarks", IsNullable=false, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __CalculationRemarks;
          
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(SalvageValue), ElementName="SalvageValue", IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public SalvageValue __SalvageValue;
    
		/// <summary>
		/// Statistische Anmerkungen
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string CalculationRemarks {
			get {
                return __CalculationRemarks;
			}
			set {
                __CalculationRemarks = value;
			}
		}

		/// <summary>
		/// Verwertungserlös
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public SalvageValue SalvageValue {
			get {
               // Lazy creation: code that only reads StatisticData.SalvageValue.Value still adds a
               // SalvageValue element, with amount 0 and no Currency attribute.
               if(this.__SalvageValue == null) {
                	this.__SalvageValue = new SalvageValue();     
			   }
                return __SalvageValue;
			}
			set {
                __SalvageValue = value;
			}
		}
	}


	/// <summary>
	/// Unlike Wage and ReplacementValue it has no constructor, so Currency stays null and the
	/// Currency attribute is left out until assigned.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="SalvageValue")]
	public class SalvageValue {
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Currency", DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Currency;
          
		[System.Xml.Serialization.XmlTextAttribute(DataType="decimal")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public decimal __Value;
    
		/// <summary>
		/// Währung
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Currency {
			get {
                return __Currency;
			}
			set {
                __Currency = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public decimal Value {
			get {
                return __Value;
			}
			set {
                __Value = value;
                __ValueSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __ValueSpecified = true;
	}

	/// <summary>
	/// Collection wrapper whose only mapped member is the image list; Add, the indexer, Count,
	/// Clear and both Remove overloads forward to ImageCollection.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="Images")]
	public class Images {
          
		/// <summary>
		/// XmlElement on a collection member makes XmlSerializer write each item as an Image
		/// element directly inside this type's element, with no extra wrapper element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Image), ElementName="Image", IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public ImageCollection __ImageCollection;
    
		/// <summary>
		/// DispId -4 marks this as the enumerator method for COM clients. In C#, foreach over
		/// Images works through this public GetEnumerator by pattern, even though Images does not
		/// declare IEnumerable.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		public System.Collections.IEnumerator GetEnumerator() {
			return this.ImageCollection.GetEnumerator();
		}

		/// <summary>
		/// Returns whatever ImageCollection.Add returns, so the call can be used inline.
		/// </summary>
		public Image Add(Image obj) {
			return this.ImageCollection.Add(obj);
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Image this[int index] {
			get {
				return this.ImageCollection[index];
			}
		}

		/// <summary>
		/// gibt die Anzahl der enthaltenen Objekte zurück
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int Count {
			// On a fresh Images, reading Count creates an empty ImageCollection through the
			// property below; an empty list writes no Image elements.
			get {
				return this.ImageCollection.Count;
			}
		}

		/// <summary>
		/// Löscht alle Einträge
		/// </summary>
		public void Clear() {
			this.ImageCollection.Clear();
		}

		/// <summary>
		/// Löscht ein Objekt aus der ArrayList
		/// </summary>
		public Image Remove(int index) {
			// Looks the item up by position first, then removes it through ImageCollection.Remove
			// and returns it so the caller keeps the removed Image.
			Image obj = this.ImageCollection[index];
			this.ImageCollection.Remove(obj);
			return obj;
		}

		/// <summary>
		/// Löscht ein Objekt aus der ArrayList
		/// </summary>
		public void Remove(object obj) {
			// Takes object, so any value can be passed; it is handed to ImageCollection.Remove
			// unchanged.
			this.ImageCollection.Remove(obj);
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public ImageCollection ImageCollection {
			get {
               // Created on first access, so every forwarding member above can rely on a non-null
               // list; assigning null through the setter just produces a fresh empty list on the
               // next access.
               if(this.__ImageCollection == null) {
                	this.__ImageCollection = new ImageCollection();     
			   }
                return __ImageCollection;
			}
			set {
                __ImageCollection = value;
			}
		}
	}


	/// <summary>
	/// Bildinfo
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="Image")]
	public class Image {
		/// <summary>
		/// Index, href, Description and ImageTyp are attributes of the Image element, and Value is
		/// its text.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Index", DataType="int")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public int __Index;
          
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="href", DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __href;
          
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Description", DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Description;
          
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ImageTyp", DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __ImageTyp;
          
		/// <summary>
		/// A null Value gives an Image element with attributes only.
		/// </summary>
		[System.Xml.Serialization.XmlTextAttribute(DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Value;
    
		/// <summary>
		/// index des bildes
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int Index {
			get {
                return __Index;
			}
			set {
                __Index = value;
                __IndexSpecified = true;
			}
		}

		/// <summary>
		/// image url
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string href {
			get {
                return __href;
			}
			set {
                __href = value;
			}
		}

		/// <summary>
		/// bildinformationen
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Description {
			get {
                return __Description;
			}
			set {
                __Description = value;
			}
		}

		/// <summary>
		/// Bildtyp
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string ImageTyp {
			get {
                return __ImageTyp;
			}
			set {
                __ImageTyp = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Value {
			get {
                return __Value;
			}
			set {
                __Value = value;
			}
		}

		/// <summary>
		/// Starts true, and the Index setter only sets it to true, so in this code it stays true
		/// unless a caller clears it.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __IndexSpecified = true;
	}

	/// <summary>
	/// CarTV-relevante Informationen
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="CarTVInformation")]
	public class CarTVInformation {
          
		[System.Xml.Serialization.XmlElementAttribute(ElementName="CarTVUserID", IsNullable=false, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __CarTVUserID;
          
		[System.Xml.Serialization.XmlElementAttribute(ElementName="CarTVObjectID", IsNullable=false, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __CarTVObjectID;
    
		/// <summary>
		/// CarTV-Kundennummer
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string CarTVUserID {
			get {
                return __CarTVUserID;
			}
			set {
                __CarTVUserID = value;
			}
		}

		/// <summary>
		/// CarTV-Inserieren-Schlüssel
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string CarTVObjectID {
			get {
                return __CarTVObjectID;
			}
			set {
                __CarTVObjectID = value;
			}
		}
        
		/// <summary>
		/// Empty strings instead of null make both CarTVUserID and CarTVObjectID appear as empty
		/// elements even when never set, since null members with IsNullable false are omitted.
		/// </summary>
		public CarTVInformation() {
            this.CarTVUserID = string.Empty;
            this.CarTVObjectID = string.Empty;
		}
	}
}
