/*
 * Design-time behaviour for AOTabControl: hides the designer grid, reports the control's tab pages
 * as its associated components, and forwards two mouse message codes to the selected
 * AOTabControl's HandleMouseDown with decoded coordinates.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace AlneTia.Controls
{
	public class AOTabControlDesigner:ParentControlDesigner
	{	
		#region Attribute

		private ISelectionService selectionService = null;

		#endregion

		#region Eigenschaften

		public override ICollection AssociatedComponents
		{
			get
			{
				if (Control is AOTabControl)  return (Control as AOTabControl).TabPages;
				else return base.AssociatedComponents;
			}
		}


		/// <summary>
		/// Looked up from the design host on first use and cached; a null result is looked up again
		/// on the next access.
		/// </summary>
		public ISelectionService SelectionService
		{
			get
			{
				if (selectionService == null)
				{
					selectionService = (ISelectionService)(this.GetService(typeof(ISelectionService)));
				}
				return selectionService;
			}
		}

		protected override bool DrawGrid
		{
			get { return false; }
		}

		#endregion

		#region Methoden

		protected override void WndProc(ref Message msg) 
		{
			if (msg.Msg == 0x201)
			{
				AOTabControl tc = SelectionService.PrimarySelection as AOTabControl;
				if (tc != null)
				{
					// LParam packs x in the low 16 bits and y in the high 16 bits, each cast to
					// short to keep negative values; for 0x00140032, x is 50 and y is 20.
					int x = unchecked((short)(int)(long)msg.LParam);
					int y = unchecked((short)(((int)(long)msg.LParam & unchecked((int)0xffff0000)) >> 16));
				
					tc.HandleMouseDown(x, y);
				}
			} 
			else if (msg.Msg == 0x203)
			{
				AOTabControl tc = SelectionService.PrimarySelection as AOTabControl;
				if (tc != null)
				{
					int x = unchecked((short)(int)(long)msg.LParam);
					int y = unchecked((short)(((int)(long)msg.LParam & unchecked((int)0xffff0000)) >> 16));
				
					tc.HandleMouseDown(x, y);
					// Unlike the first message code, this one is consumed here and never reaches
					// the base designer.
					return;
				}	
			}

			base.WndProc (ref msg);
		}

		#endregion

		
	}
}
