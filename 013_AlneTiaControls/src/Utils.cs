/*
 * Static helpers for the controls library. They read the rows a user typed into a word-wrapped
 * TextBox, do small geometry tasks such as rotating a rectangle or turning a point into an angle,
 * and convert text or values to the types named by ValueTypeEnum. Other helpers walk a control
 * tree recursively to push one setting into every control implementing one of the library's
 * interfaces, and place a popup form beside the control that opened it on a suitable monitor. Each
 * tree walker handles a control and then its Controls collection; several stop below controls
 * whose type carries SkipChildControlsAttribute. Popup placement chains GetScreenPositionOfControl
 * and GetScreensOfForm, which orders monitors with the nested ScreenSorter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using AlneTia.Data;
using AlneTia.Common.NullableTypes;
using AlneTia.Common;
using AlneTia.Utils.Strings;

namespace AlneTia.Controls
{
	/// <summary>
	/// Summary description for Utils.
	/// </summary>
	public class Utils
	{
		/// <summary>
		/// Used by GetRealTextBoxRows to send edit-control messages straight to the native window
		/// behind the TextBox.
		/// </summary>
		[DllImport( "User32.Dll" )]
		private static extern int SendMessage( IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam ) ;

		/// <summary>
		/// Mit einer TextBox, deren Eigenschaft Textbox.Wordwrap gesetzt ist, sind Textzeilen aufgrund
		/// der Umbrüche viel länger als die eingegebene Zeilenlänge.
		/// TextBox.Lines liefert diese längeren Zeilen, d.h. die vom Anwender eingegebene Zeilenstruktur
		/// entspricht nicht den Daten, die man mit TextBox.Lines bekommt. Mit dieser Funktion werden
		/// nur die Zeilen zurückgegeben, die der Anwender durch Return eingegeben hat (d.h. die "echten").
		/// </summary>
		public static List<string> GetRealTextBoxRows( System.Windows.Forms.TextBox textBox )
		{
			List<string> realTextBoxRows = new List<string>();
	
			// charCount receives the display-line count from EM_GETLINECOUNT, which includes lines
			// created by word wrap; fchars holds the length of one display line.
			long charCount ;
			int fchars ;
			byte[] fpchars ;
			string s ;
			IntPtr buffer = new IntPtr();
	

			const int EM_LINEINDEX = 187;
			const int EM_GETLINECOUNT = 186;
	
			const int EM_GETLINE = 196;
			const int EM_LINELENGTH = 193;

			if (Environment.OSVersion.Platform != PlatformID.Win32NT)
			{
				// user32 is not there (Mono on Linux): the managed TextBox.Lines already holds the typed rows.
				string[] lines = textBox.Lines;
				// An empty TextBox gives either no lines or one empty string, and both cases
				// return an empty list, as the native path does for a single empty display line.
				if (lines.Length > 1 || (lines.Length == 1 && lines[0].Length > 0))
					realTextBoxRows.AddRange(lines);
				return realTextBoxRows;
			}
	
			charCount = SendMessage( textBox.Handle, EM_GETLINECOUNT, IntPtr.Zero, IntPtr.Zero );
			for( uint i=0 ; i<charCount ; ++i )
			{
				// EM_LINEINDEX turns the display-line number into the character index where that
				// line starts in Text; EM_LINELENGTH expects that character index, not the line
				// number.
				long lineStart = SendMessage( textBox.Handle, EM_LINEINDEX, (IntPtr)i, IntPtr.Zero );
				fchars = SendMessage( textBox.Handle, EM_LINELENGTH, (IntPtr)lineStart, IntPtr.Zero );
				// A display line not preceded by a line break continues the row typed before it.
				bool continuesRow = lineStart > 0 && textBox.Text[ (int)lineStart - 1 ] != '\n';
				// An empty display line becomes an empty row only when the box has more than one
				// display line, so a box with no text returns an empty list.
				if (fchars > 0)
				{
					// One extra byte is reserved for a trailing zero. The first two bytes of the
					// buffer carry its size as a 16-bit value, which EM_GETLINE reads as the most
					// characters it may copy.
					fchars++;
					try
					{
						buffer = Marshal.AllocHGlobal(fchars);
						byte[] te = BitConverter.GetBytes((short)fchars);
						Marshal.Copy(te, 0, buffer, 2);
						// EM_GETLINE takes the display-line number, unlike EM_LINELENGTH, and
						// writes the line's characters over the buffer from its start, size field
						// included.
						SendMessage(textBox.Handle, EM_GETLINE, (IntPtr)i, buffer);
						fpchars = new byte[fchars];
						Marshal.Copy(buffer, fpchars, 0, fchars);
						// The bytes are decoded as UTF-8, and a trailing zero character from the
						// reserved extra byte is cut off.
						s = System.Text.UTF8Encoding.UTF8.GetString(fpchars);
						if (s.EndsWith("\0"))
							s = s.Remove(s.Length - 1, 1);
						// A typed row wrapped over three display lines ends up as one list entry:
						// the first display line is added, and the other two are appended to it.
						if( continuesRow && realTextBoxRows.Count > 0 )
							realTextBoxRows[ realTextBoxRows.Count - 1 ] += s;
						else
							realTextBoxRows.Add( s );
					}
					finally
					{
						// The unmanaged buffer is released on every iteration that allocated one,
						// even when the message call or the decoding throws.
						if( buffer != IntPtr.Zero )
							Marshal.FreeHGlobal(buffer);
					}
				}
				else if( charCount > 1)
					realTextBoxRows.Add( "" );
			}

			return realTextBoxRows ;
		}

		/// <summary>
		/// Rotiert ein Rectangle um 90° um einen angegebenen Drehpunkt und liefert das umschliessende Rechteck.
		/// </summary>
		/// <param name="centerOfRotation">Drehpunkt</param>
		/// <param name="rotateClockwise">Drehung im oder entgegen dem Uhrzeigersinn</param>
		public static Rectangle RotateRectangle90Degrees( Rectangle rectangle, PointF centerOfRotation, bool rotateClockwise )
		{
			// The corners are listed clockwise from top-left, rotated a quarter turn about
			// centerOfRotation, and the smallest axis-aligned rectangle around them is returned.
			// Example: (0,0,4,2) turned clockwise about 0,0 moves its corners to x -2..0 and y
			// 0..4, giving (-2,0,2,4).
			Point[] points = new Point[ 4 ];
			points[ 0 ].X = rectangle.X ;
			points[ 0 ].Y = rectangle.Y ;
			points[ 1 ].X = rectangle.X + rectangle.Width ;
			points[ 1 ].Y = rectangle.Y ;
			points[ 2 ].X = rectangle.X + rectangle.Width ;
			points[ 2 ].Y = rectangle.Y + rectangle.Height ;
			points[ 3 ].X = rectangle.X ;
			points[ 3 ].Y = rectangle.Y + rectangle.Height ;
			System.Drawing.Drawing2D.Matrix transform = new System.Drawing.Drawing2D.Matrix();
			// Because the y axis points down in GDI+, a positive angle turns clockwise on screen.
			transform.RotateAt( rotateClockwise ? 90 : -90 , centerOfRotation );
			transform.TransformPoints( points );

			// left and top start at Int32.MaxValue, so the first corner always replaces them.
			int left = Int32.MaxValue ;
			int top = Int32.MaxValue ;
			int right = 0 ;
			int bottom = 0 ;
			for( int i = 0 ; i < 4 ; ++i )
			{
				left = Math.Min( left, points[ i ].X );
				top = Math.Min( top, points[ i ].Y );
				right = Math.Max( right, points[ i ].X );
				bottom = Math.Max( bottom, points[ i ].Y );
			}
			return new Rectangle( left, top, right-left, bottom-top );
		}

		/// <summary>
		/// Hängt rekursiv die Beschreibungen der inneren Exceptions aneinander.
		/// </summary>
		public static string GetExceptionMessages( Exception ex, string separator )
		{
			// Messages run from the outermost exception inward; an exception wrapping one inner
			// exception, with separator " - ", gives "Outer - Inner".
			string msg = ex.Message ;
			if( ex.InnerException != null )
				msg = msg + separator + GetExceptionMessages( ex.InnerException, separator );
			return msg;
		}

		
		/// <summary>
		/// True when the control's type, or a base type because inherit is true, carries
		/// SkipChildControlsAttribute. Some recursive walkers below use it to leave the children of
		/// such a control untouched.
		/// </summary>
		public static bool SkipChildControls( Control control )
		{
			object[] attrs = control.GetType().GetCustomAttributes( typeof(SkipChildControlsAttribute), true ) ;
			return attrs.Length > 0;
		}


		/// <summary>
		/// Moves focus to the next control by calling the non-public ProcessTabKey of the nearest
		/// ContainerControl through reflection, with forward set to true. Returns false when no
		/// ContainerControl is found above the control.
		/// </summary>
		public static bool SimulateTab( Control control )
		{
			ContainerControl container = GetContainerControl( control );
			if( container != null )
			{
				Type type = container.GetType() ;
				type.InvokeMember( "ProcessTabKey", BindingFlags.Instance |
					BindingFlags.NonPublic | BindingFlags.InvokeMethod,
					null,
					container,
					new object[] { true } );
				return true;
			}
			else
				return false;
		}


		/// <summary>
		/// Sucht das ContainerControl, dem control angehört.
		/// </summary>
		public static ContainerControl GetContainerControl( Control control )
		{
			// Climbs the Parent chain and returns the first ancestor that is a ContainerControl,
			// such as a Form or UserControl. The control itself is never returned, and the result
			// is null once the chain ends without one.
			if( control.Parent != null )
			{
				if( control.Parent is ContainerControl )
					return (ContainerControl)control.Parent;
				else
					return GetContainerControl( control.Parent );
			}
			else
				return null;
		}


		/// <summary>
		/// Sets the flag on the control if it implements IExtendedInputControl, then recurses into
		/// every child without consulting SkipChildControls. SetTrapTab below does the same for
		/// ITabTrapable.
		/// </summary>
		public static void SetHandleReturnAsTab( Control container, bool value )
		{
			if( container is IExtendedInputControl )
				((IExtendedInputControl)container).HandleReturnAsTab = value;

			for( int i=0 ; i<container.Controls.Count ; ++i )
				SetHandleReturnAsTab( container.Controls[i], value );
		}


		public static void SetTrapTab( Control container, bool value )
		{
			if( container is ITabTrapable )
				((ITabTrapable)container).TrapTab = value;

			for( int i=0 ; i<container.Controls.Count ; ++i )
				SetTrapTab( container.Controls[i], value );
		}


		public static void SetShowWideTextsInToolTip( Control container, bool value )
		{
			// An exception from the setter is swallowed, so one control cannot stop the walk
			// through its children and the rest of the tree. SetShowHoverEffect follows the same
			// pattern.
			if( container is ISpecialEffects )
			{
				try
				{
					((ISpecialEffects)container).ShowWideTextsInToolTip = value;
				}
				catch
				{ }
			}

			for( int i=0 ; i<container.Controls.Count ; ++i )
				SetShowWideTextsInToolTip( container.Controls[i], value );
		}


		public static void SetShowHoverEffect( Control container, bool value )
		{
			if( container is ISpecialEffects )
			{
				try
				{
					((ISpecialEffects)container).ShowHoverEffect = value;
				}
				catch
				{ }
			}

			for( int i=0 ; i<container.Controls.Count ; ++i )
				SetShowHoverEffect( container.Controls[i], value );
		}


		public static void SetAutoCheckValidity( Control container, bool value )
		{
			if( container is IDataControl )
			{
				((IDataControl)container).AutoCheckValidity = value ;
				// Switching automatic checking off also marks the control valid, so an error state
				// left by an earlier check does not remain once checking stops.
				if( value == false )
					((IDataControl)container).SetValidationState( true );
			}

			// Children of controls marked with SkipChildControlsAttribute are not visited here,
			// nor in SetCheckDateOnInput, UpdateCultureSpecificValuesInCultureChangeAwareControls
			// or ResetValidationErrorStatus.
			if( !SkipChildControls( container) )
			{
				for( int i=0 ; i<container.Controls.Count ; ++i )
					SetAutoCheckValidity( container.Controls[i], value );
			}
		}


		public static void SetCheckDateOnInput( Control container, bool value )
		{
			if( container is IDateCheck )
				((IDateCheck)container).CheckDateOnInput = value ;

			if( ! SkipChildControls( container) )
			{
				for( int i=0 ; i<container.Controls.Count ; ++i )
					SetCheckDateOnInput( container.Controls[i], value );
			}
		}


		/// <summary>
		/// Berechnet einen Winkel von 0 bis 360 Grad aus einem angegebenen Punkt, relativ zum Punkt 0/0.
		/// 0 Grad entspricht dem Punkt rechts oben vom angegebenen Punkt, 90 Grad dem Punkt rechts unten, 
		/// 180 Grad dem Punkt links unten und 270 Grad dem Punkt links oben, jeweils vom angegebenen Punkt.
		/// </summary>
		public static double CalcAngleFromPoint( Point point )
		{
			// The angle runs clockwise on screen from 0 straight up. Each quadrant picks a and b
			// so that atan(b/a) is the distance back from the quarter mark held in basis.
			// Examples: (1,1) gives 180 - 45 = 135, (-5,0) gives 270 - 0 = 270, and (-1,-1) gives
			// 360 - 45 = 315.
			int a, b, basis ;
			if( point.X >= 0 && point.Y < 0 )
			{
				a = point.X;
				b = point.Y * (-1);
				basis = 90;
			}
			else if( point.X >= 0 && point.Y >= 0 )
			{
				a = point.Y;
				b = point.X;
				basis = 180;
			}
			else if( point.X < 0 && point.Y >= 0 )
			{
				a = point.X * (-1);
				b = point.Y;
				basis = 270;
			}
			else
			{
				b = point.X * (-1);
				a = point.Y * (-1);
				basis = 360;
			}
			// For a point on an axis other than the origin, a can be zero. Double division then
			// yields infinity and Atan returns 90 degrees, so (0,-5) gives 90 - 90 = 0.
			double alpha = Math.Atan( (double)b / (double)a );
			return basis - ( alpha / Math.PI * 180 ) ;
		}


		/// <summary>
		/// True only when Convert.ToBoolean parses the text without throwing, as for "true" or
		/// "False". Text such as "1" or "yes" returns false.
		/// </summary>
		public static bool IsBoolean( string value )
		{
			try
			{
				Convert.ToBoolean( value );
				return true;
			}
			catch
			{
				return false;
			}
		}


		/// <summary>
		/// Converts value with the Convert method matching valueDataType, and any enum value not
		/// listed becomes a string. valueTypeName is set before each conversion so the catch block
		/// can name the target type. Every failure, whether format, overflow or invalid cast, comes
		/// out as an AOException whose resource message names the property, the value and that
		/// type.
		/// </summary>
		internal static object ConvertValueToBaseType
			( object value, ValueTypeEnum valueDataType, string propertyName, bool handleDateStringAsSpecialDate )
		{
			string valueTypeName = null ;
			try
			{
				switch( valueDataType )
				{
					case ValueTypeEnum.Byte:
						valueTypeName = "Byte" ;
						return Convert.ToByte( value );
					case ValueTypeEnum.Int:
						valueTypeName = "Integer" ;
						return Convert.ToInt32( value );
					case ValueTypeEnum.Long:
						valueTypeName = "Long" ;
						return Convert.ToInt64( value );
					case ValueTypeEnum.Float:
						valueTypeName = "Float" ;
						return Convert.ToSingle( value );
					case ValueTypeEnum.Double:
						valueTypeName = "Double" ;
						return Convert.ToDouble( value );
					case ValueTypeEnum.Decimal:
						valueTypeName = "Decimal" ;
						return Convert.ToDecimal( value );
					case ValueTypeEnum.DateTime:
						valueTypeName = "DateTime" ;
						// With handleDateStringAsSpecialDate set, only text that
						// StringUtils.IsSpecialDate recognises is accepted, resolved through
						// GetSpecialDate. An ordinary date string then throws, and the outer catch
						// replaces that exception with an equal AOException.
						if( handleDateStringAsSpecialDate )
						{
							bool isSpecialDate = false ;
							string text = value.ToString() ;
							if( value != null )
								isSpecialDate = StringUtils.IsSpecialDate( text ) ;
							if ( isSpecialDate )
								return StringUtils.GetSpecialDate( text ) ;
							else
								throw new AOException( Globals.ResourceHandler.GetString( "exception_PropertyValueDoesNotApplyToBaseType",
									new object[] { propertyName, value, valueTypeName }) );
						}
						else
							return Convert.ToDateTime( value );
					case ValueTypeEnum.Bool:
						valueTypeName = "Boolean" ;
						return Convert.ToBoolean( value );
					default:
						valueTypeName = "String";
						return Convert.ToString( value );
				}
			}
			catch
			{
				throw new AOException( Globals.ResourceHandler.GetString( "exception_PropertyValueDoesNotApplyToBaseType",
					new object[] { propertyName, value, valueTypeName }) );
			}
		}


		/// <summary>
		/// Turns text from an input field into the type for valueType. With inputRequired a plain
		/// value type is returned; without it a Nullable wrapper built from the text is returned.
		/// ConvertValueTypeToBaseType reports the matching Type for each combination.
		/// </summary>
		internal static object GetValue( string text, ValueTypeEnum valueType, bool inputRequired )
		{
			// Whitespace-only input counts as no input and is replaced by null before any
			// conversion.
			if( text.Trim().Length == 0 ) 
				text = null ;

			if( ! String.IsNullOrEmpty( text ) )
			{
				switch( valueType )
				{
					case ValueTypeEnum.Byte:
					case ValueTypeEnum.Int:
					case ValueTypeEnum.Long:
					case ValueTypeEnum.Float:
					case ValueTypeEnum.Double:
					case ValueTypeEnum.Decimal:
						// A lone sign gets a 0 appended, so "-" becomes "-0" and parses to zero
						// instead of reaching the error fallback.
						string s = text.Trim();
						if( s == "-" ||s == "+" )
							text += "0";
						break;
				}
			}

			switch( valueType )
			{
				case ValueTypeEnum.String:
					// Strings pass through unchanged, except that whitespace-only text has already
					// become null.
					return text; // alles übernehmen
				// Each numeric, date and boolean case follows the same pattern. With
				// inputRequired, null text and parse errors both give the type's zero value.
				// Without it, the wrapper parses the text itself, and an empty wrapper built from
				// null is returned if that throws.
				case ValueTypeEnum.Byte:
					try
					{
						if( inputRequired )
						{
							if( text != null )
								return Convert.ToByte( text );
							else
								return (byte)0;
						}
						else
							return new NullableByte( text );
					}
					catch
					{
						if( inputRequired )
							return (byte)0 ;
						else
							return new NullableByte( null );
					}
				case ValueTypeEnum.Int:
					try
					{
						if( inputRequired )
						{
							if( text != null )
								return Convert.ToInt32( text );
							else
								return 0;
						}
						else
							return new NullableInt32( text );
					}
					catch
					{
						if( inputRequired )
							return 0 ;
						else
							return new NullableInt32( null );
					}
				case ValueTypeEnum.Long:
					try
					{
						if( inputRequired )
						{
							if( text != null )
								return Convert.ToInt64( text );
							else
								return (long)0;
						}
						else
							return new NullableInt64( text );
					}
					catch
					{
						if( inputRequired )
							return (long)0 ;
						else
							return new NullableInt64( null );
					}
				case ValueTypeEnum.Float:
					try
					{
						if( inputRequired )
						{
							if( text != null )
								return Convert.ToSingle( text );
							else
								return (float)0;
						}
						else
							return new NullableSingle( text );
					}
					catch
					{
						if( inputRequired )
							return (float)0 ;
						else
							return new NullableSingle( null );
					}
				case ValueTypeEnum.Double:
					try
					{
						if( inputRequired )
						{
							if( text != null )
								return Convert.ToDouble( text );
							else
								return (double)0;
						}
						else
							return new NullableDouble( text );
					}
					catch
					{
						if( inputRequired )
							return (double)0 ;
						else
							return new NullableDouble( null );
					}
				case ValueTypeEnum.Decimal:
					try
					{
						if( inputRequired )
						{
							if( text != null )
								return Convert.ToDecimal( text );
							else
								return new decimal(0);
						}
						else
							return new NullableDecimal( text );
					}
					catch
					{
						if( inputRequired )
							return new decimal(0) ;
						else
							return new NullableDecimal( null );
					}
				case ValueTypeEnum.DateTime:
					try
					{
						// new DateTime(0) is tick zero, midnight on 1 January of year 1, and
						// serves as the empty date when input is required.
						if( inputRequired )
						{
							if( text != null )
								return Convert.ToDateTime( text );
							else
								return new DateTime(0);
						}
						else
							return new NullableDateTime( text );
					}
					catch
					{
						if( inputRequired )
							return new DateTime(0) ;
						else
							return new NullableDateTime( null );
					}
				case ValueTypeEnum.Bool:
					try
					{
						if( inputRequired )
						{
							if( text != null )
								return Convert.ToBoolean( text );
							else
								return false;
						}
						else
							return new NullableBoolean( text );
					}
					catch
					{
						if( inputRequired )
							return false ;
						else
							return new NullableBoolean( null );
					}
				default:
					// Any enum value not listed throws. Enum.GetName yields null for an undefined
					// number, so the message then ends with no name.
					throw new Exception( "Unknown enum value " + Enum.GetName( typeof(ValueTypeEnum), valueType ) );
			}
		}


		/// <summary>
		/// Gives the Type that GetValue returns for the same valueType and inputRequired pair,
		/// without parsing anything.
		/// </summary>
		internal static Type ConvertValueTypeToBaseType( ValueTypeEnum valueType, bool inputRequired )
		{
			switch( valueType )
			{
				case ValueTypeEnum.String:
					return typeof(String) ; // alles übernehmen
				case ValueTypeEnum.Byte:
					if( inputRequired )
						return typeof(Byte) ;
					else
						return typeof(NullableByte) ;
				case ValueTypeEnum.Int:
					if( inputRequired )
						return typeof(Int32) ;
					else
						return typeof(NullableInt32) ;
				case ValueTypeEnum.Long:
					if( inputRequired )
						return typeof(Int64) ;
					else
						return typeof(NullableInt64) ;
				case ValueTypeEnum.Float:
					if( inputRequired )
						return typeof(Single) ;
					else
						return typeof(NullableSingle) ;
				case ValueTypeEnum.Double:
					if( inputRequired )
						return typeof(Double) ;
					else
						return typeof(NullableDouble) ;
				case ValueTypeEnum.Decimal:
					if( inputRequired )
						return typeof(Decimal) ;
					else
						return typeof(NullableDecimal) ;
				case ValueTypeEnum.DateTime:
					if( inputRequired )
						return typeof(DateTime) ;
					else
						return typeof(NullableDateTime) ;
				case ValueTypeEnum.Bool:
					if( inputRequired )
						return typeof(Boolean) ;
					else
						return typeof(NullableBoolean) ;
				default:
					throw new Exception( "Unknown enum value " + Enum.GetName( typeof(ValueTypeEnum), valueType ) );
			}
		}


		/// <summary>
		/// Liefert die Informationen, welchem Bildschirm der angegebene Form am meisten angehört.
		/// Das PrimaryScreen ist das, auf dem auch Klicks lokalisiert werden.
		/// Bei zwei überlappenden Screens ist das der linke.
		/// Bei einem einzelnen Screen sind beide identisch.
		/// </summary>
		public static ScreenInfo GetScreensOfForm( Form form )
		{
			// With one monitor, both fields hold the primary screen. Otherwise LeftScreen is the
			// first screen, left to right, whose right edge is at or beyond the form's left edge.
			// RightScreen is the first whose horizontal span contains the form's right edge, or
			// the rightmost screen when none does. Example: screens spanning 0..1920 and
			// 1920..3840 and a form from 1800 to 2100 give the first screen as LeftScreen and the
			// second as RightScreen.
			ScreenInfo screenInfo = new ScreenInfo() ;
			if( Screen.AllScreens.Length == 1 )
			{
				screenInfo.LeftScreen = Screen.PrimaryScreen ;
				screenInfo.RightScreen = Screen.PrimaryScreen ;
			}
			else
			{
				// Sorting works on a copy, leaving the array from Screen.AllScreens as it was.
				Screen[] screens = (Screen[])Screen.AllScreens.Clone() ;
				Array.Sort( screens, new ScreenSorter() ) ;
				for( int i=0 ; i<screens.Length ; ++i )
				{
					if( form.Left <= screens[i].Bounds.Left + screens[i].Bounds.Width )
					{
						screenInfo.LeftScreen = screens[i] ;
						break ;
					}
				}
				for( int i=0 ; i<screens.Length ; ++i )
				{
					int right = form.Left + form.Width ;
					if( right >= screens[i].Bounds.Left && right <= screens[i].Bounds.Left + screens[i].Bounds.Width )
					{
						screenInfo.RightScreen = screens[i] ;
						break ;
					}
				}
				if( screenInfo.RightScreen == null )
					screenInfo.RightScreen = screens[ screens.Length - 1 ] ;
			}

			return screenInfo ;
		}


		/// <summary>
		/// Adds up the Location of the control and of each parent below its Form, giving a point in
		/// the form's client coordinates that PointToScreen then turns into screen coordinates.
		/// </summary>
		public static Point GetScreenPositionOfControl( System.Windows.Forms.Control control )
		{
			int x = control.Location.X ;
			int y = control.Location.Y ;
			Form form = control.FindForm() ;
			Control parent = control.Parent ;
			while( parent != form )
			{
				x += parent.Location.X ;
				y += parent.Location.Y ;
				parent = parent.Parent ;
			}
			return form.PointToScreen( new Point( x, y ) ) ;
		}


		public static void SetBestPositionOfPopupForm
			( Form parentForm, Control parentControl, Form popupForm )
		{
			// Same as the overload below with no horizontal offset.
			Utils.SetBestPositionOfPopupForm( parentForm, parentControl, popupForm, 0 );
		}


		public static void SetBestPositionOfPopupForm
			( Form parentForm, Control parentControl, Form popupForm, int xOffset )
		{
			Point position = Utils.GetScreenPositionOfControl( parentControl );
			ScreenInfo screenInfo = Utils.GetScreensOfForm( parentForm );
			Screen screen = null ;
			// The popup uses LeftScreen when the control's left edge lies inside that screen's
			// horizontal span, and RightScreen otherwise.
			if( position.X >= screenInfo.LeftScreen.Bounds.Left &&
				position.X <= screenInfo.LeftScreen.Bounds.Left + screenInfo.LeftScreen.Bounds.Width )
			{
				screen = screenInfo.LeftScreen ;
			}
			else
			{
				screen = screenInfo.RightScreen ;
			}

			Point formPosition = new Point( position.X + xOffset, position.Y ) ;
			// The popup opens one pixel below the control if it fits above the bottom of the
			// working area. Otherwise it goes above the control, so its bottom edge meets the
			// control's top.
			if( formPosition.Y + parentControl.Height + popupForm.Height <= screen.WorkingArea.Bottom )
			{
				formPosition.Y += parentControl.Height + 1 ;
			}
			else
			{
				formPosition.Y = formPosition.Y - popupForm.Height ;
			}
			// On right overflow the popup is right-aligned with the control; if that still
			// overflows, it is pushed against the screen bounds' right edge. Example: control at x
			// 1700, 100 wide, popup 300 wide, working area ending at 1920: 1700 + 100 + 300 = 2100
			// > 1920, so x becomes 1700 + 100 - 300 = 1500.
			if( formPosition.X + parentControl.Width + popupForm.Width > screen.WorkingArea.Right )
			{
				formPosition.X = position.X + parentControl.Width - popupForm.Width ;
				if( formPosition.X + popupForm.Width > screen.WorkingArea.Right )
				{
					formPosition.X = screen.Bounds.Right - popupForm.Width ;
				}
			}
			// Final clamps move the left edge into the working area and lift a popup whose bottom
			// still passes the working area's bottom so that it ends there.
			if( formPosition.X < screen.WorkingArea.Left )
			{
				formPosition.X = screen.WorkingArea.Left ;
			}
			if( formPosition.Y + popupForm.Height > screen.WorkingArea.Bottom )
			{
				formPosition.Y = screen.WorkingArea.Bottom - popupForm.Height ;
			}
			popupForm.Location = formPosition ;
		}


		public static string GetErrorString( StringCollection errors )
		{
			// Entries are separated by CRLF with none after the last; an empty collection gives an
			// empty string.
			StringBuilder buffer = new StringBuilder() ;
			for( int i=0 ; i<errors.Count ; ++i )
			{
				if( i > 0 )
				{
					buffer.Append( "\r\n" ) ;
				}
				buffer.Append( errors[i] ) ;
			}
			return buffer.ToString() ;
		}


		public static void UpdateCultureSpecificValuesInCultureChangeAwareControls( Control container )
		{
			// Parents are updated before their children, each through
			// ICultureChange.UpdateCultureSpecificValues.
			if( container is ICultureChange )
				((ICultureChange)container).UpdateCultureSpecificValues() ;

			if( ! SkipChildControls( container) )
			{
				for( int i=0 ; i<container.Controls.Count ; ++i )
					Utils.UpdateCultureSpecificValuesInCultureChangeAwareControls( container.Controls[i] );
			}
		}


		public static void ResetValidationErrorStatus( Control container )
		{
			// Marks the control and every IDataControl below it valid, clearing earlier validation
			// errors.
			if( container is IDataControl )
				((IDataControl)container).SetValidationState( true ) ;

			if( ! SkipChildControls( container) )
			{
				for( int i=0 ; i<container.Controls.Count ; ++i )
					Utils.ResetValidationErrorStatus( container.Controls[i] );
			}
		}


		/// <summary>
		/// Same reflection call as SimulateTab, but forward picks the direction, with false moving
		/// to the previous control, and nothing reports whether a container was found.
		/// </summary>
		internal static void ProcessTabKey( Control control, bool forward )
		{
			ContainerControl container = Utils.GetContainerControl( control );
			if( container != null )
			{
				Type type = container.GetType() ;
				type.InvokeMember( "ProcessTabKey", BindingFlags.Instance |
					BindingFlags.NonPublic | BindingFlags.InvokeMethod,
					null,
					container,
					new object[] { forward } );
			}
		}


		/// <summary>
		/// Draws a two-colour frame inside the control. The inner colour is a one-pixel rectangle
		/// inset by one pixel. The outer colour is four edge lines that stop two pixels short of
		/// each corner, leaving the corners cut off.
		/// </summary>
		internal static void PaintHighlightFrame( Control control, Graphics g )
		{
			using( Pen penInner = new Pen( Globals.HighlightFrameInnerColor, (float)1.0 ) )
			{
				g.DrawRectangle( penInner, 1, 1, control.Width-3, control.Height-3 );
			}
			using( Pen penOuter = new Pen( Globals.HighlightFrameOuterColor, (float)1.0 ) )
			{
				g.DrawLine( penOuter, 2, 0, control.Width-3, 0 );
				g.DrawLine( penOuter, 0, 2, 0, control.Height-3 );
				g.DrawLine( penOuter, control.Width-1, 2, control.Width-1, control.Height-3 );
				g.DrawLine( penOuter, 2, control.Height-1, control.Width-3, control.Height-1 );
			}
		}


		/// <summary>
		/// Returns, fully opaque, the first colour missing from the bitmap, counting red in the
		/// outer loop and blue in the innermost, so blue changes fastest. Every candidate rescans
		/// the image: a bitmap without pure black returns (0,0,0), and one holding only black
		/// returns (0,0,1). Color.Empty is returned when all 16,777,216 colours occur.
		/// </summary>
		public static unsafe Color GetUnusedColor( Bitmap bitmap )
		{

			GraphicsUnit unit = GraphicsUnit.Pixel ;
			RectangleF boundsF = bitmap.GetBounds( ref unit ) ;
			Rectangle bounds = new Rectangle( (int)boundsF.X, (int)boundsF.Y, (int)boundsF.Width, (int)boundsF.Height ) ;
			Point ImageSize = new Point( bounds.Width, bounds.Height ) ;
			
			// The pointer walk steps by PixelData's marshalled size, so that struct's layout has
			// to match the 24-bit format requested from LockBits.
			int bytesPerPixel = Marshal.SizeOf( (object)(new PixelData()) ) ;

			// The image data is stored consequetively in memory.  Adjacent scan lines in the bitmap are on 4 byte
			// boundaries.  Any empty bytes at the end of a bitmap data row are probably to allow for 4 bypte boundaries
			int scanBytes = (int)boundsF.Width * bytesPerPixel ;
			// Example: a 5-pixel row at 3 bytes per pixel is 15 bytes; 15 % 4 = 3, so the stride
			// grows by 1 to 16.
			int offset = scanBytes % 4 ;
			if( offset != 0 )
				scanBytes = scanBytes + ( 4 - offset ) ;

			// Lock the bitmap data so that .NET doesn't move it while it is read through a pointer
			BitmapData bitmapData = null ;
			try
			{
				// The finally block unlocks the bits even when a colour is returned from inside
				// the loops.
				bitmapData = bitmap.LockBits( bounds, ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb ) ;

				for( int redTarget = 0 ; redTarget <= 255 ; ++redTarget )
				{
					for( int greenTarget = 0 ; greenTarget <= 255 ; ++greenTarget )
					{
						for( int blueTarget = 0 ; blueTarget <= 255 ; ++blueTarget )
						{
							bool colorFound = false ;
							PixelData* pPixelValue = (PixelData*) bitmapData.Scan0.ToPointer();
							for( int y=0 ; y<ImageSize.Y ; ++y )
							{
								// Rows are 4 byte packed, so we need to move the pixel
								// data pointer the appropriate number of bytes, not just add the image width to the
								// pointer
								pPixelValue = (PixelData*) ( (byte*)bitmapData.Scan0.ToPointer()
									+ y * scanBytes );
								for( int x=0 ; x<ImageSize.X ; ++x )
								{
									if( pPixelValue->red==redTarget && pPixelValue->green==greenTarget && pPixelValue->blue==blueTarget )
									{
										colorFound = true ;
										break ;
									}
									pPixelValue++ ;
								}
							}
							if( !colorFound )
							{
								return Color.FromArgb( 255, redTarget, greenTarget, blueTarget ) ;
							}
						}
					}
				}
			}
			finally
			{
				if( bitmapData != null )
					bitmap.UnlockBits( bitmapData ) ;
			}

			return Color.Empty ;
		}


		/// <summary>
		/// Compares screens by the left edge of their bounds, so Array.Sort in GetScreensOfForm
		/// orders monitors from left to right.
		/// </summary>
		private class ScreenSorter : IComparer
		{
			public int Compare( object x, object y )
			{
				return ((Screen)x).Bounds.Left.CompareTo( ((Screen)y).Bounds.Left );
			}
		}
	}
}
