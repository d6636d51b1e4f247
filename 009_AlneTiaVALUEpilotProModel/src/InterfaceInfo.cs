/*
 * Holds two interface settings, a data model name and a language, serialized as the DataModel and
 * Language elements; the parameterless constructor leaves both null. Clone returns a copy that
 * holds only immutable strings, so it changes independently of its source.
 */
using System;
using System.Xml.Serialization;

namespace AlneTia.VALUEpilot.Pro.Model
{
    public class InterfaceInfo : ICloneable
    {
        private string dataModel;
        private string language;

        public InterfaceInfo()
        {
        }

        public InterfaceInfo(string dataModel, string language)
        {
            this.dataModel = dataModel;
            this.language = language;
        }

        [XmlElement("DataModel")]
        public string DataModel
        {
            get { return this.dataModel; }
            set { this.dataModel = value; }
        }

        [XmlElement("Language")]
        public string Language
        {
            get { return this.language; }
            set { this.language = value; }
        }
        
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
