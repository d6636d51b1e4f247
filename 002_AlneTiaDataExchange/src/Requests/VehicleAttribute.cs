/*
 * Stores one vehicle attribute as an integer ID, written as element text, with Value and
 * Description written as attributes. Because these are public fields, they are serialized
 * directly. Equality compares ID and Value only.
 */
using System;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Requests
{

	/// <summary>
	/// Summary description for VehicleAttribute.
	/// </summary>
	public class VehicleAttribute
	{
		#region Fields

        [XmlText]
        public int ID;

        [System.Xml.Serialization.XmlAttribute]
		public string Description;

		[System.Xml.Serialization.XmlAttribute]
		public string Value;
	
		#endregion

		#region Constructors
		
		public VehicleAttribute()
		{

		}

		public VehicleAttribute(int id) 
		{
			ID = id;
		}

		public VehicleAttribute(int id, string value) 
		{
			ID = id;
			Value = value;
		}

		public VehicleAttribute(int id, string value, string description, string translatedDescription) 
		{
			ID = id;
			Value = value;


			// Prefers the translated description and falls back to the plain one when the
			// translation is null or empty. For example, ("Colour", "") yields "Colour".
			Description = !string.IsNullOrEmpty(translatedDescription) ? translatedDescription : description;
        }

        /// <summary>
        /// Description does not take part in equality, so two attributes with the same ID and Value
        /// but different descriptions are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            VehicleAttribute attributeObj = obj as VehicleAttribute;

            if (attributeObj != null)
            {
                return this.ID == attributeObj.ID && this.Value == attributeObj.Value;
            }
            else
            {
                // Any object that is not a VehicleAttribute, including null, falls through to the
                // base reference comparison and so compares unequal.
                return base.Equals(obj);
            }
        }

		#endregion
	}
}
