/*
 * Defines a versioned reply that lists objects. Each object has a package identifier, a vehicle
 * identifier, an offer expiry, a last-change time, a bid permission and a string of special
 * identifiers. The response creates its list in the constructor, and XmlArray with XmlArrayItem
 * make the serializer write an ObjectInfos element that wraps one ObjectInfo element per entry.
 */
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Responses
{
	public class GetActiveObjectsInfoResponse : Response
	{
		private const int VersionMajor = 1;
		private const int VersionMinor = 0;
		private const int VersionRevision = 0;

		private ObjectInfoCollection objectInfos;

		/// <summary>
		/// Passes version 1.0.0 to the base and starts with an empty list, so callers can add
		/// entries without a null check.
		/// </summary>
		public GetActiveObjectsInfoResponse() : base(VersionMajor, VersionMinor, VersionRevision)
		{
			this.objectInfos = new ObjectInfoCollection();
		}

		[XmlArray, XmlArrayItem(typeof(ObjectInfo), ElementName = "ObjectInfo")]
		public ObjectInfoCollection ObjectInfos
		{
			get { return objectInfos; }
			set { objectInfos = value; }
		}
	}

	public class ObjectInfoCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// Goes through CollectionBase.List, which runs the base class's insert hooks, and returns
		/// the added item so the caller can keep filling it.
		/// </summary>
		public ObjectInfo Add(ObjectInfo objectInfo)
		{
			this.List.Add(objectInfo);
			return objectInfo;
		}
		public ObjectInfo Add()
		{
			return Add(new ObjectInfo());
		}

		public void Insert(int index, ObjectInfo objectInfo)
		{
			this.List.Insert(index, objectInfo);
		}
		public void Remove(ObjectInfo objectInfo)
		{
			this.List.Remove(objectInfo);
		}

		public ObjectInfo this[int index]
		{
			get
			{
				return (ObjectInfo)this.List[index];
			}
			set
			{
				this.List[index] = value;
			}
		}
	}


	public class ObjectInfo
	{
		public ObjectInfo() { }

		private string alneTiaPackageID;
		public string AlneTiaPackageID
		{
			get { return alneTiaPackageID; }
			set { alneTiaPackageID = value; }
		}

		private string alneTiaVehicleID;
		public string AlneTiaVehicleID
		{
			get { return alneTiaVehicleID; }
			set { alneTiaVehicleID = value; }
		}

		private System.DateTime offerValidUntil;
		public System.DateTime OfferValidUntil
		{
			get { return offerValidUntil; }
			set { offerValidUntil = value; }
		}

		private System.DateTime lastChange;
		public System.DateTime LastChange
		{
			get { return lastChange; }
			set { lastChange = value; }
		}

		private bool allowedToBid;
		/// <summary>
		/// AllowedToBid and SpecialIDs are written as attributes on the ObjectInfo element, and the
		/// other properties become child elements. The two DateTime values have no Specified flag,
		/// so they are always written.
		/// </summary>
		[XmlAttribute]
		public bool AllowedToBid
		{
			get { return allowedToBid; }
			set { allowedToBid = value; }
		}

		private string specialIDs;
		[XmlAttribute]
		public string SpecialIDs
		{
			get { return specialIDs; }
			set { specialIDs = value; }
		}
	}
}
