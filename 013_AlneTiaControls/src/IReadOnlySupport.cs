namespace AlneTia.Controls
{
	/// <summary>
	/// Erklärt Steuerelemente, insbesondere Eingabesteuerelemente, zu solchen, die einen
	/// Readonly Modus brauchen. Hierfür ist es für viele von ihnen nötig, die Hintergrundfarbe
	/// so anzupassen, daß die Steuerelemente grau erscheinen und dennoch der Text gut lesbar bleibt.
	/// Dies ist implizit gefordert, es wird jedoch nicht gesagt, auf welche Weise es zu tun ist
	/// </summary>
	public interface IReadOnlySupport
	{
		/// <summary>
		/// How a read-only control is greyed out while its text stays readable is left to each
		/// implementer.
		/// </summary>
		bool ReadOnly { set; get; }
		bool GrayForeColorIfReadOnly { set; get; }
	}
}
