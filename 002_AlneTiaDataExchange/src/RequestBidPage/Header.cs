/*
 * Carries the identification and timing block of a RequestBidPage document: user and transaction
 * identifiers, a nested Generator, two timestamps and a language code, each mapped to a qualified
 * XML element. The string members pass straight through and are omitted from the XML while null.
 * The two dates behave differently: the constructor fills them with the current local time, but
 * their Specified flags start false, so they reach the output only after one of the date
 * properties is assigned. The Utc variants read and write the same fields as the local ones and
 * convert on the way.
 */
namespace AlneTia.Data.Exchange.RequestBidPage {
    using System;
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Header")]
    public partial class Header {
        [XmlElementAttribute(ElementName="UserID", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __UserID;

        [XmlElementAttribute(ElementName="UID", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __UID;

        [XmlElementAttribute(ElementName="UserPassword", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __UserPassword;

        [XmlElementAttribute(ElementName="TransactionsID", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __TransactionsID;

        [XmlElementAttribute(Type=typeof(Generator), ElementName="Generator", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Generator __Generator;

        [XmlElementAttribute(ElementName="CreationDate", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __CreationDate;

        /// <summary>
        /// XmlSerializer reads this flag by naming convention. While it is false, CreationDate is
        /// skipped even though the field holds the construction time. The CreationDate and
        /// CreationDateUtc setters are the only members here that set it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CreationDateSpecified;

        [XmlElementAttribute(ElementName="SendDate", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __SendDate;

        /// <summary>
        /// The same rule applies to SendDate: SendDate or SendDateUtc sets this flag, and until
        /// then the element is left out.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __SendDateSpecified;

        [XmlElementAttribute(ElementName="LanguageCode", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __LanguageCode;


        public Header() {
            // DateTime.Now has Kind Local, so the Utc getters convert these defaults using the
            // machine's current offset.
            this.__CreationDate = System.DateTime.Now;
            this.__SendDate = System.DateTime.Now;
        }


        [System.Xml.Serialization.XmlIgnore()]
        public string UserID {
            get {
                return this.__UserID;
            }
            set {
                this.__UserID = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string UID {
            get {
                return this.__UID;
            }
            set {
                this.__UID = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string UserPassword {
            get {
                return this.__UserPassword;
            }
            set {
                this.__UserPassword = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string TransactionsID {
            get {
                return this.__TransactionsID;
            }
            set {
                this.__TransactionsID = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Generator Generator {
            get {
                // As in the other wrappers, creation is lazy: reading Generator once is enough to
                // make an empty Generator element appear in the output.
                if ((this.__Generator == null)) {
                    this.__Generator = new Generator();
                }
                return this.__Generator;
            }
            set {
                this.__Generator = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime CreationDate {
            get {
                return this.__CreationDate;
            }
            set {
                this.__CreationDate = value;
                this.__CreationDateSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime CreationDateUtc {
            get {
                // Converts the stored local time to UTC; on a +02:00 machine a stored 12:00 comes
                // back as 10:00. ToUniversalTime treats a value of Kind Unspecified as local.
                return this.__CreationDate.ToUniversalTime();
            }
            set {
                // The field keeps local time, so setting 10:00 UTC on a +02:00 machine stores
                // 12:00. ToLocalTime leaves a value already of Kind Local unchanged and treats
                // Kind Unspecified as UTC.
                this.__CreationDate = value.ToLocalTime();
                this.__CreationDateSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime SendDate {
            get {
                return this.__SendDate;
            }
            set {
                this.__SendDate = value;
                this.__SendDateSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime SendDateUtc {
            get {
                return this.__SendDate.ToUniversalTime();
            }
            set {
                // Uses the same conversion as CreationDateUtc and marks SendDate as specified, so
                // the converted time is serialized.
                this.__SendDate = value.ToLocalTime();
                this.__SendDateSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string LanguageCode {
            get {
                return this.__LanguageCode;
            }
            set {
                this.__LanguageCode = value;
            }
        }
    }
}
