using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using AlneTia.Data;

namespace AlneTia.Controls
{
	/// <summary>
	/// Zeigt eine Verzeichnisstruktur an, ähnlich einer Baumansicht im Explorer, und ermöglicht es, einen Pfad auszuwählen
	/// </summary>
	[DefaultEvent("SelectionChanged")]
	public class AODirectoryPicker : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Enthält die Images, die angezeigt werden
		/// </summary>
		internal System.Windows.Forms.ImageList imageList;

		/// <summary>
		/// Der Wurzelpfad, falls vorhanden
		/// </summary>
		private string startPath;

		/// <summary>
		/// Enthält die Bilder, den der ImageList zugeordnet sind
		/// </summary>
		private enum ImageIndices
		{
			/// <summary>
			/// Order must match the image order in the stream loaded from resources, because each
			/// value is used directly as an ImageList index.
			/// </summary>
			Network = 0,
			Diskette,
			DiskDrive,
			CD,
			ClosedFolder,
			OpenFolder
		}

		/// <summary>
		/// Enthält den aktuell im Steuerelement ausgewählten Pfad. Der Pfad braucht nicht zwingend in der Pfadstruktur aufzutauchen.
		/// </summary>
		private string selectedPath;

		/// <summary>
		/// Enthält den eigentlichen TreeView
		/// </summary>
		private System.Windows.Forms.TreeView treeView;

		/// <summary>
		/// Enthält Informationen über einen bestimmten Knoten, deren Objekt in den Tag-Eigenschaft eines Knotens aufgenommen wird
		/// </summary>
		private class NodeInfo
		{
			/// <summary>
			/// For folders the full directory path; for drive roots the letter plus ":\", which is
			/// what SetSelectedPath compares against the first path segment.
			/// </summary>
			public string Path;
			/// <summary>
			/// Stays false while the node holds only the placeholder child, so the first expand
			/// clears that placeholder before listing real subfolders.
			/// </summary>
			public bool SubFoldersPopulated;
			public bool IsFolder;
			/// <summary>
			/// Scratch flag for the mark-and-sweep refresh: set on every child, cleared on matches,
			/// and whatever is still set is removed afterwards.
			/// </summary>
			public bool MarkedToBeRemoved;

			public NodeInfo(bool isFolder, string path)
			{
				this.Path = path;
				this.IsFolder = isFolder;
				this.SubFoldersPopulated = false;
				this.MarkedToBeRemoved = false;
			}
		}

		/// <summary>
		/// Wird unmittelbar vor Änderung des ausgewählten Knotens ausgelöst
		/// </summary>
		public event System.ComponentModel.CancelEventHandler SelectionChanging;

		/// <summary>
		/// Wird nach Änderung des ausgewählten Knotens ausgelöst
		/// </summary>
		public event System.EventHandler SelectionChanged;

		private System.ComponentModel.IContainer components = null;


