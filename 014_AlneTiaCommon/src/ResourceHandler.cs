using System;
using System.Drawing;
using System.Windows.Forms;
using System.Web.UI;

namespace AlneTia.Common
{
	/// <summary>
	/// Dierse Klasse übernimmt die Aufgabe, Sprach-abhängige Texte und Grafiken in .Net-Anwendungen zu realisieren. Sie
	/// bietet eine Reihe von Methoden, um so genannte Ressourcen aus Ressource-Files auszulesen.
	/// 
	/// Ressource-Files werden im .Net-Umfeld automatisch kompiliert, sobald sie als Teil eines Assemblies mit entsprechendem
	/// "Build action" im Projekt definiert sind. Außerdem erstellt der Compiler für jede Kulturnummer eine Kopie des Assemblies
	/// mit dem Postfix für die Kultur. Auf diese Weise ergibt sich für einen deutschen Text, der den Namen "strOK" hat, ein
	/// Unterverzeichnis mit dem Namen "DE", in dem die Satellite-Assemblies des Haupt-Assemblies gespeichert sind und die Datei
	/// &lt;Name der Ressource&gt;.resources.dll enthält.
	/// 
	/// Klasse stellt dabei prinzipiell zwei Arten der Unterstützung zur Verfügung:
	///   1) Lesen von Werten aus den eingebetteten Ressourcen eines Assemblies
	///   2) Lesen von Werten aus .resources-Dateien, die in einem Ordner abgelegt sind.
	/// 
	/// Beim Zugriff auf Werte wird die im Konstruktor angegebene Kultur berücksichtigt. Ein leerer Wert
	/// bedeutet dabei, dass die aktuelle Kultur des Threads verwendet wird.
	/// 
	/// Bei jedem Zugriff kann die gewünschte Sprache auch mit übergeben werden.
	/// </summary>
	public class ResourceHandler
	{
		#region Member-Variablen
		/// <summary>
		/// Kultur (Sprache/Region), für die die Werte zurückgegeben werden sollen.
		/// </summary>
		private System.Globalization.CultureInfo culture;
		/// <summary>
		/// Resourcen-Manager zum Lesen von Text-Ressourcen.
		/// </summary>
		private System.Resources.ResourceManager rmStrings;
		/// <summary>
		/// Resourcen-Manager zum Lesen von Bild-Ressourcen.
		/// </summary>
		private System.Resources.ResourceManager rmBitmaps;
		/// <summary>
		/// Flag, das anzeigt, ob bei der letzten Get()-Operation ein Fehler eingetreten ist oder nicht.
		/// </summary>
		private bool errorInLastGetOperation;
		#endregion
		
		#region Properties
		[System.ComponentModel.Description("Gibt die Kultur an, die standardmäßig verwendet werden soll. Bei null wird die aktuelle Thread-Kultur verwendet.")]
		public System.Globalization.CultureInfo Culture 
		{
			set {culture = value;}
			get {return culture;}
		}
			
		public System.Resources.ResourceManager StringResourceManager
		{
			get {return rmStrings;}
		}
		
		public System.Resources.ResourceManager BitmapResourceManager
		{
			get {return rmBitmaps;}
		}

		/// <summary>
		/// Set only by GetString and GetBitmap. SetCaptions neither reads nor resets it.
		/// </summary>
		public bool ErrorInLastGetOperation
		{
			get {return errorInLastGetOperation;}
		}
		#endregion
		
		#region Konstruktoren
		public ResourceHandler(Type callingType, string resourceNamespace) 
		{
			CreateResourceManager(callingType, resourceNamespace);
		}
		
		public ResourceHandler(Type callingType) 
		{
			// Uses the namespace of the first type GetTypes returns, e.g. "Trade.Ui" gives
			// "Trade.Ui.Resources". Culture stays null.
			string resourceNamespace = callingType.Assembly.GetTypes()[0].Namespace + ".Resources";
			CreateResourceManager(callingType, resourceNamespace);
		}
		
		public ResourceHandler(string resourceFolder) 
		{
			CreateResourceManager(resourceFolder);
		}
		
