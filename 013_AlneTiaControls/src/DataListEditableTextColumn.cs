/*
 * Abstract text column that supplies the control used to edit its cells in place. Reading
 * EditControl creates a control that matches the bound DataColumn's type when none is set, the
 * column is editable and its DataList has a table. On the first read with a DataList attached, it
 * hides the control, wires it to the list's handlers and adds it to the list's Controls. Assigning
 * a control clears editControlIsAlreadyInitialized, so that wiring happens once for each assigned
 * control.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using AlneTia.Common;
using AlneTia.Data;

namespace AlneTia.Controls
{
    public abstract class DataListEditableTextColumn : DataListTextColumn
	{
		private static Log logger = new Log(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType);

		private bool editControlIsAlreadyInitialized = false;
		private IAOControl editControl = null;

		public DataListEditableTextColumn()
			: base()
		{
		}

		public DataListEditableTextColumn(string heading, string dataField, int width, int minimumWidth, bool fontBold, HorizontalAlignment align, bool visible, bool userCanShowAndHide, bool includeInUserFilter, string format, bool readOnly) 
			: base(heading, dataField, width, minimumWidth,fontBold, align, visible, userCanShowAndHide, includeInUserFilter, format, readOnly)
		{
		}

		public DataListEditableTextColumn(string heading, string dataField, int width, int minimumWidth, bool fontBold, HorizontalAlignment align, bool visible, bool userCanShowAndHide, bool includeInUserFilter, string format, bool readOnly, IAOControl editControl) 
			: base(heading, dataField, width, minimumWidth, fontBold, align, visible, userCanShowAndHide, includeInUserFilter, format, readOnly)
		{
			// Goes through the setter, which on a new column has no old control to detach and only
			// stores the value; wiring waits until EditControl is read while a DataList is set.
			this.EditControl = editControl;
		}

		#region Properties

		/// <summary>
		/// Gibt das Steuerelement an, das für das Editieren dieser Spalte verwendet wird. 
		/// Ist keines angegeben, wird bei einer editierbaren Spalte ein zum Datentyp passendes Steuerelement erstellt.
		/// Man kann als EditControl auch ein eigenes Steuerelement verwenden, das von IAOControl 
		/// erben muss!
		/// </summary>
		public IAOControl EditControl
        {
			get
			{
				// ReadOnly, as implemented in DataListTextColumn, is true whenever DataList is
				// null, so the short-circuit keeps DataList from being dereferenced on a detached
				// column.
				if (editControl == null && !ReadOnly && DataList.DataTableInternal != null)
				{
					// EditControl ist noch nicht vorhanden, aber wird schreibend verwendet -> es wird ein anhand des Datentyps erstelltes Steuerelement bereitgestellt
					DataColumn dataColumn = DataList.DataTableInternal.Columns[DataField];
					
					// Matches the CLR type's simple name, so a System.Int32 column gives "Int32".
					// Each case assigns through the EditControl setter, which clears the flag so
					// the block below wires the new control in this same read.
					switch (dataColumn.DataType.Name)
					{
						case "Boolean":
							AOCheckBox checkBox = new AOCheckBox();
							checkBox.Visible = false;
							EditControl = checkBox;
							break;

						case "Byte":
							AONumberTextBox textBoxByte = new AONumberTextBox();
							textBoxByte.ValueType = ValueTypeEnum.Byte;
							EditControl = textBoxByte;
							break;

						case "Char":
							AOTextBox textBoxChar = new AOTextBox();
							textBoxChar.ValueType = ValueTypeEnum.Text;
							textBoxChar.MaxLength = 1;
							EditControl = textBoxChar;
							break;

						case "DateTime":
							AODateTimeTextBox textBoxDateTime = new AODateTimeTextBox();
							textBoxDateTime.ValueType = ValueTypeEnum.DateTime;
							EditControl = textBoxDateTime;
							break;

						case "Decimal":
							AONumberTextBox textBoxDecimal = new AONumberTextBox();
							textBoxDecimal.ValueType = ValueTypeEnum.Decimal;
							EditControl = textBoxDecimal;
							break;

						case "Double":
							AONumberTextBox textBoxDouble = new AONumberTextBox();
							textBoxDouble.ValueType = ValueTypeEnum.Double;
							EditControl = textBoxDouble;
							break;

						// Int16, Int32, UInt16 and UInt32 all use ValueTypeEnum.Int; Int64 and
						// UInt64 use Long, and Byte and SByte both use Byte.
						case "Int16":
							AONumberTextBox textBoxInt16 = new AONumberTextBox();
							textBoxInt16.ValueType = ValueTypeEnum.Int;
							EditControl = textBoxInt16;
							break;

						case "Int32":
							AONumberTextBox textBoxInt32 = new AONumberTextBox();
							textBoxInt32.ValueType = ValueTypeEnum.Int;
							EditControl = textBoxInt32;
							break;

						case "Int64":
							AONumberTextBox textBoxInt64 = new AONumberTextBox();
							textBoxInt64.ValueType = ValueTypeEnum.Long;
							EditControl = textBoxInt64;
							break;

						case "SByte":
							AONumberTextBox textBoxSByte = new AONumberTextBox();
							textBoxSByte.ValueType = ValueTypeEnum.Byte;
							EditControl = textBoxSByte;
							break;

						case "Single":
							AONumberTextBox textBoxSingle = new AONumberTextBox();
							textBoxSingle.ValueType = ValueTypeEnum.Single;
							EditControl = textBoxSingle;
							break;

						case "String":
							AOTextBox textBoxString = new AOTextBox();
                            textBoxString.ValueType = ValueTypeEnum.Text;
							textBoxString.Multiline = true;
							EditControl = textBoxString;
							break;

						// TimeSpan gets a plain AOTextBox with ValueTypeEnum.DateTime rather than
						// an AODateTimeTextBox.
						case "TimeSpan":
							AOTextBox textBoxTimeSpan = new AOTextBox();
							textBoxTimeSpan.ValueType = ValueTypeEnum.DateTime;
							EditControl = textBoxTimeSpan;
							break;

						case "UInt16":
							AONumberTextBox textBoxUInt16 = new AONumberTextBox();
							textBoxUInt16.ValueType = ValueTypeEnum.Int;
							EditControl = textBoxUInt16;
							break;

						case "UInt32":
							AONumberTextBox textBoxUInt32 = new AONumberTextBox();
							textBoxUInt32.ValueType = ValueTypeEnum.Int;
							EditControl = textBoxUInt32;
							break;

						case "UInt64":
							AONumberTextBox textBoxUInt64 = new AONumberTextBox();
							textBoxUInt64.ValueType = ValueTypeEnum.Long;
							EditControl = textBoxUInt64;
							break;

						// Unmatched types leave editControl null, so the getter returns null and
						// every later read repeats the switch and logs again.
						default:
							logger.Info("EditControl: Unsupported data column type '" + dataColumn.DataType.Name + "'");
							break;
					}
				}

				// kümmert sich selbständig um die Elternsteuerelementzuweisung
				if (editControl != null && !editControlIsAlreadyInitialized && DataList != null)
				{
					// es ist ein Editsteuerelement vorhanden -> Editsteuerelement zur Liste hinzufügen
					((Control)editControl).Visible = false;
					// TrapTab and HandleReturnAsTab are set only when the control implements the
					// matching interface, so an IAOControl without them is still accepted.
					if (editControl is ITabTrapable)
						((ITabTrapable)editControl).TrapTab = true;
					if (editControl is IExtendedInputControl)
						((IExtendedInputControl)editControl).HandleReturnAsTab = true;
					// Every branch attaches the same DataList.editControl_KeyDown handler; the
					// branches differ only in the type through which KeyDown is reached, with
					// Control as the fallback.
					if (editControl is AOTextBox)
					{
						((AOTextBox)editControl).KeyDown += new KeyEventHandler(DataList.editControl_KeyDown);
					}
					else if (editControl is AOButtonTextBox)
					{
						((AOButtonTextBox)editControl).KeyDown += new KeyEventHandler(DataList.editControl_KeyDown);
					}
					else if (editControl is AONumberTextBox)
					{
						((AONumberTextBox)editControl).KeyDown += new KeyEventHandler(DataList.editControl_KeyDown);
					}
					else
					{
						((Control)editControl).KeyDown += new KeyEventHandler(DataList.editControl_KeyDown);
					}
					((Control)editControl).Validating += new CancelEventHandler(DataList.editControl_Validating);
					((Control)editControl).MouseMove += new MouseEventHandler(DataList.editControl_MouseMove);
					DataList.Controls.Add(editControl as Control);
					// Keeps later reads from adding the control to DataList.Controls and
					// subscribing its handlers a second time.
					editControlIsAlreadyInitialized = true;
				}

				return editControl;
			}
			set
			{
				// Detaching dereferences DataList, so replacing an existing control requires the
				// column to be attached to a list. New delegate instances still remove the
				// handlers, because delegates compare by target and method.
				if (editControl != null)
				{
					// Ereignishandler vom bisherigen Steuerelement entfernen
					((Control)editControl).KeyDown -= new KeyEventHandler(DataList.editControl_KeyDown);
					((Control)editControl).MouseMove -= new MouseEventHandler(DataList.editControl_MouseMove);
				}

				editControl = value;
				// Clearing the flag lets the next getter read wire the new control. Assigning null
				// lets that read build a default control instead, if the column is editable.
				editControlIsAlreadyInitialized = false;
			}
		}
		#endregion
	}
}
