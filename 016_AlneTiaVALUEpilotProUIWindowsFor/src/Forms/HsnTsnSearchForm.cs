/*
 * Modal dialog that looks up vehicles by two key numbers and returns the one the user picks. Show
 * clears earlier input, opens the dialog and blocks until it closes. Search only becomes enabled
 * once the first box holds 4 characters and the second holds 3. The lookup runs on a
 * BackgroundWorker through VinServiceHelper, and its completion handler either fills the list,
 * reports that nothing was found, or shows and logs an error. OK or a double-click stores the
 * selected row's VehicleInfo in a field, which Show returns after the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AlneTia.Common;
using AlneTia.Controls;
using AlneTia.Data;
using AlneTia.Forms;
using AlneTia.VALUEpilot.Pro.Model;
using AlneTia.VALUEpilot.Pro.UI.Windows.Forms.Properties;

namespace AlneTia.VALUEpilot.Pro.UI.Windows.Forms.Forms
{
    public class HsnTsnSearchForm : AOForm
    {
        private readonly Log logger = new Log("HsnTsnSearchForm");
        private readonly ConfigurationInfo configurationInfo;
        /// <summary>
        /// Set only by the OK handler; stays null when the dialog is cancelled or closed, so Show
        /// returns null in those cases.
        /// </summary>
        private VehicleInfo vehicleInfo;

        private IContainer components;
        private AOButton HsnTsnSearchForm_btnCancel;
        private AOButton HsnTsnSearchForm_btnSearch;
        private AOTextBox HsnTsnSearchForm_txtHsn;
        private AOLabel HsnTsnSearchForm_lblHsn;
        private AOStatusBar HsnTsnSearchForm_StatusBar;
        private AOTextBox HsnTsnSearchForm_txtTsn;
        private AOLabel HsnTsnSearchForm_lblTsn;
        private BackgroundWorker bgwHsnTsnSearch;
        private AODataList HsnTsnSearchForm_vehicleList;
        private AOButton HsnTsnSearchForm_btnOk;

        public HsnTsnSearchForm(ConfigurationInfo configurationInfo)
        {
            this.InitializeComponent();
            this.configurationInfo = configurationInfo;
            // These limits override the designer's 32767 because InitializeComponent runs first.
            // They match the exact lengths that the TextChanged handler requires before enabling
            // Search.
            this.HsnTsnSearchForm_txtHsn.MaxLength = 4;
            this.HsnTsnSearchForm_txtTsn.MaxLength = 3;
            this.HsnTsnSearchForm_vehicleList.Legend.Visible = false;
            // The order of these Add calls fixes the column indexes that ChangeLanguage uses for
            // headings. The Id column sits at index 0 and gets no heading there.
            this.HsnTsnSearchForm_vehicleList.Columns.Add(new DataListIdColumn("Id", "Id"));
            // Hidden, but ChangeLanguage still sets its heading at index 1.
            this.HsnTsnSearchForm_vehicleList.Columns.Add(new DataListPlainTextColumn(String.Empty, "Type", 90)).Visible = false;
            this.HsnTsnSearchForm_vehicleList.Columns.Add(new DataListPlainTextColumn(String.Empty, "Make", 90));
            this.HsnTsnSearchForm_vehicleList.Columns.Add(new DataListPlainTextColumn(String.Empty, "Model", 100));
            this.HsnTsnSearchForm_vehicleList.Columns.Add(new DataListPlainTextColumn(String.Empty, "Variant", 150));
            // In a .NET custom format a bare "/" is replaced by the culture's date separator, so
            // the backslash escapes it to a literal slash. For example, March 2015 displays as
            // 03/2015 in every culture.
            this.HsnTsnSearchForm_vehicleList.Columns.Add(new DataListDateTimeColumn(String.Empty, "ProductionStart", 50, 10, false, HorizontalAlignment.Left, true, false, true, "MM\\/yyyy"));
            this.HsnTsnSearchForm_vehicleList.Columns.Add(new DataListDateTimeColumn(String.Empty, "ProductionEnd", 50, 10, false, HorizontalAlignment.Left, true, false, true, "MM\\/yyyy"));
            this.HsnTsnSearchForm_vehicleList.Columns.Add(new DataListPlainTextColumn(String.Empty, "EngineDescription", 90));
            this.HsnTsnSearchForm_vehicleList.Columns.Add(new DataListPlainTextColumn(String.Empty, "GearboxType", 100));
            this.HsnTsnSearchForm_vehicleList.Columns.Add(new DataListPlainTextColumn(String.Empty, "DriveType", 80));
            this.HsnTsnSearchForm_vehicleList.Columns.Add(new DataListPlainTextColumn(String.Empty, "FuelType", 90));
            this.HsnTsnSearchForm_vehicleList.Columns.Add(new DataListPlainTextColumn(String.Empty, "Platform", 90));
            this.HsnTsnSearchForm_vehicleList.Columns.Add(new DataListPlainTextColumn(String.Empty, "NumberOfDoors", 50, 10, false, HorizontalAlignment.Left, true, false, true, null, false));
            this.HsnTsnSearchForm_vehicleList.Columns.Add(new DataListPlainTextColumn(String.Empty, "ManufacturerKeyNumber", 40));
            this.HsnTsnSearchForm_vehicleList.Columns.Add(new DataListPlainTextColumn(String.Empty, "TypeKeyNumber", 40));
            this.HsnTsnSearchForm_vehicleList.Columns.Add(new DataListPlainTextColumn(String.Empty, "OriginalGrossPrice", 80));
            this.HsnTsnSearchForm_vehicleList.Columns.Add(new DataListPlainTextColumn(String.Empty, "Currency", 70));

			// Change language
            this.ChangeLanguage(CultureInfo.GetCultureInfo(this.configurationInfo.InterfaceInfo.Language));
        }

        /// <summary>
        /// Clears the fields so that a reused form instance never hands back an earlier selection
        /// or stale input. ShowDialog blocks, so the return value is whatever the OK handler
        /// stored, or null.
        /// </summary>
        public VehicleInfo Show()
        {
            // Preset form
            this.vehicleInfo = null;
            this.HsnTsnSearchForm_txtHsn.Text = String.Empty;
            this.HsnTsnSearchForm_txtTsn.Text = String.Empty;
            this.HsnTsnSearchForm_btnSearch.Enabled = false;
            this.HsnTsnSearchForm_btnOk.Enabled = false;

            this.ShowDialog();
            return this.vehicleInfo;
        }

        public void ChangeLanguage(CultureInfo culture)
        {
            // Sets both cultures on the calling thread, so later formatting on that thread (such
            // as the MM/yyyy date columns) follows this culture too, not just this form.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = culture;
            this.Text = Globals.ResourceHandler.GetString("HsnTsnSearchForm_Title");
            this.HsnTsnSearchForm_lblHsn.Text = Globals.ResourceHandler.GetString("HsnTsnSearchForm_lblHsn");
            this.HsnTsnSearchForm_lblTsn.Text = Globals.ResourceHandler.GetString("HsnTsnSearchForm_lblTsn");
            this.HsnTsnSearchForm_btnCancel.Text = Globals.ResourceHandler.GetString("HsnTsnSearchForm_btnCancel");
            this.HsnTsnSearchForm_btnSearch.Text = Globals.ResourceHandler.GetString("HsnTsnSearchForm_btnSearch");
            this.HsnTsnSearchForm_btnOk.Text = Globals.ResourceHandler.GetString("LuceneSearchForm_btnOk");
            // Indexes must stay in step with the Add order in the constructor. Inserting a column
            // there shifts every heading below.
            this.HsnTsnSearchForm_vehicleList.Columns[1].Heading = Globals.ResourceHandler.GetString("HsnTsnSearchForm_VehicleType");
            this.HsnTsnSearchForm_vehicleList.Columns[2].Heading = Globals.ResourceHandler.GetString("HsnTsnSearchForm_Make");
            this.HsnTsnSearchForm_vehicleList.Columns[3].Heading = Globals.ResourceHandler.GetString("HsnTsnSearchForm_VehicleModel");
            this.HsnTsnSearchForm_vehicleList.Columns[4].Heading = Globals.ResourceHandler.GetString("HsnTsnSearchForm_VehicleVariant");
            this.HsnTsnSearchForm_vehicleList.Columns[5].Heading = Globals.ResourceHandler.GetString("HsnTsnSearchForm_VehicleDateFrom");
            this.HsnTsnSearchForm_vehicleList.Columns[6].Heading = Globals.ResourceHandler.GetString("HsnTsnSearchForm_VehicleDateTo");
            this.HsnTsnSearchForm_vehicleList.Columns[7].Heading = Globals.ResourceHandler.GetString("HsnTsnSearchForm_VehicleEngine");
            this.HsnTsnSearchForm_vehicleList.Columns[8].Heading = Globals.ResourceHandler.GetString("HsnTsnSearchForm_VehicleGearbox");
            this.HsnTsnSearchForm_vehicleList.Columns[9].Heading = Globals.ResourceHandler.GetString("HsnTsnSearchForm_DriveType");
            this.HsnTsnSearchForm_vehicleList.Columns[10].Heading = Globals.ResourceHandler.GetString("HsnTsnSearchForm_VehicleFuelType");
            this.HsnTsnSearchForm_vehicleList.Columns[11].Heading = Globals.ResourceHandler.GetString("HsnTsnSearchForm_VehiclePlatform");
            this.HsnTsnSearchForm_vehicleList.Columns[12].Heading = Globals.ResourceHandler.GetString("HsnTsnSearchForm_NumberOfDoors");
            this.HsnTsnSearchForm_vehicleList.Columns[13].Heading = Globals.ResourceHandler.GetString("HsnTsnSearchForm_VehicleManufacturerKeyNumber");
            this.HsnTsnSearchForm_vehicleList.Columns[14].Heading = Globals.ResourceHandler.GetString("HsnTsnSearchForm_VehicleTypeKeyNumber");
            this.HsnTsnSearchForm_vehicleList.Columns[15].Heading = Globals.ResourceHandler.GetString("HsnTsnSearchForm_OriginalGrossPrice");
            this.HsnTsnSearchForm_vehicleList.Columns[16].Heading = Globals.ResourceHandler.GetString("HsnTsnSearchForm_Currency");
        }

        private void HsnTsnSearchForm_btnSearch_Click(object sender, EventArgs e)
        {
            // RunWorkerAsync throws InvalidOperationException while the worker is busy, so a
            // second click during a request is ignored.
            if (!this.bgwHsnTsnSearch.IsBusy)
            {
                // Locks all input while the request runs. RunWorkerCompleted re-enables the text
                // boxes and Search, but leaves OK and the list to the result and selection
                // handlers.
                this.HsnTsnSearchForm_txtTsn.Enabled = this.HsnTsnSearchForm_btnSearch.Enabled = this.HsnTsnSearchForm_txtHsn.Enabled = this.HsnTsnSearchForm_btnOk.Enabled = this.HsnTsnSearchForm_vehicleList.Enabled = false;

                // reset old request
                this.HsnTsnSearchForm_vehicleList.DataTable = null;

                this.HsnTsnSearchForm_StatusBar.Text = Globals.ResourceHandler.GetString("MainForm_Messages_ProcessRequest");

                // Create the HSN/TSN request
                HsnTsnRequest request = new HsnTsnRequest
                                            {
                                                Hsn = this.HsnTsnSearchForm_txtHsn.Text,
                                                Tsn = this.HsnTsnSearchForm_txtTsn.Text
                                            };

                // Request the HSN/TSN                
                this.bgwHsnTsnSearch.RunWorkerAsync(request);
            }
        }

        private void HsnTsnSearchForm_btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void HsnTsnSearchForm_txtHsnTsn_TextChanged(object sender, EventArgs e)
        {
            // Checks character count only, not content. "0005" with "123" enables Search, while
            // "005" with "123" does not.
            this.HsnTsnSearchForm_btnSearch.Enabled = (this.HsnTsnSearchForm_txtHsn.Text.Length == 4 && this.HsnTsnSearchForm_txtTsn.Text.Length == 3);
        }

        /// <summary>
        /// Runs on a worker thread, so it reads only the request snapshot, not the controls.
        /// Failures are stored in e.Result instead of being rethrown, so the completion handler
        /// finds them in Result rather than in e.Error. A new helper is created for each request.
        /// </summary>
        private void bgwHsnTsnSearch_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                VinServiceHelper vinServiceHelper = new VinServiceHelper(this.configurationInfo, Settings.Default.VinServiceUrl);
                HsnTsnRequest hsnTsnRequest = (HsnTsnRequest)e.Argument;
                AODataTable hsnTsnResult = vinServiceHelper.GetVehicleDataFromVinService(hsnTsnRequest.Hsn, hsnTsnRequest.Tsn);
                e.Result = hsnTsnResult;
            }
            catch (Exception exception)
            {
                e.Result = exception;
            }
        }

        /// <summary>
        /// Sorts e.Result into three cases. Null or an empty table shows the not-found message. A
        /// table with rows is bound to the list, and the list is enabled. An Exception sets the
        /// error status, shows a dialog and is logged. The Exception check is a separate if, but an
        /// Exception is never an AODataTable, so only one branch applies.
        /// </summary>
        private void bgwHsnTsnSearch_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.HsnTsnSearchForm_StatusBar.Text = String.Empty;

            // Request Failed
            if (e.Result == null || (e.Result is AODataTable && ((AODataTable)e.Result).Rows.Count == 0))
            {
                this.HsnTsnSearchForm_StatusBar.Text = Globals.ResourceHandler.GetString("HsnTsnSearchForm_Messages_VehicleNotFound");
            }
            else if (e.Result is AODataTable)
            {
                this.HsnTsnSearchForm_vehicleList.DataTable = (AODataTable) e.Result;                
                this.HsnTsnSearchForm_vehicleList.Enabled = true;
            }
            // Error
            if (e.Result is Exception)
            {
                Exception exception = e.Result as Exception;
                this.HsnTsnSearchForm_StatusBar.Text = Globals.ResourceHandler.GetString("MainForm_Messages_ProcessError");
                AOMessageDialog.Show(Globals.ResourceHandler.GetString("MainForm_Messages_WebserviceError_Title"),
                                           Globals.ResourceHandler.GetString("MainForm_Messages_WebserviceError_Header"),
                                           exception.Message, MessageBoxButtons.OK,
                                           MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, false);
                this.logger.Error("Error in HsnTsn service", exception);
            }
            // Runs in every case so the user can search again. The list stays disabled when there
            // were no rows, which keeps OK unreachable through selection.
            this.HsnTsnSearchForm_txtTsn.Enabled = this.HsnTsnSearchForm_btnSearch.Enabled = this.HsnTsnSearchForm_txtHsn.Enabled = true;
        }
        
        private void HsnTsnSearchForm_vehicleList_SelectionChanged(object sender, AODataListBase.SelectionChangedEventArgs e)
        {
            // Enables OK on any selection change. Whether a row is actually selected is checked
            // again in the OK handler.
            this.HsnTsnSearchForm_btnOk.Enabled = true;
        }

        private void HsnTsnSearchForm_vehicleList_DoubleClick(object sender, AODataListBase.DoubleClickEventArgs e)
        {
            // Double-click goes through the same path as OK, including its empty-selection guard.
            this.HsnTsnSearchForm_btnOk_Click(sender, EventArgs.Empty);
        }

        private void HsnTsnSearchForm_btnOk_Click(object sender, EventArgs e)
        {
            // Leaves the dialog open and vehicleInfo unchanged when nothing is selected.
            if (this.HsnTsnSearchForm_vehicleList.SelectedRows.Count == 0)
            {
                return;
            }
            // Uses the first selected row only. "VehicleInfo" is a field of the returned table
            // that has no display column, and the cast throws if it holds another type.
            this.vehicleInfo = (VehicleInfo) this.HsnTsnSearchForm_vehicleList.SelectedRows[0]["VehicleInfo"];
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The MaxLength values set here are replaced in the constructor, and the
        /// list starts disabled until a search returns rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.HsnTsnSearchForm_btnCancel = new AOButton();
            this.HsnTsnSearchForm_btnSearch = new AOButton();
            this.HsnTsnSearchForm_txtHsn = new AOTextBox();
            this.HsnTsnSearchForm_lblHsn = new AOLabel();
            this.HsnTsnSearchForm_StatusBar = new AOStatusBar();
            this.HsnTsnSearchForm_txtTsn = new AOTextBox();
            this.HsnTsnSearchForm_lblTsn = new AOLabel();
            this.HsnTsnSearchForm_vehicleList = new AODataList();
            this.bgwHsnTsnSearch = new BackgroundWorker();
            this.HsnTsnSearchForm_btnOk = new AOButton();
            this.SuspendLayout();
            // 
            // HsnTsnSearchForm_btnCancel
            // 
            this.HsnTsnSearchForm_btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.HsnTsnSearchForm_btnCancel.DialogResult = DialogResult.None;
            this.HsnTsnSearchForm_btnCancel.IconForNormalDisabledState = null;
            this.HsnTsnSearchForm_btnCancel.IconForNormalState = null;
            this.HsnTsnSearchForm_btnCancel.IconForPressedDisabledState = null;
            this.HsnTsnSearchForm_btnCancel.IconForPressedState = null;
            this.HsnTsnSearchForm_btnCancel.Location = new Point(646, 399);
            this.HsnTsnSearchForm_btnCancel.Name = "HsnTsnSearchForm_btnCancel";
            this.HsnTsnSearchForm_btnCancel.Size = new Size(125, 28);
            this.HsnTsnSearchForm_btnCancel.TabIndex = 4;
            this.HsnTsnSearchForm_btnCancel.Text = "Cancel";
            this.HsnTsnSearchForm_btnCancel.Click += new EventHandler(this.HsnTsnSearchForm_btnCancel_Click);
            // 
            // HsnTsnSearchForm_btnSearch
            // 
            this.HsnTsnSearchForm_btnSearch.DialogResult = DialogResult.None;
            this.HsnTsnSearchForm_btnSearch.IconForNormalDisabledState = null;
            this.HsnTsnSearchForm_btnSearch.IconForNormalState = null;
            this.HsnTsnSearchForm_btnSearch.IconForPressedDisabledState = null;
            this.HsnTsnSearchForm_btnSearch.IconForPressedState = null;
            this.HsnTsnSearchForm_btnSearch.Location = new Point(302, 9);
            this.HsnTsnSearchForm_btnSearch.Name = "HsnTsnSearchForm_btnSearch";
            this.HsnTsnSearchForm_btnSearch.Size = new Size(125, 28);
            this.HsnTsnSearchForm_btnSearch.TabIndex = 3;
            this.HsnTsnSearchForm_btnSearch.Text = "Search";
            this.HsnTsnSearchForm_btnSearch.Click += new EventHandler(this.HsnTsnSearchForm_btnSearch_Click);
            // 
            // HsnTsnSearchForm_txtHsn
            // 
            this.HsnTsnSearchForm_txtHsn.ErrorProvider = null;
            this.HsnTsnSearchForm_txtHsn.Lines = new string[0];
            this.HsnTsnSearchForm_txtHsn.Location = new Point(63, 11);
            this.HsnTsnSearchForm_txtHsn.MaxLength = 32767;
            this.HsnTsnSearchForm_txtHsn.Name = "HsnTsnSearchForm_txtHsn";
            this.HsnTsnSearchForm_txtHsn.ReadOnly = false;
            this.HsnTsnSearchForm_txtHsn.SelectedText = "";
            this.HsnTsnSearchForm_txtHsn.SelectionLength = 0;
            this.HsnTsnSearchForm_txtHsn.SelectionStart = 0;
            this.HsnTsnSearchForm_txtHsn.Size = new Size(79, 24);
            this.HsnTsnSearchForm_txtHsn.TabIndex = 1;
            this.HsnTsnSearchForm_txtHsn.TextChanged += new EventHandler(this.HsnTsnSearchForm_txtHsnTsn_TextChanged);
            // 
            // HsnTsnSearchForm_lblHsn
            // 
            this.HsnTsnSearchForm_lblHsn.Image = null;
            this.HsnTsnSearchForm_lblHsn.Location = new Point(8, 12);
            this.HsnTsnSearchForm_lblHsn.Name = "HsnTsnSearchForm_lblHsn";
            this.HsnTsnSearchForm_lblHsn.Prefix = null;
            this.HsnTsnSearchForm_lblHsn.Size = new Size(49, 23);
            this.HsnTsnSearchForm_lblHsn.Suffix = null;
            this.HsnTsnSearchForm_lblHsn.TabIndex = 5;
            this.HsnTsnSearchForm_lblHsn.Text = "HSN";
            this.HsnTsnSearchForm_lblHsn.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // HsnTsnSearchForm_StatusBar
            // 
            this.HsnTsnSearchForm_StatusBar.Dock = DockStyle.Bottom;
            this.HsnTsnSearchForm_StatusBar.Location = new Point(0, 433);
            this.HsnTsnSearchForm_StatusBar.Name = "HsnTsnSearchForm_StatusBar";
            this.HsnTsnSearchForm_StatusBar.Size = new Size(783, 23);
            this.HsnTsnSearchForm_StatusBar.TabIndex = 8;
            // 
            // HsnTsnSearchForm_txtTsn
            // 
            this.HsnTsnSearchForm_txtTsn.ErrorProvider = null;
            this.HsnTsnSearchForm_txtTsn.Lines = new string[0];
            this.HsnTsnSearchForm_txtTsn.Location = new Point(211, 11);
            this.HsnTsnSearchForm_txtTsn.MaxLength = 32767;
            this.HsnTsnSearchForm_txtTsn.Name = "HsnTsnSearchForm_txtTsn";
            this.HsnTsnSearchForm_txtTsn.ReadOnly = false;
            this.HsnTsnSearchForm_txtTsn.SelectedText = "";
            this.HsnTsnSearchForm_txtTsn.SelectionLength = 0;
            this.HsnTsnSearchForm_txtTsn.SelectionStart = 0;
            this.HsnTsnSearchForm_txtTsn.Size = new Size(75, 24);
            this.HsnTsnSearchForm_txtTsn.TabIndex = 2;
            this.HsnTsnSearchForm_txtTsn.TextChanged += new EventHandler(this.HsnTsnSearchForm_txtHsnTsn_TextChanged);
            // 
            // HsnTsnSearchForm_lblTsn
            // 
            this.HsnTsnSearchForm_lblTsn.Image = null;
            this.HsnTsnSearchForm_lblTsn.Location = new Point(160, 12);
            this.HsnTsnSearchForm_lblTsn.Name = "HsnTsnSearchForm_lblTsn";
            this.HsnTsnSearchForm_lblTsn.Prefix = null;
            this.HsnTsnSearchForm_lblTsn.Size = new Size(75, 23);
            this.HsnTsnSearchForm_lblTsn.Suffix = null;
            this.HsnTsnSearchForm_lblTsn.TabIndex = 10;
            this.HsnTsnSearchForm_lblTsn.Text = "TSN";
            this.HsnTsnSearchForm_lblTsn.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // HsnTsnSearchForm_vehicleList
            // 
            this.HsnTsnSearchForm_vehicleList.AllowIndividualRowHeights = false;
            this.HsnTsnSearchForm_vehicleList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.HsnTsnSearchForm_vehicleList.DataWordWrap = false;
            this.HsnTsnSearchForm_vehicleList.Enabled = false;
            this.HsnTsnSearchForm_vehicleList.Location = new Point(12, 42);
            this.HsnTsnSearchForm_vehicleList.Name = "HsnTsnSearchForm_vehicleList";
            this.HsnTsnSearchForm_vehicleList.SelectedIndex = -1;
            this.HsnTsnSearchForm_vehicleList.SelectFirstItemOnFocus = false;
            this.HsnTsnSearchForm_vehicleList.Size = new Size(759, 351);
            this.HsnTsnSearchForm_vehicleList.TabIndex = 2;
            this.HsnTsnSearchForm_vehicleList.TextRowsPerDataRow = 1;
            this.HsnTsnSearchForm_vehicleList.TopIndex = 0;
            this.HsnTsnSearchForm_vehicleList.SelectionChanged += new AODataListBase.SelectionChangedHandler(this.HsnTsnSearchForm_vehicleList_SelectionChanged);
            this.HsnTsnSearchForm_vehicleList.DoubleClick += new AODataListBase.DoubleClickEventHandler(this.HsnTsnSearchForm_vehicleList_DoubleClick);
            // 
            // bgwHsnTsnSearch
            // 
            this.bgwHsnTsnSearch.DoWork += new DoWorkEventHandler(this.bgwHsnTsnSearch_DoWork);
            this.bgwHsnTsnSearch.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwHsnTsnSearch_RunWorkerCompleted);
            // 
            // HsnTsnSearchForm_btnOk
            // 
            this.HsnTsnSearchForm_btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.HsnTsnSearchForm_btnOk.DialogResult = DialogResult.None;
            this.HsnTsnSearchForm_btnOk.IconForNormalDisabledState = null;
            this.HsnTsnSearchForm_btnOk.IconForNormalState = null;
            this.HsnTsnSearchForm_btnOk.IconForPressedDisabledState = null;
            this.HsnTsnSearchForm_btnOk.IconForPressedState = null;
            this.HsnTsnSearchForm_btnOk.Location = new Point(504, 399);
            this.HsnTsnSearchForm_btnOk.Name = "HsnTsnSearchForm_btnOk";
            this.HsnTsnSearchForm_btnOk.Size = new Size(125, 28);
            this.HsnTsnSearchForm_btnOk.TabIndex = 11;
            this.HsnTsnSearchForm_btnOk.Text = "Ok";
            this.HsnTsnSearchForm_btnOk.Click += new EventHandler(this.HsnTsnSearchForm_btnOk_Click);
            // 
            // HsnTsnSearchForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(783, 456);
            this.Controls.Add(this.HsnTsnSearchForm_btnOk);
            this.Controls.Add(this.HsnTsnSearchForm_txtTsn);
            this.Controls.Add(this.HsnTsnSearchForm_lblTsn);
            this.Controls.Add(this.HsnTsnSearchForm_StatusBar);
            this.Controls.Add(this.HsnTsnSearchForm_btnCancel);
            this.Controls.Add(this.HsnTsnSearchForm_btnSearch);
            this.Controls.Add(this.HsnTsnSearchForm_txtHsn);
            this.Controls.Add(this.HsnTsnSearchForm_lblHsn);
            this.Controls.Add(this.HsnTsnSearchForm_vehicleList);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(285, 174);
            this.Name = "HsnTsnSearchForm";
            this.Text = "HSN TSN Search";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Carries the two text box values into RunWorkerAsync. They are captured on the UI thread
        /// so that DoWork never touches controls from the worker thread.
        /// </summary>
        private class HsnTsnRequest
        {
            internal String Hsn;
            internal String Tsn;
        }
    }
}