		public ResourceHandler(Type callingType, string resourceNamespace, System.Globalization.CultureInfo culture) 
		{
			CreateResourceManager(callingType, resourceNamespace, culture);
		}
		
		public ResourceHandler(Type callingType, System.Globalization.CultureInfo culture) 
		{
			string resourceNamespace = callingType.Assembly.GetTypes()[0].Namespace + ".Resources";
			CreateResourceManager(callingType, resourceNamespace, culture);
		}
		
		public ResourceHandler(string resourceFolder, System.Globalization.CultureInfo culture) 
		{
			CreateResourceManager(resourceFolder, culture);
		}
		#endregion
		
		#region Methoden
		/// <summary>
		/// Expects the embedded resources "&lt;namespace&gt;.Strings" and
		/// "&lt;namespace&gt;.Images". Culture is left unchanged, so a value set earlier still
		/// applies.
		/// </summary>
		public void CreateResourceManager(Type callingType, string resourceNamespace) 
		{
			System.Reflection.Assembly resourceAssembly = callingType.Assembly;
			rmStrings = new System.Resources.ResourceManager(resourceNamespace + ".Strings", resourceAssembly);
			rmBitmaps = new System.Resources.ResourceManager(resourceNamespace + ".Images", resourceAssembly);
		}
		
		/// <summary>
		/// Reads Strings.resources and Images.resources from the folder, plus culture variants such
		/// as Strings.de.resources.
		/// </summary>
		public void CreateResourceManager(string resourceFolder) 
		{
			rmStrings = System.Resources.ResourceManager.CreateFileBasedResourceManager("Strings", resourceFolder, null);
			rmBitmaps = System.Resources.ResourceManager.CreateFileBasedResourceManager("Images", resourceFolder, null);
		}
		
		public void CreateResourceManager(Type callingType, string resourceNamespace, System.Globalization.CultureInfo culture) 
		{
			System.Reflection.Assembly resourceAssembly = callingType.Assembly;
			this.culture = culture;
			rmStrings = new System.Resources.ResourceManager(resourceNamespace + ".Strings", resourceAssembly);
			rmBitmaps = new System.Resources.ResourceManager(resourceNamespace + ".Images", resourceAssembly);
		}
	
		public void CreateResourceManager(string resourceFolder, System.Globalization.CultureInfo culture) 
		{
			this.culture = culture;
			rmStrings = System.Resources.ResourceManager.CreateFileBasedResourceManager("Strings", resourceFolder, null);
			rmBitmaps = System.Resources.ResourceManager.CreateFileBasedResourceManager("Images", resourceFolder, null);
		}
		
		/// <summary>
		/// Uses Culture. When it is null, ResourceManager falls back to the thread's
		/// CurrentUICulture.
		/// </summary>
		public string GetString(string resourceName) 
		{
			string errorMessage = null;
			return GetString(resourceName, out errorMessage, culture, null);
		}
		
		/// <summary>
		/// A single CultureInfo argument selects this overload rather than the params one, so it is
		/// never used as a format argument.
		/// </summary>
		public string GetString(string resourceName, System.Globalization.CultureInfo cultureInfo) 
		{
			string errorMessage = null;
			return GetString(resourceName, out errorMessage, cultureInfo, null);
		}
		
		public string GetString(string resourceName, params object[] args) 
		{
			string errorMessage = null;
			return GetString(resourceName, out errorMessage, culture, args);
		}
		
		public string GetString(string resourceName, System.Globalization.CultureInfo cultureInfo, params object[] args) 
		{
			string errorMessage = null;
			return GetString(resourceName, out errorMessage, cultureInfo, args);
		}
		
		public string GetString(string resourceName, out string error) 
		{
			return GetString(resourceName, out error, culture, null);
		}
		
		public string GetString(string resourceName, out string error, System.Globalization.CultureInfo cultureInfo) 
		{
			return GetString(resourceName, out error, cultureInfo, null);
		}
		
		public string GetString(string resourceName, out string error, params object[] args) 
		{
			return GetString(resourceName, out error, culture, args);
		}
		
