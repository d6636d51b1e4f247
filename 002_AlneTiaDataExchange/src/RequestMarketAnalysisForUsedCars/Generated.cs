/*
 * Holds the XmlSerializer object model for the used-car market-analysis request, with
 * MarketAnalysisRequest as the root over a Version, a Header, a VehiclePackages block and a Debug
 * flag. Each XML value is stored in a public double-underscore field that carries the
 * serialization attributes. A property of the same name, marked XmlIgnore, gives typed access to
 * it. Reference-typed properties create an empty child the first time they are read, and
 * value-typed setters also raise a companion Specified flag. The constructor stamps every new
 * request with version 1.3.0 and Debug false.
 */
namespace AlneTia.Data.Exchange.RequestMarketAnalysisForUsedCars
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Collections;
    
    
    /// <summary>
    /// Typed wrapper over ArrayList, so callers can add, insert, remove and index VehiclePackage
    /// items without casting. The untyped ArrayList members can still be called as well.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public  class VehiclePackageCollection : System.Collections.ArrayList
    {
        
        /// <summary>
        /// Appends obj and returns the same reference, so one expression can create, add and keep
        /// configuring an item. A null obj is accepted because ArrayList allows null items.
        /// </summary>
        public VehiclePackage Add(VehiclePackage obj)
        {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Creates an empty VehiclePackage, appends it through the typed Add and returns it for the
        /// caller to fill in.
        /// </summary>
        public VehiclePackage Add()
        {
            return this.Add(new VehiclePackage());
        }
        
        /// <summary>
        /// Later items shift up by one. The index must be in 0..Count, so with 3 items index 3
        /// appends at the end and index 4 throws ArgumentOutOfRangeException.
        /// </summary>
        public void Insert(int index, VehiclePackage obj)
        {
            base.Insert(index, obj);
        }
        
        /// <summary>
        /// Removes the first item that Equals obj. If obj is not in the list, nothing changes and
        /// no exception is thrown.
        /// </summary>
        public void Remove(VehiclePackage obj)
        {
            base.Remove(obj);
        }
        
        /// <summary>
        /// The getter casts the stored object, so an item of another type added through ArrayList's
        /// untyped Add throws InvalidCastException here. An index outside 0..Count-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public VehiclePackage this[int index]
        {
            get
            {
                return ((VehiclePackage)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// The root element is named RequestMarketAnalysisForUsedCars, not after the class, so a
    /// serializer built for this type reads and writes that tag.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("RequestMarketAnalysisForUsedCars")]
    public class MarketAnalysisRequest
    {
        
        /// <summary>
        /// IsNullable=false means a null field leaves the Version element out rather than writing
        /// it with xsi:nil. The Header and VehiclePackages fields below follow the same rule.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Version), ElementName="Version", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Version __Version;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Header), ElementName="Header", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Header __Header;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(VehiclePackages), ElementName="VehiclePackages", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VehiclePackages __VehiclePackages;
        
        /// <summary>
        /// XmlSerializer links this field to __DebugSpecified by the name-plus-Specified
        /// convention. It writes Debug only while that flag is true, and on reading it sets the
        /// flag to show whether the element was present.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Debug", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __Debug;
        
        /// <summary>
        /// Reading this property creates an empty Version when the field is null, so any read makes
        /// the Version element appear in the output. Assigning null drops the element until the
        /// next read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Version Version
        {
            get
            {
                if ((this.__Version == null))
                {
                    this.__Version = new Version();
                }
                return this.__Version;
            }
            set
            {
                this.__Version = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Header Header
        {
            get
            {
                if ((this.__Header == null))
                {
                    this.__Header = new Header();
                }
                return this.__Header;
            }
            set
            {
                this.__Header = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public VehiclePackages VehiclePackages
        {
            get
            {
                if ((this.__VehiclePackages == null))
                {
                    this.__VehiclePackages = new VehiclePackages();
                }
                return this.__VehiclePackages;
            }
            set
            {
                this.__VehiclePackages = value;
            }
        }
        
        /// <summary>
        /// The setter also raises __DebugSpecified, so an explicit false still reaches the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Debug
        {
            get
            {
                return this.__Debug;
            }
            set
            {
                this.__Debug = value;
                this.__DebugSpecified = true;
            }
        }
        
        /// <summary>
        /// Starts true, so Debug is written even if it was never set. Setting this to false by hand
        /// removes the Debug element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __DebugSpecified = true;
        
        /// <summary>
        /// The constructor goes through the properties rather than the fields. The Debug setter
        /// raises its flag, and the Version getter creates the Version object before its numbers
        /// are set, giving VersionMajor="1" VersionMinor="3" VersionRevision="0".
        /// </summary>
        public MarketAnalysisRequest()
        {
            this.Debug = false;
            this.Version.VersionMajor = 1;
            this.Version.VersionMinor = 3;
            this.Version.VersionRevision = 0;
        }
    }
    
    /// <summary>
    /// Carries the schema version as three int XML attributes on the Version element rather than as
    /// child elements.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Version")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class Version
    {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VersionMajor", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __VersionMajor;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VersionMinor", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __VersionMinor;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VersionRevision", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __VersionRevision;
        
        /// <summary>
        /// Each version setter stores the number and raises its Specified flag, so the attribute is
        /// written even when the value is 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int VersionMajor
        {
            get
            {
                return this.__VersionMajor;
            }
            set
            {
                this.__VersionMajor = value;
                this.__VersionMajorSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int VersionMinor
        {
            get
            {
                return this.__VersionMinor;
            }
            set
            {
                this.__VersionMinor = value;
                this.__VersionMinorSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int VersionRevision
        {
            get
            {
                return this.__VersionRevision;
            }
            set
            {
                this.__VersionRevision = value;
                this.__VersionRevisionSpecified = true;
            }
        }
        
        /// <summary>
        /// XmlSerializer pairs each of these flags with the field whose name is the flag's name
        /// minus the Specified suffix. It writes that attribute only while the flag is true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __VersionMajorSpecified = true;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __VersionMinorSpecified = true;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __VersionRevisionSpecified = true;
        
        /// <summary>
        /// Sets all three flags again after their initializers, so a new Version writes all three
        /// attributes, each 0 until assigned.
        /// </summary>
        public Version()
        {
            this.__VersionMajorSpecified = true;
            this.__VersionMinorSpecified = true;
            this.__VersionRevisionSpecified = true;
        }
    }
}
