namespace AlneTia.Controls.VehicleSelector
{
	/// <summary>
	/// The text of a vehicle search and the make year given in it (" B2010 "), kept unchanged
	/// while the search runs in the background.
	/// </summary>
	public class SearchInfo
	{
		public readonly string SearchText;
		public readonly int? MakeYear;

		public SearchInfo(string searchText, int? makeYear)
		{
			this.SearchText = searchText;
			this.MakeYear = makeYear;
		}
	}
}
