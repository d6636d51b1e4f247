/*
 * Holds one error message that XmlSerializer writes as the unqualified Text attribute; the Text
 * property only reads and writes that field, and the constructor starts it empty.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.ComponentModel;
using System.Xml.Serialization;
				
namespace AlneTia.Data.Exchange.ResponseMarketAnalysisForUsedCars
{
	[Serializable]
	[XmlType(TypeName="VehiclePackageError")]
	[XmlRoot]
	public class VehiclePackageError
	{
		/// <summary>
		/// Gets/sets informational text
		/// </summary>
		[XmlIgnore]
		public String Text
		{
			get { return __Text; }
			set { __Text = value; }
		}
		/// <summary>
		/// Gets/sets informational text
		/// </summary>
		[XmlAttribute(AttributeName="Text",Form=XmlSchemaForm.Unqualified,DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public String __Text;

        /// <summary>
        /// A simple, non-validating constructor.
        /// </summary>
        public VehiclePackageError()
        {
            // Empty instead of null makes XmlSerializer still write Text="" when no message is
            // set, because it leaves null attributes out.
            this.Text = string.Empty;
        }
	}
}
