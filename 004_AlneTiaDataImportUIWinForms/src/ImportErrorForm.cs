/*
 * Modal dialog shown for a file whose import failed. It lets the user abort, skip this file, skip
 * all later failures, or mail the error details through MAPI. The constructor stores the file and
 * exception and wires the paint and decision handlers. Each decision button sets _result and
 * closes the form, and the caller reads Result afterwards. If the form closes any other way,
 * Result keeps its default, Abort.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using AlneTia.Data.Import.UI.WinForms.Resources;
using AlneTia.ErrorHandling;

namespace AlneTia.Data.Import.UI.WinForms
{
    internal partial class ImportErrorForm : AlneTia.Forms.AOForm
    {
        readonly Exception Exception;
        readonly FileInfo FileInfo;

        public ImportErrorForm(FileInfo info, Exception ex)
        {
            InitializeComponent();
            this.FileInfo = info;
            this.Exception = ex;

            this.Paint += new PaintEventHandler(ImportErrorForm_Paint);
            this.lblFileName.Paint += new PaintEventHandler(lblFileName_Paint);
            this.btnAbort.Click += new EventHandler(btnAbort_Click);
            this.btnIgnore.Click += new EventHandler(btnIgnore_Click);
            this.btnIgnoreAll.Click += new EventHandler(btnIgnoreAll_Click);

            // Cleared so the label's own text drawing does not overlap the shortened path that
            // lblFileName_Paint draws.
            lblFileName.Text = String.Empty;
        }

        void btnSendMail_Click(object sender, EventArgs e)
        {
            Win32Mapi.Mapi mapi = new Win32Mapi.Mapi();
            // Logoff sits in finally, so it runs even when Logon, Attach or Send throws; the
            // exception still propagates out of the click handler.
            try {
                mapi.Logon(this.Handle);

                mapi.AddRecip("Technical Support", "smtp:technical-support@vendor.example", false);
                    
                ExceptionContext factory = new ExceptionContext(this.Exception);

                StringBuilder builder = new StringBuilder();
                builder.AppendLine(String.Format("There was an error importing '{0}':", FileInfo.FullName));
                builder.AppendLine();

                // A file of 2097151 bytes is attached. One of 2097152 bytes or more is not
                // attached; its size is written into the body instead.
                if (FileInfo.Length <= 2097151)
                {
                    // only attach the file if it is <2MB, otherwise skip this and inform the user
                    mapi.Attach(this.FileInfo.FullName);
                }
                else
                {
                    builder.AppendLine(String.Format("The file was too large to attach ({0}) bytes", FileInfo.Length));
                }

                // The exception details go after the heading and any size note, so they appear
                // last in the message body.
                builder.AppendLine(factory.ToString());

                mapi.Send("Import error", builder.ToString());
            } finally {
                mapi.Logoff();
            }
        }

        ImportErrorResult _result;

        public ImportErrorResult Result
        {
            get
            {
                return _result;
            }
        }

        void btnIgnoreAll_Click(object sender, EventArgs e)
        {
            this._result = ImportErrorResult.IgnoreAll;
            this.Close();
        }

        void btnIgnore_Click(object sender, EventArgs e)
        {
            this._result = ImportErrorResult.Ignore;
            this.Close();
        }

        void btnAbort_Click(object sender, EventArgs e)
        {
            this._result = ImportErrorResult.Abort;
            this.Close();
        }

        void lblFileName_Paint(object sender, PaintEventArgs e)
        {
            TextFormatFlags flags = TextFormatFlags.ModifyString | TextFormatFlags.PathEllipsis;
            // With ModifyString, DrawText may overwrite the passed string with the ellipsized
            // text, so a copy is passed to keep FileInfo.FullName unchanged.
            var copy = string.Copy(this.FileInfo.FullName);

            TextRenderer.DrawText(e.Graphics, copy, lblFileName.Font, lblFileName.ClientRectangle, lblFileName.ForeColor, Color.Transparent, flags);
        }

        void ImportErrorForm_Paint(object sender, PaintEventArgs e)
        {
            // Draws the warning icon at fixed client coordinates on the form surface, beside the
            // designer-placed labels.
            e.Graphics.DrawIcon(SystemIcons.Warning, 20, 16);
        }
    }

    /// <summary>
    /// Abort is the first member and therefore the default value of an unset _result.
    /// </summary>
    internal enum ImportErrorResult
    {
        Abort,
        Ignore,
        IgnoreAll
    }
}
