/*
 * Read-only column that carries an ImageList reference alongside the DataListColumn layout
 * settings. ReadOnly is fixed at true, and Clone copies the layout, the ImageList and the color
 * conditions.
 */
using System;
using System.Windows.Forms;

using AlneTia.Common;
using AlneTia.Data;

namespace AlneTia.Controls
{
	/// <summary>
	/// Spalte für Bilder ohne Titel in der DataList.
	/// </summary>
	public class DataListImageColumn : DataListColumn
	{
		private static Log logger = new Log(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType);
		
		/// <summary>
		/// Imagelist-Referenz
		/// </summary>
		public ImageList ImageList = null;
		
		/// <summary>
		/// Konstruktor
		/// </summary>
		public DataListImageColumn()
			: base()
		{
		}

		/// <summary>
		/// Leaves ImageList null; it can be assigned later through the public field.
		/// </summary>
		public DataListImageColumn(string heading, string dataField, int width, int minimumWidth, HorizontalAlignment align, bool visible, bool userCanShowAndHide) 
			: base(heading, dataField, width, minimumWidth, align, visible, userCanShowAndHide)
		{
		}

		public DataListImageColumn(string heading, string dataField, int width, int minimumWidth, HorizontalAlignment align, bool visible, bool userCanShowAndHide, ImageList imageList) 
			: base(heading, dataField, width, minimumWidth, align, visible, userCanShowAndHide)
		{
			ImageList = imageList;
		}

		#region Methods

		/// <summary>
		/// Klont die DatalistImageSpalte
		/// </summary>
		public override DataListRecordItem Clone()
        {
			// Built through the constructor without an image list. The ImageList reference is
			// assigned below, so the original and the clone use the same ImageList object.
			DataListImageColumn newDataListImageColumn = new DataListImageColumn(Heading, DataField, Width, MinimumWidth, Align, Visible, UserCanShowAndHide);
            newDataListImageColumn.AutoWidth = AutoWidth;
			newDataListImageColumn.ImageList = this.ImageList;
			foreach (AlneTia.Controls.Conditions.ColorCondition colorCondition in this.ColorConditions)
			{
				newDataListImageColumn.ColorConditions.Add(colorCondition);
			}
			// Kind-Controls werden im Clone nicht gesetzt ...
			
			return newDataListImageColumn;
		}

		public override bool ReadOnly
		{
			get
			{
				return true;
			}
			set
			{
				// Always throws, so callers must not set ReadOnly on image columns; the
				// constructors never touch it.
				throw new NotSupportedException("Image columns do not support setting of ReadOnly");
			}
		}
		#endregion
	}
}
