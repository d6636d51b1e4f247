using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Exchange
{
	/// <summary>
	/// Ausdrücklich nicht zwingende Fehlermeldung.
	/// </summary>
	public class Error
	{
		/// <summary>
		/// Initialisiert eine neu Instanz der Error-Klasse.
		/// </summary>
		public Error()
		{			
		}
		
		/// <summary>
		/// Initialisiert eine neu Instanz der Error-Klasse.
		/// </summary>
		public Error(string text)
		{
			this.Text = text;
		}
		
		#region Properties
		/// <summary>
		/// Fehlermeldung.
		/// </summary>
		[XmlAttribute(AttributeName="Text", Form=XmlSchemaForm.Unqualified, DataType="string")]
		public string Text
		{
			get { return this.text; }
			set { this.text = value; }
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Writes an "Error" element with a single "Text" attribute.
		/// </summary>
		public void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("Error");

			writer.WriteAttributeString("Text", this.text);

			writer.WriteEndElement();
		}
		#endregion

		#region Private Members
		private string	text;
		#endregion
	}
}
