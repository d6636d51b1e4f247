/*
 * Defines the XML-serializable Vehicle record: an Index attribute, LocalVehicleID and
 * AlneTiaVehicleID elements, and a VehicleStatus child with a code, a text and a list of
 * VehicleErrors items. XmlSerializer reads and writes the public fields whose names start with two
 * underscores. Code uses the XmlIgnore properties, whose getters for child objects create an empty
 * instance on first read. VehicleStatus hands its Add, indexer, Count, Clear, Remove and
 * enumeration calls to the collection held in __VehicleErrorsCollection.
 */
namespace AlneTia.Data.Exchange.ResponseVehiclePackages {
using System;
using System.Xml.Serialization;
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="Vehicle")]
[System.Xml.Serialization.XmlRootAttribute()]
public class Vehicle {
    
    /// <summary>
    /// Unqualified attribute; the constructor sets it to an empty string, so a new Vehicle never
    /// holds null here.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Index", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string __Index;
    
    /// <summary>
    /// Both ID elements are omitted while null; neither has a default.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(ElementName="LocalVehicleID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
    public string __LocalVehicleID;
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(ElementName="AlneTiaVehicleID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
    public string __AlneTiaVehicleID;
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(VehicleStatus), ElementName="VehicleStatus", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public VehicleStatus __VehicleStatus;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string Index {
        get {
            return this.__Index;
        }
        set {
            this.__Index = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string LocalVehicleID {
        get {
            return this.__LocalVehicleID;
        }
        set {
            this.__LocalVehicleID = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string AlneTiaVehicleID {
        get {
            return this.__AlneTiaVehicleID;
        }
        set {
            this.__AlneTiaVehicleID = value;
        }
    }
    
    /// <summary>
    /// The first read stores a new VehicleStatus, so the element appears on output from then on,
    /// carrying VehicleCode="0".
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public VehicleStatus VehicleStatus {
        get {
            if ((this.__VehicleStatus == null)) {
                this.__VehicleStatus = new VehicleStatus();
            }
            return this.__VehicleStatus;
        }
        set {
            this.__VehicleStatus = value;
        }
    }
    
    public Vehicle() {
        this.Index = string.Empty;
    }
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="VehicleStatus")]
[System.Xml.Serialization.XmlRootAttribute()]
public class VehicleStatus {
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VehicleCode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int")]
    public int __VehicleCode;
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VehicleText", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string __VehicleText;
    
    /// <summary>
    /// XmlElement on the list field makes each item a VehicleErrors element directly inside
    /// VehicleStatus, with no extra element for the list.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(VehicleErrors), ElementName="VehicleErrors", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public VehicleErrorsCollection __VehicleErrorsCollection;
    
    /// <summary>
    /// Starts true through its initializer, and the constructor's VehicleCode = 0 sets it again, so
    /// VehicleCode is written unless this flag is cleared; VehicleText has no such flag and is left
    /// out only while null.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __VehicleCodeSpecified = true;
    
    [System.Runtime.InteropServices.DispId(-4)]
    public System.Collections.IEnumerator GetEnumerator() {
        return this.VehicleErrorsCollection.GetEnumerator();
    }
    public VehicleErrors Add(VehicleErrors obj) {
        return this.VehicleErrorsCollection.Add(obj);
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public VehicleErrors this[int index] {
        get {
            return this.VehicleErrorsCollection[index];
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public int Count {
        get {
            return this.VehicleErrorsCollection.Count;
        }
    }
    
    public void Clear() {
        this.VehicleErrorsCollection.Clear();
    }
    
    /// <summary>
    /// Looks the item up by index, then removes by equality through the collection, so an equal
    /// element at a lower index is the one removed.
    /// </summary>
    public VehicleErrors Remove(int index) {
        VehicleErrors obj = this.VehicleErrorsCollection[index];
        this.VehicleErrorsCollection.Remove(obj);
        return obj;
    }
    
    public void Remove(object obj) {
        ((System.Collections.ArrayList)this.VehicleErrorsCollection).Remove(obj);
    }
    
    /// <summary>
    /// Any assignment, including 0, marks VehicleCode for output.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public int VehicleCode {
        get {
            return this.__VehicleCode;
        }
        set {
            this.__VehicleCode = value;
            this.__VehicleCodeSpecified = true;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string VehicleText {
        get {
            return this.__VehicleText;
        }
        set {
            this.__VehicleText = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public VehicleErrorsCollection VehicleErrorsCollection {
        get {
            if ((this.__VehicleErrorsCollection == null)) {
                this.__VehicleErrorsCollection = new VehicleErrorsCollection();
            }
            return this.__VehicleErrorsCollection;
        }
        set {
            this.__VehicleErrorsCollection = value;
        }
    }
    
    /// <summary>
    /// Field initializers run before this body, so both the flag initializer and this setter call
    /// leave VehicleCode marked for output with the value 0.
    /// </summary>
    public VehicleStatus() {
        this.VehicleCode = 0;
    }
}

/// <summary>
/// Has no members, so each item is written as an empty VehicleErrors element.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="VehicleErrors")]
[System.Xml.Serialization.XmlRootAttribute()]
public class VehicleErrors {
}
}
