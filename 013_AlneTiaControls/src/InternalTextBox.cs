/*
 * A borderless text box that checks input as it is typed or pasted. The checks cover a value type,
 * the required flags, a length limit and minimum/maximum bounds. It also colors itself for focus,
 * hover, invalid and read-only states. PreProcessMessage screens key-downs for tab trapping and
 * read-only blocking. OnKeyPress and WndProc build the text as it would look after the key or
 * paste, and hand most cases to Validate. Validate reports the first failing check as a
 * ValidationResult and adds a message to the caller's collection; the regular expression and the
 * ValidatingInput event apply only when isUserInput is false. The ForeColor/BackColor setters
 * record the normal colors, SetHighlightedState swaps in the focus colors, and SetValidationState
 * swaps in InvalidBackColor, which the focus and hover handlers leave in place.
 */
using System;
using System.Data; 
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Reflection;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using Microsoft.Win32;

using AlneTia.Data;
using AlneTia.Utils;
using AlneTia.Utils.Strings;
using AlneTia.Forms;

namespace AlneTia.Controls
{
	/// <summary>
	/// Basics textbox without the disabling border. It is used as a subcontrol
	/// of ValueTextBox
	/// 
	/// Internal class, not visible in user interfaces.
	/// </summary>
	internal class InternalTextBox : TextBox, AlneTia.Data.IDataControlCaseSensitiveCompare, AlneTia.Controls.IExtendedInputControl, ISpecialEffects, IDateCheck, IReadOnlySupport, ITabTrapable
	{
		#region Attributes
		#region Class-specific
		/// <summary>
		/// One logger per class, keyed by the type that declares this field.
		/// </summary>
		static private Common.Log logger = new Common.Log(MethodBase.GetCurrentMethod().ReflectedType);
		#endregion

		#region Propertyfields for design
		/// <summary>
		/// Stored and invalidated on change through BorderColor; the focus colors below are applied
		/// by SetHighlightedState.
		/// </summary>
		private Color borderColor = Globals.DefaultBorderColor;
		private Color focussedForeColor = Globals.DefaultFocusedForeColor;
		private Color focussedBackColor = Globals.DefaultFocusedBackColor;
		/// <summary>
		/// These two flags loosen the range checks in Validate: the first skips the minimum for
		/// non-negative user input, the second skips the maximum when input and maximum are both
		/// negative.
		/// </summary>
		private bool allowValuesBelowMinimum = true;
		private bool allowValuesAboveMaximum = true;
		/// <summary>
		/// When false, OnKeyPress drops the culture's single-character thousands separator for
		/// Float, Double and Decimal.
		/// </summary>
		private bool allowInputOfNumberGroupSeparator = false;
		private DateTimeType dateTimeType = DateTimeType.DateTime;
		/// <summary>
		/// When true, OnLostFocus appends each new text to entryList, and OnKeyDown offers the list
		/// in a popup on Up/Down.
		/// </summary>
		private bool allowEntryList = false;
		private StringCollection entryList = new StringCollection();
		private bool autoSelect = true;
		#endregion

		#region Attributes for validation
		/// <summary>
		/// Held as objects so that numbers, dates or special date strings can be stored; Validate
		/// converts them to the current value type when it checks.
		/// </summary>
		object minimum, maximum, maximumLength;
		private bool newEntriesAdded;
		/// <summary>
		/// When set, Validate skips both the format check and the per-type range checks, but still
		/// runs the emptiness, length and regular expression steps.
		/// </summary>
		internal bool dontCheckTypeInValidate = false;
		/// <summary>
		/// True while the control shows InvalidBackColor; only SetValidationState changes it, and
		/// the focus, hover and text-change handlers read it.
		/// </summary>
		internal bool invalidValidation = false;
		/// <summary>
		/// The colors to return to when the control is neither highlighted nor invalid; only the
		/// ForeColor and BackColor setters write them.
		/// </summary>
		private Color originalBackColor, originalForeColor;
		/// <summary>
		/// OnKeyDown clears this flag while the entry list popup is open and sets it again when the
		/// popup closes.
		/// </summary>
		internal bool ResetColorOnLostFocus = true;
		#endregion

		#region Other attributes (no propertyfields)
		private Color actualForeColor = Color.Empty; // used in order to remember the original forecolor in case of readonly support
		/// <summary>
		/// Tracked so that losing focus does not remove the highlight while the pointer still rests
		/// on the control, and leaving with the pointer does not remove it while the control has
		/// focus.
		/// </summary>
		private bool mouseOver = false;
		private bool highlighted = false;
		/// <summary>
		/// First choice for the field name shown in validation messages, as used by
		/// GetNameForMessage.
		/// </summary>
		private Control captionLabel;
		internal string dataObjectClassName, dataObjectPropertyName;

		// fields for validation:
		private bool inputRequired = false;
		/// <summary>
		/// Treated exactly like inputRequired everywhere in this class: either flag makes empty
		/// input fail.
		/// </summary>
		private bool inputConditionallyRequired = false;
		private bool nullable = false;
		/// <summary>
		/// Applied only by Validate calls where isUserInput is false, so per-keystroke and paste
		/// checks never test against it.
		/// </summary>
		private string inputValidationRegularExpression = null;
		private bool autoValidate = false;
		private bool autoCheckValidity = false;
		private bool validateContentInValue = true;

		private Color invalidBackColor = Globals.DefaultInvalidBackColor;
		Data.ErrorProvider errorProvider = null;
		/// <summary>
		/// Drives how the text is checked and which type Value and BaseType produce; also changed
		/// by the DateTimeType setter.
		/// </summary>
		private ValueTypeEnum valueType;
		private string toolTip;
		private bool caseSensitiveDirtyCompare = false;
		private bool showWideTextsInToolTip = true;
		private bool showHoverEffect = true;
		Data.DynamicDataDescription dynamicDataDescription;
		/// <summary>
		/// When true, Return in OnKeyPress moves focus like Tab, and is not suppressed even in
		/// read-only mode.
		/// </summary>
		private bool handleReturnAsTab;
		/// <summary>
		/// The control keeps its own read-only flag; edits are blocked by PreProcessMessage,
		/// OnKeyPress and WndProc rather than by the base TextBox.
		/// </summary>
		private bool readOnly = false;
		private bool checkDateOnInput = true;
		private bool grayForeColorIfReadOnly = true;
		/// <summary>
		/// When true, PreProcessMessage routes Tab to OnKeyDown instead of letting the form move
		/// focus.
		/// </summary>
		private bool trapTab = false;
		#endregion
		#endregion

		#region Class construction
		/// <summary>
		/// Default constructor of class InternalTextBox
		/// </summary>
		public InternalTextBox() : base()
		{
			// Assigning BackColor and ForeColor goes through the overriding setters, which also
			// record originalBackColor and originalForeColor. Un-highlighting restores those, and
			// they would otherwise stay Color.Empty.
			this.BorderStyle = BorderStyle.None;
			Text = null;
			BackColor = Globals.DefaultBackColor;
			ForeColor = Globals.DefaultForeColor;
			Font = Globals.DefaultFont;
		}
		#endregion

		#region special TextBox handling
		#region ProcessKeyEventArgs and ProcessKeyPreview

		/// <summary>
		/// Raised for each rejected keystroke or paste; whether any handler is attached decides if
		/// a paste shows a dialog.
		/// </summary>
		public event InvalidTextInput InvalidInput;

