/*
 * Shows the outcome of a vehicle market search: a summary strip with result counts, query
 * parameters, market split, forecast values and a traffic-light image, and below it a list of the
 * vehicles found. The host calls ChangeLanguage to set captions and build the list columns,
 * UpdateUi and PerformAnimation to switch between the waiting bar and the summary, and
 * DisplayResult, Reset or CreateNew to fill or clear the view. DisplayResult runs a fixed sequence
 * of helpers that first hide the forecast labels and then show the ones the response supports. A
 * downloaded document path is kept in a field and opened when its link is clicked, and a
 * double-click on a vehicle row opens that row's URL.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using AlneTia.Common;
using AlneTia.Controls;
using AlneTia.Forms;
using AlneTia.VALUEpilot.Pro.Model;
using AlneTia.VALUEpilot.Pro.UI.Windows.Forms.Properties;

namespace AlneTia.VALUEpilot.Pro.UI.Windows.Forms.UserControls
{
    public class ResultArea : UserControl
    {
        /// <summary>
        /// Named log channel, used only by the link click handler to record a file that could not
        /// be opened.
        /// </summary>
        private readonly Log logger = new Log("ResultArea");

        /// <summary>
        /// Formats forecast, relevance and corridor values into display strings; created in
        /// InitializeControl.
        /// </summary>
        private ResourceHelper resourceHelper;
        /// <summary>
        /// Supplies the empty search-result table used to clear the list; CreateNew, Reset and
        /// InitDataGrid need it to have been created in InitializeControl first.
        /// </summary>
        private Helper helper;
        /// <summary>
        /// Path opened by the download link; set by EnableDownloadLink and emptied by
        /// DisableDownloadLink, and the click handler does nothing while it is null or empty.
        /// </summary>
        private string downloadedPdfFileName;

        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The controls below are created and arranged in InitializeComponent; the code-behind
        /// refers to them by these names.
        /// </summary>
        private AOGroupBox MainForm_gbxMainResponse;
        private TableLayoutPanel tlpMainResponse;
        private Panel pnlMainResponse;
        private Panel pnlMainResponseStatus;
        private TableLayoutPanel tlpCorridorResult;
        private AOLabel MainForm_gbxMainResponse_lblResultCount;
        private TableLayoutPanel tlpQueryParameters;
        private Label MainForm_gbxMainResponse_lblResultRelevance;
        private AOLabel MainForm_gbxMainResponse_lblResultForecastSv;
        private PictureBox pictureBoxTrafficLight;
        private TableLayoutPanel tlp_results_right_side;
        private Label MainForm_gbxMainResponse_lblCorridor;
        private Label MainForm_gbxMainResponse_lblResultForecastRv;
        private LinkLabel MainForm_gbxMainResponse_lblUrlLink;
        private Panel pnlMainResponseWorking;
        private AOProgressBar pbResponse;
        private AOGroupBox MainForm_gbxMainResponse_gbxVehicles;
        private Panel MainForm_gbxMainResponse_pnlVehicles;
        private AODataList dlMarketAnalysisResult;

        public ResultArea()
        {
            InitializeComponent();
            // InitializeComponent must run first because InitializeControl writes to the controls
            // it creates.
            InitializeControl();
        }

        /// <summary>
        /// Reloads every caption from Globals.ResourceHandler and rebuilds the list columns, so it
        /// has to be called at least once before results can show: InitDataGrid is the only place
        /// in this class that adds columns. Because InitDataGrid also swaps in an empty table, any
        /// vehicles on screen are dropped and must be shown again after a language change.
        /// </summary>
        public void ChangeLanguage(System.Globalization.CultureInfo languageCultureInfo)
        {
            pbResponse.Text = Globals.ResourceHandler.GetString("MainForm_Messages_pbResponse");
            MainForm_gbxMainResponse.Text = Globals.ResourceHandler.GetString("MainForm_gbxMainResponse");
            MainForm_gbxMainResponse_gbxVehicles.Text = Globals.ResourceHandler.GetString("MainForm_gbxMainResponse_gbxVehicles");
            MainForm_gbxMainResponse_lblCorridor.Text = Globals.ResourceHandler.GetString("MainForm_gbxMainResponse_lblCorridor");
            MainForm_gbxMainResponse_lblUrlLink.Text = Globals.ResourceHandler.GetString("MainForm_gbxMainResponse_lblUrlLink");
            
            InitDataGrid();
        }

        /// <summary>
        /// Empties the vehicle list and disables the result group, but unlike Reset it leaves the
        /// count, forecast labels, corridor label and query parameters as they were.
        /// </summary>
        public void CreateNew()
        {
            // Same lock object as Reset and FillDataGrid, so table swaps made through these three
            // methods do not interleave.
            lock (dlMarketAnalysisResult)
            {
                dlMarketAnalysisResult.DataTable = helper.CreateSearchResultDataTable();
            }

            MainForm_gbxMainResponse.Enabled = false;
        }

        /// <summary>
        /// Stores the path both in the field read by the click handler and in the link's Tag; the
        /// link is enabled here, but its visibility is set elsewhere, by DisplayResult.
        /// </summary>
        public void EnableDownloadLink(string fileName)
        {
            MainForm_gbxMainResponse_lblUrlLink.Enabled = true;
            MainForm_gbxMainResponse_lblUrlLink.Tag = fileName;
            downloadedPdfFileName = fileName;
        }

        /// <summary>
        /// Hides the link and clears both copies of the path, so a later click cannot open a stale
        /// file.
        /// </summary>
        public void DisableDownloadLink()
        {
            MainForm_gbxMainResponse_lblUrlLink.Visible = false;
            MainForm_gbxMainResponse_lblUrlLink.Tag = string.Empty;
            downloadedPdfFileName = string.Empty;
        }

        /// <summary>
        /// Returns the view to its empty state: a fresh table, a disabled group, an empty count,
        /// and hidden relevance, forecast, traffic-light and corridor widgets.
        /// </summary>
        public void Reset()
        {
            lock (dlMarketAnalysisResult)
            {
                dlMarketAnalysisResult.DataTable = helper.CreateSearchResultDataTable();
            }

            MainForm_gbxMainResponse.Enabled = false;
            // Only the Tag is cleared here; downloadedPdfFileName, which the click handler reads,
            // keeps its value until DisableDownloadLink runs.
            MainForm_gbxMainResponse_lblUrlLink.Tag = string.Empty;
            MainForm_gbxMainResponse_lblResultCount.Text = string.Empty;
            MainForm_gbxMainResponse_lblResultRelevance.Visible = false;
            MainForm_gbxMainResponse_lblResultForecastSv.Visible = false;
            MainForm_gbxMainResponse_lblResultForecastRv.Visible = false;
            pictureBoxTrafficLight.Visible = false;
            MainForm_gbxMainResponse_lblCorridor.Visible = false;

            // Passing null only clears the parameter grid, since every branch in
            // ShowQueryParameters needs a non-null response.
            ShowQueryParameters(null);
        }

        /// <summary>
        /// A null response falls back to Reset. Order matters: SetTextInfo hides the relevance,
        /// traffic-light and forecast labels, so ShowForecastResult and ShowRelevanceInformation
        /// must run after it to make them visible again. SetTrafficLight only picks the image and
        /// can run before. Without withRelevance, the relevance text and traffic light stay hidden
        /// even when the forecast carries them.
        /// </summary>
        public void DisplayResult(ResponseInfo response, bool withRelevance)
        {
            if (response != null)
            {
                MainForm_gbxMainResponse.Enabled = true;

                FillDataGrid(response);
                SetTrafficLight(response);
                SetTextInfo(response);
                ShowQueryParameters(response);
                ShowForecastResult(response);
                if (withRelevance)
                    ShowRelevanceInformation(response);

                tlpQueryParameters.Visible = true;
                // Chained assignment makes both the link and the corridor label visible on every
                // non-null response, whether or not a document has been enabled.
                MainForm_gbxMainResponse_lblUrlLink.Visible = MainForm_gbxMainResponse_lblCorridor.Visible = true;
            }
            else
            {
                Reset();
            }
        }

        /// <summary>
        /// Only AwaitResult runs the dot animation; any other state stops it.
        /// </summary>
        public void PerformAnimation(FormState state)
        {
            if (state == FormState.AwaitResult)
                pbResponse.StartAnimation();
            else
                pbResponse.EndAnimation();
        }

        /// <summary>
        /// Both panels fill the same area: AwaitResult shows the working bar, Normal shows the
        /// summary, and any other state hides both.
        /// </summary>
        public void UpdateUi(FormState state)
        {
            pnlMainResponseWorking.Visible = (state == FormState.AwaitResult);
            pnlMainResponseStatus.Visible = (state == FormState.Normal);
        }

        /// <summary>
        /// Called once from the constructor. It creates the two helpers and overrides some designer
        /// colours, using the same orange shade for the corridor label and the link's active
        /// colour.
        /// </summary>
        private void InitializeControl()
        {
            helper = new Helper();
            resourceHelper = new ResourceHelper();

            MainForm_gbxMainResponse_lblCorridor.ForeColor = Color.FromArgb(217, 98, 13);
            pbResponse.AnimationPause = 100;
            MainForm_gbxMainResponse_lblUrlLink.ActiveLinkColor = Color.FromArgb(217, 98, 13);

            // The group stays disabled until DisplayResult receives a non-null response.
            MainForm_gbxMainResponse.Enabled = false;
        }

        /// <summary>
        /// The relevance text is set and shown before the null check, so it appears even without a
        /// forecast; the traffic light and salvage value need a forecast. The picture box only
        /// becomes visible here, showing the image that SetTrafficLight chose.
        /// </summary>
        private void ShowRelevanceInformation(ResponseInfo responseInfo)
        {
            MainForm_gbxMainResponse_lblResultRelevance.Text = resourceHelper.GetRelevanceAsString(responseInfo.Forecast);
            MainForm_gbxMainResponse_lblResultRelevance.Visible = true;

            if (responseInfo.Forecast == null)
                return;

            if (responseInfo.Forecast.IsRelevant.HasValue)
            {
                pictureBoxTrafficLight.Visible = true;
            }

            if (responseInfo.Forecast.SalvageValue != null)
            {
                MainForm_gbxMainResponse_lblResultForecastSv.Text = resourceHelper.GetForecastSvAsString(responseInfo.Forecast);
                MainForm_gbxMainResponse_lblResultForecastSv.Visible = true;
            }
        }

        /// <summary>
        /// Rebuilds the parameter grid from scratch. Columns 0 and 1 hold up to five "name: value"
        /// search criteria plus an equipment row, columns 3 and 4 hold the market split, and column
        /// 2 is a narrow spacer. When the response has neither market nor search info, the grid
        /// shows its warnings and errors instead.
        /// </summary>
        private void ShowQueryParameters(ResponseInfo responseInfo)
        {
            // Removes the previous response's labels so that nothing from an earlier result
            // remains in the grid.
            tlpQueryParameters.Controls.Clear();

            if (responseInfo != null && responseInfo.MarketAllocationInfo == null && responseInfo.MarketSearchParameterInfo == null)
            {
                ShowErrorsWarnings(responseInfo);
            }

            if (responseInfo != null && responseInfo.MarketSearchParameterInfo != null)
            {
                var searchParameterInfo = responseInfo.MarketSearchParameterInfo;

                // i doubles as the equipment row: it stays 0 when there are no criteria, and after
                // the loop it is 5, so equipment lands in the sixth of the six rows the designer
                // defines.
                int i = 0;
                if (!string.IsNullOrEmpty(searchParameterInfo.SearchCriteria))
                {
                    // Criteria arrive as lines split on Environment.NewLine. Only the first five
                    // are read, and an empty line or one without ':' leaves its row blank.
                    var searchParameters = searchParameterInfo.SearchCriteria.Split(new [] { Environment.NewLine }, StringSplitOptions.None);

                    for (i = 0; i < 5; i++)
                    {
                        if (searchParameters.Length > i && !string.IsNullOrEmpty(searchParameters[i]))
                        {
                            // The name is the text before the first ':', and only index 1 is shown
                            // as the value, so the value ends at any second colon: "Time: 10:30"
                            // shows "Time:" and "10".
                            var searchParameterString = searchParameters[i].Split(new[] { ':' });

                            if (searchParameterString.Length > 1)
                            {
                                tlpQueryParameters.Controls.Add(new Label
                                {
                                    Text = string.Format("{0}:", searchParameterString[0]),
                                    AutoSize = true,
                                    Margin = new Padding(0)
                                }, 0, i);

                                var test = searchParameterString[1].Trim();
                                // Values longer than 25 characters are cut to 22 characters plus
                                // "...", so the cell never exceeds 25 characters; a 30-character
                                // value shows only its first 22.
                                tlpQueryParameters.Controls.Add(new Label
                                {
                                    Text = test.Length > 25 ? test.Substring(0, 22) + "..." : test,
                                    AutoSize = true,
                                    Margin = new Padding(0)
                                }, 1, i);
                            }
                        }
                    }
                }

                tlpQueryParameters.Controls.Add(new Label
                    {
                        Text = Globals.ResourceHandler.GetString("MainForm_Result_SearchParameter_Equipment"),
                        AutoSize = true,
                        Margin = new Padding(0)
                    }, 0, i);
                // An empty equipment text shows the localised "any" wording instead.
                var equipmentParam = !string.IsNullOrEmpty(searchParameterInfo.Equipment)
                    ? searchParameterInfo.Equipment
                    : Globals.ResourceHandler.GetString("MainForm_Result_SearchParameter_Any");
                var equipmentLabel = new Label
                    {
                        Text = equipmentParam,
                        AutoSize = true,
                        Margin = new Padding(0)
                    };
                tlpQueryParameters.Controls.Add(equipmentLabel, 1, i);

                // Same 25-character cut as the criteria values, applied after the label is already
                // in the grid.
                if (equipmentLabel.Text.Length > 25)
                    equipmentLabel.Text = equipmentLabel.Text.Substring(0, 22) + "...";
            }

            if (responseInfo != null && responseInfo.MarketAllocationInfo != null)
            {
                var market = responseInfo.MarketAllocationInfo;

                // The vehicles-inside line is always row 0 when market info exists. When the
                // percentage has no value, only the count and a trailing space are shown.
                tlpQueryParameters.Controls.Add(new Label
                    {
                        Text = Globals.ResourceHandler.GetString("MainForm_Result_VehiclesInside"),
                        AutoSize = true,
                        Margin = new Padding(0)
                    }, 3, 0);
                tlpQueryParameters.Controls.Add(new Label
                    {
                        Text = string.Format("{0} {1}", market.NumberOfVehiclesWithinCorridor, market.PercentageOfVehiclesWithinCorridor.HasValue ? string.Format("/ {0:p0}", market.PercentageOfVehiclesWithinCorridor) : string.Empty),
                        AutoSize = true,
                        Margin = new Padding(0)
                    }, 4, 0);

                // row counts up only for lines actually added, so the below and above lines are
                // optional and the dealer and private lines follow right after. With both present
                // they take rows 1 to 4; with neither they take rows 1 and 2.
                var row = 0;
                if (market.PercentageOfVehiclesBelowCorridor.HasValue)
                {
                    row++;
                    tlpQueryParameters.Controls.Add(new Label
                        {
                            Text = Globals.ResourceHandler.GetString("MainForm_Result_VehiclesBelow"),
                            AutoSize = true,
                            Margin = new Padding(0)
                        }, 3, row);
                    // "p0" multiplies by 100 and rounds to a whole percent, so a stored 0.254
                    // prints as 25 %, with spacing set by the culture.
                    tlpQueryParameters.Controls.Add(new Label
                        {
                            Text = string.Format("{0} / {1:p0}", market.NumberOfVehiclesBelowCorridor, market.PercentageOfVehiclesBelowCorridor),
                            AutoSize = true,
                            Margin = new Padding(0)
                        }, 4, row);
                }
                // The above line appears when its count has a value, whereas the below line
                // depends on its percentage.
                if (market.NumberOfVehiclesAboveCorridor.HasValue)
                {
                    row++;
                    tlpQueryParameters.Controls.Add(new Label
                    {
                        Text = Globals.ResourceHandler.GetString("MainForm_Result_VehiclesAbove"),
                        AutoSize = true,
                        Margin = new Padding(0)
                    }, 3, row);
                    tlpQueryParameters.Controls.Add(new Label
                    {
                        Text = string.Format("{0} / {1:p0}", market.NumberOfVehiclesAboveCorridor, market.PercentageOfVehiclesAboveCorridor),
                        AutoSize = true,
                        Margin = new Padding(0)
                    }, 4, row);
                }

                row++;
                tlpQueryParameters.Controls.Add(new Label
                    {
                        Text = Globals.ResourceHandler.GetString("MainForm_Result_DealerCars"),
                        AutoSize = true,
                        Margin = new Padding(0)
                    }, 3, row);
                tlpQueryParameters.Controls.Add(new Label
                    {
                        Text = string.Format("{0} / {1:p0}", market.NumberOfDealerVehicles, market.PercentOfDealerVehicles),
                        AutoSize = true,
                        Margin = new Padding(0)
                    }, 4, row);

                row++;
                tlpQueryParameters.Controls.Add(new Label
                    {
                        Text = Globals.ResourceHandler.GetString("MainForm_Result_PrivateCars"),
                        AutoSize = true,
                        Margin = new Padding(0)
                    }, 3, row);
                tlpQueryParameters.Controls.Add(new Label
                    {
                        Text = string.Format("{0} / {1:p0}", market.NumberOfPrivateVehicles, market.PercentOfPrivateVehicles),
                        AutoSize = true,
                        Margin = new Padding(0)
                    }, 4, row);
            }
        }

        /// <summary>
        /// Shows the replacement value only when the forecast carries one; otherwise the label
        /// stays hidden, as SetTextInfo left it.
        /// </summary>
        private void ShowForecastResult(ResponseInfo responseInfo)
        {
            if (responseInfo.Forecast != null && responseInfo.Forecast.ReplacementValue != null)
            {
                MainForm_gbxMainResponse_lblResultForecastRv.Text = resourceHelper.GetForecastRvAsString(responseInfo.Forecast);
                MainForm_gbxMainResponse_lblResultForecastRv.Visible = true;
            }
        }

        /// <summary>
        /// Chooses the count message. If the market reports more vehicles inside the corridor than
        /// were returned (for example 120 against 50), both numbers are shown. Otherwise a plain
        /// count is shown only when the corridor maximum is above zero, and in all other cases the
        /// text is emptied.
        /// </summary>
        private void SetTextInfo(ResponseInfo response)
        {
            if (response.MarketAllocationInfo != null && response.MarketAllocationInfo.NumberOfVehiclesWithinCorridor > response.ResultCount)
            {
                MainForm_gbxMainResponse_lblResultCount.Text =
                    string.Format(Globals.ResourceHandler.GetString("MainForm_Messages_LotsOfVehiclesFound"),
                                  response.MarketAllocationInfo.NumberOfVehiclesWithinCorridor, response.ResultCount);
            }
            else if (response.Forecast != null && response.Forecast.Corridor != null && response.Forecast.Corridor.Maximum != null && response.Forecast.Corridor.Maximum.Amount > decimal.Zero)
            {
                MainForm_gbxMainResponse_lblResultCount.Text =
                    string.Format(Globals.ResourceHandler.GetString("MainForm_Messages_VehiclesFound"), response.ResultCount);
            }
            else
            {
                MainForm_gbxMainResponse_lblResultCount.Text = string.Empty;
            }

            // The corridor label is rebuilt for each response as a heading line followed by the
            // formatted corridor.
            MainForm_gbxMainResponse_lblCorridor.Text = Globals.ResourceHandler.GetString("MainForm_Messages_Corridor") + Environment.NewLine + resourceHelper.GetReplacementValueCorridorAsString(response.Forecast);

            // These widgets are hidden so that values from an earlier response do not linger; the
            // later Show methods in DisplayResult turn back on the ones this response supports.
            MainForm_gbxMainResponse_lblResultRelevance.Visible = false;
            pictureBoxTrafficLight.Visible = false;
            MainForm_gbxMainResponse_lblResultForecastSv.Visible = false;
            MainForm_gbxMainResponse_lblResultForecastRv.Visible = false;
        }

        /// <summary>
        /// Warnings are listed before errors, one per line, in a single label placed at cell 0,0
        /// that spans four rows and four columns of the parameter grid.
        /// </summary>
        private void ShowErrorsWarnings(ResponseInfo responseInfo)
        {
            var stringBuilder = new StringBuilder();
            if (responseInfo.WarningList.Count > 0)
                foreach (string warning in responseInfo.WarningList)
                    stringBuilder.AppendLine(warning);
            if (responseInfo.ErrorList.Count > 0)
                foreach (string error in responseInfo.ErrorList)
                    stringBuilder.AppendLine(error);

            var errorLabel = new Label
                {
                    Margin = new Padding(0),
                    Dock = DockStyle.Fill,
                    Text = stringBuilder.ToString(),
                    Width = 423,
                    Height = 100,
                    TextAlign = ContentAlignment.TopLeft
                };
            tlpQueryParameters.Controls.Add(errorLabel, 0, 0);

            tlpQueryParameters.SetRowSpan(errorLabel, 4);
            tlpQueryParameters.SetColumnSpan(errorLabel, 4);
        }

        /// <summary>
        /// IsRelevant true selects the red image and false the green one; with no forecast or no
        /// value, the image is cleared. Visibility is left to ShowRelevanceInformation.
        /// </summary>
        private void SetTrafficLight(ResponseInfo responseInfo)
        {
            if (responseInfo.Forecast != null && responseInfo.Forecast.IsRelevant.HasValue)
                pictureBoxTrafficLight.Image = responseInfo.Forecast.IsRelevant.Value ? Properties.Resources.TrafficLight_red_small : Properties.Resources.TrafficLight_green_small;
            else
                pictureBoxTrafficLight.Image = null;
        }

        /// <summary>
        /// The response's vehicle table replaces the current one under the lock shared with
        /// CreateNew and Reset.
        /// </summary>
        private void FillDataGrid(ResponseInfo response)
        {
            lock (dlMarketAnalysisResult)
            {
                dlMarketAnalysisResult.DataTable = response.VehicleList;
            }
        }

        /// <summary>
        /// Rebuilds every column with the current language's captions. The double-click handler
        /// reads the row's "URL" field, the same name passed to the last column here, so a rename
        /// must be made in both places.
        /// </summary>
        private void InitDataGrid()
        {
            dlMarketAnalysisResult.Legend.Visible = false;
            // Columns are cleared first so that repeated language changes do not append duplicate
            // columns.
            dlMarketAnalysisResult.Columns.Clear();
            dlMarketAnalysisResult.DataTable = helper.CreateSearchResultDataTable();

            dlMarketAnalysisResult.Columns.Add(new DataListIdColumn("Id", "Id", 50, -1, false, HorizontalAlignment.Left, true, true, true, null));
            dlMarketAnalysisResult.Columns.Add(new DataListPlainTextColumn(Globals.ResourceHandler.GetString("MainForm_DataGridCaptions_Manufacturer"), "Manufacturer", 100, 10, false, HorizontalAlignment.Left, true, false, true, null, true));
            dlMarketAnalysisResult.Columns.Add(new DataListPlainTextColumn(Globals.ResourceHandler.GetString("MainForm_DataGridCaptions_Type"), "Type", 150, 10, false, HorizontalAlignment.Left, true, false, true, null, true));
            dlMarketAnalysisResult.Columns.Add(new DataListPlainTextColumn(Globals.ResourceHandler.GetString("MainForm_DataGridCaptions_Power"), "Power", 80, 10, false, HorizontalAlignment.Left, true, false, true, null, true));
            dlMarketAnalysisResult.Columns.Add(new DataListPlainTextColumn(Globals.ResourceHandler.GetString("MainForm_DataGridCaptions_EngineType"), "EngineType", 70, 10, false, HorizontalAlignment.Left, true, false, true, null, true));
            dlMarketAnalysisResult.Columns.Add(new DataListPlainTextColumn(Globals.ResourceHandler.GetString("MainForm_DataGridCaptions_Color"), "Color", 75, 10, false, HorizontalAlignment.Left, true, false, true, null, true));
            dlMarketAnalysisResult.Columns.Add(new DataListPlainTextColumn(Globals.ResourceHandler.GetString("MainForm_DataGridCaptions_FirstRegistrationDate"), "FirstRegistration", 100, 10, false, HorizontalAlignment.Left, true, false, true, null, true));
            dlMarketAnalysisResult.Columns.Add(new DataListPlainTextColumn(Globals.ResourceHandler.GetString("MainForm_DataGridCaptions_Mileage"), "Mileage", 90, 10, false, HorizontalAlignment.Left, true, false, true, null, true));
            dlMarketAnalysisResult.Columns.Add(new DataListPlainTextColumn(Globals.ResourceHandler.GetString("MainForm_DataGridCaptions_Price"), "Price", 70, 10, false, HorizontalAlignment.Left, true, false, true, null, true));
            dlMarketAnalysisResult.Columns.Add(new DataListPlainTextColumn(Globals.ResourceHandler.GetString("MainForm_DataGridCaptions_Distance"), "Distance", 70, 10, false, HorizontalAlignment.Left, false, false, true, null, true));
            dlMarketAnalysisResult.Columns.Add(new DataListPlainTextColumn(Globals.ResourceHandler.GetString("MainForm_DataGridCaptions_Equipment"), "Equipment", 300, 10, false, HorizontalAlignment.Left, true, false, true, null, true));
            dlMarketAnalysisResult.Columns.Add(new DataListPlainTextColumn(Globals.ResourceHandler.GetString("MainForm_DataGridCaptions_Dealer"), "Dealer", 80, 10, false, HorizontalAlignment.Left, true, false, true, null, true));
            dlMarketAnalysisResult.Columns.Add(new DataListPlainTextColumn(Globals.ResourceHandler.GetString("MainForm_DataGridCaptions_Postcode"), "Postcode", 50, 10, false, HorizontalAlignment.Left, true, false, true, null, true));
            dlMarketAnalysisResult.Columns.Add(new DataListPlainTextColumn(Globals.ResourceHandler.GetString("MainForm_DataGridCaptions_Street"), "Street", 70, 10, false, HorizontalAlignment.Left, true, false, true, null, true));
            dlMarketAnalysisResult.Columns.Add(new DataListPlainTextColumn(Globals.ResourceHandler.GetString("MainForm_DataGridCaptions_URL"), "URL", 250, 10, false, HorizontalAlignment.Left, true, false, true, null, true));
        }

        /// <summary>
        /// Opens the selected row's URL through Process.Start after passing it through
        /// WebserviceHelper.GetUri; a SelectedIndex of -1 means nothing is selected, and nothing
        /// happens. The wait cursor is reset in finally even if opening throws, but the exception
        /// itself is not caught here.
        /// </summary>
        private void dlMarketAnalysisResult_DoubleClick(object sender, AODataListBase.DoubleClickEventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                if (dlMarketAnalysisResult.SelectedIndex > -1)
                {
                    string selectedtRowUrl = dlMarketAnalysisResult.DataView[dlMarketAnalysisResult.SelectedIndex]["URL"].ToString();
                    if (!string.IsNullOrEmpty(selectedtRowUrl))
                        Process.Start(WebserviceHelper.GetUri(selectedtRowUrl).AbsoluteUri);
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the stored document path via Process.Start. If that fails, the path and exception
        /// are logged and the user sees a localised error dialog instead of an exception.
        /// </summary>
        private void lblUrlLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!string.IsNullOrEmpty(downloadedPdfFileName))
            {
                try
                {
                    Process.Start(downloadedPdfFileName);
                }
                catch (Exception exception)
                {
                    logger.ErrorFormat("lblUrlLink_LinkClicked() Exception opening file {0}:{1}", downloadedPdfFileName, exception);
                    AOMessageDialog.Show(Globals.ResourceHandler.GetString("MainForm_Messages_FatalError_Title"),
                        Globals.ResourceHandler.GetString("MainForm_Messages_FatalError_Header"),
                        Globals.ResourceHandler.GetString("MainForm_Messages_FatalError_Text"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, false);
                }
            }
        }

        /// <summary>
        /// Standard designer dispose: releases the components container, then lets the base class
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout: a fixed 122-pixel top row stacks the waiting panel and the summary
        /// panel in the same space, and the vehicle list fills the rest. The parameter grid has six
        /// 15-pixel rows, matching rows 0 to 5 that ShowQueryParameters fills. The bracketed German
        /// texts are placeholders that ChangeLanguage or the display methods overwrite at run time.
        /// </summary>
        private void InitializeComponent()
        {
            MainForm_gbxMainResponse = new AOGroupBox();
            tlpMainResponse = new TableLayoutPanel();
            pnlMainResponse = new Panel();
            pnlMainResponseStatus = new Panel();
            tlpCorridorResult = new TableLayoutPanel();
            MainForm_gbxMainResponse_lblResultCount = new AOLabel();
            tlpQueryParameters = new TableLayoutPanel();
            MainForm_gbxMainResponse_lblResultRelevance = new Label();
            MainForm_gbxMainResponse_lblResultForecastSv = new AOLabel();
            pictureBoxTrafficLight = new PictureBox();
            tlp_results_right_side = new TableLayoutPanel();
            MainForm_gbxMainResponse_lblCorridor = new Label();
            MainForm_gbxMainResponse_lblResultForecastRv = new Label();
            MainForm_gbxMainResponse_lblUrlLink = new LinkLabel();
            pnlMainResponseWorking = new Panel();
            pbResponse = new AOProgressBar();
            MainForm_gbxMainResponse_gbxVehicles = new AOGroupBox();
            MainForm_gbxMainResponse_pnlVehicles = new Panel();
            dlMarketAnalysisResult = new AODataList();
            MainForm_gbxMainResponse.SuspendLayout();
            tlpMainResponse.SuspendLayout();
            pnlMainResponse.SuspendLayout();
            pnlMainResponseStatus.SuspendLayout();
            tlpCorridorResult.SuspendLayout();
            ((ISupportInitialize)pictureBoxTrafficLight).BeginInit();
            tlp_results_right_side.SuspendLayout();
            pnlMainResponseWorking.SuspendLayout();
            MainForm_gbxMainResponse_gbxVehicles.SuspendLayout();
            MainForm_gbxMainResponse_pnlVehicles.SuspendLayout();
            SuspendLayout();
            // 
            // MainForm_gbxMainResponse
            // 
            MainForm_gbxMainResponse.Controls.Add(tlpMainResponse);
            MainForm_gbxMainResponse.Dock = DockStyle.Fill;
            MainForm_gbxMainResponse.Location = new Point(0, 0);
            MainForm_gbxMainResponse.Name = "MainForm_gbxMainResponse";
            MainForm_gbxMainResponse.Size = new Size(818, 441);
            MainForm_gbxMainResponse.TabIndex = 4;
            MainForm_gbxMainResponse.Text = "[Ergebnis]";
            // 
            // tlpMainResponse
            // 
            tlpMainResponse.ColumnCount = 1;
            tlpMainResponse.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMainResponse.Controls.Add(pnlMainResponse, 0, 0);
            tlpMainResponse.Controls.Add(MainForm_gbxMainResponse_gbxVehicles, 0, 1);
            tlpMainResponse.Dock = DockStyle.Fill;
            tlpMainResponse.Location = new Point(2, 15);
            tlpMainResponse.Margin = new Padding(0);
            tlpMainResponse.Name = "tlpMainResponse";
            tlpMainResponse.RowCount = 2;
            tlpMainResponse.RowStyles.Add(new RowStyle(SizeType.Absolute, 122F));
            tlpMainResponse.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMainResponse.Size = new Size(814, 424);
            tlpMainResponse.TabIndex = 0;
            // 
            // pnlMainResponse
            // 
            pnlMainResponse.Controls.Add(pnlMainResponseStatus);
            pnlMainResponse.Controls.Add(pnlMainResponseWorking);
            pnlMainResponse.Dock = DockStyle.Fill;
            pnlMainResponse.Location = new Point(0, 0);
            pnlMainResponse.Margin = new Padding(0);
            pnlMainResponse.Name = "pnlMainResponse";
            pnlMainResponse.Size = new Size(814, 122);
            pnlMainResponse.TabIndex = 3;
            // 
            // pnlMainResponseStatus
            // 
            pnlMainResponseStatus.Controls.Add(tlpCorridorResult);
            pnlMainResponseStatus.Dock = DockStyle.Fill;
            pnlMainResponseStatus.Location = new Point(0, 0);
            pnlMainResponseStatus.Margin = new Padding(0);
            pnlMainResponseStatus.Name = "pnlMainResponseStatus";
            pnlMainResponseStatus.Size = new Size(814, 122);
            pnlMainResponseStatus.TabIndex = 93;
            // 
            // tlpCorridorResult
            // 
            tlpCorridorResult.ColumnCount = 5;
            tlpCorridorResult.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 425F));
            tlpCorridorResult.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpCorridorResult.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 320F));
            tlpCorridorResult.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpCorridorResult.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 230F));
            tlpCorridorResult.Controls.Add(MainForm_gbxMainResponse_lblResultCount, 0, 0);
            tlpCorridorResult.Controls.Add(tlpQueryParameters, 0, 1);
            tlpCorridorResult.Controls.Add(MainForm_gbxMainResponse_lblResultRelevance, 2, 0);
            tlpCorridorResult.Controls.Add(MainForm_gbxMainResponse_lblResultForecastSv, 2, 1);
            tlpCorridorResult.Controls.Add(pictureBoxTrafficLight, 2, 2);
            tlpCorridorResult.Controls.Add(tlp_results_right_side, 4, 0);
            tlpCorridorResult.Dock = DockStyle.Fill;
            tlpCorridorResult.Location = new Point(0, 0);
            tlpCorridorResult.Name = "tlpCorridorResult";
            tlpCorridorResult.RowCount = 4;
            tlpCorridorResult.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpCorridorResult.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpCorridorResult.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            tlpCorridorResult.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpCorridorResult.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpCorridorResult.Size = new Size(814, 122);
            tlpCorridorResult.TabIndex = 103;
            // 
            // MainForm_gbxMainResponse_lblResultCount
            // 
            MainForm_gbxMainResponse_lblResultCount.Dock = DockStyle.Fill;
            MainForm_gbxMainResponse_lblResultCount.Image = null;
            MainForm_gbxMainResponse_lblResultCount.Location = new Point(3, 3);
            MainForm_gbxMainResponse_lblResultCount.Name = "MainForm_gbxMainResponse_lblResultCount";
            MainForm_gbxMainResponse_lblResultCount.Prefix = null;
            MainForm_gbxMainResponse_lblResultCount.Size = new Size(419, 14);
            MainForm_gbxMainResponse_lblResultCount.Suffix = null;
            MainForm_gbxMainResponse_lblResultCount.TabIndex = 93;
            MainForm_gbxMainResponse_lblResultCount.Text = "[Anzahl Ergebnisse]";
            // 
            // tlpQueryParameters
            // 
            tlpQueryParameters.ColumnCount = 5;
            tlpQueryParameters.ColumnStyles.Add(new ColumnStyle());
            tlpQueryParameters.ColumnStyles.Add(new ColumnStyle());
            tlpQueryParameters.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 3F));
            tlpQueryParameters.ColumnStyles.Add(new ColumnStyle());
            tlpQueryParameters.ColumnStyles.Add(new ColumnStyle());
            tlpQueryParameters.Dock = DockStyle.Fill;
            tlpQueryParameters.Location = new Point(1, 21);
            tlpQueryParameters.Margin = new Padding(1);
            tlpQueryParameters.Name = "tlpQueryParameters";
            tlpQueryParameters.RowCount = 6;
            tlpCorridorResult.SetRowSpan(tlpQueryParameters, 3);
            tlpQueryParameters.RowStyles.Add(new RowStyle(SizeType.Absolute, 15F));
            tlpQueryParameters.RowStyles.Add(new RowStyle(SizeType.Absolute, 15F));
            tlpQueryParameters.RowStyles.Add(new RowStyle(SizeType.Absolute, 15F));
            tlpQueryParameters.RowStyles.Add(new RowStyle(SizeType.Absolute, 15F));
            tlpQueryParameters.RowStyles.Add(new RowStyle(SizeType.Absolute, 15F));
            tlpQueryParameters.RowStyles.Add(new RowStyle(SizeType.Absolute, 15F));
            tlpQueryParameters.Size = new Size(423, 100);
            tlpQueryParameters.TabIndex = 100;
            // 
            // MainForm_gbxMainResponse_lblResultRelevance
            // 
            MainForm_gbxMainResponse_lblResultRelevance.Dock = DockStyle.Fill;
            MainForm_gbxMainResponse_lblResultRelevance.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            MainForm_gbxMainResponse_lblResultRelevance.ForeColor = SystemColors.WindowText;
            MainForm_gbxMainResponse_lblResultRelevance.ImeMode = ImeMode.NoControl;
            MainForm_gbxMainResponse_lblResultRelevance.Location = new Point(348, 0);
            MainForm_gbxMainResponse_lblResultRelevance.Name = "MainForm_gbxMainResponse_lblResultRelevance";
            MainForm_gbxMainResponse_lblResultRelevance.Size = new Size(314, 20);
            MainForm_gbxMainResponse_lblResultRelevance.TabIndex = 102;
            MainForm_gbxMainResponse_lblResultRelevance.Text = "[Relevance]";
            MainForm_gbxMainResponse_lblResultRelevance.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // MainForm_gbxMainResponse_lblResultForecastSv
            // 
            MainForm_gbxMainResponse_lblResultForecastSv.Dock = DockStyle.Fill;
            MainForm_gbxMainResponse_lblResultForecastSv.Image = null;
            MainForm_gbxMainResponse_lblResultForecastSv.Location = new Point(348, 23);
            MainForm_gbxMainResponse_lblResultForecastSv.Name = "MainForm_gbxMainResponse_lblResultForecastSv";
            MainForm_gbxMainResponse_lblResultForecastSv.Prefix = null;
            MainForm_gbxMainResponse_lblResultForecastSv.Size = new Size(314, 14);
            MainForm_gbxMainResponse_lblResultForecastSv.Suffix = null;
            MainForm_gbxMainResponse_lblResultForecastSv.TabIndex = 96;
            MainForm_gbxMainResponse_lblResultForecastSv.Text = "";
            MainForm_gbxMainResponse_lblResultForecastSv.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pictureBoxTrafficLight
            // 
            pictureBoxTrafficLight.Anchor = AnchorStyles.Top;
            pictureBoxTrafficLight.ImeMode = ImeMode.NoControl;
            pictureBoxTrafficLight.Location = new Point(493, 43);
            pictureBoxTrafficLight.Name = "pictureBoxTrafficLight";
            tlpCorridorResult.SetRowSpan(pictureBoxTrafficLight, 2);
            pictureBoxTrafficLight.Size = new Size(24, 40);
            pictureBoxTrafficLight.TabIndex = 101;
            pictureBoxTrafficLight.TabStop = false;
            // 
            // tlp_results_right_side
            // 
            tlp_results_right_side.ColumnCount = 1;
            tlp_results_right_side.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlp_results_right_side.Controls.Add(MainForm_gbxMainResponse_lblCorridor, 0, 0);
            tlp_results_right_side.Controls.Add(MainForm_gbxMainResponse_lblResultForecastRv, 0, 2);
            tlp_results_right_side.Controls.Add(MainForm_gbxMainResponse_lblUrlLink, 0, 1);
            tlp_results_right_side.Dock = DockStyle.Fill;
            tlp_results_right_side.Location = new Point(588, 3);
            tlp_results_right_side.Name = "tlp_results_right_side";
            tlp_results_right_side.RowCount = 3;
            tlpCorridorResult.SetRowSpan(tlp_results_right_side, 4);
            tlp_results_right_side.RowStyles.Add(new RowStyle(SizeType.Absolute, 55F));
            tlp_results_right_side.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlp_results_right_side.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            tlp_results_right_side.Size = new Size(224, 116);
            tlp_results_right_side.TabIndex = 103;
            // 
            // MainForm_gbxMainResponse_lblCorridor
            // 
            MainForm_gbxMainResponse_lblCorridor.Dock = DockStyle.Fill;
            MainForm_gbxMainResponse_lblCorridor.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            MainForm_gbxMainResponse_lblCorridor.ForeColor = SystemColors.WindowText;
            MainForm_gbxMainResponse_lblCorridor.ImeMode = ImeMode.NoControl;
            MainForm_gbxMainResponse_lblCorridor.Location = new Point(3, 0);
            MainForm_gbxMainResponse_lblCorridor.Name = "MainForm_gbxMainResponse_lblCorridor";
            MainForm_gbxMainResponse_lblCorridor.Size = new Size(218, 55);
            MainForm_gbxMainResponse_lblCorridor.TabIndex = 94;
            MainForm_gbxMainResponse_lblCorridor.Text = "[WBW-Korridor]";
            MainForm_gbxMainResponse_lblCorridor.TextAlign = ContentAlignment.TopRight;
            // 
            // MainForm_gbxMainResponse_lblResultForecastRv
            // 
            MainForm_gbxMainResponse_lblResultForecastRv.AutoSize = true;
            MainForm_gbxMainResponse_lblResultForecastRv.Dock = DockStyle.Fill;
            MainForm_gbxMainResponse_lblResultForecastRv.ImeMode = ImeMode.NoControl;
            MainForm_gbxMainResponse_lblResultForecastRv.Location = new Point(3, 75);
            MainForm_gbxMainResponse_lblResultForecastRv.Name = "MainForm_gbxMainResponse_lblResultForecastRv";
            MainForm_gbxMainResponse_lblResultForecastRv.Size = new Size(218, 41);
            MainForm_gbxMainResponse_lblResultForecastRv.TabIndex = 103;
            MainForm_gbxMainResponse_lblResultForecastRv.TextAlign = ContentAlignment.TopRight;
            // 
            // MainForm_gbxMainResponse_lblUrlLink
            // 
            MainForm_gbxMainResponse_lblUrlLink.ActiveLinkColor = Color.Black;
            MainForm_gbxMainResponse_lblUrlLink.AutoSize = true;
            MainForm_gbxMainResponse_lblUrlLink.Cursor = Cursors.Hand;
            MainForm_gbxMainResponse_lblUrlLink.Dock = DockStyle.Fill;
            MainForm_gbxMainResponse_lblUrlLink.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            MainForm_gbxMainResponse_lblUrlLink.ImeMode = ImeMode.NoControl;
            MainForm_gbxMainResponse_lblUrlLink.LinkColor = Color.Black;
            MainForm_gbxMainResponse_lblUrlLink.Location = new Point(3, 55);
            MainForm_gbxMainResponse_lblUrlLink.Name = "MainForm_gbxMainResponse_lblUrlLink";
            MainForm_gbxMainResponse_lblUrlLink.Size = new Size(218, 20);
            MainForm_gbxMainResponse_lblUrlLink.TabIndex = 92;
            MainForm_gbxMainResponse_lblUrlLink.TabStop = true;
            MainForm_gbxMainResponse_lblUrlLink.Text = "[Dokument abrufen]";
            MainForm_gbxMainResponse_lblUrlLink.TextAlign = ContentAlignment.TopRight;
            MainForm_gbxMainResponse_lblUrlLink.LinkClicked += new LinkLabelLinkClickedEventHandler(lblUrlLink_LinkClicked);
            // 
            // pnlMainResponseWorking
            // 
            pnlMainResponseWorking.Controls.Add(pbResponse);
            pnlMainResponseWorking.Dock = DockStyle.Fill;
            pnlMainResponseWorking.Location = new Point(0, 0);
            pnlMainResponseWorking.Name = "pnlMainResponseWorking";
            pnlMainResponseWorking.Size = new Size(814, 122);
            pnlMainResponseWorking.TabIndex = 92;
            // 
            // pbResponse
            // 
            pbResponse.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pbResponse.DotSizeFactor = 1F;
            pbResponse.Location = new Point(3, 3);
            pbResponse.Name = "pbResponse";
            pbResponse.Size = new Size(807, 35);
            pbResponse.TabIndex = 92;
            pbResponse.TabStop = false;
            pbResponse.Text = "Bitte warten...";
            pbResponse.Value = 0;
            // 
            // MainForm_gbxMainResponse_gbxVehicles
            // 
            MainForm_gbxMainResponse_gbxVehicles.Controls.Add(MainForm_gbxMainResponse_pnlVehicles);
            MainForm_gbxMainResponse_gbxVehicles.Dock = DockStyle.Fill;
            MainForm_gbxMainResponse_gbxVehicles.Location = new Point(3, 125);
            MainForm_gbxMainResponse_gbxVehicles.Name = "MainForm_gbxMainResponse_gbxVehicles";
            MainForm_gbxMainResponse_gbxVehicles.Size = new Size(808, 296);
            MainForm_gbxMainResponse_gbxVehicles.TabIndex = 4;
            MainForm_gbxMainResponse_gbxVehicles.Text = "[Fahrzeuge]";
            // 
            // MainForm_gbxMainResponse_pnlVehicles
            // 
            MainForm_gbxMainResponse_pnlVehicles.Controls.Add(dlMarketAnalysisResult);
            MainForm_gbxMainResponse_pnlVehicles.Dock = DockStyle.Fill;
            MainForm_gbxMainResponse_pnlVehicles.Location = new Point(2, 15);
            MainForm_gbxMainResponse_pnlVehicles.Name = "MainForm_gbxMainResponse_pnlVehicles";
            MainForm_gbxMainResponse_pnlVehicles.Padding = new Padding(3, 5, 3, 3);
            MainForm_gbxMainResponse_pnlVehicles.Size = new Size(804, 279);
            MainForm_gbxMainResponse_pnlVehicles.TabIndex = 3;
            // 
            // dlMarketAnalysisResult
            // 
            dlMarketAnalysisResult.AllowSelectionWithRightMouseButton = false;
            dlMarketAnalysisResult.Dock = DockStyle.Fill;
            dlMarketAnalysisResult.Location = new Point(3, 5);
            dlMarketAnalysisResult.Name = "dlMarketAnalysisResult";
            dlMarketAnalysisResult.SelectedIndex = -1;
            dlMarketAnalysisResult.SelectFirstItemOnFocus = false;
            dlMarketAnalysisResult.Size = new Size(798, 271);
            dlMarketAnalysisResult.TabIndex = 2;
            dlMarketAnalysisResult.TopIndex = 0;
            dlMarketAnalysisResult.UserFilterMode = UserFilterMode.None;
            dlMarketAnalysisResult.DoubleClick += new AODataListBase.DoubleClickEventHandler(dlMarketAnalysisResult_DoubleClick);
            // 
            // ResultArea
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(MainForm_gbxMainResponse);
            Name = "ResultArea";
            Size = new Size(818, 441);
            MainForm_gbxMainResponse.ResumeLayout(false);
            tlpMainResponse.ResumeLayout(false);
            pnlMainResponse.ResumeLayout(false);
            pnlMainResponseStatus.ResumeLayout(false);
            tlpCorridorResult.ResumeLayout(false);
            ((ISupportInitialize)pictureBoxTrafficLight).EndInit();
            tlp_results_right_side.ResumeLayout(false);
            tlp_results_right_side.PerformLayout();
            pnlMainResponseWorking.ResumeLayout(false);
            MainForm_gbxMainResponse_gbxVehicles.ResumeLayout(false);
            MainForm_gbxMainResponse_pnlVehicles.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