		/// <summary>
		/// Does not throw for a missing or unreadable resource: it returns "[name]" and sets error.
		/// ErrorInLastGetOperation describes only the most recent Get call on this instance.
		/// </summary>
		public string GetString(string resourceName, out string error, System.Globalization.CultureInfo cultureInfo, params object[] args) 
		{
			string resourceString = null;
			error = null;
			errorInLastGetOperation = false;
			try 
			{
				resourceString = rmStrings.GetString(resourceName, cultureInfo); 
				if(resourceString == null)
				{
					errorInLastGetOperation = true;
					error = "Error while reading the resource '" + resourceName + "': The resource does not exist";
					return "[" + resourceName + "]";
				}
			}
			catch(Exception ex)
			{
				errorInLastGetOperation = true;
				error = "Error while reading the resource '" + resourceName + "': " + ex.Message;
				return "[" + resourceName + "]";
			}
				
			if(args != null) 
			{	
				// Anzahl der verwendeten Platzhalter innerhalb des Ressource-Strings ermitteln.
				// Die verwendeten Platzhalter müssen dabei mit den verwendeten Argumenten übereinstimmen.
				// Ist das nicht der Fall, wird die unformatierte Ressource zurückgegeben
				string placeholderPattern = "{(\\d{1,})(:{0,1}(\\d|\\w|\\.){0,})}";
				// Matches "{0}" or "{1:N2}". Alignment forms such as "{0,10}" are not matched, so
				// an argument used only that way counts as missing.
				System.Text.RegularExpressions.MatchCollection matches = System.Text.RegularExpressions.Regex.Matches(resourceString, placeholderPattern);
				bool[] placeholders = new bool[args.Length];  
				for(int m = 0; m < matches.Count; m++) 
				{
					int placeholderIndex = 0;
					try 
					{
						// Digit runs beyond the Int32 range, e.g. "{99999999999}", make the
						// conversion throw.
						placeholderIndex = Convert.ToInt32(matches[m].Groups[1].Value);
					}
					catch(Exception ex) 
					{
						errorInLastGetOperation = true;
						error = "Error while reading the resource '" + resourceName + "': At least one of the placeholders in the resource string '" + resourceString + "' does not start with a valid number: " + ex.Message;
						return resourceString;
					}
					// Indices beyond args are skipped here. string.Format later throws for them
					// and the unformatted string is returned, e.g. "{0} of {1}" with one argument.
					if(placeholderIndex < args.Length) 
					{
						placeholders[placeholderIndex] = true;
					}
				}
				// Every argument index must appear at least once, so "Hello {0}" with two
				// arguments fails because index 1 is unused.
				for(int m = 0; m < placeholders.Length; m++) 
				{
					if(placeholders[m] == false) 
					{
						string argString = null;
						for(int n = 0; n < args.Length; n++) 
						{
							if(n > 0) argString += ", ";
							argString += args[n].ToString();
						}
						errorInLastGetOperation = true;
						error = "Error while reading the resource '" + resourceName + "': The placeholders in the resource string '" + resourceString + "' does not match the given arguments (" + argString + ")";
						return resourceString;
					}
				}

				// Anzahl der in den Argumenten angegebenen Platzhalter im Ressource-String bekannt.
				// Jetzt kann Formatierung durchgeführt werden, die allerdings durch Exceptions
				// fehlschlagen kann
				if(errorInLastGetOperation == false) 
				{
					try
					{
						return string.Format(resourceString, args);
					}
					catch(FormatException ex) 
					{
						string argString = null;
						for(int n = 0; n < args.Length; n++) 
						{
							if(n > 0) argString += ", ";
							argString += args[n].ToString();
						}
						errorInLastGetOperation = true;
						error = "Error while reading the resource '" + resourceName + "': The placeholders in the resource string '" + resourceString + "' does not match the given arguments (" + argString + "): " + ex.Message;
						return resourceString;
					}
					catch(Exception ex)
					{
						errorInLastGetOperation = true;
						error = "Error while reading the resource '" + resourceName + "': " + ex.Message;
						return resourceString;
					}
				}
				else
				{
					return resourceString;
				}
			}
			else
			{
				return resourceString;
			}

		}
		
		public Bitmap GetBitmap(string resourceName)
		{
			string errorMessage;
			return GetBitmap(resourceName, out errorMessage);
		}
				