		/// <summary>
		/// Overrides TextBox.PreProcessMessage. 
		/// Needed in order to suppress that the TAB key is handled as shortcut to
		/// move to another control.
		/// User code can handle the key down event instead
		/// because the TextBox class also checks for EventHandlers such
		/// as this() in this scenario. 
		/// </summary>
		/// <param name="msg"></param>
		/// <returns></returns>
		public override bool PreProcessMessage(ref Message msg)
		{
			// trap TAB messages only if TrapTab is set to true
			if (trapTab)
			{
				// Only key-down messages are examined; WParam carries the bare key code, so
				// modifier state is read separately from Control.ModifierKeys.
				if (msg.Msg == WM_KEYDOWN)
				{
					Keys key = (Keys)msg.WParam.ToInt32(); 
					switch (key)
					{
						case Keys.Tab:
							// Returning true marks the message as handled, so the form never uses
							// this Tab for focus navigation; handlers see it in KeyDown with the
							// current modifiers added.
							this.OnKeyDown(new KeyEventArgs(Keys.Tab | Control.ModifierKeys));
							return true;
					}
				}
			}
			// In read-only mode every key not listed as navigation or function key is consumed
			// here after raising KeyDown. For example, Delete, Back and letters never reach the
			// text box.
			if (readOnly)
			{
				if (msg.Msg == WM_KEYDOWN)
				{
					Keys key = (Keys)msg.WParam.ToInt32(); 
					switch (key)
					{
						// C and Insert pass on to the base only with Ctrl held, so Ctrl+C and
						// Ctrl+Insert still copy, while Shift+Insert or a plain C is consumed.
						case Keys.C:
						case Keys.Insert:
							if ((ModifierKeys & Keys.Control) > 0)
							{
								return base.PreProcessMessage(ref msg);
							}
							else
							{
								this.OnKeyDown(new KeyEventArgs(key | Control.ModifierKeys));
								return true;
							}
						// These keys fall through to base processing, so the caret, selection,
						// focus movement and function-key shortcuts keep working in read-only
						// mode.
						case Keys.Tab:
						case Keys.Return:
						case Keys.Cancel:
						case Keys.Left:
						case Keys.Right:
						case Keys.Up:
						case Keys.Down:
						case Keys.Prior:
						case Keys.Next:
						case Keys.Home:
						case Keys.End:
						case Keys.ControlKey:
						case Keys.F1:
						case Keys.F2:
						case Keys.F3:
						case Keys.F4:
						case Keys.F5:
						case Keys.F6:
						case Keys.F7:
						case Keys.F8:
						case Keys.F9:
						case Keys.F10:
						case Keys.F11:
						case Keys.F12:
						case Keys.F13:
						case Keys.F14:
						case Keys.F15:
						case Keys.F16:
						case Keys.F17:
						case Keys.F18:
						case Keys.F19:
							// navigation and function keys are processed as usual
							break;
						default:
						{
							// Consumed keys still raise KeyDown so that handlers can react, but
							// they never edit the text.
							this.OnKeyDown(new KeyEventArgs(key | Control.ModifierKeys));
							return true;
						}
					}
				}
			}
			return base.PreProcessMessage(ref msg);
		}

		/// <summary>
		/// Win32 message codes for a key press and a paste request.
		/// </summary>
		private const int WM_KEYDOWN = 0x100;
		private const int WM_PASTE = 0x302;
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			switch (m.Msg)
			{
				case WM_PASTE:
					// When read only, a paste falls through to the break without reaching the
					// base, so nothing is inserted.
					if (!readOnly)
					{
						IDataObject objData = Clipboard.GetDataObject();
						if (objData.GetDataPresent(DataFormats.Text))
						{
							// Only text clipboard data is checked; other formats go straight to
							// the base window procedure.
							string input = objData.GetData(DataFormats.Text).ToString();
							StringCollection errors = new StringCollection();
							string wholeInput;
							// Rebuilds the text as it would look after the paste replaces the
							// selection. For example, Text "1234", SelectionStart 1 and
							// SelectionLength 2 with "9" pasted gives "1" + "9" + "4" = "194".
							if (Text != null && Text.Length > 0)
							{
								wholeInput = Text.Substring(0, SelectionStart) + input +
									Text.Substring(SelectionStart + SelectionLength, Text.Length - SelectionStart - SelectionLength);
							}
							else
							{
								wholeInput = input;
							}
							// The whole result is checked as user input with content checks, so
							// the regular expression and ValidatingInput are skipped; only a fully
							// valid result lets the base perform the paste.
							if (Validate(wholeInput, errors, true, true) == ValidationResult.OK)
							{
								base.WndProc (ref m);
							}
							else
							{
								// If no InvalidInput handler is attached, OnInvalidInput returns
								// false and the user gets a message dialog with the collected
								// errors instead.
								if (!OnInvalidInput(new InvalidInputEventArgs(input, DataBindingBase.GetErrorString(errors))))
								{
									Forms.AOMessageDialog.ShowExclamation(
										Globals.ResourceHandler.GetString("heading_PasteNotPossible"),
										Globals.ResourceHandler.GetString("info_CannotPasteBecauseValidationFailed", DataBindingBase.GetErrorString(errors)),
										MessageBoxButtons.OK);
								}
							}
						}
						else
						{
							base.WndProc (ref m);
						}
					}
					break;

				default:
					base.WndProc (ref m);
					break;
			}
		}      

		#endregion ProcessKeyEventArgs and ProcessKeyPreview

		#region OnGotFocus and OnLostFocus
		protected override void OnGotFocus(EventArgs e)
		{
			// Select-all runs after the base handler so that the whole text is marked as soon as
			// the control is entered.
			base.OnGotFocus (e);
			if (AutoSelect)
			{
				SelectAll();
			}
			// if this control has invalid input, it is red even after
			// having received the focus, so we must not change the color
			// to focus specific colors
			if (!invalidValidation)
			{
				// Highlighting only while the input is valid keeps the invalid color visible even
				// though the control has focus.
				SetHighlightedState(true);
			}				
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus (e);
			// if this control has valid input and the mouse is not over it,
			// reset the standard (non-Focused) backcolor
			// (if we don't check for !mouseOver, the mouse will never
			// leave the control without leaving the focused state...)
			if (!invalidValidation && !mouseOver)
			{
				SetHighlightedState(false);
			}
			// The text is compared for an exact match and added at most once; an empty text is
			// added like any other. NewEntriesAdded then reports that the list grew.
			if (allowEntryList)
			{
				if (entryList.IndexOf(Text) == -1)
				{
					entryList.Add(Text);
					newEntriesAdded = true;
				}
			}
		}

		#endregion OnGotFocus and OnLostFocus

		#region OnKeyDown

