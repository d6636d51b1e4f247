/*
 * A combo box whose visible list mirrors a separate key/text item collection, so the control's
 * value is a key rather than the displayed text. The constructor subscribes to the collection's
 * clear, insert and remove events and copies each change into the base list. Reading Value returns
 * the selected item's key. Writing Value searches the base list for a matching key and selects it.
 * ItemKeyType must be set before Value is written, and BaseType reports that type.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using AlneTia.Utils;
using AlneTia.Utils.Collections;

namespace AlneTia.Controls
{
	/// <summary>
	/// Zusammenfassung für LookupComboBox.
	/// </summary>
	public class LookupComboBox:  AOComboBox
	{
		/// <summary>
		/// Entries are added here, not to base.Items; the event handlers keep the base list in
		/// step.
		/// </summary>
		private LookupComboBoxItems items = new LookupComboBoxItems();
		private Type itemKeyType;

		[Description("Speichert die Werte der ComboBox")]
		public LookupComboBoxItems Items 
		{
			get{return items;}
		}		

		[Description("Gibt den Typ der Schlüssel der Einträge in der Liste an")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Type ItemKeyType 
		{
			get{return itemKeyType;}
			set
			{
				if(value!=null)
				{
					// Accepts only value types and string, the same rule LookupComboBoxItem.Key
					// applies to each key.
					if(value.IsValueType||value==typeof(string))
					{
						itemKeyType=value;
					}
					else
					{
						throw new Exception(Globals.ResourceHandler.GetString("exception_ItemKeyTypeInvalid"));
					}
				}
				else
				{
					throw new Exception(Globals.ResourceHandler.GetString("exception_ItemKeyTypeNull"));
				}
			}
		}

		private void ItemsCleared()
		{
			base.Items.Clear();
		}

		private void ItemInserted(int index, object item)
		{
			base.Items.Add(item);
		}

		private void ItemRemoved(int index, object item)
		{
			base.Items.Remove(item);
		}
	
		public LookupComboBox()
		{
			// Without these subscriptions, additions to Items would never reach the base list and
			// nothing would be shown.
			Items.Cleared+=new CollectionClear(ItemsCleared);
			Items.Inserted+=new CollectionChange(ItemInserted);
			Items.Removed+=new CollectionChange(ItemRemoved);
		}

		[Category("AlneTia-Datenbindung")]
		[Description("Verwaltet den Wert des Steuerelements")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override object Value
		{
			get
			{
				// SelectedIndex is -1 when nothing is selected, so the getter returns null in that
				// case.
				if(SelectedIndex>-1)
				{
					LookupComboBoxItem item = (LookupComboBoxItem) this.SelectedItem;

					return item.Key;
				}
				else
				{
					return null;
				}
			}
			set
			{
				// A key type is required even though the search below compares only string forms.
				if(itemKeyType==null)
				{
					throw new Exception(Globals.ResourceHandler.GetString("exception_ItemKeyTypeNull"));
				}

				if(value!=null)
				{
					for(int i = 0; i < base.Items.Count;i++)
					{
						LookupComboBoxItem item = (LookupComboBoxItem) base.Items[i];	
						// Keys match by their ToString results, so the int 5 selects an item keyed
						// "5"; the first match wins.
						if(value.ToString()==item.Key.ToString())
						{
							SelectedIndex=i;
							return;
						}
					}
					throw new FormatException(Globals.ResourceHandler.GetString("exception_ItemNotFoundInList", value.ToString()));
				}
				else
				{
					Text=null;
				}
			}
		}

		[Description("Gibt den Typ zurück, der vom Steuerelement (u. a. über IAOControl.Value) verwaltet wird")]
		public override Type BaseType
		{
			get
			{
				// Stays null until ItemKeyType is assigned.
				return itemKeyType;
			}
		}
	}

	/// <summary>
	/// Zusammenfassung für LookupComboBoxItem.
	/// </summary>
	public class LookupComboBoxItem
	{
		private object key;
		private string text;

		[Description("Der Schlüssel des Elements")]
		public object Key
		{
			get{return key;}
			set
			{
				if(value.GetType().IsValueType||value is string)
					key=value;
				else
					throw new Exception(Globals.ResourceHandler.GetString("exception_ItemKeyTypeInvalid"));
			}
		}
		[Description("Der darzustellende Text")]
		public string Text
		{
			get{return text;}
			set{text=value;}
		}
		/// <summary>
		/// The combo box shows each entry through ToString, so Text is what the user sees.
		/// </summary>
		public override string ToString(){return Text;}
	}

	/// <summary>
	/// Zusammenfassung für LookupComboBoxItems.
	/// </summary>
	public class LookupComboBoxItems:CollectionWithEvents
	{
		public LookupComboBoxItem Add(object key, string text)
		{
			LookupComboBoxItem item = new LookupComboBoxItem();
			// Passing through the Key setter applies its type check, which throws for reference
			// types other than string.
			item.Key=key;
			item.Text=text;
			List.Add(item);
			return item;
		}
		public LookupComboBoxItem Add(LookupComboBoxItem item)
		{
			List.Add(item);
			return item;
		}
		public new LookupComboBoxItem this[int index]
		{
			get{return (LookupComboBoxItem) List[index];}
			set{List[index]=value;}
		}
	}
}
