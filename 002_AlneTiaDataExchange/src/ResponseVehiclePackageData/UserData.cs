namespace AlneTia.Data.Exchange.ResponseVehiclePackageData {
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UserData")]
    public partial class UserData {
    }
}