		protected override void OnKeyDown (KeyEventArgs e)
		{
			base.OnKeyDown (e);
			// If a KeyDown subscriber marked the key as handled, Ctrl+A and the entry list popup
			// are skipped.
			if (e.Handled) return;
			// Ctrl+A is handled explicitly so it selects the whole text.
			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.A)
			{
				SelectAll();
			}
			if (allowEntryList)
			{
				// Up or Down opens the popup only when the list holds at least one entry; the
				// second argument is true for Down.
				if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
				{
					if (entryList.Count > 0)
					{
						AOStringListPopup popup = new AOStringListPopup(entryList, e.KeyCode == Keys.Down/*upwards*/);
						Utils.SetBestPositionOfPopupForm(this.FindForm(), this, popup);
						// Beim OnLostFocus dürfen die Farben nicht zurückgesetzt werden
						// sonst zeigt das ValueTextBox die falschen Farben wenn nach OnLostFocus der
						// Focus an einen anderen Ort gesetzt wird (Standardeinstellung im ValueTextBox
						// ist hier Farbe für den Wert und Label indem die entsprechenden Farben anstatt
						// an Text- direkt an da Hintergrundeigenschaften gebunden werden)
						ResetColorOnLostFocus = false;
						// The popup is modal; only an OK result replaces the text, which in turn
						// runs OnTextChanged.
						if (popup.ShowDialog() == DialogResult.OK)
						{
							Text = popup.SelectedString;
						}
						ResetColorOnLostFocus = true;
					}
				}
			}
		}

		#endregion OnKeyDown

		#region OnTextChanged

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged (e);
			// Any edit clears a shown invalid state and its error provider message, so the invalid
			// color disappears as soon as the user changes the text.
			if (invalidValidation)
			{
				SetValidationState(true);
				if (errorProvider != null) errorProvider.SetError(this, null);
			}

		}

		#endregion OnTextChanged

		#region OnKeyPress

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			string errorMessage = null;
			
			// A read-only control marks Return as handled here so it does no editing, unless
			// Return is to act as Tab.
			if (readOnly && !handleReturnAsTab && e.KeyChar == '\r')
			{
				// Dont't let the textbox trap the return key. Needed for
				// handling return in AOCancelButton and so on
				e.Handled = true;
			}
			else
			{
				// Let the control itself handle the key
				base.OnKeyPress(e);
				// KeyPress subscribers run first; if one marks the key handled, no further checks
				// are made.
				if (e.Handled)
				{
					return;
				}

				// Return is turned into a simulated Tab and consumed, so no line break or
				// character is inserted.
				if (handleReturnAsTab && e.KeyChar == '\r')
				{
					Utils.SimulateTab(this);
					e.Handled = true;
				}
				else
				{
					// Allow the back ("delete") key
					if (e.KeyChar == 8)
					{
						return;
					}
					// not control keys
					if (!Char.IsControl(e.KeyChar))
					{
						// The thousands separator is blocked only when the culture uses a
						// single-character separator, because the keystroke is compared with its
						// first character. For example, with "," as separator, typing "," into a
						// Double field is dropped.
						if (!allowInputOfNumberGroupSeparator)
						{
							if (valueType == ValueTypeEnum.Float || valueType == ValueTypeEnum.Double
								|| valueType == ValueTypeEnum.Decimal)
							{
								if (System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberGroupSeparator.Length == 1)
								{
									if (e.KeyChar == Thread.CurrentThread.CurrentCulture.NumberFormat.NumberGroupSeparator[0])
									{
										e.Handled = true;
										return;
									}
								}
							}
						}
						// Builds the text as it would look after the key replaces the selection.
						// For example, Text "12" with the caret at 2 and no selection, typing "5"
						// gives "125".
						string input = Text.Substring(0, SelectionStart) +
							e.KeyChar.ToString() +
							Text.Substring(SelectionStart + SelectionLength);
						// The prospective text is accepted only if the type-specific check below
						// allows it; an empty text is always accepted when neither required flag
						// is set.
						bool allow = false;

						// everything based on string values can always be left empty
						if (!inputRequired && !inputConditionallyRequired && (input == null || input.Length == 0))
						{
							allow = true;
						}
						else
						{
							// The current date format decides whether dates are checked character
							// by character or through the StringUtils partial-date helpers.
							DateFormatInfo dateFormatInfo = DateFormatInfo.GetCurrentDateFormatInfo();
							switch (valueType)
							{
								case ValueTypeEnum.DateTime:
									if (checkDateOnInput)
									{
										switch (dateFormatInfo.DateFormat)
										{
											// With an undefined date format, and only when both
											// separators are single characters, input may hold
											// digits, those separators and spaces; any other
											// character is rejected. If a separator is longer,
											// everything is allowed.
											case DateFormat.Undefined:
												allow = true;
												CultureInfo culture = Thread.CurrentThread.CurrentCulture;
												char dateSeparator = '\0';
												char timeSeparator = '\0';
												if (culture.DateTimeFormat.DateSeparator != null &&
													culture.DateTimeFormat.DateSeparator.Length == 1)
												{
													dateSeparator = culture.DateTimeFormat.DateSeparator[0];
												}
												if (culture.DateTimeFormat.TimeSeparator != null &&
													culture.DateTimeFormat.TimeSeparator.Length == 1)
												{
													timeSeparator = culture.DateTimeFormat.TimeSeparator[0];
												}
												// Both separators must be known; if either stays
												// '\0', the loop is skipped and allow stays true.
												if (dateSeparator != '\0' && timeSeparator != '\0')
												{
													for (int i = 0; i < input.Length; i++)
													{
														if ((input[i] < '0' || input[i] > '9') &&
															input[i] != dateSeparator &&
															input[i] != timeSeparator &&
															input[i] != ' ')
														{
															allow = false;
															errorMessage = Globals.ResourceHandler.GetString("error_InputInvalidValue", GetNameForMessage());
															break;
														}
													}
												}
												break;
											// With a known date format, the partial-date helpers
											// judge whether the text can still become a valid
											// date, date-time or time as the user continues
											// typing.
											default:
												switch (dateTimeType)
												{
													case DateTimeType.Date:
														allow = StringUtils.IsPotentialDate(input, true);
														if(!allow) errorMessage = Globals.ResourceHandler.GetString("error_InputInvalidValue", GetNameForMessage());
														break;
													case DateTimeType.DateTime:
														allow = StringUtils.IsPotentialDateTime(input, true, true, true);
														if(!allow) errorMessage = Globals.ResourceHandler.GetString("error_InputInvalidValue", GetNameForMessage());
														break;
													case DateTimeType.Time:
														allow = StringUtils.IsPotentialTime(input);
														if(!allow) errorMessage = Globals.ResourceHandler.GetString("error_InputInvalidValue", GetNameForMessage());
														break;
												}
												break;
										}
									}
									else
									{
										allow = true;
									}
									break;

								// Booleans accept complete values or any fragment of "true" or
								// "false". For example, "fa" is found at index 0 of "false" and
								// passes, while "x" is found in neither and is rejected.
								case ValueTypeEnum.Boolean:
									if (Utils.IsBoolean(input))
									{
										allow = true;
									}
									else
									{
										// IndexOf matches fragments anywhere in the word, not just
										// at its start, so "ue" also passes.
										if ("true".IndexOf(input) > -1 || "false".IndexOf(input) > -1)
										{
											allow = true;
										}
										else
										{
											errorMessage = Globals.ResourceHandler.GetString("error_InputInvalidValue", GetNameForMessage());
											allow = false; 
										}
									}
									break;

								// For all other types the full Validate runs with isUserInput
								// true. Length and range checks apply per keystroke, but a
								// non-negative value below a non-negative minimum is let through.
								// For example, with minimum 10, typing "1" is accepted so that
								// "15" can still be entered. DateTime and Boolean get only the
								// shape checks above.
								default:
									StringCollection errors = new StringCollection();
									allow = Validate(input, errors, true, true) == ValidationResult.OK;
									if (!allow)
									{
										errorMessage = Utils.GetErrorString(errors);
									}
									break;
							}
						}

						// A rejected key raises InvalidInput, with the text it would have
						// produced, and is marked handled so the character is not inserted.
						if (!allow)
						{
							OnInvalidInput(new InvalidInputEventArgs(input, errorMessage));
							e.Handled = true;
						}
					}
				}
			}
		}

		#endregion OnKeyPress

		#region OnMouseEnter and OnMouseLeave

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter (e);
			// mouseOver is set even if no highlight is applied, so OnLostFocus and OnMouseLeave
			// can see that the pointer is over the control.
			mouseOver = true;
			// A disabled control, or one showing invalid input, keeps its colors when the pointer
			// enters.
			if (showHoverEffect && this.Enabled && !invalidValidation)
			{
				SetHighlightedState(true);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);
			// The tooltip is worked out again on every mouse move, so it follows text changes
			// while the pointer stays on the control.
			if (this.ShowWideTextsInToolTip)
			{
				if (this.Text != null)
				{
					using (Graphics g = this.CreateGraphics()) 
					{
						// The text is measured with typographic formatting and no wrapping width;
						// the tooltip shows the full text only when that width exceeds the client
						// area.
						int textWidth = (int)g.MeasureString(Text, Font, 0,
							StringFormat.GenericTypographic).Width;
						if (textWidth > this.ClientRectangle.Width)
						{
							// only set a tooltip, if text is too wide
							// and tooltip is not at the moment
							Globals.toolTip.SetToolTip(this, Text);
						}
						else
						{
							Globals.toolTip.SetToolTip(this, null);
						}
					}
				}
				else
				{
					Globals.toolTip.SetToolTip(this, null);
				}
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave (e);
			// if this control has valid input, focus has been lost
			// and the mouse was over this control, 
			// reset the standard (non-Focused) backcolor
			// (if we don't check for mouseOver, the mouse will never
			// leave the control without leaving the focused state...)
			if (showHoverEffect && mouseOver && !invalidValidation && !this.Focused)
			{
				SetHighlightedState(false);
			}
			// Leaving always clears the wide-text tooltip; the next mouse move over the control
			// measures again.
			if(showWideTextsInToolTip)
			{
				Globals.toolTip.SetToolTip(this, null);
			}
			// Cleared last, because the highlight check above needs to know that the pointer was
			// over the control.
			mouseOver = false;
		}

		#endregion

		#region Input Type check methods

		/// <summary>
		/// Ueberprueft den bei einem BoundField angegebenen Typ
		/// gegen einen Einzeldateneingabetyp
		/// </summary>
		/// <param name="input">zu ueberpruefendes Datum als String</param>
		/// <param name="valueType">zu ueberpruefender Typ</param>
		/// <param name="handleDateStringAsSpecialDate">treat date strings '+2' and '-2' as special dates (today +/- 2 days) if method StringUtils.IsSpecialDate() returns true</param>
		/// <returns>gibt true zurueck wenn input vom Typ valueType ist</returns>
		private bool CheckInputType(string input, ValueTypeEnum valueType, bool handleDateStringAsSpecialDate)
		{
			// Returns whether the input can be parsed as valueType; Validate, and the Minimum,
			// Maximum and MaximumLength setters, use it with different valueType arguments.
			bool result;

			// Null counts as a match only when neither required flag is set; with a required flag
			// set, null goes on to the type check.
			if(input == null && !this.inputRequired && !this.inputConditionallyRequired)
				return true;

			switch (valueType)
			{
				// Any string fits the String type, so only Validate's length and range rules
				// constrain it.
				case ValueTypeEnum.String :
					result = true;
					break;
				case ValueTypeEnum.Byte :
					if (StringUtils.IsByte(input)) result = true;
					else result = false;
					break;
				case ValueTypeEnum.Int :
					if (StringUtils.IsInt(input)) result = true;
					else result = false;
					break;
				case ValueTypeEnum.Long :
					if (StringUtils.IsLong(input)) result = true;
					else result = false;
					break;
				case ValueTypeEnum.Float :
					if (StringUtils.IsFloat(input)) result = true;
					else result = false;
					break;
				// Double is checked with IsNumber, unlike the other numeric types, which each have
				// a dedicated StringUtils check.
				case ValueTypeEnum.Double :
					if (StringUtils.IsNumber(input)) result = true;
					else result = false;
					break;
				case ValueTypeEnum.Decimal :
					if (StringUtils.IsDecimal(input)) result = true;
					else result = false;
					break;
				case ValueTypeEnum.DateTime :
					bool dateResult = false;
					// The Minimum and Maximum setters pass true, so special date strings such as
					// "+2" are accepted as bounds; Validate passes false and needs a real
					// date-time.
					if(handleDateStringAsSpecialDate)
                    {
                        dateResult = StringUtils.IsSpecialDate(input);
                    }
                    else
                    {
                        dateResult = StringUtils.IsDateTime(input);
                    }
					result = dateResult;
					break;
				case ValueTypeEnum.Boolean :
					if (Utils.IsBoolean(input)) result = true;
					else result = false;
					break;
				default :
					// A value outside the known enum members raises a plain exception naming the
					// control's current value type.
					throw new Exception("Unknown enum value " + Enum.GetName(typeof(ValueTypeEnum), this.valueType));
			}
			return result;
		}
		#region Validation
    
		/// <summary>
		/// Ermittelt den Text des ersten Controllabels des DataTextBox, welches ein Label ist.
		/// Wenn kein Label gefunden wird, wird der Name der Spalte zurückgegeben.
		/// </summary>
		/// <returns>Text des Labels oder des Spaltennamens</returns>
		protected string GetNameForMessage()
		{
			// Wenn ein PromptLabel angegeben ist, wird dessen Text zurückgegeben
			if (captionLabel != null)
			{
				// The label's Text is read at each call, so a caption changed at run time appears
				// in later messages.
				return captionLabel.Text;
			}
			else if (DynamicDataDescription != null && DynamicDataDescription.Caption != null)
			{
				return DynamicDataDescription.Caption;
			}
			// Nun den evtl. angegebenen Eigenschaftsnamen
			else if (DataObjectPropertyName != null)
			{
				return DataObjectPropertyName;
			}
			// wenn keins der Felder gefüllt, den Namen der TextBox verwenden
			return this.Name;
		}
		#endregion

		#endregion

		#region Implementation of ISpecialEffects
		/// <summary>
		/// Sets this control to highlighted (focussed) or non-highlighted
		/// state (setting colors), if attribute showHoverEffect is true
		/// </summary>
		/// <param name="highlighted">highlighted or normal state</param>
		internal void SetHighlightedState(bool highlighted)
		{
			this.highlighted = highlighted;
			// With ShowHoverEffect off, only the highlighted field changes and the colors stay as
			// they are.
			if (showHoverEffect)
			{
				if (highlighted)
				{
					// don't set ForeColor when readonly because
					// the readonly-gray would be overidden
					if(!readOnly) base.ForeColor = focussedForeColor;
					// actualForeColor tracks the color to restore when read-only mode ends, even
					// though a read-only control keeps its gray on screen.
					actualForeColor = focussedForeColor;
					// Writing base.BackColor directly, not the overriding property, keeps
					// originalBackColor holding the normal color for un-highlighting.
					base.BackColor = focussedBackColor;
				}
				else
				{
					// don't set ForeColor when readonly because
					// the readonly-gray would be overidden
					if(!readOnly) base.ForeColor = originalForeColor;
					actualForeColor = originalForeColor;
					base.BackColor = originalBackColor;
				}
			}
		}

		#endregion 

		#region IExtendedInputControl implementation

		#region Validation
		#region methods
		/// <summary>
		/// Prüft die im Textfeld angegebenen Daten auf Gültigkeit
		/// </summary>
		/// <param name="input">Eingabe</param>
		/// <param name="errors">Rückgabestringarray, in dem Fehlermeldungen übergeben werden</param>
		/// <returns>ValidationResult.OK wenn alle Daten gültig, sonst der Grund der Ungültigkeit</returns>
		internal ValidationResult Validate(string input, StringCollection errors,
			bool checkContent, bool isUserInput)
		{
			// When checkContent is false, the emptiness, length, regular expression, range and
			// ValidatingInput steps are skipped; the sign padding and type check still run.
			if (checkContent)
			{
				// Whitespace-only text counts as empty. For example, "   " in an optional field
				// returns OK at once, before any type check.
				if (!inputRequired && !inputConditionallyRequired && 
					(input == null || input.Trim() == ""))
				{
					return ValidationResult.OK;
				}

				// Required empty input fails before the length and type checks, with the field
				// name from GetNameForMessage in the message.
				if ((inputRequired || inputConditionallyRequired) && 
					(input == null || input.Trim() == ""))
				{
					string errorMessage = Globals.ResourceHandler.GetString("error_InputRequired", GetNameForMessage());
					if (errors != null) errors.Add(errorMessage);
					return ValidationResult.InputRequired;
				}

				// check maximum length using MaximumLength
				if (maximumLength != null)
				{
					int maxLength;
					// The limit is read through its string form, so an int or a numeric string
					// both work; a value that is not an integer throws instead of returning a
					// result.
					if (int.TryParse(maximumLength.ToString(), out maxLength))
					{
						// A length within the limit goes on to the type, range and
						// ValidatingInput steps that follow.
						if (input.Length > maxLength)
						{
							string errorMessage = Globals.ResourceHandler.GetString("error_InputTooLong", GetNameForMessage(),
								input.Length, maxLength);
							if (errors != null)
							{
								errors.Add(errorMessage);
							}
							return ValidationResult.InputTooLong;
						}
					}
					else
					{
						throw new Exception("maximumLength '" + maximumLength.ToString() + "' is not an integer value");
					}
				}
				if ((inputRequired || inputConditionallyRequired) && 
					(input == null || input.Trim() == ""))
				{
					string errorMessage = Globals.ResourceHandler.GetString("error_InputRequired", GetNameForMessage());
					if (errors != null) errors.Add(errorMessage);
					return ValidationResult.InputRequired;
				}
				// The pattern is applied to the untrimmed input and only for programmatic
				// validation (isUserInput false).
				if (inputValidationRegularExpression != null && !isUserInput)
				{
					if (!Regex.IsMatch(input, inputValidationRegularExpression))
					{
						if (errors != null)
						{
							errors.Add(Globals.ResourceHandler.GetString("error_InputInvalidValue", GetNameForMessage()));
						}
						return ValidationResult.InputRegularExpressionViolation;
					}
				}
			}
			switch(valueType)
			{
				case ValueTypeEnum.Byte:
				case ValueTypeEnum.Int:
				case ValueTypeEnum.Long:
				case ValueTypeEnum.Float:
				case ValueTypeEnum.Double:
				case ValueTypeEnum.Decimal:
					// Set a default value of 0 of an input consisting of only a plus or minus sign is validated
					// This allows minimum/maximum values relating to the zero as lower/upper bounds to function
					// correctly (e.g. a textbox for the input of a quantity that allows negative quantities to
					// be entered, "-" + MouseEvent, user still enters "4" -> "-4", allowValuesAboveMaximum in
					// combination with maximum="-1" would allow acceptance of the "-" input)
					string trimmedInput = input.Trim();
					// A lone sign becomes a zero so it parses as a number. For example, "-"
					// becomes "-0", which parses as 0 and is then range-checked as 0.
					if(trimmedInput == "-" || trimmedInput == "+")
					{
						input += "0";
					}
					break;
			}
			// A format failure returns InputInvalidFormat before any range comparison, unless
			// dontCheckTypeInValidate is set.
			if (!dontCheckTypeInValidate && !CheckInputType(input, valueType, false))
			{
				if (errors != null)
				{
					errors.Add(Globals.ResourceHandler.GetString("error_InputInvalidValue", GetNameForMessage()));
				}
				return ValidationResult.InputInvalidFormat;
			}
			if (checkContent)
			{
				if (!dontCheckTypeInValidate)
				{
					switch (valueType)
					{
						case ValueTypeEnum.Byte :
							byte parsedByte;
							// Each numeric case parses again with the framework TryParse, which
							// uses the current culture. A value that passed the StringUtils check
							// but does not parse here still fails as InputInvalidFormat.
							if (!byte.TryParse(input, out parsedByte))
							{
								if (errors != null)
                                {
                                    errors.Add(Globals.ResourceHandler.GetString("error_InputInvalidValue", GetNameForMessage()));
                                }
								return ValidationResult.InputInvalidFormat;
							}
							// A non-negative input below a non-negative minimum is allowed if allowValuesBelowMinimum
							// is set to true and isUserInput is true (value inputted directly by the user in the UI; not
							// validated against an entry in the database)
							if (minimum != null)
							{
								// The bound is converted to the value type at each validation, so
								// a bound given as a string or another numeric type is compared
								// numerically.
								byte minValue = System.Convert.ToByte(Utils.ConvertValueToBaseType(minimum, valueType, "Minimum", true));
								// The minimum is enforced unless input and bound are both
								// non-negative, allowValuesBelowMinimum is set and the input comes
								// from the user. For example, with minimum 5, user input 3 passes,
								// while the same 3 checked programmatically fails with
								// InputMinimumViolation.
								if(!(parsedByte >= 0 && minValue >= 0 && allowValuesBelowMinimum && isUserInput))
								{
									if (parsedByte < minValue)
									{
										if (errors != null) errors.Add(Globals.ResourceHandler.GetString("error_InputMinimumViolation", GetNameForMessage(), minimum.ToString()));
										return ValidationResult.InputMinimumViolation;
									}
								}
							}
							if (maximum != null)
							{
								byte maxValue = System.Convert.ToByte(Utils.ConvertValueToBaseType(maximum, valueType, "Maximum", true));
								// When input and maximum are both negative and
								// allowValuesAboveMaximum is set, the maximum check is skipped.
								// For example, with maximum -5, input "-2" passes. The break
								// leaves only the switch, so the ValidatingInput step still runs.
								if(parsedByte < 0 && maxValue < 0 && allowValuesAboveMaximum)
								{
									break;
								}
								if (parsedByte > maxValue)
								{
									if (errors != null) errors.Add(Globals.ResourceHandler.GetString("error_InputMaximumViolation", GetNameForMessage(), maximum.ToString()));
									return ValidationResult.InputMaximumViolation;
								}
							}
							break;

						case ValueTypeEnum.Int :
							int parsedInt;
							if (!int.TryParse(input, out parsedInt))
							{
								if (errors != null)
                                {
                                    errors.Add(Globals.ResourceHandler.GetString("error_InputInvalidValue", GetNameForMessage()));
                                }
								return ValidationResult.InputInvalidFormat;
							}
							// A non-negative input below a non-negative minimum is allowed if allowValuesBelowMinimum
							// is set to true and isUserInput is true (value inputted directly by the user in the UI; not
							// validated against an entry in the database)
							if (minimum != null)
							{
								int minValue = System.Convert.ToInt32(Utils.ConvertValueToBaseType(minimum, valueType, "Minimum", true));
								if(!(parsedInt >= 0 && minValue >= 0 && allowValuesBelowMinimum && isUserInput))
								{
									if (parsedInt < minValue)
									{
										if (errors != null) errors.Add(Globals.ResourceHandler.GetString("error_InputMinimumViolation", GetNameForMessage(), minimum.ToString()));
										return ValidationResult.InputMinimumViolation;
									}
								}
							}
							if (maximum != null)
							{
								int maxValue = System.Convert.ToInt32(Utils.ConvertValueToBaseType(maximum, valueType, "Maximum", true));
								if(parsedInt < 0 && maxValue < 0 && allowValuesAboveMaximum)
								{
									break;
								}
								if (parsedInt > maxValue)
								{
									if (errors != null) errors.Add(Globals.ResourceHandler.GetString("error_InputMaximumViolation", GetNameForMessage(), maximum.ToString()));
									return ValidationResult.InputMaximumViolation;
								}
							}
							break;

						case ValueTypeEnum.Long :
							long parsedLong;
							if (!long.TryParse(input, out parsedLong))
							{
								if (errors != null)
                                {
                                    errors.Add(Globals.ResourceHandler.GetString("error_InputInvalidValue", GetNameForMessage()));
                                }
								return ValidationResult.InputInvalidFormat;
							}
							// A non-negative input below a non-negative minimum is allowed if allowValuesBelowMinimum
							// is set to true and isUserInput is true (value inputted directly by the user in the UI; not
							// validated against an entry in the database)
							if (minimum != null)
							{
								long minValue = System.Convert.ToInt64(Utils.ConvertValueToBaseType(minimum, valueType, "Minimum", true));
								if(!(parsedLong >= 0 && minValue >= 0 && allowValuesBelowMinimum && isUserInput))
								{
									if (parsedLong < minValue)
									{
										if (errors != null) errors.Add(Globals.ResourceHandler.GetString("error_InputMinimumViolation", GetNameForMessage(), minimum.ToString()));
										return ValidationResult.InputMinimumViolation;
									}
								}
							}
							if (maximum != null)
							{
								long maxValue = System.Convert.ToInt64(Utils.ConvertValueToBaseType(maximum, valueType, "Maximum", true));
								if(parsedLong < 0 && maxValue < 0 && allowValuesAboveMaximum)
								{
									break;
								}
								if (parsedLong > maxValue)
								{
									if (errors != null) errors.Add(Globals.ResourceHandler.GetString("error_InputMaximumViolation", GetNameForMessage(), maximum.ToString()));
									return ValidationResult.InputMaximumViolation;
								}
							}
							break;

						case ValueTypeEnum.Float :
							float parsedFloat;
							// Float, Double and Decimal follow the same pattern as the integer
							// cases: parse, optional minimum with the user-input exemption, then
							// optional maximum with the negative exemption.
							if (!float.TryParse(input, out parsedFloat))
							{
								if (errors != null)
                                {
                                    errors.Add(Globals.ResourceHandler.GetString("error_InputInvalidValue", GetNameForMessage()));
                                }
								return ValidationResult.InputInvalidFormat;
							}
							// A non-negative input below a non-negative minimum is allowed if allowValuesBelowMinimum
							// is set to true and isUserInput is true (value inputted directly by the user in the UI; not
							// validated against an entry in the database)
							if (minimum != null)
							{
								float minValue = System.Convert.ToSingle(Utils.ConvertValueToBaseType(minimum, valueType, "Minimum", true));
								if(!(parsedFloat >= 0 && minValue >= 0 && allowValuesBelowMinimum && isUserInput))
								{
									if (parsedFloat < minValue)
									{
										if (errors != null) errors.Add(Globals.ResourceHandler.GetString("error_InputMinimumViolation", GetNameForMessage(), minimum.ToString()));
										return ValidationResult.InputMinimumViolation;
									}
								}
							}
							if (maximum != null)
							{
								float maxValue = System.Convert.ToSingle(Utils.ConvertValueToBaseType(maximum, valueType, "Maximum", true));
								if(parsedFloat < 0 && maxValue < 0 && allowValuesAboveMaximum)
								{
									break;
								}
								if (parsedFloat > maxValue)
								{
									if (errors != null) errors.Add(Globals.ResourceHandler.GetString("error_InputMaximumViolation", GetNameForMessage(), maximum.ToString()));
									return ValidationResult.InputMaximumViolation;
								}
							}
							break;

						case ValueTypeEnum.Double :
							double parsedDouble;
							if (!double.TryParse(input, out parsedDouble))
							{
								if (errors != null)
                                {
                                    errors.Add(Globals.ResourceHandler.GetString("error_InputInvalidValue", GetNameForMessage()));
                                }
								return ValidationResult.InputInvalidFormat;
							}
							// A non-negative input below a non-negative minimum is allowed if allowValuesBelowMinimum
							// is set to true and isUserInput is true (value inputted directly by the user in the UI; not
							// validated against an entry in the database)
							if (minimum != null)
							{
								double minValue = System.Convert.ToDouble(Utils.ConvertValueToBaseType(minimum, valueType, "Minimum", true));
								if(!(parsedDouble >= 0 && minValue >= 0 && allowValuesBelowMinimum && isUserInput))
								{
									if (parsedDouble < minValue)
									{
										if (errors != null) errors.Add(Globals.ResourceHandler.GetString("error_InputMinimumViolation", GetNameForMessage(), minimum.ToString()));
										return ValidationResult.InputMinimumViolation;
									}
								}
							}
							if (maximum != null)
							{
								double maxValue = System.Convert.ToDouble(Utils.ConvertValueToBaseType(maximum, valueType, "Maximum", true));
								if(parsedDouble < 0 && maxValue < 0 && allowValuesAboveMaximum)
								{
									break;
								}
								if (parsedDouble > maxValue)
								{
									if (errors != null) errors.Add(Globals.ResourceHandler.GetString("error_InputMaximumViolation", GetNameForMessage(), maximum.ToString()));
									return ValidationResult.InputMaximumViolation;
								}
							}
							break;

						case ValueTypeEnum.Decimal :
							decimal parsedDecimal;
							if (!decimal.TryParse(input, out parsedDecimal))
							{
								if (errors != null)
                                {
                                    errors.Add(Globals.ResourceHandler.GetString("error_InputInvalidValue", GetNameForMessage()));
                                }
								return ValidationResult.InputInvalidFormat;
							}
							// A non-negative input below a non-negative minimum is allowed if allowValuesBelowMinimum
							// is set to true and isUserInput is true (value inputted directly by the user in the UI; not
							// validated against an entry in the database)
							if (minimum != null)
							{
								decimal minValue = System.Convert.ToDecimal(Utils.ConvertValueToBaseType(minimum, valueType, "Minimum", true));
								if(!(parsedDecimal >= 0 && minValue >= 0 && allowValuesBelowMinimum && isUserInput))
								{
									if (parsedDecimal < minValue)
									{
										if (errors != null) errors.Add(Globals.ResourceHandler.GetString("error_InputMinimumViolation", GetNameForMessage(), minimum.ToString()));
										return ValidationResult.InputMinimumViolation;
									}
								}
							}
							if (maximum != null)
							{
								decimal maxValue = System.Convert.ToDecimal(Utils.ConvertValueToBaseType(maximum, valueType, "Maximum", true));
								if(parsedDecimal < 0 && maxValue < 0 && allowValuesAboveMaximum)
								{
									break;
								}
								if (parsedDecimal > maxValue)
								{
									if (errors != null) errors.Add(Globals.ResourceHandler.GetString("error_InputMaximumViolation", GetNameForMessage(), maximum.ToString()));
									return ValidationResult.InputMaximumViolation;
								}
							}
							break;

						case ValueTypeEnum.DateTime :
							DateTime parsedDateTime;
							// Date-time bounds have no allow flags: any value before the minimum
							// or after the maximum fails, whether typed or programmatic.
							if (!DateTime.TryParse(input, out parsedDateTime))
							{
								if (errors != null)
								{
									errors.Add(Globals.ResourceHandler.GetString("error_InputInvalidValue", GetNameForMessage()));
								}
								return ValidationResult.InputInvalidFormat;
							}
							if (minimum != null)
							{
								// The bound may be a special date string, which
								// ConvertValueToBaseType turns into a DateTime before the
								// comparison.
								DateTime minValue = System.Convert.ToDateTime(Utils.ConvertValueToBaseType(minimum, valueType, "Minimum", true));
								if (parsedDateTime < minValue)
								{
									// The message shows the bound through
									// StringUtils.GetSpecialDate rather than its raw string.
									if (errors != null) errors.Add(Globals.ResourceHandler.GetString("error_InputMinimumViolation", GetNameForMessage(), StringUtils.GetSpecialDate(minimum.ToString())));
									return ValidationResult.InputMinimumViolation;
								}
							}
							if (maximum != null)
							{
								DateTime maxValue = System.Convert.ToDateTime(Utils.ConvertValueToBaseType(maximum, valueType, "Maximum", true));
								if (parsedDateTime > maxValue)
								{
									if (errors != null) errors.Add(Globals.ResourceHandler.GetString("error_InputMaximumViolation", GetNameForMessage(), StringUtils.GetSpecialDate(maximum.ToString())));
									return ValidationResult.InputMaximumViolation;
								}
							}
							break;

						case ValueTypeEnum.Boolean :
							// no checks for boolean values
							break;

						case ValueTypeEnum.String :
							if (minimum != null)
							{
								string minValue = minimum.ToString();
								// Strings are compared with String.CompareTo, which is
								// culture-sensitive. For example, with minimum "B", the input
								// "Apple" sorts before it and fails.
								if (input.CompareTo(minValue) < 0)
								{
									if (errors != null) errors.Add(Globals.ResourceHandler.GetString("error_InputMinimumViolation", GetNameForMessage(), minimum.ToString()));
									return ValidationResult.InputMinimumViolation;
								}
							}
							if (maximum != null)
							{
								string maxValue = maximum.ToString();
								if (input.CompareTo(maxValue) > 0)
								{
									if (errors != null) errors.Add(Globals.ResourceHandler.GetString("error_InputMaximumViolation", GetNameForMessage(), maximum.ToString()));
									return ValidationResult.InputMaximumViolation;
								}
							}
							break;

						default :
							throw new Exception("Unknown enum value " + Enum.GetName(typeof(ValueTypeEnum), valueType));
					}
				}
				// Custom validation runs last and only for programmatic checks. All handlers share
				// one event args object, so the IsValid and InvalidMessage left after the last
				// handler decide the result.
				if (!isUserInput && ValidatingInput != null)
				{
					ValidatingInputEventArgs valInpEventArgs = new ValidatingInputEventArgs();
					ValidatingInput(this, valInpEventArgs);
					if (!valInpEventArgs.IsValid)
					{
						if (errors != null)
						{
							errors.Add(valInpEventArgs.InvalidMessage);
						}
						// Unlike the other failures, a custom-validation failure also sets the
						// error provider message on this control.
						if (errorProvider != null)
						{
							errorProvider.SetError(this, valInpEventArgs.InvalidMessage);
						}
						return ValidationResult.Invalid;
					}
				}
			}

			// OK is reached only when every enabled step passed; callers get the first failure
			// found, never a list of all of them.
			return ValidationResult.OK;
		}
		#endregion
		#region properties
		[Description("Verwaltet den Wert des Steuerelements")]
		[Category("AlneTia-Datenbindung")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual object Value
		{
			// Converts the current text through Utils.GetValue to the value type; a non-nullable
			// setting is passed as the third argument.
			get { return Utils.GetValue(Text, valueType, !nullable); }
			set
			{
				StringCollection errors = new StringCollection();
				// The setter assigns the value's ToString result without running Validate, so
				// programmatic values bypass the input checks until validated separately.
				if (value == null)
				{
					Text = null;
				}
				else
				{
					string stringValue = value.ToString();
					Text = stringValue;
				}
			}
		}
		[Description("Definiert, ob die Eingabe in diesem Steuerelement erforderlich ist oder nicht")]
		[Category("AlneTia-Datenbindung")]
		[DefaultValue(false)]
		public bool InputRequired
		{
			get { return inputRequired; }
			set { inputRequired = value; }
		}
		/// <summary>
		/// Has no description attribute but acts the same as InputRequired in OnKeyPress,
		/// CheckInputType and Validate.
		/// </summary>
		public bool InputConditionallyRequired
		{
			get { return inputConditionallyRequired; }
			set { inputConditionallyRequired = value; }
		}
		[Category("AlneTia-Datenbindung")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(true)]
		[Browsable(false)]
		public bool Nullable
		{
			// Also decides, through GetValue and BaseType, whether a nullable form of the type is
			// used.
			get { return nullable; }
			set { nullable = value; }
		}
		[DefaultValue(null)]
		public virtual object Minimum
		{
			// Returns the bound as a string, while the Maximum getter returns the stored object as
			// given.
			get { if (minimum == null) return null; else return minimum.ToString(); }
			set 
			{
				if (value == null)
				{
					minimum = null;
				}
				else
				{
					// The bound is checked against the valueType in force at assignment, so
					// ValueType must be set first; changing ValueType later does not check the
					// stored bound again.
					if (CheckInputType(value.ToString(), valueType, true)) 
					{
						minimum = value;
					}
					else
					{
						throw new Exception(Globals.ResourceHandler.GetString("exception_Property_WrongType", "Minimum", Enum.GetName(typeof(ValueTypeEnum), valueType)));
					}
				}
			}
		}
		[DefaultValue(null)]
		public virtual object Maximum
		{
			get { return maximum; }
			set 
			{
				if (value == null)
				{
					maximum = null;
				}
				else
				{
					if (CheckInputType(value.ToString(), valueType, true)) 
					{
						maximum = value;
					}
					else
					{
						throw new Exception(Globals.ResourceHandler.GetString("exception_Property_WrongType", "Maximum", Enum.GetName(typeof(ValueTypeEnum), valueType)));
					}
				}
			}
		}
		[DefaultValue(null)]
		public virtual object MaximumLength
		{
			get { return maximumLength; }
			set 
			{
				if (value == null)
				{
					maximumLength = null;
				}
				else
				{
					// The limit must parse as an integer; the error message names the control's
					// value type even though the check itself is always against Int.
					if (CheckInputType(value.ToString(), ValueTypeEnum.Int, false)) 
					{
						maximumLength = value;
						// base.MaxLength must not be set as well
						base.MaxLength = 0;
					}
					else
					{
						throw new Exception(Globals.ResourceHandler.GetString("exception_Property_WrongType", "MaximumLength", Enum.GetName(typeof(ValueTypeEnum), valueType)));
					}
				}
			}
		}
		[Description("Hier können Sie einen regulären Ausdruck angeben, der dann in ValidateInput verwendet wird, um die Eingabe zu überprüfen")]
		[Category("Behavior")]
		[DefaultValue(null)]
		public string InputValidationRegularExpression
		{
			get { return inputValidationRegularExpression; }
			set { inputValidationRegularExpression = value; }
		}

		[Category("AlneTia-Datenbindung")]
		[DefaultValue(false)]
		public bool AutoValidate
		{
			get { return autoValidate; }
			set { autoValidate = value; }
		}
		[DefaultValue(false)]
		[Category("AlneTia-Datenbindung")]
		public bool AutoCheckValidity
		{
			get { return autoCheckValidity; }
			set { autoCheckValidity = value; }
		}

		[Description("Wird von ValidateInput (u.a. über die AlneTia-Datenbindung) aufgerufen um spezielle Validierungen der Daten des Steuerelements im Programm zu ermöglichen")]
		[Category("AlneTia-Datenbindung")]
		public event ValidatingInputEventHandler ValidatingInput;
		public bool ValidateContentInValue
		{
			get { return validateContentInValue; }
			set { validateContentInValue = value; }
		}
		#endregion
		#endregion

		#region Misc Data Binding-related properties
		[Description("Gibt für Fehlermeldungen bei der Validierung ein Steuerelement an, dessen Text als Beschriftung des Steuerelements dient")]
		[Category("AlneTia-Datenbindung")]
		[DefaultValue(null)]
		public Control CaptionLabel
		{
			// Any control can serve; only its Text is used, for validation messages.
			get { return captionLabel; }
			set { captionLabel = value; }
		}

		[Description("Verwaltet den Namen der Klasse des Objekts, das über die spezielle AlneTia-Datenbindung an dieses Steuerelement gebunden werden kann")]
		[Category("AlneTia-Datenbindung")]
		[DefaultValue(null)]
		public string DataObjectClassName
		{
			get { return dataObjectClassName; }
			set { dataObjectClassName = value; }
		}
		[Description("Verwaltet den Namen der Eigenschaft des Objekts, das über die spezielle AlneTia-Datenbindung an dieses Steuerelement gebunden werden kann")]
		[Category("AlneTia-Datenbindung")]
		[DefaultValue(null)]
		public string DataObjectPropertyName
		{
		    get { return dataObjectPropertyName; }
			set { dataObjectPropertyName = value; }
		}
		[Description("Gibt den Typ zurück, der vom Steuerelement (u. a. über IAOControl.Value) verwaltet wird")]
		public Type BaseType
		{
			get
			{
				// Maps the value type to a CLR type, passing the same non-nullable flag as the
				// Value getter.
				return Utils.ConvertValueTypeToBaseType(valueType, !nullable);
			}
		}
		#endregion

		#region Misc properties for design
		[Description("Gibt die Farbe der Textausgaben an")]
		[DefaultValue(typeof(Color), "Black")]
		[Category("Appearance")]
		public override Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}
			set
			{
				// Because readonly in Windows Forms is handled via the setting of 
				// the foreground color to gray, we need to exclude the storage in
				// ForeColor when readonly is set to true:
				if(!readOnly) base.ForeColor = value;
				// The color is recorded even while read only, so un-highlighting and leaving
				// read-only mode restore it later.
				originalForeColor = value;
				this.actualForeColor = value;
			}
		}
		[Description("Gibt die Hintergrundfarbe an")]
		[DefaultValue(typeof(Color), "White")]
		[Category("Appearance")]
		public override Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				// Assigning BackColor, also through the constructor, defines the normal color that
				// un-highlighting and SetValidationState return to.
				base.BackColor = value;
				originalBackColor = value;
			}
		}
		[Description("Definiert die Farbe des Rahmens")]
		[DefaultValue(typeof(Color), "176,178,183")]
		[Category("Appearance")]
		public Color BorderColor
		{
			get
			{
				return borderColor;
			}
			set
			{
				borderColor = value;
				// Invalidate only requests a repaint; the new focus colors appear at the next
				// SetHighlightedState call.
				Invalidate();
			}
		}
		[Description("Definiert die Textfarbe wenn das Steuerelement den Fokus besitzt oder die Maus darauf liegt. Gilt nur dann, wenn HighlightMode auf HighlightMode.Color steht.")]
		[DefaultValue(typeof(Color), "Black")]
		[Category("Appearance")]
		public Color FocussedForeColor
		{
			get
			{
				return focussedForeColor;
			}
			set
			{
				focussedForeColor = value;
				Invalidate();
			}
		}
		[Description("Definiert die Hintergrundfarbe wenn das Steuerelement den Fokus besitzt oder die Maus darauf liegt. Gilt nur dann, wenn HighlightMode auf HighlightMode.Color steht.")]
		[DefaultValue(typeof(Color), "Linen")]
		[Category("Appearance")]
		public Color FocussedBackColor
		{
			get
			{
				return focussedBackColor;
			}
			set
			{
				focussedBackColor = value;
				Invalidate();
			}
		}
		[Description("Gibt an, ob der Anwender auch Werte unterhalb des Minimalwerts eingeben kann")]
		[DefaultValue(true)]
		[Category("Behavior")]
		public bool AllowValuesBelowMinimum
		{
			// Consulted only for the numeric types in Validate, and only when isUserInput is true.
			get { return allowValuesBelowMinimum; }
			set { allowValuesBelowMinimum = value; }
		}
		[Description("Gibt an, ob der Anwender auch Werte oberhalb des Maximalwerts eingeben kann")]
		[DefaultValue(true)]
		[Category("Behavior")]
		public bool AllowValuesAboveMaximum
		{
			get { return allowValuesAboveMaximum; }
			set { allowValuesAboveMaximum = value; }
		}
		[Description("Gibt an, ob die Eingabe von Tausendertrennzeichen möglich ist wenn der ValueType Float, Double oder Decimal eingestellt ist")]
		[DefaultValue(false)]
		[Category("Behavior")]
		public bool AllowInputOfNumberGroupSeparator
		{
			get { return allowInputOfNumberGroupSeparator; }
			set { allowInputOfNumberGroupSeparator = value; }
		}
		[Description("Gibt den verwendeten DateTime-Typen an.")]
		[DefaultValue(AlneTia.Controls.DateTimeType.DateTime)]
		public DateTimeType DateTimeType
		{
			get { return dateTimeType; }
			set
			{
				// Setting a different type also switches ValueType to DateTime; assigning the
				// value already stored changes nothing, including ValueType.
				if (dateTimeType != value)
				{
					dateTimeType = value;
					valueType = ValueTypeEnum.DateTime;
				}
			}
		}
		[DefaultValue(typeof(Color), "Red")]
		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color InvalidBackColor
		{
			get { return invalidBackColor; }
			set { invalidBackColor = value; }
		}

        public void SetValidationState(bool valid)
        {
            // Acts only when the state actually changes, so repeated calls with the same value do
            // not repaint or clear the error provider.
            if (invalidValidation == !valid)
            {
                // value changed
                invalidValidation = !valid;
                if (valid)
                {
                    // When made valid, the background returns to the focus color if the control
                    // has focus, otherwise to the normal color.
                    if (base.Focused) base.BackColor = focussedBackColor;
                    else base.BackColor = originalBackColor;
                    if (errorProvider != null)
                    {
                        errorProvider.SetError(this, null);
                    }
                }
                else
                {
                    // The invalid color replaces the background directly; originalBackColor is
                    // left alone so it can be restored later.
                    base.BackColor = invalidBackColor;
                }
                Invalidate();
            }
        }

		[DefaultValue(null)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AlneTia.Data.ErrorProvider ErrorProvider
		{
			get { return errorProvider; }
			set { errorProvider = value; }
		}

		[Description("Gibt den Typ der Daten an, die das Steuerelement verwaltet und der von Value zurückgegeben wird")]
		[DefaultValue(typeof(ValueTypeEnum), "String")]
		public ValueTypeEnum ValueType
		{
			get { return valueType; }
			set { valueType = value; }
		}

		[Description("Gibt den Text an, der als ToolTip im Steuerelement erscheinen soll.")]
		[DefaultValue(null)]
		[Category("Data")]
		public string ToolTip
		{
			get
			{
				return toolTip;
			}
			set 
			{
				if (value != null)
					showWideTextsInToolTip = false;
				// Setting a tooltip text turns off the automatic wide-text tooltip, so OnMouseMove
				// no longer overwrites it. Setting null does not turn it back on.
				Globals.toolTip.SetToolTip(this, value);
				toolTip = value;
			}
		}

		[Description("Legt fest, ob eine Betätigung der Return-Taste als Betätigung der TAB-Taste umgesetzt wird")]
		[DefaultValue(false)]
		[Category("Behavior")]
		public bool HandleReturnAsTab
		{
			get
			{
				return handleReturnAsTab;
			}
			set 
			{
				handleReturnAsTab = value;
			}
		}

		[Description("Gibt an, ob die Eigenschaft 'Dirty' der AlneTia-Datenbindung beim Vergleich mit den Objektdaten die Groß-/Kleinschreibung berücksichtigt")]
		[DefaultValue(false)]
		[Category("AlneTia-Datenbindung")]
		public bool CaseSensitiveDirtyCompare
		{
			get
			{
				return caseSensitiveDirtyCompare;
			}
			set 
			{
				// Only stored here for the data binding's dirty comparison.
				caseSensitiveDirtyCompare = value;
			}
		}

		protected bool OnInvalidInput(InvalidInputEventArgs e) 
		{
			// The return value tells the caller whether anyone handled the event; WndProc shows
			// its own dialog when it is false, while OnKeyPress ignores it.
			if (InvalidInput != null) 
			{
				InvalidInput(this, e);
				return true;
			}
			else
			{
				return false;
			}
		}

		[Description("Gibt an, ob die TextBox mehrere Zeilen unterstützt")]
		override public bool Multiline
		{
			get { return base.Multiline; }
			set { 
				base.Multiline = value;
				// Switching to multiline turns off the wide-text tooltip, which measures a single
				// line; ShowWideTextsInToolTip refuses to be turned back on while multiline.
				if(value)
				{
					showWideTextsInToolTip = false;
				}
			}
		}

		[Description("Gibt an, ob die TextBox neue Einträge automatisch in einer Liste sammelt und diese bei Betätigung der Cursor-Up oder -Down-Taste zur Auswahl anzeigt")]
		[DefaultValue(false)]
		public bool AllowEntryList
		{
			get { return allowEntryList; }
			// Turning this off leaves the collected entries in place; they are just neither
			// extended nor offered.
			set { allowEntryList = value; }
		}
		[Description("Verwaltet die Einträge, die beim Verlassen automatisch angehängt werden wenn AllowEntryList true ist")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public StringCollection EntryList
		{
			// The list instance is fixed; callers may fill or clear it, and OnLostFocus appends to
			// the same collection.
			get { return entryList; }
		}
		[Description("gibt an, ob die Liste automatisch um neue Einträge erweitert wurde")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool NewEntriesAdded
		{
			// Once set by OnLostFocus, nothing in this class clears it again.
			get { return newEntriesAdded;}
		}
		[Description("Gibt an, ob Einträge, über denen die Maus liegt, und die breiter sind als der Clientbereich des Steuerelements, als Tooltip angezeigt werden")]
		[DefaultValue(true)]
		public bool ShowWideTextsInToolTip
		{
			get { return showWideTextsInToolTip; }
			set {
				// Set Multiline to false first; enabling the wide-text tooltip on a multiline box
				// throws.
				if (value && Multiline)
				{
					throw new AlneTia.Common.AOException("ShowWideTextsInToolTip kann nur dann auf true gesetzt werden, wenn MultiLine false ist");
				}
				showWideTextsInToolTip = value;
				// Turning the tooltip off also removes any tooltip currently assigned to the
				// control.
				if (!value)
				{
					Globals.toolTip.SetToolTip(this,null);
				}
			}
		}
		[DefaultValue(true)]
		public bool ShowHoverEffect
		{
			get { return showHoverEffect; }
			// Also governs focus highlighting, because SetHighlightedState changes colors only
			// when this is true.
			set { showHoverEffect = value; }
		}

		[Description("Gibt an, ob die TextBox ihren Inhalt bei Fokuserhalt automatisch selektiert")]
		[DefaultValue(true)]
		public bool AutoSelect
		{
			// Read by OnGotFocus on each focus gain.
			get { return autoSelect; }
			set { autoSelect = value; }
		}
		[Description("Gibt an, ob Eingaben daraufhin überprüft werden, ob diese ein gültiges Datum ergeben können.")]
		[DefaultValue(true)]
		public bool CheckDateOnInput
		{
			// Affects only the per-keystroke date checks in OnKeyPress; Validate still checks
			// dates fully.
			get { return checkDateOnInput; }
			set { checkDateOnInput = value; }
		}

		internal DynamicDataDescription DynamicDataDescription
		{
			get { return dynamicDataDescription; }
			set { dynamicDataDescription = value; }
		}

		[Description("Gibt an, ob die TextBox schreibgeschützt ist")]
		[Category("Behavior")]
		public bool ReadOnly
		{
			get { return readOnly; }
			set 
			{
				if(readOnly != value)
				{
					readOnly = value; 
				}
				// The current fore color is captured once as the color to restore, if nothing has
				// been recorded yet.
				if(this.actualForeColor == Color.Empty)
				{
					this.actualForeColor = base.ForeColor;
				}
				if(readOnly)
				{
					if(this.grayForeColorIfReadOnly)
					{
						// The gray is applied only when GrayForeColorIfReadOnly is true; otherwise
						// the current color is kept while read only.
						base.ForeColor = Constants.DISABLED_CONTROL_TEXTCOLOR;
					}
				}
				else
				{
					// Leaving read-only mode restores the recorded color, which may have been
					// changed meanwhile through ForeColor or highlighting.
					base.ForeColor = this.actualForeColor;
				}
			}
		}
		[Description("Bestimmt, ob das Steuerelement im ReadOnly-Modus mit einer grauen Vordergrundfarbe dargestellt wird")]
		[DefaultValue(true)]
		public bool GrayForeColorIfReadOnly
		{
			get 
			{
				return this.grayForeColorIfReadOnly;
			}
			set
			{
				this.grayForeColorIfReadOnly = value;
				// Only turning the option on changes colors now. Turning it off while read only
				// leaves the gray until ReadOnly is set again.
				if(grayForeColorIfReadOnly)
				{
					if(readOnly)
					{
						if(actualForeColor == Color.Empty)
						{
							this.actualForeColor = base.ForeColor;
						}
						base.ForeColor = Constants.DISABLED_CONTROL_TEXTCOLOR;
					}
					else
					{
						base.ForeColor = this.actualForeColor;
					}
				}
			}
		}
		[Description("Bestimmt, ob das Steuerelement die Betätigung der Tab-Taste abfängt und das KeyDown-Ereignis aufruft wenn die Tab-Taste betätigt wird")]
		[DefaultValue(false)]
		public bool TrapTab
		{
			get
			{
				return this.trapTab;
			}
			set
			{
				trapTab = value;
			}
		}
		public void ProcessTabKey(bool forward)
		{
			// Moves focus forward or backward through Utils.ProcessTabKey; handlers using TrapTab
			// can call it after seeing Tab in KeyDown.
			Utils.ProcessTabKey(this, forward);
		}

		[DefaultValue(typeof(System.Drawing.Font), "Tahoma, 8pt")]
		[Description("Verwaltet die Schriftart des Textes")]
		[Category("Appearance")]
		public override System.Drawing.Font Font
		{
			get { return base.Font; }
			// Overridden only to attach the designer default and description; the value is passed
			// straight to the base.
			set { base.Font = value; }
		}

		[Description("Gets or sets the maximum number of characters the user can type or paste into the text box control.")]
		[DefaultValue(0)]
		[Category("Behavior")]
		public override int MaxLength
		{
			get
			{
				return base.MaxLength;
			}
			set
			{
				// While MaximumLength is in use, the native limit must stay at 0, and the
				// MaximumLength setter forces it there; any positive value throws.
				if (MaximumLength != null && value > 0)
				{
					throw new ArgumentException("MaxLength must not be set to a value other than 0 if MaximumLength is set");
				}
				base.MaxLength = value;
			}
		}
        #endregion
        #endregion
        #endregion
    }
}
