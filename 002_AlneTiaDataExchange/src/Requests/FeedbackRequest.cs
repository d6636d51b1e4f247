/*
 * Wraps a list of Feedback entries under the root element RequestFeedback, with version 2.0.0. It
 * does not override WriteRequestXml, so Request.WriteXml writes the base class's XML comment in
 * place of a body.
 */
using System.Xml.Serialization;
using System.Xml.Schema;

namespace AlneTia.Data.Exchange.Requests
{
	[XmlRoot("RequestFeedback")]
	[System.Serializable]
	public class FeedbackRequest : Request
	{
		private const int VersionMajor = 2;
		private const int VersionMinor = 0;
		private const int VersionRevision = 0;
		
		private FeedbackCollection feedbacks;
		
		public FeedbackRequest()
			: base(VersionMajor, VersionMinor, VersionRevision)
		{
			feedbacks = new FeedbackCollection();
		}

		[XmlArray]
		[XmlArrayItem(ElementName = "Feedback", Type = typeof(Feedback))]
		public FeedbackCollection Feedbacks
		{
			get { return feedbacks; }
			set { feedbacks = value; }
		}
	}
}
