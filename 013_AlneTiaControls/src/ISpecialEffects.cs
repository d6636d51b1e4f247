namespace AlneTia.Controls
{
	/// <summary>
	/// ISpecialEffects wird für Controls implementiert, die komplizierte
	/// Effekte wie ToolTips, Hover Color Change unterstützen.
	/// </summary>
	public interface ISpecialEffects
	{
		/// <summary>
		/// Both switches are read and written per control; each control implements the effects
		/// itself.
		/// </summary>
		bool ShowWideTextsInToolTip {	get; set; }
		bool ShowHoverEffect { get; set; }
	}
}