		/// <summary>
		/// Initialisiert eine neue Instanz der <see cref="AODirectoryPicker"/>-Klasse
		/// </summary>
		public AODirectoryPicker()
		{
			InitializeComponent();

			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.BackColor = Color.Transparent;

			// Set again after InitializeComponent so UpdateRoot can assign image indices against a
			// tree already bound to the list.
			treeView.ImageList = imageList;
			// Fills the tree at construction with StartPath still null, so the designer and a
			// fresh instance show all drives.
			UpdateRoot();
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AODirectoryPicker));
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.treeView = new System.Windows.Forms.TreeView();
			this.SuspendLayout();
			// 
			// imageList
			// 
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// treeView
			// 
			this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView.HideSelection = false;
			this.treeView.ImageList = this.imageList;
			this.treeView.Location = new System.Drawing.Point(0, 0);
			this.treeView.Name = "treeView";
			this.treeView.Size = new System.Drawing.Size(312, 280);
			this.treeView.TabIndex = 0;
			this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
			this.treeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_BeforeSelect);
			this.treeView.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_BeforeCollapse);
			this.treeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_BeforeExpand);
			// 
			// AODirectoryPicker
			// 
			this.Controls.Add(this.treeView);
			this.Name = "AODirectoryPicker";
			this.Size = new System.Drawing.Size(312, 280);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Gibt den Pfad an, in dem der Dialog startet. Wenn Sie null angeben, werden alle Laufwerke und deren Ordner eingelesen. Der Pfad wird eingelesen und in einer hierarchischen Struktur dargestellt.
		/// </summary>
		[Description("Gibt den Pfad an, in dem der Dialog startet. Wenn Sie null angeben, werden alle Laufwerke und deren Ordner eingelesen.")]
		[DefaultValue(null)]
		[Category("Data")]
		public string StartPath
		{
			get
			{
				return this.startPath;
			}
			set
			{
				if (this.startPath != value)
				{
					this.startPath = value;
					// Rebuilds the root only on a real change; setting the same string again does
					// not re-read the disk or show the warning twice.
					UpdateRoot();
				}
			}
		}

		/// <summary>
		/// Verwaltet den aktuell ausgewählten Pfad
		/// </summary>
		[Description("Verwaltet den aktuell ausgewählten Pfad")]
		[DefaultValue(null)]
		[Category("Data")]
		public string SelectedPath
		{
			get
			{
				return this.selectedPath;
			}
			set
			{
				// Selection goes through the tree; if no node matches the path, selectedPath keeps
				// its old value.
				if (this.selectedPath != value)
					SetSelectedPath(value);
			}
		}

		/// <summary>
		/// Indiziert, ob ein Pluszeichen oder ein Minuszeichen angezeigt wird, wenn ein Element Unterelemente enthält
		/// </summary>
		[Description("Gibt an, ob Plus-/Minus-Schaltflächen neben übergeordneten Ordnern angezeigt werden")]
		[Category("Appearance")]
		[DefaultValue(true)]
		public bool ShowPlusMinus
		{
			get { return this.treeView.ShowPlusMinus; }
			set { this.treeView.ShowPlusMinus = value; }
		}

		/// <summary>
		/// Indiziert, ob Linien zwischen primären Knoten angezeigt werden
		/// </summary>
		[Description("Gibt an, ob Linien zwischen nebengeordneten Knoten und zwischen über- und untergeordneten Knoten angezeigt werden")]
		[Category("Appearance")]
		[DefaultValue(true)]
		public bool ShowLines
		{
			get { return this.treeView.ShowLines; }
			set { this.treeView.ShowLines = value; }
		}

		/// <summary>
		/// Indiziert, ob Linien zwischen Stammknoten angezeigt werden
		/// </summary>
		[Description("Gibt an, ob Linien zwischen Stammknoten angezeigt werden")]
		[Category("Appearance")]
		[DefaultValue(true)]
		public bool ShowRootLines
		{
			get { return this.treeView.ShowRootLines; }
			set { this.treeView.ShowRootLines = value; }
		}

		/// <summary>
		/// Gibt die Schriftart des Textes an. Definiert intern die Font-Eigenschaft
		/// </summary>
		[Description("Verwaltet die Schriftart des Textes")]
		[Category("Appearance")]
		[DefaultValue(typeof(Font), "Tahoma, 8pt")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override Font Font
		{
			get { return base.Font; }
			set {
				// Skips base.Font when unchanged, so no font change reaches the control for a
				// repeated value.
				if (this.Font != value)
				{
					base.Font = value;
				}
			}
		}

		/// <summary>
		/// Gibt die Farbe der Textausgaben an. Definiert intern die ForeColor-Eigenschaft
		/// </summary>
		[Description("Gibt die Farbe der Textausgaben an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "3D3D42")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override Color ForeColor
		{
			get { return base.ForeColor; }
			set { base.ForeColor = value; }
		}

		/// <summary>
		/// Gibt die Hintergrundfarbe an. Definiert intern die BackColor-Eigenschaft
		/// </summary>
		[Description("Gibt die Hintergrundfarbe an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Transparent")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override Color BackColor
		{
			get { return base.BackColor; }
			set { base.BackColor = value; }
		}

		/// <summary>
		/// Gibt ein Hintergrundbild an. Definiert intern die BackgroundImage-Eigenschaft
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override Image BackgroundImage
		{
			get { return base.BackgroundImage; }
			set { base.BackgroundImage = value; }
		}

		/// <summary>
		/// Gibt an, wie ein Hintergrundbild angezeigt wird. Definiert intern die BackgroundImageLayout-Eigenschaft
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override ImageLayout BackgroundImageLayout
		{
			get { return base.BackgroundImageLayout; }
			set { base.BackgroundImageLayout = value; }
		}

		/// <summary>
		/// Gibt den Innenabstand an. Definiert intern die Padding-Eigenschaft
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new Padding Padding
		{
			get { return base.Padding; }
			set { base.Padding = value; }
		}

		/// <summary>
		/// Gibt den Rahmenstil an. Definiert intern die BorderStyle-Eigenschaft des Steuerelements
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new BorderStyle BorderStyle
		{
			get { return base.BorderStyle; }
			set { base.BorderStyle = value; }
		}

		/// <summary>
		/// Befüllt den Wurzelknoten
		/// </summary>
		private void UpdateRoot()
		{
			// StartPath abfragen, und als Wurzel eintragen bzw. Laufwerke einlesen, falls der Pfad ungültig ist oder nicht vorhanden ist
			bool readStartPath = false;

			// Null and empty both mean "list drives"; a path that does not exist also falls back
			// to drives, after a warning.
			if (this.startPath != null && this.startPath.Length > 0)
			{
				if (Directory.Exists(this.startPath))
				{
					readStartPath = true;
				}
				else
				{
					MessageBox.Show("Der Pfad '" + this.startPath + "' existiert nicht", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}

			// Marks every root node first; nodes matched below are kept, so expanded state
			// survives a refresh and only vanished entries are dropped.
			foreach (TreeNode node in this.treeView.Nodes)
			{
				((NodeInfo)node.Tag).MarkedToBeRemoved = true;
			}

			if (readStartPath)
			{
				// Pfad einlesen
				try
				{
					DirectoryInfo rootFolder = new DirectoryInfo(this.startPath);
					DirectoryInfo[] subFolders = rootFolder.GetDirectories();
					foreach (DirectoryInfo folder in subFolders)
					{
						bool found = false;
						foreach (TreeNode node in this.treeView.Nodes)
						{
							// Matched by display name without case, as Windows paths ignore case.
							// A switch between StartPath and drive mode leaves no match, so old
							// roots get removed.
							if (node.Text.ToLower() == folder.Name.ToLower())
							{
								found = true;
								((NodeInfo)node.Tag).MarkedToBeRemoved = false;
								break;
							}
						}

						// Knoten nur hinzufügen, wenn er nicht existiert
						if (!found)
						{
							TreeNode newNode = new TreeNode(folder.Name);
							newNode.ImageIndex = (int)ImageIndices.ClosedFolder;
							newNode.SelectedImageIndex = newNode.ImageIndex;
							newNode.Tag = new NodeInfo(true, folder.FullName);
							this.treeView.Nodes.Add(newNode);

							// Unterknoten erstellen
							TreeNode subNode = new TreeNode(null);
							// Placeholder child with no NodeInfo, so the plus sign shows before
							// the folder is read. Code that casts a child Tag must first replace
							// it through UpdateFolderContent.
							newNode.Nodes.Add(subNode);
						}
					}
				}
				catch (Exception exc)
				{
					// A read error keeps the marks, so the sweep below clears all root nodes and
					// leaves an empty tree.
					MessageBox.Show(exc.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			else
			{
				// Startpfad wurde nicht angegeben, also alle Laufwerke einlesen
				Drive[] drives = Drive.GetLogicalDrives();
				foreach (Drive drive in drives)
				{
					bool found = false;
					foreach (TreeNode node in this.treeView.Nodes)
					{
						NodeInfo info = (NodeInfo)node.Tag;
						string name;
						if (info.IsFolder)
						{
							name = Path.GetFileName(info.Path);
						}
						else
						{
							name = info.Path;
						}

						// Drive nodes store "X:\", and Path.GetFileName of that is empty, so only
						// drive nodes can match. A kept drive gets its label text refreshed.
						if (name.ToLower() == drive.DriveLetter.ToLower() + @":\")
						{
							found = true;
							info.MarkedToBeRemoved = false;
							node.Text = drive.ToString();
							break;
						}
					}

					// Knoten nur hinzufügen, wenn er nicht existiert
					if (!found)
					{
						TreeNode newNode = new TreeNode(drive.ToString());
						switch (drive.DriveType)
						{
							case DriveType.CDRom:
								newNode.ImageIndex = (int)ImageIndices.CD;
								break;
							case DriveType.Remote:
								newNode.ImageIndex = (int)ImageIndices.Network;
								break;
							case DriveType.Removable:
								newNode.ImageIndex = (int)ImageIndices.Diskette;
								break;
							default:
								newNode.ImageIndex = (int)ImageIndices.DiskDrive;
								break;
						}

						newNode.SelectedImageIndex = newNode.ImageIndex;
						newNode.Tag = new NodeInfo(false, drive.DriveLetter + @":\");
						this.treeView.Nodes.Add(newNode);

						// Unterknoten erstellen
						TreeNode subNode = new TreeNode(null);
						newNode.Nodes.Add(subNode);
					}
				}
			}

			// Runs backwards so RemoveAt does not shift indices that are still to be checked.
			for (int i = this.treeView.Nodes.Count - 1; i >= 0; i--)
			{
				if (((NodeInfo)this.treeView.Nodes[i].Tag).MarkedToBeRemoved)
				{
					this.treeView.Nodes.RemoveAt(i);
				}
			}
		}

		/// <summary>
		/// Befüllt einen einzelnen Knoten mit den Unterverzeichnissen
		/// </summary>
		private bool UpdateFolderContent(TreeNode parentNode)
		{
			NodeInfo parentNodeInfo = (NodeInfo)parentNode.Tag;
			DirectoryInfo parentFolder = new DirectoryInfo(parentNodeInfo.Path);
			DirectoryInfo[] subFolders = null;
			bool result = false;
			try
			{
				// Unreadable folders, such as one without access rights or an empty drive, throw
				// here; false tells BeforeExpand to cancel the expand.
				subFolders = parentFolder.GetDirectories();
				result = true;
			}
			catch (System.Exception exc)
			{
				MessageBox.Show(exc.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}

			if (result)
			{
				// wenn noch nicht initialisiert, dann Unterknoten löschen und neu erstellen
				if (!parentNodeInfo.SubFoldersPopulated)
				{
					// The first fill drops the untagged placeholder; without this the cast in the
					// marking loop below would hit a null Tag.
					parentNode.Nodes.Clear();
				}

				// alle Knoten auf 'MarkedToBeRemoved' setzen
				foreach (TreeNode node in parentNode.Nodes)
				{
					((NodeInfo)node.Tag).MarkedToBeRemoved = true;
				}

				foreach (DirectoryInfo folder in subFolders)
				{
					bool found = false;
					foreach (TreeNode node in parentNode.Nodes)
					{
						if (node.Text.ToLower() == folder.Name.ToLower())
						{
							found = true;
							((NodeInfo)node.Tag).MarkedToBeRemoved = false;
							break;
						}
					}

					// Knoten nur hinzufügen, wenn er nicht existiert
					if (!found)
					{
						TreeNode newNode = new TreeNode(folder.Name);
						newNode.ImageIndex = (int)ImageIndices.ClosedFolder;
						// Open icon is set only on expand, so a new child always starts with the
						// closed icon.
						newNode.SelectedImageIndex = (int)ImageIndices.ClosedFolder;
						newNode.Tag = new NodeInfo(true, folder.FullName);
						parentNode.Nodes.Add(newNode);

						// Unterknoten erstellen
						TreeNode subNode = new TreeNode(null);
						newNode.Nodes.Add(subNode);
					}
				}

				for (int i = parentNode.Nodes.Count - 1; i >= 0; i--)
				{
					if (((NodeInfo)parentNode.Nodes[i].Tag).MarkedToBeRemoved)
					{
						parentNode.Nodes.RemoveAt(i);
					}
				}
				// Set only after a good read, so a failed read tries the placeholder swap again on
				// the next expand.
				parentNodeInfo.SubFoldersPopulated = true;
			}
			return true;
		}

		/// <summary>
		/// Aktualisiert den kompletten offenen Pfad
		/// </summary>
		private void UpdateOpenPath(TreeNode node)
		{
			// Only expanded nodes are reread, so collapsed branches stay as they are until they
			// are opened.
			if (node.IsExpanded)
			{
				UpdateFolderContent(node);
				foreach (TreeNode childNode in node.Nodes)
				{
					UpdateOpenPath(childNode);
				}
			}
		}

		/// <summary>
		/// Wählt einen Pfad im Steuerelement aus
		/// </summary>
		private bool SetSelectedPath(string path)
		{
			if (this.treeView.Nodes.Count > 0)
			{
				try
				{
					this.treeView.BeginUpdate();

					// alle Knoten auflisten, um sie später zu expandieren
					ArrayList nodesList = new ArrayList();
					// "C:\Data\X" splits into "C:", "Data", "X"; the drive part gets "\" added
					// back to match NodeInfo.Path. A trailing backslash makes an empty last
					// segment that matches no node.
					string[] folders = path.Split('\\');
					if (folders.Length != 0)
					{
						TreeNode nextNode = null;

						// alle Laufwerke abgehen
						bool foundItem = false;
						foreach (TreeNode node in this.treeView.Nodes)
						{
							NodeInfo info = (NodeInfo)node.Tag;
							// Compares with drive-style paths only, so in StartPath mode, where
							// roots hold full folder paths, this never matches and selection
							// fails.
							if (info.Path.ToLower() == (folders[0].ToLower() + @"\"))
							{
								nextNode = node;
								nodesList.Add(nextNode);
								foundItem = true;
								break;
							}
						}

						if (!foundItem)
						{
							// nichts gefunden
							return false;
						}

						// alle Ordner abgehen
						if (nextNode != null)
						{
							for (int i = 1; i < folders.Length; i++)
							{
								foundItem = false;
								NodeInfo info = (NodeInfo)nextNode.Tag;
								// Each level is loaded on demand, which swaps the placeholder for
								// real children before they are searched.
								if (!UpdateFolderContent(nextNode))
								{
									// nichts gefunden
									return false;
								}
								foreach (TreeNode node in nextNode.Nodes)
								{
									NodeInfo subInfo = (NodeInfo)node.Tag;
									string folderName = Path.GetFileName(subInfo.Path);
									if (folderName.ToLower() == folders[i].ToLower())
									{
										nextNode = node;
										nodesList.Add(nextNode);
										foundItem = true;
										break;
									}
								}
								if (!foundItem)
								{
									// nichts gefunden
									return false;
								}
							}
						}

						// alles gefunden
						this.selectedPath = path;
						// Setting SelectedNode raises BeforeSelect and AfterSelect; a handler that
						// cancels SelectionChanging leaves the node unselected, though
						// selectedPath already holds the new path.
						this.treeView.SelectedNode = ((TreeNode)nodesList[nodesList.Count - 1]);
						foreach (TreeNode node in nodesList)
						{
							if (((NodeInfo)node.Tag).IsFolder)
								node.ImageIndex = (int)ImageIndices.OpenFolder;
						}
						return true;
					}
				}
				finally
				{
					// Every return inside the try still passes through EndUpdate, so the tree's
					// update count stays balanced.
					this.treeView.EndUpdate();
				}
			}
			return false;
		}

		/// <summary>
		/// Aktualisiert den Inhalt des Steuerelements
		/// </summary>
		public override void Refresh()
		{
			try
			{
				// Wrapped in BeginUpdate/EndUpdate so the whole rebuild repaints once instead of
				// once per node.
				this.treeView.BeginUpdate();

				// Aktuelle Auswahl speichern
				string currentPath = null;
				if (this.treeView.SelectedNode != null)
				{
					NodeInfo info = (NodeInfo)this.treeView.SelectedNode.Tag;
					// Read before UpdateRoot so it survives node removal.
					currentPath = info.Path;
				}

				UpdateRoot();

				// Offenen Pfad durchgehen und Informationen aktualisieren
				foreach (TreeNode node in this.treeView.Nodes)
				{
					UpdateOpenPath(node);
				}
			}
			finally
			{
				this.treeView.EndUpdate();
			}
			base.Refresh();
		}

		/// <summary>
		/// Löst das Ereignis SelectionChanging aus
		/// </summary>
		protected void OnSelectionChanging(CancelEventArgs e)
		{
			if (SelectionChanging != null)
				SelectionChanging(this, e);
		}

		/// <summary>
		/// Löst das Ereignis SelectionChanged aus
		/// </summary>
		protected void OnSelectionChanged()
		{
			if (SelectionChanged != null)
				SelectionChanged(this, new EventArgs());
		}

		#region Event Handling

		private void treeView_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			NodeInfo info = (NodeInfo)e.Node.Tag;

			// Pfad aktualisieren
			if (Directory.Exists(info.Path))
			{
				// A failed read cancels the expand, so the node stays closed instead of showing
				// the placeholder as a child.
				if (UpdateFolderContent(e.Node))
				{
					if (e.Node.Nodes.Count > 0)
					{
						if (info.IsFolder)
						{
							e.Node.ImageIndex = (int)ImageIndices.OpenFolder;
							e.Node.SelectedImageIndex = e.Node.ImageIndex;
						}
					}
				}
				else
				{
					e.Cancel = true;
				}
			}
			else
			{
				// Folder vanished since it was listed, so its node is dropped instead of expanded.
				e.Node.Remove();
			}
		}

		private void treeView_BeforeCollapse(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			NodeInfo info = (NodeInfo)e.Node.Tag;
			if (info.IsFolder)
			{
				e.Node.ImageIndex = (int)ImageIndices.ClosedFolder;
				e.Node.SelectedImageIndex = e.Node.ImageIndex;
			}
		}

		private void treeView_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			CancelEventArgs newE = new CancelEventArgs();
			this.OnSelectionChanging(newE);
			// Only passes a cancel on; a handler can veto a selection but cannot force one.
			if (newE.Cancel) e.Cancel = true;
		}

		private void treeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			NodeInfo info = (NodeInfo)e.Node.Tag;
			// User clicks overwrite selectedPath with the node's stored path, which can differ in
			// case from what SelectedPath was set to.
			this.selectedPath = info.Path;
			this.OnSelectionChanged();
		}
		#endregion

	}
}
