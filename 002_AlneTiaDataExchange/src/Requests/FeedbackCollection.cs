/*
 * A typed wrapper over CollectionBase that stores Feedback objects. Add returns the stored item,
 * and the parameterless overload appends a newly created Feedback.
 */
using System;
using System.Collections;


namespace AlneTia.Data.Exchange.Requests
{

	/// <summary>
	/// Summary description for FeedbackCollection.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType]
	public class FeedbackCollection : System.Collections.CollectionBase {	
		
		public Feedback Add (Feedback obj)
		{
			List.Add(obj);
			return obj;
		}

		public Feedback Add()
		{
			return Add(new Feedback());
		}

		public void Insert (int index, Feedback obj)
		{
			List.Insert(index, obj);
		}

		public void Remove (Feedback obj)
		{
			List.Remove(obj);	
		}	
	
		public Feedback this[ int index ] 
		{
			get 
			{
				// The cast throws InvalidCastException for any entry that was added through
				// CollectionBase's untyped IList interface and is not a Feedback.
				return (Feedback) List[index];
			}
			set 
			{
				List[index] = value;
			}
		}		
	}
}
