/*
 * A panel that serves as one page of an AOTabControl and keeps its own logical visibility apart
 * from the real control visibility, so hidden pages can drop out of the tab strip. Setting Text or
 * Visible makes the owning control recompute its tabs and repaint. Setting Selectable raises an
 * event that the page collection handles. The collection fills in the tabControl back-reference
 * when the page is added.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlneTia.Controls
{
	[ToolboxItem(false)]
	public class AOTabPage : Panel
	{
		#region Events

		public event EventHandler SelectableChanged;
		
		#endregion

		#region Attribute

		internal AOTabControl tabControl = null;
		private bool selectable = true;
		private bool visible = true;

		#endregion

		#region Konstruktoren

		public AOTabPage()
		{
			SetDefaults();
		}


		public AOTabPage(string title)
		{
			// Parent is still null here, so setting Text does not trigger a tab recalculation.
			Text = title;
			SetDefaults();
		}
		

		private void SetDefaults()
		{
			BackColor = Color.FromArgb (238, 241, 249);
			BorderStyle = BorderStyle.None;
		}

		#endregion

		#region Eigenschaften

		[Description ("Gibt die Farbe der Textausgaben an")]
		[DefaultValue (typeof(Color),"Black")]
		[Category ("Appearance")]
		[Browsable (false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color ForeColor 
		{
			get {return base.ForeColor;}
			set {base.ForeColor = value;}
		}
		
		[Description ("Gibt die Hintergrundfarbe an")]
		[DefaultValue (typeof(Color),"238, 241, 249")]
		[Category ("Appearance")]
		[Browsable (false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color BackColor 
		{
			get {return base.BackColor;}
			set {base.BackColor = value;}
		}
		
		[Description ("Gibt den Titel der Seite an")]
		[Category ("Appearance")]
		[Browsable (false)]
		[Obsolete ("Use Text")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Title
		{
			get {return Text;}
			set {Text = value;}
		}


		[Description ("Gibt den Titel der Seite an")]
		[Category ("Appearance")]
		[Browsable (true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text
		{
			get {return base.Text;}
			set 
			{
				base.Text = value;
				AOTabControl tabC = Parent as AOTabControl;
				if (tabC != null)
				{
					tabC.CalculateTabs ();
					tabC.Invalidate ();
				}
			}
		}


		[Description ("Gibt an, ob die Seite selektiert werden kann")]
		[DefaultValue (true)]
		[Category ("Behavior")]
		public bool Selectable 
		{
			set 
			{
				if (selectable != value)
				{
					selectable = value;
					// Raised only on an actual change; the page collection uses it to move the
					// selection off a page that becomes unselectable.
					if (SelectableChanged != null)
					{
						SelectableChanged (this, new EventArgs());
					}
				}
			}
			get 
			{
				return selectable;
			}
		}


		[DefaultValue (true)]
		[Category ("Behavior")]
		public new bool Visible
		{
			get {return visible;}
			// tabControl must already be set, so the page has to be in an AOTabPageCollection
			// first.
			set 
			{
				visible = value;
				BaseVisible = value;
				tabControl.CalculateTabs();
				AOTabPage selectedPage= null;
				if (tabControl.SelectedIndex > -1)
					selectedPage = tabControl.TabPages[tabControl.SelectedIndex];
				if (selectedPage != null)
				{
					bool foundSelection = false;
					// If the selected page is still logically visible, its index is looked up
					// again after recalculation and the page is shown.
					if (selectedPage.Visible)
					{
						tabControl.CalculateTabs();
						for (int i=0;i<tabControl.TabPages.Count;i++)
						{
							if (tabControl.TabPages[i] == selectedPage)
							{
								tabControl.SelectedIndex = i;
								tabControl.TabPages[i].BaseVisible = true;
								foundSelection = true;
								break;
							}
						}
					}
					// Otherwise the first logically visible page in collection order is selected;
					// hiding selected page 0 of three selects page 1 if that page is visible.
					if (!foundSelection)
					{
						if (tabControl.TabPages.Count > 0)
						{
							for (int i=0;i<tabControl.TabPages.Count;i++)
							{
								if (tabControl.TabPages[i].Visible)
								{
									tabControl.SelectedIndex = i;
									tabControl.TabPages[i].BaseVisible = true;
									foundSelection = true;
									break;
								}
							}
						}
					}
					// With no visible page left, the selected page is hidden but SelectedIndex
					// stays unchanged.
					if (!foundSelection){
						selectedPage.BaseVisible = false;
					}
				}
				tabControl.Invalidate();
			}
		}

		/// <summary>
		/// Sets the real Control.Visible without touching the logical flag, so page content can be
		/// shown or hidden independently of tab visibility.
		/// </summary>
		internal bool BaseVisible
		{
			get 
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
			}
		}
		
		#endregion
	}
}
