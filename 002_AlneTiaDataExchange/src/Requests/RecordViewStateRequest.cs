/*
 * Builds a request that reports view states by writing XML by hand rather than through
 * XmlSerializer. The RecordViewStateRequest override of WriteRequestXml wraps the list in a
 * ViewStates element. It asks each ViewState to write its own ViewState element, with three
 * attributes. The XmlAttribute markers on ViewState's properties take no part in this hand-written
 * output.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Requests
{
    public class RecordViewStateRequest : Request
    {
        #region Private Fields

        private List<ViewState> viewStates;

        #endregion

        #region Constructors

        public RecordViewStateRequest()
            : base(1, 0, 0)
        {
            // The list is created up front so WriteRequestXml can iterate it directly. Assigning
            // null through ViewStates would make that foreach throw.
            viewStates = new List<ViewState>();
        }

        #endregion

        #region Properties

        public List<ViewState> ViewStates
        {
            get { return viewStates; }
            set { viewStates = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Emits ViewStates even when the list is empty, which yields an empty element. Entries are
        /// written in list order.
        /// </summary>
        protected override void WriteRequestXml(XmlWriter writer)
        {
            writer.WriteStartElement("ViewStates");

            foreach (ViewState viewState in viewStates)
                viewState.WriteXml(writer);

            writer.WriteEndElement(); // viewstates
        }

        #endregion
    }

    public class ViewState
    {
        #region Constructors

        public ViewState()
        { }

        public ViewState(string alneTiaVehicleID, ViewElement viewElement, string additionalInfo)
        {
            this.alneTiaVehicleID = alneTiaVehicleID;
            this.viewElement = viewElement;
            this.additionalInfo = additionalInfo;
        }

        #endregion

        #region Private Fields

        private string alneTiaVehicleID;
        private ViewElement viewElement;
        private string additionalInfo;

        #endregion

        #region Properties

        [XmlAttribute]
        public string AlneTiaVehicleID
        {
            get { return alneTiaVehicleID; }
            set { alneTiaVehicleID = value; }
        }

        [XmlAttribute]
        public ViewElement ViewElement
        {
            get { return viewElement; }
            set { viewElement = value; }
        }

        [XmlAttribute]
        public string AdditionalInfo
        {
            get { return additionalInfo; }
            set { additionalInfo = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Writes one self-contained ViewState element. ViewElement is written as its ToString
        /// text, and a null viewElement would throw here.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("ViewState");

            writer.WriteAttributeString("AlneTiaVehicleID", this.alneTiaVehicleID);
            writer.WriteAttributeString("ViewElement", this.viewElement.ToString());
            writer.WriteAttributeString("AdditionalInfo", this.additionalInfo);

            writer.WriteEndElement(); // viewstate
        }

        #endregion
    }
}
