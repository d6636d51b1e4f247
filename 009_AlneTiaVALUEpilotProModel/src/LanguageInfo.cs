/*
 * Pairs a culture code with a display name; ToString returns only the name.
 */
namespace AlneTia.VALUEpilot.Pro.Model
{
	public class LanguageInfo
	{
		/// <summary>
		/// The constructor overwrites these empty defaults, so a null argument leaves the field
		/// null.
		/// </summary>
		private string cultureCode = string.Empty;
		private string name = string.Empty;

		public LanguageInfo(string cultureCode, string name)
		{
			this.cultureCode=cultureCode;
			this.name=name;
		}

		public string CultureCode
		{
			get{return this.cultureCode;}
			set{this.cultureCode=value;}
		}

		public string Name
		{
			get{return this.name;}
			set{this.name=value;}
		}

		public override string  ToString()
		{
			return this.name;
		}
	}
}
