/*
 * Groups the cost figures and a text item of one calculation for XML serialization. The
 * constructor creates every part up front, so a new Calculation serializes each element even when
 * nothing was assigned; only setting a property to null drops that element from the XmlSerializer
 * output.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace AlneTia.Data.Exchange.Requests
{
	[XmlType]
	[Serializable]
	public class Calculation
	{
		private Cost costOfRepairs;
		private Cost costOfSpareParts;
		private Cost costOfPainting;
		private Cost additionalCost;
		private Cost wage;
		private Cost replacementValue;
		private StringWithUrl calculation;
	
		/// <summary>
		/// All seven parts are created here, so callers can fill them through the getters without
		/// null checks.
		/// </summary>
		public Calculation()
		{
			this.costOfRepairs = new Cost();
			this.costOfSpareParts = new Cost();
			this.costOfPainting = new Cost();
			this.additionalCost = new Cost();
			this.wage = new Cost();
			this.replacementValue = new Cost();
			this.calculation = new StringWithUrl();
		}
		
		[XmlElement]
		public Cost CostOfRepairs
		{
			get { return costOfRepairs; }
			set { costOfRepairs = value; }
		}
		
		[XmlElement]
		public Cost CostOfSpareParts
		{
			get { return costOfSpareParts; }
			set { costOfSpareParts = value; }
		}

		[XmlElement]
		public Cost CostOfPainting
		{
			get { return costOfPainting; }
			set { costOfPainting = value; }
		}
		
		[XmlElement]
		public Cost AdditionalCost
		{
			get { return additionalCost; }
			set { additionalCost = value; }
		}
		
		[XmlElement]
		public Cost Wage
		{
			get { return wage; }
			set { wage = value; }
		}
		
		[XmlElement]
		public Cost ReplacementValue
		{
			get { return replacementValue; }
			set { replacementValue = value; }
		}
		
		/// <summary>
		/// Serialized as the element Text, although the backing field is named calculation.
		/// </summary>
		[XmlElement]
		public StringWithUrl Text
		{
			get { return calculation; }
			set { calculation = value; }
		}
	}
}
