/*
 * Bundles translated texts for several descriptive vehicle fields: equipment, damage and
 * pre-damage descriptions, remarks, calculation, color, vehicle type, platform and engine type.
 * Each text is written as an element named after its property. Nothing sets a default, so every
 * text is null until assigned, and XmlSerializer leaves null strings out of the output. The class
 * only stores text and does not link any value to an untranslated counterpart.
 */
using System;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Requests {


    [XmlTypeAttribute]
    [Serializable()]
    public class VehicleTranslation
    {
        #region Fields

        /// <summary>
        /// The fields map one-to-one onto the properties below, with no derived values or
        /// validation.
        /// </summary>
        private string translatedEquipment;
        private string translatedDamageDescription;
        private string translatedPreDamageDescription;
        private string translatedVehicleRemarks;
        private string translatedCalculation;
        private string translatedColor;
        private string translatedVehicleType;
        private string translatedPlatform;
        private string translatedEngineType;

        #endregion


        #region Properties

        /// <summary>
        /// Written as a TranslatedEquipment element. An empty string still produces an empty
        /// element, while null produces none.
        /// </summary>
        [XmlElement]
        public string TranslatedEquipment {
            get { return translatedEquipment; }
            set { translatedEquipment = value; }
        }


        [XmlElement]
        public string TranslatedDamageDescription {
            get { return translatedDamageDescription; }
            set { translatedDamageDescription = value; }
        }


        [XmlElement]
        public string TranslatedPreDamageDescription {
            get { return translatedPreDamageDescription; }
            set { translatedPreDamageDescription = value; }
        }


        /// <summary>
        /// Unlike VehicleAttribute, which substitutes the plain description when the translation is
        /// empty, nothing here falls back to any other text.
        /// </summary>
        [XmlElement]
        public string TranslatedVehicleRemarks
        {
            get
            {
                return translatedVehicleRemarks;
            }
            set
            {
                translatedVehicleRemarks = value;
            }
        }


        [XmlElement]
        public string TranslatedCalculation
        {
            get
            {
                return translatedCalculation;
            }
            set
            {
                translatedCalculation = value;
            }
        }


        [XmlElement]
        public string TranslatedColor
        {
            get
            {
                return translatedColor;
            }
            set
            {
                translatedColor = value;
            }
        }


        /// <summary>
        /// Stored and written unchanged, like the other translated texts in this class.
        /// </summary>
        [XmlElement]
        public string TranslatedVehicleType {
            get { return translatedVehicleType; }
            set { translatedVehicleType = value; }
        }


        [XmlElement]
        public string TranslatedPlatform {
            get { return translatedPlatform; }
            set { translatedPlatform = value; }
        }


        [XmlElement]
        public string TranslatedEngineType {
            get { return translatedEngineType; }
            set { translatedEngineType = value; }
        }

        #endregion
    }
}
