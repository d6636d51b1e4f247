/*
 * A typed string list for repeated name lines. The parameterless Add appends an empty string,
 * which the Name1 and Name2 setters in Adress use to pad the list before overwriting a slot.
 */
using System;


namespace AlneTia.Data.Exchange.Requests
{

	/// <summary>
	/// Summary description for NameCollection.
	/// </summary>
	[Serializable()]
	public class NameCollection : System.Collections.CollectionBase 
	{
	
		public string Add (string name)
		{
			List.Add(name);
			return name;
		}

        public string Add()
        {
            return Add(string.Empty);
        }

		public void Insert (int index, string name)
		{
			List.Insert(index, name);
		}

		public void Remove (string name)
		{
			List.Remove(name);	
		}	
	
		public string this[ int index ] 
		{
			get 
			{
				return (string) List[index];
			}
			set 
			{
				List[index] = value;
			}
		}
	}
}