		public Bitmap GetBitmap(string resourceName, System.Globalization.CultureInfo cultureInfo)
		{
			string errorMessage;
			return GetBitmap(resourceName, out errorMessage, cultureInfo);
		}
		
		/// <summary>
		/// Passes a null culture, so CurrentUICulture is used, not the Culture property.
		/// </summary>
		public Bitmap GetBitmap(string resourceName, out string error) 
		{
			return GetBitmap(resourceName, out error, null);
		}
		
		public Bitmap GetBitmap(string resourceName, out string error, System.Globalization.CultureInfo cultureInfo) 
		{
			error = null;
			errorInLastGetOperation = false;
			object returnedObject = null;
			try 
			{
				returnedObject = rmBitmaps.GetObject(resourceName, cultureInfo); 
			}
			catch(Exception ex) 
			{
				errorInLastGetOperation = true;
				error = "Error while reading the resource '" + resourceName + "': " + ex.Message;
				return null;
			}
			
			// A missing resource comes back as null and is reported as not a bitmap.
			if(returnedObject is Bitmap)
			{
				return (Bitmap)returnedObject;
			}
			else
			{
				errorInLastGetOperation = true;
				error = "Error while reading the resource '" + resourceName + "': The object in the resource is no bitmap"; 
				return null;
			}
		}
			
		/// <summary>
		/// The key is "&lt;containerName&gt;_&lt;controlName&gt;", e.g. "MainForm_btnOk", and the
		/// container itself is looked up as "MainForm_MainForm". Missing keys leave the text
		/// unchanged.
		/// </summary>
		private void SetCaption(System.Windows.Forms.Control control, string containerName) 
		{
			try 
			{
				string resourceName = containerName + "_" + control.Name;
				// No culture argument is passed, so CurrentUICulture applies, not the Culture
				// property.
				string caption = rmStrings.GetString(resourceName);
				if(caption != null) 
				{
					control.Text = caption;
				}
			}
			catch 
			{
			}
			// Runs even when the lookup failed, so one bad control does not stop its children from
			// being captioned.
			for(int i = 0; i < control.Controls.Count; i++) 
			{
				SetCaption(control.Controls[i], containerName);
			}
		}

		/// <summary>
		/// Uses the same key scheme with control IDs. Only Label, Button, CheckBox, RadioButton,
		/// HyperLink and LinkButton receive the text. Other controls are walked but left unchanged.
		/// </summary>
		private void SetCaptions(System.Web.UI.Control control, string containerName) 
		{
			try 
			{
				string resourceName = containerName + "_" + control.ID;
				string caption = rmStrings.GetString(resourceName);
				if(caption != null) 
				{
					if(control is System.Web.UI.WebControls.Label)
					{
						((System.Web.UI.WebControls.Label)control).Text = caption;
					}
					else if(control is System.Web.UI.WebControls.Button)
					{
						((System.Web.UI.WebControls.Button)control).Text = caption;
					}
					else if(control is System.Web.UI.WebControls.CheckBox)
					{
						((System.Web.UI.WebControls.CheckBox)control).Text = caption;
					}							
					else if(control is System.Web.UI.WebControls.RadioButton)
					{
						((System.Web.UI.WebControls.RadioButton)control).Text = caption;
					}
					else if(control is System.Web.UI.WebControls.HyperLink)
					{
						((System.Web.UI.WebControls.HyperLink)control).Text = caption;
					}							
					else if(control is System.Web.UI.WebControls.LinkButton)
					{
						((System.Web.UI.WebControls.LinkButton)control).Text = caption;
					}
				}
			}
			catch 
			{
			}
			for(int i = 0; i < control.Controls.Count; i++) 
			{
				SetCaptions(control.Controls[i], containerName);
			}
		}

		/// <summary>
		/// Every descendant is keyed by the top container's name, not by its own parent's name.
		/// </summary>
		public void SetCaptions(System.Windows.Forms.Control container) 
		{
			SetCaption(container, container.Name);
		}
		
		public void SetCaptions(System.Web.UI.Control container) 
		{
			SetCaptions(container, container.ID);
		}
		#endregion
	}
}
