/*
 * Wraps a list of Car entries with two attributes, Total and ListCount. The constructor creates an
 * empty list so callers can add to it without a null check. Because of XmlArray, the cars are
 * written inside a wrapper element named Car, and each child uses Car's XmlType name.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Responses.MarketAnalysis
{
    [Serializable]
    [XmlType(TypeName = "CarList")]
    public class CarList
    {
        #region Fields

        /// <summary>
        /// Total is a Boolean attribute and ListCount a string attribute, so the count passes
        /// through as text without validation.
        /// </summary>
        private Boolean total;
        private String listcount;
        private List<Car> car;

        #endregion Fields

        public CarList()
        {
            this.Car = new List<Car>();
        }

        #region Properties

        [XmlAttribute]
        public Boolean Total 
        {
            get { return total; }
            set { total = value; }
        }

        [XmlAttribute]
        public String ListCount
        {
            get { return listcount; }
            set { listcount = value; }
        }

        [XmlArray]
        public List<Car> Car
        {
            get { return car; }
            set { car = value; }
        }

        #endregion Properties
    }
}
