using System.ComponentModel.Design;
using System.Diagnostics;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using AlneTia.Controls;

namespace AlneTia.Controls
{
	/// <summary>
	/// Summary description for AOToolbarDesigner.
	/// </summary>
	internal class AOToolbarDesigner : ParentControlDesigner
	{
		#region public properties
		/// <summary>
		/// Indicates components which can be nested. AOToolbarButtons can be nested.
		/// </summary>
		public override System.Collections.ICollection AssociatedComponents 
		{ 
			get
			{
				// When the designed control is an AOToolbar, its buttons are reported as
				// associated components so the designer selects, copies and deletes them together
				// with the toolbar.
				if(Control is AOToolbar)
					return ((AOToolbar) Control).Buttons;
				else
					return base.AssociatedComponents;
			}
		}

		/// <summary>
		/// Member for SelectionService.
		/// </summary>
		private ISelectionService selectionService = null;

		/// <summary>
		/// Returns the ISelectionServie.
		/// </summary>
		public ISelectionService SelectionService 
		{
			get 
			{
				if (selectionService == null) 
				{
					// The service is looked up once and cached; later calls reuse it even if the
					// first lookup returned null.
					selectionService = (ISelectionService) GetService(typeof(ISelectionService));
					Debug.Assert(selectionService != null, "selectionService is null in AOToolbarDesigner.SelectionService");
				}
				
				return selectionService;
			}
		}

		/// <summary>
		/// Draw grid -- indicates whether the control's grid should be shown.
		/// </summary>
		protected override bool DrawGrid 
		{
			get 
			{
				// The grid is never drawn inside the toolbar.
				return false;
			}
		}
		#endregion public properties
	}
}
