/*
 * Describes the XML shape of a foreign-calculation reply for XmlSerializer. The root carries a
 * header with user, transaction and generator details, and a status with a code, a text and a list
 * of error entries. Every serialized value lives in a public double-underscore field that carries
 * the XML attribute, while the same-named public property is marked XmlIgnore and only wraps that
 * field. Getters of object-valued properties create an empty child on first read, so reading one
 * fills in the tree and that child is then written out. The errors wrapper forwards its list
 * operations to a typed ArrayList subclass that holds the individual entries.
 */
namespace AlneTia.Data.Exchange.Responses
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Serializable()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class ForeignCalculationResponseResponseErrorCollection : System.Collections.ArrayList
    {
        
        /// <summary>
        /// The cast to object makes this call bind to ArrayList.Add(object) rather than to this
        /// typed overload, which would otherwise call itself again and again. The same instance is
        /// returned so callers can set its code and text right after adding it.
        /// </summary>
        public ForeignCalculationResponseResponseError Add(ForeignCalculationResponseResponseError obj)
        {
            this.Add(((object)(obj)));
            return obj;
        }
        
        /// <summary>
        /// Creates an empty error entry, appends it and returns it, so the caller fills in the code
        /// and text after the entry is already in the list.
        /// </summary>
        public ForeignCalculationResponseResponseError Add()
        {
            return this.Add(new ForeignCalculationResponseResponseError());
        }
        
        /// <summary>
        /// Inserts at a zero-based position through ArrayList.Insert; a negative index or one above
        /// Count throws ArgumentOutOfRangeException.
        /// </summary>
        public void Insert(int index, ForeignCalculationResponseResponseError obj)
        {
            this.Insert(index, ((object)(obj)));
        }
        
        /// <summary>
        /// ArrayList.Remove compares with Equals, and the entry class does not override it, so this
        /// removes by reference; an entry that is not in the list is ignored without error.
        /// </summary>
        public void Remove(ForeignCalculationResponseResponseError obj)
        {
            this.Remove(((object)(obj)));
        }
        
        /// <summary>
        /// Replaces the untyped ArrayList indexer with a typed one. The getter casts the stored
        /// object, so an element of another type placed through the base object-typed methods makes
        /// the read throw InvalidCastException.
        /// </summary>
        public new ForeignCalculationResponseResponseError this[int index]
        {
            get
            {
                return ((ForeignCalculationResponseResponseError)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="ResponseForeignCalculationForfennodor", IsNullable=false)]
    public class ForeignCalculationResponseFennodor
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ResponseHeader", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(ForeignCalculationResponseResponseHeader))]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ForeignCalculationResponseResponseHeader __ResponseHeader;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ResponseStatus", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(ForeignCalculationResponseResponseStatus))]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ForeignCalculationResponseResponseStatus __ResponseStatus;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public ForeignCalculationResponseResponseHeader ResponseHeader
        {
            get
            {
                // The header is created on first read. The serializer reads the field rather than
                // this property, so a header created only by reading it is still written as a
                // ResponseHeader element; assigning null through the setter leaves the element
                // out.
                if ((this.__ResponseHeader == null))
                {
                    this.__ResponseHeader = new ForeignCalculationResponseResponseHeader();
                }
                return this.__ResponseHeader;
            }
            set
            {
                this.__ResponseHeader = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public ForeignCalculationResponseResponseStatus ResponseStatus
        {
            get
            {
                // The first read creates an empty status in the same way, so the ResponseStatus
                // element is written even when nothing inside it was set.
                if ((this.__ResponseStatus == null))
                {
                    this.__ResponseStatus = new ForeignCalculationResponseResponseStatus();
                }
                return this.__ResponseStatus;
            }
            set
            {
                this.__ResponseStatus = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ResponseHeader")]
    public class ForeignCalculationResponseResponseHeader
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ResponseUserID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __ResponseUserID;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ResponseTransactionsID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __ResponseTransactionsID;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ResponseGenerator", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(ForeignCalculationResponseResponseGenerator))]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ForeignCalculationResponseResponseGenerator __ResponseGenerator;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string ResponseUserID
        {
            get
            {
                return this.__ResponseUserID;
            }
            set
            {
                this.__ResponseUserID = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string ResponseTransactionsID
        {
            get
            {
                return this.__ResponseTransactionsID;
            }
            set
            {
                this.__ResponseTransactionsID = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public ForeignCalculationResponseResponseGenerator ResponseGenerator
        {
            get
            {
                // The first read creates a generator whose program and version strings are null.
                // Null strings with IsNullable=false are skipped, so the output has a
                // ResponseGenerator element with no children.
                if ((this.__ResponseGenerator == null))
                {
                    this.__ResponseGenerator = new ForeignCalculationResponseResponseGenerator();
                }
                return this.__ResponseGenerator;
            }
            set
            {
                this.__ResponseGenerator = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ResponseGenerator")]
    public class ForeignCalculationResponseResponseGenerator
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ResponseGeneratorProgram", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __ResponseGeneratorProgram;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ResponseGeneratorVersion", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __ResponseGeneratorVersion;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string ResponseGeneratorProgram
        {
            get
            {
                return this.__ResponseGeneratorProgram;
            }
            set
            {
                this.__ResponseGeneratorProgram = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string ResponseGeneratorVersion
        {
            get
            {
                return this.__ResponseGeneratorVersion;
            }
            set
            {
                this.__ResponseGeneratorVersion = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ResponseStatus")]
    public class ForeignCalculationResponseResponseStatus
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StatusCode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __StatusCode;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __StatusCodeSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Text", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Text;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ResponseErrors", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(ForeignCalculationResponseResponseErrors))]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ForeignCalculationResponseResponseErrors __ResponseErrors;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public int StatusCode
        {
            get
            {
                return this.__StatusCode;
            }
            set
            {
                this.__StatusCode = value;
                // Marks the code as present. XmlSerializer pairs the __StatusCodeSpecified field
                // with __StatusCode by name and writes the StatusCode attribute only while the
                // flag is true. A status whose code was never assigned therefore has no attribute,
                // while an explicit 0 is written. When reading, the serializer sets the flag if
                // the attribute is present.
                this.__StatusCodeSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public ForeignCalculationResponseResponseErrors ResponseErrors
        {
            get
            {
                // Reading ResponseErrors, even just to check its Count, creates the wrapper, and
                // an empty ResponseErrors element then appears in the output.
                if ((this.__ResponseErrors == null))
                {
                    this.__ResponseErrors = new ForeignCalculationResponseResponseErrors();
                }
                return this.__ResponseErrors;
            }
            set
            {
                this.__ResponseErrors = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ResponseErrors")]
    public class ForeignCalculationResponseResponseErrors
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ResponseError", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(ForeignCalculationResponseResponseError))]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ForeignCalculationResponseResponseErrorCollection __ResponseErrorCollection;

        /// <remarks/>
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            // Enumerates the inner collection in list order and creates it if needed, so a foreach
            // over a fresh wrapper yields nothing instead of failing. DispId -4 is the COM
            // enumerator id, which lets COM clients iterate the errors too.
            return this.ResponseErrorCollection.GetEnumerator();
        }
        
        /// <remarks/>
        public ForeignCalculationResponseResponseError Add(ForeignCalculationResponseResponseError obj)
        {
            // Delegates to the typed collection and returns the same instance.
            return this.ResponseErrorCollection.Add(obj);
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public ForeignCalculationResponseResponseError this[int index]
        {
            get
            {
                // Gives read-only typed access; an index outside 0 to Count-1 throws
                // ArgumentOutOfRangeException from ArrayList.
                return this.ResponseErrorCollection[index];
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public int Count
        {
            get
            {
                // The ResponseErrorCollection getter creates the list when it is absent, so Count
                // on a fresh wrapper returns 0.
                return this.ResponseErrorCollection.Count;
            }
        }
        
        /// <remarks/>
        public void Clear()
        {
            // Empties the list but keeps the collection object, so the field stays non-null
            // afterwards.
            this.ResponseErrorCollection.Clear();
        }
        
        /// <remarks/>
        public ForeignCalculationResponseResponseError Remove(int index)
        {
            // Looks up the entry by position first, so an invalid index throws here before
            // anything changes.
            ForeignCalculationResponseResponseError obj = this.ResponseErrorCollection[index];
            this.ResponseErrorCollection.Remove(obj);
            return obj;
        }
        
        /// <remarks/>
        public void Remove(object obj)
        {
            // Accepts any object; ArrayList.Remove ignores values that are not in the list,
            // including values of another type.
            this.ResponseErrorCollection.Remove(obj);
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public ForeignCalculationResponseResponseErrorCollection ResponseErrorCollection
        {
            get
            {
                // The serialized field is created on demand. If the setter puts null back, the
                // next read creates a fresh empty list.
                if ((this.__ResponseErrorCollection == null))
                {
                    this.__ResponseErrorCollection = new ForeignCalculationResponseResponseErrorCollection();
                }
                return this.__ResponseErrorCollection;
            }
            set
            {
                this.__ResponseErrorCollection = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ResponseError")]
    public class ForeignCalculationResponseResponseError
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ErrorCode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __ErrorCode;

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Value;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string ErrorCode
        {
            get
            {
                return this.__ErrorCode;
            }
            set
            {
                this.__ErrorCode = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string Value
        {
            get
            {
                // Value maps to the text content of the ResponseError element through XmlText,
                // while ErrorCode is written as an attribute on that same element.
                return this.__Value;
            }
            set
            {
                this.__Value = value;
            }
        }
    }
}
