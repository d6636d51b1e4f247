namespace AlneTia.Controls
{
	/// <summary>
	/// ITabTrapable gibt an, ob das Control die Methode besitzt, auf den
	/// nächsten oder vorherigen Tab zu reagieren. Es besitzt sowohl Properties,
	/// um über das Setzen der Eigenschaft das Verhalten des Controls zu bestimmen,
	/// als auch eine Methode, die die entsprechenden Funktionen ausführt.
	/// </summary>
	public interface ITabTrapable
	{
		bool TrapTab {get; set; }

		/// <summary>
		/// forward is true for the next tab stop and false for the previous one.
		/// </summary>
		void ProcessTabKey(bool forward);
	}
}
