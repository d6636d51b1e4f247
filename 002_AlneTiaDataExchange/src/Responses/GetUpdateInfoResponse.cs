#region Using Directives

using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

#endregion

namespace AlneTia.Data.Exchange.Responses
{
	#region GetUpdateInfoResponse

	/// <summary>
	/// The response from a GetUpdateInfo request.
	/// </summary>
	public class GetUpdateInfoResponse : Response
	{
		#region Private fields

		/// <summary>
		/// Version 1.0.0, passed to the base Response.
		/// </summary>
		private const int VersionMajor = 1;
		private const int VersionMinor = 0;
		private const int VersionRevision = 0;

		private UpdateInfo updateInfo;
		/// <summary>
		/// Unlike UpdateInfo's component list, this is not created in the constructor and can be
		/// null.
		/// </summary>
		private List<ReleaseHistory> history;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public GetUpdateInfoResponse()
			: base(VersionMajor, VersionMinor, VersionRevision)
		{ }

		#endregion

		#region Public properties

		/// <summary>
		/// The <see cref="UpdateInfo"/> containing information about any updates.
		/// </summary>
		public UpdateInfo UpdateInfo
		{
			get { return updateInfo; }
			set { updateInfo = value; }
		}

		/// <summary>
		/// Gets an <see cref="IEnumerator{ReleaseHistory}"/> 	containing information 
		/// about all previous releases of the update.
		/// </summary>
		[XmlArray]
		[XmlArrayItem(ElementName = "Release")]
		public List<ReleaseHistory> History
		{
			get { return history; }
			set { history = value; }
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Returns no schema; a null schema is what IXmlSerializable implementers return by
		/// convention.
		/// </summary>
		public XmlSchema GetSchema()
		{
			return null;
		}

		/// <summary>
		/// Has an empty body, so nothing is read from the reader.
		/// </summary>
		public void ReadXml(XmlReader reader)
		{
		}

		/// <summary>
		/// "new" hides the base WriteXml rather than overriding it, so this version runs only when
		/// called through a GetUpdateInfoResponse reference. Base fields come first, then
		/// UpdateInfo, then History.
		/// </summary>
		public new void WriteXml(XmlWriter writer)
		{
			base.WriteXml(writer);

			// updateInfo is dereferenced with no check and has no default, so a response without
			// UpdateInfo throws here.
			updateInfo.WriteXml(writer);
			// An empty or null history leaves out the History element entirely rather than writing
			// an empty one.
			if (history != null && history.Count > 0)
			{
				writer.WriteStartElement("History");
				foreach (ReleaseHistory rh in history)
					rh.WriteXml(writer);
				writer.WriteEndElement();
			}
		}

		#endregion
	}

	#endregion

	#region UpdateInfo

	/// <summary>
	/// Specifies whether the client is up-to-date and information about any available updates if the updates is not up-to-date.
	/// </summary>
	public class UpdateInfo
	{
		/// <summary>
		/// Its own WriteXml writes MinimumVersion and OnlyForGroupID as attributes (left out when
		/// null), then NewUpdateAvailable, Version, ReleaseDate and the components, as XmlSerializer
		/// reads them.
		/// </summary>
		private bool newUpdateAvailable;
		private string minimumVersion;
		private string onlyForGroupID;
		private string version;
		private DateTime? releaseDate;
		private List<UpdateComponent> updateComponents;

		/// <summary>
		/// Constructor.
		/// </summary>
		public UpdateInfo()
		{
			// Starts empty so WriteXml can loop over it without a null check.
			updateComponents = new List<UpdateComponent>();
		}

		/// <summary>
		/// Gets a value whether a new update is available.
		/// </summary>
		public bool NewUpdateAvailable
		{
			get { return newUpdateAvailable; }
			set { newUpdateAvailable = value; }
		}

		/// <summary>
		/// The minimum version of AlneTia specified in <see cref="GetUpdateInfo"/> that can use this update.
		/// </summary>
		[XmlAttribute]
		public string MinimumVersion
		{
			get { return minimumVersion; }
			set { minimumVersion = value; }
		}

		/// <summary>
		/// An ID from which this update only applies.
		/// </summary>
		[XmlAttribute]
		public string OnlyForGroupID
		{
			get { return onlyForGroupID; }
			set { onlyForGroupID = value; }
		}

		/// <summary>
		/// Gets the product version.
		/// </summary>
		public string Version
		{
			get { return version; }
			set { version = value; }
		}

		/// <summary>
		/// Gets the release date.
		/// </summary>
		public DateTime? ReleaseDate
		{
			get { return releaseDate; }
			set { releaseDate = value; }
		}

		/// <summary>
		/// The number of update components that this update consists of.
		/// </summary>
		public List<UpdateComponent> UpdateComponents
		{
			get { return updateComponents; }
			set { updateComponents = value; }
		}

