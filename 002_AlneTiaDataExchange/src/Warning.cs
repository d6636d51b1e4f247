using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Exchange
{
	/// <summary>
	/// Ausdrücklich nicht zwingende Warnung.
	/// </summary>
	public class Warning 
	{
		/// <summary>
		/// Initialisiert eine neu Instanz der Warning-Klasse.
		/// </summary>
		public Warning()
		{			
		}
		
		/// <summary>
		/// Initialisiert eine neu Instanz der Warning-Klasse.
		/// </summary>
		public Warning(string text)
		{
			this.Text = text;
		}
		
		#region Properties
		/// <summary>
		/// Warnsumsmeldung.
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
		/// Writes a "Warning" element with a single "Text" attribute.
		/// </summary>
		public void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("Warning");

			writer.WriteAttributeString("Text", this.text);

			writer.WriteEndElement();
		}
		#endregion

		#region Private Members
		private string	text;
		#endregion
	}
}
