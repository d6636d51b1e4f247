using System.Windows.Forms;
using AlneTia.Data;
using System.ComponentModel;
using System.Resources;

namespace AlneTia.Controls
{
	/// <summary>
	/// Defines a Checkbox column in a datalist
	/// </summary>
	public class DataListCheckBoxColumn : DataListColumn
	{
		#region Fields (1) 

		/// <summary>
		/// This is internal so that list code in the same assembly can read the raw flag without
		/// the list and visibility conditions of ReadOnly.
		/// </summary>
		internal bool readOnly = false;

		#endregion Fields 

		#region Constructors (3) 

		/// <summary>
		/// Creates a new instance of <see cref="DataListCheckBoxColumn"/>
		/// </summary>
		public DataListCheckBoxColumn() : base()
		{
		}

		/// <summary>
		/// Creates a new instance of <see cref="DataListCheckBoxColumn"/>
		/// </summary>
		/// <param name="heading"></param>
		/// <param name="dataField"></param>
		/// <param name="visible"></param>
		/// <param name="userCanShowAndHide"></param>
		/// <param name="readOnly"></param>
		public DataListCheckBoxColumn(string heading, string dataField,
				bool visible, bool userCanShowAndHide,
				bool readOnly)
			: base(heading, dataField, 0, 0, HorizontalAlignment.Center, visible, userCanShowAndHide)
		{
			// The width is derived from the checkbox bitmap plus 10 pixels of padding, so the 0
			// width passed to the base is replaced here.
			Width = AOCheckBox.NormalBitmap.Width + 10;
			this.readOnly = readOnly;
		}

		/// <summary>
		/// Creates a new instance of <see cref="DataListCheckBoxColumn"/>
		/// </summary>
		/// <param name="heading"></param>
		/// <param name="dataField"></param>
		/// <param name="width"></param>
		/// <param name="minimumWidth"></param>
		/// <param name="align"></param>
		/// <param name="visible"></param>
		/// <param name="userCanShowAndHide"></param>
		/// <param name="readOnly"></param>
		public DataListCheckBoxColumn(string heading, string dataField,
			int width, int minimumWidth,
			HorizontalAlignment align,
			bool visible, bool userCanShowAndHide,
			bool readOnly)
			: base(heading, dataField, width, minimumWidth, align, visible, userCanShowAndHide)
		{
			this.readOnly = readOnly;
		}

		#endregion Constructors 

		#region Properties (1) 

		/// <summary>
		/// Returns a value indicating whether the column is read-only
		/// </summary>
		public override bool ReadOnly
		{
			get
			{
				// The column counts as read-only when it is detached from a list, when the list is
				// read-only, when its own flag is set, or when it is hidden. Only the own flag can
				// be set through the setter.
				return DataList == null || DataList.ReadOnly || readOnly == true || Visible == false;
			}
			set
			{
				if (readOnly != value)
				{
					readOnly = value;
					// The list is repainted only when the flag actually changes, so that the
					// checkboxes show the new editable state.
					if (DataList != null)
						DataList.Refresh();
				}
			}
		}

		#endregion Properties 

		#region Methods (1) 

		// Public Methods (1) 

		/// <summary>
		/// Clones the column
		/// </summary>
		/// <returns></returns>
		public override DataListRecordItem Clone()
		{
			// The clone copies the column's own readOnly flag, not the computed ReadOnly, so the
			// copy does not inherit read-only state from a list or from being hidden.
			DataListCheckBoxColumn column = new DataListCheckBoxColumn(Heading, DataField, Width, MinimumWidth, Align, Visible,
				UserCanShowAndHide, readOnly);
			column.AutoWidth = AutoWidth;
			return column;
		}

		#endregion Methods 
	}
}
