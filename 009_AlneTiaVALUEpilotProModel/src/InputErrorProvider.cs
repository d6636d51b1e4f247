/*
 * Extends the WinForms ErrorProvider so that, besides showing an error icon beside a control, it
 * remembers which controls currently have an error. HasErrors reports whether that set is
 * non-empty, letting a form check all its inputs at once.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace AlneTia.VALUEpilot.Pro.Model
{
    public class InputErrorProvider : ErrorProvider
    {
        private IList<Control> erroredControls;

        public bool HasErrors
        {
            get { return this.erroredControls.Count > 0; }
        }

        public InputErrorProvider() : base()
        {
            this.erroredControls = new List<Control>();
        }

        public InputErrorProvider(ContainerControl control)
            : base(control)
        {
            this.erroredControls = new List<Control>();
        }

        public InputErrorProvider(System.ComponentModel.IContainer container)
            : base(container)
        {
            this.erroredControls = new List<Control>();
        }

        /// <summary>
        /// Sets or clears the error text and adds or removes the control, keeping each control at
        /// most once. Only this method updates the set: calling SetError directly changes the icon
        /// but not HasErrors.
        /// </summary>
        public void SetInputError(Control control, bool errorCondition, string errorText)
        {
            if (errorCondition)
            {
                this.SetError(control, errorText);
                if (!this.erroredControls.Contains(control))
                {
                    this.erroredControls.Add(control);
                }
            }
            else
            {
                this.SetError(control, null);
                if (this.erroredControls.Contains(control))
                {
                    this.erroredControls.Remove(control);
                }
            }
        }
    }
}
