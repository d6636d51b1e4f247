namespace AlneTia.Controls
{
	#region usings
	using System.ComponentModel;
	using System.Windows.Forms;
	#endregion usings

	/// <summary>
	/// Text box of the library: an AOButtonTextBox without its button, which also passes the
	/// multi-line and password settings on to the inner text box.
	/// </summary>
	public class AOTextBox : AOButtonTextBox, AlneTia.Data.IDataControlCaseSensitiveCompare
	{
		#region Konstruktor
		/// <summary>
		/// The inner text box holds all state; these properties only forward to it.
		/// </summary>
		public AOTextBox()
		{
			// Hides the inherited button, leaving a plain text box.
			ShowButton = false;
		}
		#endregion Konstruktor

		#region Eigenschaften an die TextBox weitergeben
		/// <summary>
		/// DefaultValue only tells the designer when to skip serializing a value; it sets nothing.
		/// It must equal the inner text box's own default, or a designer reset and the real value
		/// disagree.
		/// </summary>
		[Description("Gibt an, ob die TextBox mehrere Zeilen unterstützt")]
		[DefaultValue(false)]
		public bool Multiline
		{
			get { return InnerTextBox.Multiline; }
			set { InnerTextBox.Multiline = value; }
		}

		[Description("Gibt an, ob die Return-Taste in einer mehrzeiligen TextBox eine neue Zeile erzeugt")]
		[DefaultValue(false)]
		public bool AcceptsReturn
		{
			get { return InnerTextBox.AcceptsReturn; }
			set { InnerTextBox.AcceptsReturn = value; }
		}

		[Description("Gibt an, welche Bildlaufleisten eine mehrzeilige TextBox zeigt")]
		[DefaultValue(ScrollBars.None)]
		public ScrollBars ScrollBars
		{
			get { return InnerTextBox.ScrollBars; }
			set { InnerTextBox.ScrollBars = value; }
		}

		[Description("Die Zeilen des Texts")]
		public string[] Lines
		{
			get { return InnerTextBox.Lines; }
			set { InnerTextBox.Lines = value; }
		}

		/// <summary>
		/// '\0' means no masking. UseSystemPasswordChar takes precedence over this character when
		/// true.
		/// </summary>
		[Description("Das Zeichen, das bei der Eingabe eines Kennworts angezeigt wird")]
		public char PasswordChar
		{
			get { return InnerTextBox.PasswordChar; }
			set { InnerTextBox.PasswordChar = value; }
		}

		[Description("Gibt an, ob das Kennwortzeichen des Systems angezeigt wird")]
		[DefaultValue(false)]
		public bool UseSystemPasswordChar
		{
			get { return InnerTextBox.UseSystemPasswordChar; }
			set { InnerTextBox.UseSystemPasswordChar = value; }
		}

		/// <summary>
		/// Forwarding this property is what satisfies IDataControlCaseSensitiveCompare.
		/// </summary>
		[Description("Gibt an, ob die Eigenschaft 'Dirty' der AlneTia-Datenbindung beim Vergleich mit den Objektdaten die Groß-/Kleinschreibung berücksichtigt")]
		[DefaultValue(false)]
		[Category("AlneTia-Datenbindung")]
		public bool CaseSensitiveDirtyCompare
		{
			get { return InnerTextBox.CaseSensitiveDirtyCompare; }
			set { InnerTextBox.CaseSensitiveDirtyCompare = value; }
		}

		/// <summary>
		/// The designer default here is true, unlike the other flags, and must match the inner text
		/// box.
		/// </summary>
		[Description("Gibt an, ob der Anwender auch Werte unterhalb des Minimalwerts eingeben kann")]
		[DefaultValue(true)]
		[Category("Behavior")]
		public bool AllowValuesBelowMinimum
		{
			get { return InnerTextBox.AllowValuesBelowMinimum; }
			set { InnerTextBox.AllowValuesBelowMinimum = value; }
		}
		#endregion Eigenschaften an die TextBox weitergeben
	}
}
