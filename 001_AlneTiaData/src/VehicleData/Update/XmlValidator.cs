/*
 * Validates XML from a file or an XmlDocument, optionally against one schema, and collects all
 * error and warning messages instead of stopping at the first. Both public methods go through
 * ValidateXml, which clears and refills the shared Errors and Warnings lists, so read them before
 * the next call on the same instance.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Collections.Generic;

namespace AlneTia.Data.VehicleData.Update
{
	internal class XmlValidator
	{
		private List<string> errors;
		public List<string> Errors
		{
			get { return errors; }
		}

		private List<string> warnings;
		public List<string> Warnings
		{
			get { return warnings; }
		}

		public XmlValidator()
		{
			errors	= new List<string>();
			warnings = new List<string>();			
		}

		public enum XmlValidatorResult
		{
			Valid = 0,
			ErrorsExists = 1,
			WarningsExists = 2
		};
		
		/// <summary>
		/// With this handler registered, the reader reports validation problems here instead of
		/// throwing, so parsing goes on past them.
		/// </summary>
		private void ValidationCallBack(object sender, ValidationEventArgs args)
		{
			if (args.Severity == XmlSeverityType.Error)
			{
				Errors.Add(args.Message);
			}
			else
			{
				Warnings.Add(args.Message);
			}
		}

		private XmlValidatorResult ValidateXml(XmlTextReader textReader, ValidationType validationType, string schemaUri)
		{
			errors.Clear();
			warnings.Clear();					
			
			// Set the validation settings.
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.ValidationType = validationType;
			if (schemaUri != null)
			{
				try
				{
					// A null target namespace means the namespace is taken from the schema's
					// targetNamespace.
					settings.Schemas.Add(null, schemaUri);
				}
				catch(Exception e)
				{
					throw new System.Xml.XmlException("Fehler beim Hinzufügen des externen Schemas ': " + schemaUri + "' " + e.Message,e);
				}
			}
			settings.ValidationEventHandler += new ValidationEventHandler(ValidationCallBack);

			// Create the XmlReader object.
			System.Xml.XmlReader reader = null;
			
			try
			{
				reader = XmlReader.Create(textReader, settings);
			}
			catch(System.Xml.XmlException ex)
			{
				throw new System.Xml.XmlException("Fehler beim Einlesen der XML-Datei: " + ex.Message,ex);
			}

			// Parse the file. 
			try
			{
				while (reader.Read()) ;
			}
			catch(Exception e)
			{
				// Well-formedness errors still throw from Read. The message is recorded as an
				// error, and reading stops at that point.
				Errors.Add(e.Message);
			}
			// Errors take priority: one error plus any number of warnings returns ErrorsExists.
			if (Errors.Count == 0 && Warnings.Count == 0) 
			{
				return XmlValidatorResult.Valid;
			}
			else
			{
				if (Errors.Count == 0)
				{
					return XmlValidatorResult.WarningsExists;
				}
				else
				{
					return XmlValidatorResult.ErrorsExists;
				}
			}
		}

		public XmlValidatorResult ValidateXmlFile(string xmlFileName, ValidationType validationType, string schemaUri)
		{
			XmlTextReader reader = new XmlTextReader(xmlFileName);
			try
			{
				return ValidateXml(reader, validationType, schemaUri);
			}
			finally
			{
				reader.Close();
			}
		}

		public XmlValidatorResult ValidateXmlDocument(XmlDocument xmlDoc, ValidationType validationType, string schemaUri)
		{
            // Save leaves the stream at its end, so the Seek is needed for the reader to start at
            // the first byte. The stream and reader are not closed here.
            MemoryStream stream = new MemoryStream();
			xmlDoc.Save(stream);
			stream.Seek(0, SeekOrigin.Begin);
			XmlTextReader reader;
			reader = new XmlTextReader(stream);
			return ValidateXml(reader, validationType, schemaUri);
		}
	}
}
