/*
 * Describes the program that produced an exchange message: program name, version, optional ID, a
 * machine name folded into the serialized program text, and a client program number kept out of
 * XML. XmlSerializer writes ID as an attribute and GeneratorProgram and GeneratorVersion as
 * elements, while WriteXml emits only those two elements by hand. Program, Version and MachineName
 * are the raw, XML-ignored views of the same fields.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange
{
	[Serializable]
	[XmlType(TypeName = "Generator")]
	public class Generator
	{
		#region Variables

		private string		id;
		private string		program;
		private string		version;
		private string		machineName;
		private int?		clientProgramId;

		#endregion

		#region Constructor

		public Generator()
		{
		}

		public Generator(string program)
		{
			this.program	= program;
		}

		public Generator(string program, string version)
		{
			this.program	= program;
			this.version	= version;
		}

		public Generator(string id, string program, string version)
		{
			this.id			= id;
			this.program	= program;
			this.version	= version;
		}

		public Generator(string id, string program, string version, string machineName)
		{
			this.id				= id;
			this.program		= program;
			this.version		= version;
			// Goes through the MachineName property rather than the field, so the stored name is
			// lowercased here too.
			this.MachineName	= machineName;
		}

		#endregion

		#region Properties

		[XmlAttribute]
		public string ID
		{
			get	{ return this.id;	}
			set { this.id	= value;	}
		}

		[XmlElement]
		public string GeneratorProgram
		{
			get	
			{
				// E.g. program "P" with machine "host1" serializes as "P (host1)". Setting this
				// property stores the given text into program unchanged, so a value read back from
				// XML keeps that suffix inside Program while MachineName stays null.
				if (!String.IsNullOrEmpty(machineName))
					return program + " (" + machineName + ")";
				return program;
			}
			set	{ this.program	= value;	}
		}

		[XmlElement]
		public string GeneratorVersion
		{
			get	{ return this.version;	}
			set { this.version	= value;	}
		}

		[XmlIgnore]
		public string Program
		{
			get { return this.program; }
			set { this.program = value; }
		}

		[XmlIgnore]
		public string Version
		{
			get { return this.version; }
			set { this.version = value; }
		}

		[XmlIgnore]
		public string MachineName
		{
			get { return this.machineName; }
			set { this.machineName = String.IsNullOrEmpty(value)? value: value.ToLower(); }
		}

		[XmlIgnore]
		public int? ClientProgramId
		{
			get { return this.clientProgramId; }
			set { this.clientProgramId = value; }
		}

		public override string ToString() 
		{
			if (string.IsNullOrEmpty(machineName))
				return Program + " " + this.Version;

			return string.Format("{0} {1} ({2})", Program, this.Version, this.MachineName.ToLower());
		}
		#endregion

		#region Methods

		public void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("Generator");
			writer.WriteElementString("GeneratorProgram", this.GeneratorProgram);
			writer.WriteElementString("GeneratorVersion", this.GeneratorVersion);
			writer.WriteEndElement();
		}

		#endregion
	}
}
