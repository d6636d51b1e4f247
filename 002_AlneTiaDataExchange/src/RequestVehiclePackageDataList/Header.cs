/*
 * Carries a request header: user and transaction identifiers, a password, an embedded Generator,
 * two timestamps and a language code, each mapped to a child element through the public
 * double-underscore fields. The properties wrap those fields. The date setters also raise the
 * matching Specified flag, which the XML serializer checks before writing __CreationDate or
 * __SendDate and sets itself when it reads either element back. The Utc variants convert on the
 * way in and out, so a date set through them is stored as local time.
 */
namespace AlneTia.Data.Exchange.RequestVehiclePackageDataList
{
	using System;
	using System.Xml.Serialization;
	using System.ComponentModel;

    [Serializable]
    [XmlType(TypeName="Header")]
    [XmlRoot]
	public class Header 
	{
		[XmlElement(ElementName="UserID",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="string")] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __UserID;
		[XmlElement(ElementName="UID",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="string")] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __UID;
		[XmlElement(ElementName="UserPassword",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="string")] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __UserPassword;
		[XmlElement(ElementName="TransactionsID",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="string")] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __TransactionsID;
        [XmlElement(Type=typeof(Generator),ElementName="Generator",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public Generator __Generator;
		[XmlElement(ElementName="CreationDate",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="dateTime")] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public DateTime __CreationDate;
		/// <summary>
		/// Paired with __CreationDate by name; while it is false, the serializer omits CreationDate
		/// even though the field holds a date.
		/// </summary>
		[XmlIgnore] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __CreationDateSpecified;
		[XmlElement(ElementName="SendDate",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="dateTime")] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public DateTime __SendDate;
		[XmlIgnore] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __SendDateSpecified;
		[XmlElement(ElementName="LanguageCode",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="string")] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __LanguageCode;

        /// <summary>
        /// Both dates start at the current local time, but their Specified flags stay false, so a
        /// header whose date properties are never assigned serializes without CreationDate and
        /// SendDate.
        /// </summary>
        public Header()
        {
            this.__CreationDate = DateTime.Now;
            this.__SendDate = DateTime.Now;
        }


        [XmlIgnore]
        public string UserID 
        { 
            get
            {
                return this.__UserID; 
            }

            set
            {
                this.__UserID = value;
            }
        }


        [XmlIgnore]
        public string UID 
        { 
            get
            {
                return this.__UID; 
            }

            set
            {
                this.__UID = value;
            }
        }


        [XmlIgnore]
        public string UserPassword 
        { 
            get
            {
                return this.__UserPassword; 
            }

            set
            {
                this.__UserPassword = value;
            }
        }


        [XmlIgnore]
        public string TransactionsID 
        { 
            get
            {
                return this.__TransactionsID; 
            }

            set
            {
                this.__TransactionsID = value;
            }
        }


        [XmlIgnore]
        public Generator Generator 
        { 
            get
            {
                // The first read creates an empty Generator, so from then on the serializer emits
                // a Generator element. If the property is never read or set, __Generator stays
                // null and the element is absent.
                if (this.__Generator == null)
                {
                    this.__Generator = new Generator();
                }
                return this.__Generator; 
            }

            set
            {
                this.__Generator = value;
            }
        }


        [XmlIgnore]     
        public DateTime CreationDate 
        { 
            get
            {
                return this.__CreationDate; 
            }

            set
            {
                this.__CreationDate = value;
                // Any assignment marks the date for output, even one equal to the value the
                // constructor set.
                this.__CreationDateSpecified = true;
            }
        }


        [XmlIgnore]     
        public DateTime CreationDateUtc 
        { 
            get
            {
                // ToUniversalTime treats an Unspecified kind as local, so 12:00 stored in a UTC+1
                // zone reads back as 11:00 UTC.
                return this.__CreationDate.ToUniversalTime(); 
            }

            set
            {
                // The input is converted before it is stored, so 11:00 UTC becomes 12:00 in a
                // UTC+1 zone, and CreationDate then returns that local value.
                this.__CreationDate = value.ToLocalTime();
                this.__CreationDateSpecified = true;
            }
        }


        [XmlIgnore]
        public DateTime SendDate 
        { 
            get
            {
                return this.__SendDate; 
            }

            set
            {
                this.__SendDate = value;
                this.__SendDateSpecified = true;
            }
        }


        [XmlIgnore]
        public DateTime SendDateUtc 
        { 
            get
            {
                return this.__SendDate.ToUniversalTime(); 
            }

            set
            {
                // Shares __SendDate with SendDate, so whichever of the two setters runs last
                // decides the stored value.
                this.__SendDate = value.ToLocalTime();
                this.__SendDateSpecified = true;
            }
        }


        [XmlIgnore]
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
	}
}
