/*
 * Defines the VehiclePackage entry that XmlSerializer maps for a detail-page request, with no
 * nested objects: each value sits in a public double-underscore field that carries the XML mapping
 * and is reached through a same-named XmlIgnore property. Setters of the boolean and integer
 * members also raise a matching __XSpecified flag, which the serializer checks to decide whether
 * that element is written, and every flag starts true. The constructor supplies defaults that also
 * remain after deserialization wherever the incoming XML omits an element.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace AlneTia.Data.Exchange.RequestDetailPage
{
	[Serializable]
	[XmlTypeAttribute(TypeName="VehiclePackage")]
	[XmlRoot]
	public class VehiclePackage {
		/// <remarks/>
		[XmlAttributeAttribute("Index", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __Index;

		/// <remarks/>
		[XmlElementAttribute(ElementName="AlneTiaPackageID", DataType="string", IsNullable=true, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __AlneTiaPackageID;

		/// <remarks/>
		[XmlElementAttribute(ElementName="LocalPackageID", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __LocalPackageID;

		/// <remarks/>
		[XmlElementAttribute(ElementName="FileNumber", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __FileNumber;

		/// <remarks/>
		[XmlElementAttribute(ElementName="LanguageCode", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __LanguageCode;

		/// <remarks/>
		[XmlElementAttribute(ElementName="Format", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __Format;

		/// <remarks/>
		[XmlElementAttribute(ElementName="ForceRefresh", DataType="boolean", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __ForceRefresh;

		/// <remarks/>
		[XmlElementAttribute(ElementName="KindOfReport", DataType="int", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public int __KindOfReport;

		/// <remarks/>
		[XmlElementAttribute(ElementName="incPicture", DataType="boolean", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __incPicture;

		/// <remarks/>
		[XmlElementAttribute(ElementName="incCalculation", DataType="boolean", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __incCalculation;

		/// <remarks/>
		[XmlElementAttribute(ElementName="secureDocument", DataType="boolean", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __secureDocument;

		/// <remarks/>
		[XmlElementAttribute(ElementName="TargetFile", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __TargetFile;


		/// <remarks/>
		[XmlIgnore]
		public string Index {
			get {
				return this.__Index;
			}
			set {
				// The constructor sets this to an empty string rather than null, so the Index
				// attribute is written even when never assigned; setting it to null drops the
				// attribute.
				this.__Index = value;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public string AlneTiaPackageID {
			get {
				return this.__AlneTiaPackageID;
			}
			set {
				// Unlike the other string elements, this one is mapped with IsNullable=true, so a
				// null value is written as an empty element marked xsi:nil="true" instead of being
				// left out.
				this.__AlneTiaPackageID = value;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public string LocalPackageID {
			get {
				return this.__LocalPackageID;
			}
			set {
				this.__LocalPackageID = value;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public string FileNumber {
			get {
				return this.__FileNumber;
			}
			set {
				this.__FileNumber = value;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public string LanguageCode {
			get {
				return this.__LanguageCode;
			}
			set {
				this.__LanguageCode = value;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public string Format {
			get {
				return this.__Format;
			}
			set {
				this.__Format = value;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public bool ForceRefresh {
			get {
				return this.__ForceRefresh;
			}
			set {
				this.__ForceRefresh = value;
				// Not set by the constructor, but its flag starts true, so a new package writes
				// ForceRefresh false; KindOfReport likewise writes 0.
				this.__ForceRefreshSpecified = true;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public int KindOfReport {
			get {
				return this.__KindOfReport;
			}
			set {
				this.__KindOfReport = value;
				this.__KindOfReportSpecified = true;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public bool incPicture {
			get {
				return this.__incPicture;
			}
			set {
				this.__incPicture = value;
				// incPicture, incCalculation and secureDocument raise their flags through these
				// setters, so the values chosen in the constructor are always marked for output.
				this.__incPictureSpecified = true;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public bool incCalculation {
			get {
				return this.__incCalculation;
			}
			set {
				this.__incCalculation = value;
				this.__incCalculationSpecified = true;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public bool secureDocument {
			get {
				return this.__secureDocument;
			}
			set {
				this.__secureDocument = value;
				this.__secureDocumentSpecified = true;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public string TargetFile {
			get {
				return this.__TargetFile;
			}
			set {
				this.__TargetFile = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __ForceRefreshSpecified = true;

		/// <remarks/>
		[XmlIgnoreAttribute()]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __KindOfReportSpecified = true;

		/// <remarks/>
		[XmlIgnoreAttribute()]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __incPictureSpecified = true;

		/// <remarks/>
		[XmlIgnoreAttribute()]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __incCalculationSpecified = true;

		/// <remarks/>
		[XmlIgnoreAttribute()]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __secureDocumentSpecified = true;
		
		public VehiclePackage() {
			// LocalPackageID, FileNumber and TargetFile stay null here and are omitted until
			// assigned, whereas AlneTiaPackageID also stays null but is written as nil;
			// XmlSerializer runs this constructor before reading, so these defaults remain for
			// elements missing from the XML.
			Index = String.Empty;
			LanguageCode = "DE";
			Format = "PDF";
			incPicture = true;
			incCalculation = false;
			secureDocument = true;
		}
		
	}
}
