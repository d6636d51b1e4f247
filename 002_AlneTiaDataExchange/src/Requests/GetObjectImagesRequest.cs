/*
 * Requests images for a list of vehicles, each entry optionally narrowed to an index range, with
 * version 1.0.0. WriteRequestXml opens an ImageInfos element and lets each ImageInfo write its own
 * child, so the list order becomes the XML order.
 */
using System.Collections.Generic;
using System.Xml;

namespace AlneTia.Data.Exchange.Requests
{
	public class GetObjectImagesRequest : Request
	{
		private const int VERSION_MAJOR = 1;
		private const int VERSION_MINOR = 0;
		private const int VERSION_REVISION = 0;

		private List<ImageInfo> imageInfos = new List<ImageInfo>();

		public GetObjectImagesRequest()
			: base(VERSION_MAJOR, VERSION_MINOR, VERSION_REVISION)
		{
		}

		public List<ImageInfo> ImageInfos
		{
			get { return imageInfos; }
			set { imageInfos = value; }
		}

		protected override void WriteRequestXml(XmlWriter writer)
		{
			writer.WriteStartElement("ImageInfos");
			// A null list or a null entry throws here. An empty list yields an empty ImageInfos
			// element.
			foreach (ImageInfo imageInfo in this.ImageInfos)
			{
				imageInfo.WriteXml(writer);
			}
			writer.WriteEndElement();
		}
	}

	public class ImageInfo
	{
		private string alneTiaVehicleID;
		private int fromIndex;
		private bool fromIndexSpecified;
		private int toIndex;
		private bool toIndexSpecified;

		public string AlneTiaVehicleID
		{
			get { return alneTiaVehicleID; }
			set { alneTiaVehicleID = value; }
		}

		public int FromIndex
		{
			get { return fromIndex; }
			// Assigning FromIndex sets its flag, so even 0 is sent once it has been assigned.
			// ToIndex works the same way.
			set { fromIndex = value; fromIndexSpecified = true; }
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool FromIndexSpecified
		{
			get { return fromIndexSpecified; }
			set { fromIndexSpecified = value; }
		}

		public int ToIndex
		{
			get { return toIndex; }
			set { toIndex = value; toIndexSpecified = true; }
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ToIndexSpecified
		{
			get { return toIndexSpecified; }
			set { toIndexSpecified = value; }
		}
		
		public void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("ImageInfo");
			writer.WriteElementString("AlneTiaVehicleID", this.AlneTiaVehicleID);
			// Each bound is written only when its flag is set. Example: setting FromIndex = 2
			// alone gives AlneTiaVehicleID plus FromIndex 2, with no ToIndex element.
			if (this.FromIndexSpecified)
			{
				writer.WriteElementString("FromIndex", this.FromIndex.ToString());
			}
			if (this.ToIndexSpecified)
			{
				writer.WriteElementString("ToIndex", this.ToIndex.ToString());
			}
			writer.WriteEndElement();
		}
	}
}
