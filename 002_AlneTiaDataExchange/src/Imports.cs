using System.Xml.Serialization;
using System.Collections;