		/// <summary>
		/// Requires version to be set and releaseDate to have a value. Calling .Value on an empty
		/// nullable throws InvalidOperationException.
		/// </summary>
		public void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("UpdateInfo");
			if (minimumVersion != null)
				writer.WriteAttributeString("MinimumVersion", minimumVersion);
			if (onlyForGroupID != null)
				writer.WriteAttributeString("OnlyForGroupID", onlyForGroupID);
			writer.WriteElementString("NewUpdateAvailable", XmlConvert.ToString(newUpdateAvailable));
			writer.WriteElementString("Version", version.ToString());
			// XmlConvert.ToString on a DateTime writes ISO 8601 round-trip form with the offset,
			// for example 2020-01-02T03:04:05+01:00.
			writer.WriteElementString("ReleaseDate", XmlConvert.ToString(releaseDate.Value));
			writer.WriteStartElement("UpdateComponents");
			foreach (UpdateComponent uc in updateComponents)
				uc.WriteXml(writer);
			writer.WriteEndElement();
			writer.WriteEndElement();
		}
	}

	#endregion

	#region UpdateComponent

	/// <summary>
	/// A component that contains either a fix for an error in AlneTia or added features.
	/// </summary>
	public class UpdateComponent
	{
		/// <summary>
		/// Each string is written as its own element. A null string gives an empty element, because
		/// WriteElementString writes null as empty content.
		/// </summary>
		private string description;
		private string updateFileUrl;
		private bool isMandatory;
		private bool requiresRestart;
		private string setupCommand;

		#region Public Properties

		/// <summary>
		/// Gets a text that describes the content of the update.
		/// </summary>
		public string Description
		{
			get { return description; }
			set { description = value; }
		}

		/// <summary>
		/// The URL of the file containg this update component. 
		/// The filename is the last part of the URL.
		/// </summary>
		public string UpdateFileUrl
		{
			get { return updateFileUrl; }
			set { updateFileUrl = value; }
		}

		/// <summary>
		/// Specifies whether this update component should not be rejected.
		/// </summary>
		public bool IsMandatory
		{
			get { return isMandatory; }
			set { isMandatory = value; }
		}

		/// <summary>
		/// Specifies whether this update component requires a restart of AlneTia.
		/// </summary>
		public bool RequiresRestart
		{
			get { return requiresRestart; }
			set { requiresRestart = value; }
		}

		/// <summary>
		/// The command and arguments that should be passed when the update file is started.
		/// </summary>
		public string SetupCommand
		{
			get { return setupCommand; }
			set { setupCommand = value; }
		}

		#endregion

		/// <summary>
		/// Booleans use XmlConvert, so they come out as lowercase "true"/"false", the xs:boolean
		/// form.
		/// </summary>
		public void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("UpdateComponent");
			writer.WriteElementString("Description", description);
			writer.WriteElementString("UpdateFileUrl", updateFileUrl);
			writer.WriteElementString("IsMandatory", XmlConvert.ToString(isMandatory));
			writer.WriteElementString("RequiresRestart", XmlConvert.ToString(requiresRestart));
			writer.WriteElementString("SetupCommand", setupCommand);
			writer.WriteEndElement();
		}
	}

	#endregion

	#region ReleaseHistory

	/// <summary>
	/// History for a previous release containing information about what new in the release.
	/// </summary>
	[XmlType(TypeName = "Release")]
	public class ReleaseHistory
	{
		/// <summary>
		/// The items list starts empty, so WriteXml can loop without a null check.
		/// </summary>
		private string version;
		private DateTime date;
		private List<HistoryItem> items = new List<HistoryItem>();

		/// <summary>
		/// Gets the release version.
		/// </summary>
		[XmlAttribute]
		public string Version
		{
			get { return version; }
			set { version = value; }
		}

		/// <summary>
		/// Gets the date of the release.
		/// </summary>
		[XmlAttribute]
		public DateTime Date
		{
			get { return date; }
			set { date = value; }
		}

		/// <summary>
		/// Gets an <see cref="IEnumerable{HistoryItem}"/> containing the individual history items.
		/// </summary>
		[XmlArray]
		[XmlArrayItem(ElementName = "Item")]
		public List<HistoryItem> Items
		{
			get { return items; }
			set { items = value; }
		}

		/// <summary>
		/// Version and Date go out as attributes, and items are written straight under Release,
		/// with no Items wrapper. That differs from the [XmlArray] layout XmlSerializer would
		/// produce.
		/// </summary>
		public void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("Release");
			// Throws if version is null.
			writer.WriteAttributeString("Version", version.ToString());
			writer.WriteAttributeString("Date", XmlConvert.ToString(date));
			foreach (HistoryItem hi in items)
				hi.WriteXml(writer);
			writer.WriteEndElement();
		}
	}

	#endregion

	#region HistoryItem
	/// <summary>
	/// A distinct item in a release history.
	/// </summary>
	public class HistoryItem
	{
		private HistoryItemKind kind;
		private string text;

		/// <summary>
		/// Gets the kind of this history item.
		/// </summary>
		[XmlAttribute]
		public HistoryItemKind Kind
		{
			get { return kind; }
			set { kind = value; }
		}

		/// <summary>
		/// Gets the text of this history item.
		/// </summary>
		[XmlText]
		public string Text
		{
			get { return text; }
			set { text = value; }
		}

		/// <summary>
		/// Kind goes out as the enum member name, and the text becomes the element content, escaped
		/// by the writer.
		/// </summary>
		public void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("Item");
			writer.WriteAttributeString("Kind", kind.ToString());
			writer.WriteString(text);
			writer.WriteEndElement();
		}

	}
	#endregion
}
