/*
 * Drives an instrument verification run across four tabs (wavelength, transmittance, UPF and
 * baseline), each with a chart over a read-only grid. All data lives in a view model's UiState,
 * and the form rebuilds a grid or chart whenever UiState reports that property as changed. The
 * toolbar buttons act on whichever tab is selected, forwarding measure, average-measure and
 * calibration requests to the view model and then refreshing the tab captions. InitData subscribes
 * to UiState before it loads the scheme, so changes raised during loading reach the controls.
 * Report generation requires all four verifications to be complete, snapshots every chart to a
 * bitmap and opens a report preview.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTab;
using Popups;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UV_TransmittanceMeter.Data.Entity;
using UV_TransmittanceMeter.Domain;
using Globalization;
using DevExpress.XtraBars;
using UV_TransmittanceMeter.App;
using UV_TransmittanceMeter.UI;
using static DevExpress.XtraEditors.Mask.MaskSettings;

namespace UV_TransmittanceMeter.UI
{
    /// <summary>
    /// Thin view over ViewModelInstrumentVerification: it holds no measurement data itself and only
    /// binds UiState values into DevExpress controls.
    /// </summary>
    public class FormInstrumentVerification : BaseForm
    {
        #region Private

        /// <summary>
        /// One view model per form instance; its UiState is the single source for every grid,
        /// chart, annotation set and button-enabled flag on this form.
        /// </summary>
        private readonly ViewModelInstrumentVerification _viewModel = new ViewModelInstrumentVerification();
        /// <summary>
        /// Scheme handed in by the caller. It is loaded into the view model in InitData and also
        /// supplies the Standard passed to the average-measure dialog.
        /// </summary>
        private readonly VerificationScheme _verificationScheme;

        /// <summary>
        /// Hosts the top toolbar buttons, laid out right to left.
        /// </summary>
        private DevExpress.Utils.Layout.StackPanel stackPanel1;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// InitializeComponent must run first so the designer fields exist; the scheme is only
        /// stored here and is not loaded until InitData.
        /// </summary>
        public FormInstrumentVerification(VerificationScheme verificationScheme)
        {
            InitializeComponent();
            _verificationScheme = verificationScheme;
        }

        #endregion

        #region Operations

        protected override void InitView()
        {
            base.InitView();
            Text = @"仪器验证".ToMultiLanguage();
            // Each permission key is checked separately. Hiding stackPanelWaveOffset also hides
            // its children (the offset spin edit and the download button), whatever their own
            // Visible values.
            stackPanelWaveOffset.Visible = UseCaseAuthorityJudge.Invoke("WavelengthOffset");
            simpleButtonSetWavelengthOffset.Visible = UseCaseAuthorityJudge.Invoke("ManualCalcOffset");
            simpleButtonSetWavelengthOffset.Text = @"设置波长偏移".ToMultiLanguage();
            simpleButtonAutoCalcWavelengthOffset.Visible = UseCaseAuthorityJudge.Invoke("AutoCalcOffset");
            simpleButtonAutoCalcWavelengthOffset.Text = @"自动计算波长偏移".ToMultiLanguage();
            simpleButtonDowloadToDevice.Text = @"下载至仪器".ToMultiLanguage();
            simpleButtonCalibration.Text = @"校准".ToMultiLanguage();
            simpleButtonAverageMeasure.Text = @"平均测量".ToMultiLanguage();
            simpleButtonMeasure.Text = @"测量".ToMultiLanguage();
            simpleButtonCreateVerificationResult.Text = @"生成验证结果".ToMultiLanguage();
            
            // A trailing asterisk marks a tab whose verification is not yet complete;
            // UpdateTabPageText removes it once the matching Done check passes.
            xtraTabPageWavelength.Text = @"波长验证".ToMultiLanguage() + "*";
            xtraTabPageTransmittance.Text = @"透过率验证".ToMultiLanguage() + "*";
            xtraTabPageUPF.Text = @"UPF验证".ToMultiLanguage() + "*";
            xtraTabPageBaseline.Text = @"基线验证".ToMultiLanguage() + "*";
            
            gridColumnWavelengthNumber.Caption = @"序号".ToMultiLanguage();
            gridColumnWavelengthStandardWavePark.Caption = @"标准吸收峰波长".ToMultiLanguage() + "(nm)";
            gridColumnWavelengthMeasureWavePark.Caption = @"测量吸收峰波长".ToMultiLanguage() + "(nm)";
            gridColumnDiffValue.Caption = @"差值".ToMultiLanguage() + "(nm)";
            gridColumnAbsAvgDiffValue.Caption = @"绝对平均差值".ToMultiLanguage() + "(nm)";
            gridColumnWavelengthJudgmentCriteria.Caption = @"判断标准".ToMultiLanguage() + "(±)";
            gridColumnWavelengthResult.Caption = @"结果".ToMultiLanguage();
            
            gridColumnTransmittanceNumber.Caption = @"序号".ToMultiLanguage();
            gridColumnTransmittanceName.Caption = @"名称".ToMultiLanguage();
            gridColumnTransmittanceStandardAvgTrans.Caption = @"标准平均透过率".ToMultiLanguage();
            gridColumnTransmittanceStandardUPF.Caption = @"标准UPF".ToMultiLanguage();
            gridColumnTransmittanceMeasureAvgTrans.Caption = @"测量平均透过率".ToMultiLanguage();
            gridColumnTransmittanceMeasureUPF.Caption = @"测量UPF".ToMultiLanguage();
            gridColumnTransmittanceJudgmentCriteria.Caption = @"判断标准".ToMultiLanguage() + "(±)";
            gridColumnTransmittanceResult.Caption = @"结果".ToMultiLanguage();
            
            gridColumnUPFNumber.Caption = @"序号".ToMultiLanguage();
            gridColumnUPFName.Caption = @"名称".ToMultiLanguage();
            gridColumnUPFStandardAvgTrans.Caption = @"标准平均透过率".ToMultiLanguage();
            gridColumnUPFStandardUPF.Caption = @"标准UPF".ToMultiLanguage();
            gridColumnUPFMeasureAvgTrans.Caption = @"测量平均透过率".ToMultiLanguage();
            gridColumnUPFMeasureUPF.Caption = @"测量UPF".ToMultiLanguage();
            gridColumnUPFJudgmentCriteria.Caption = @"判断标准".ToMultiLanguage() + "(±)";
            gridColumnUPFResult.Caption = @"结果".ToMultiLanguage();
            
            gridColumnBaselineName.Caption = @"名称".ToMultiLanguage();
            gridColumnBaselineMeasureValue.Caption = @"测量值".ToMultiLanguage();
            gridColumnBaselineJudgmentCriteria.Caption = @"判断标准".ToMultiLanguage();
            gridColumnBaselineResult.Caption = @"结果".ToMultiLanguage();

            // Sets the starting enabled state; the VerificationScheme case in InitData's property
            // handler keeps these three buttons in sync afterwards. The average-measure button is
            // not gated this way.
            simpleButtonMeasure.Enabled = _viewModel.UiState.VerificationScheme != null;
            simpleButtonCalibration.Enabled = _viewModel.UiState.VerificationScheme != null;
            simpleButtonCreateVerificationResult.Enabled = _viewModel.UiState.VerificationScheme != null;
        }

        protected override void InitData()
        {
            base.InitData();
            // Lets the view model raise message boxes owned by this form without referring to any
            // WinForms type.
            _viewModel.MessageAction = (content, title, buttons, delay) => FormShowHelper.ShowMessage(content, title, buttons, delay, this);
            // Invoke marshals the overlay change onto the UI thread and blocks the raiser until it
            // finishes. The early return avoids calling Invoke on a form that is disposed or has
            // no window handle yet, because Invoke cannot run in that state.
            _viewModel.UiState.Loading.OnChanged += loading =>
            {
                if (IsDisposed || !IsHandleCreated)
                {
                    return;
                }
                this.Invoke(new Action(() =>
                {
                    if (loading.IsLoading)
                        LoadingHelper.ShowLoading(this, "", loading.Text, loading.delay, loading.locked);
                    else
                        LoadingHelper.CloseLoading();
                }));
            };
            // Maps each changed UiState property name to the refresh method for its control. Names
            // not listed are ignored, and this handler does not marshal to the UI thread the way
            // the loading handler does.
            _viewModel.UiState.OnPropertyChanged += propertyName =>
            {
                switch (propertyName)
                {
                    case nameof(_viewModel.UiState.VerificationScheme):
                        simpleButtonMeasure.Enabled = _viewModel.UiState.VerificationScheme != null;
                        simpleButtonCalibration.Enabled = _viewModel.UiState.VerificationScheme != null;
                        simpleButtonCreateVerificationResult.Enabled = _viewModel.UiState.VerificationScheme != null;
                        break;
                    case nameof(_viewModel.UiState.PeakPointList):
                        InitPeakPointList();
                        break;
                    
                    case nameof(_viewModel.UiState.WavelengthDataTable):
                        InitGridViewWavelength();
                        break;
                    case nameof(_viewModel.UiState.WavelengthSeries):
                        InitChartWavelength();
                        break;
                    
                    case nameof(_viewModel.UiState.TransmittanceDataTable):
                        InitGridViewTransmittance();
                        break;
                    case nameof(_viewModel.UiState.TransmittanceSeries):
                        InitChartTransmittance();
                        break;
                    
                    case nameof(_viewModel.UiState.UpfDataTable):
                        InitGridViewUpf();
                        break;
                    case nameof(_viewModel.UiState.UpfSeries):
                        InitChartUpf();
                        break;
                    
                    case nameof(_viewModel.UiState.BaselineDataTable):
                        InitGridViewBaseline();
                        break;
                    case nameof(_viewModel.UiState.BaselineSeries):
                        InitChartBaseline();
                        break;
                    case nameof(_viewModel.UiState.TransmittanceRowSelectIndex):
                        // Assigning FocusedRowHandle can raise FocusedRowChanged, which reports
                        // the index back to the view model through the handler wired in the
                        // designer.
                        gridViewTransmittance.FocusedRowHandle = _viewModel.UiState.TransmittanceRowSelectIndex;
                        break;
                    case nameof(_viewModel.UiState.UpfRowSelectIndex):
                        gridViewUPF.FocusedRowHandle = _viewModel.UiState.UpfRowSelectIndex;
                        break;
                }
            };
            
            
            // Runs after both subscriptions above so that property changes raised while loading
            // already update the controls.
            _viewModel.LoadVerificationScheme(_verificationScheme);
        }

        /// <summary>
        /// Replaces all wavelength-chart annotations with one vertical text label per peak point.
        /// Each label shows the point's Argument and is anchored to that point. Clearing first
        /// prevents labels piling up across repeated updates, and the Runtime flags let the user
        /// drag, rotate and resize the labels.
        /// </summary>
        private void InitPeakPointList()
        {
            chartControlWavelength.AnnotationRepository.Clear();
            this.chartControlWavelength.AnnotationRepository.AddRange(_viewModel.UiState.PeakPointList.Select(point => new TextAnnotation
            {
                RuntimeRotation = true,
                RuntimeResizing = true,
                RuntimeMoving = true,
                RuntimeAnchoring = true,
                Angle = -90,
                Text = point.Argument,
                ShapePosition = new RelativePosition(90, -30),
                AnchorPoint = new SeriesPointAnchorPoint(point) { }
            }).ToArray());
            chartControlWavelength.Refresh();
        }

        /// <summary>
        /// Rebinds the wavelength grid to the current table; RefreshDataSource forces a redraw even
        /// when the same table instance is assigned again.
        /// </summary>
        private void InitGridViewWavelength()
        {
            gridControlWavelength.DataSource = _viewModel.UiState.WavelengthDataTable;
            gridControlWavelength.RefreshDataSource();
        }

        /// <summary>
        /// The handler is detached while the data source changes, so focus moves caused by
        /// rebinding are not reported to the view model as user selections; it is reattached once
        /// the grid is bound.
        /// </summary>
        private void InitGridViewTransmittance()
        {
            gridViewTransmittance.FocusedRowChanged -= GridViewTransmittance_FocusedRowChanged;
            gridControlTransmittance.DataSource = _viewModel.UiState.TransmittanceDataTable;
            gridControlTransmittance.RefreshDataSource();
            gridViewTransmittance.FocusedRowChanged += GridViewTransmittance_FocusedRowChanged;
        }

        /// <summary>
        /// Same detach, rebind, reattach sequence as the transmittance grid, applied to the UPF
        /// grid and its handler.
        /// </summary>
        private void InitGridViewUpf()
        {
            gridViewUPF.FocusedRowChanged -= GridViewUPF_FocusedRowChanged;
            gridControlUPF.DataSource = _viewModel.UiState.UpfDataTable;
            gridControlUPF.RefreshDataSource();
            gridViewUPF.FocusedRowChanged += GridViewUPF_FocusedRowChanged;
        }

        private void InitGridViewBaseline()
        {
            gridControlBaseline.DataSource = _viewModel.UiState.BaselineDataTable;
            gridControlBaseline.RefreshDataSource();
        }

        /// <summary>
        /// Clear removes every series, including the designer's placeholder "Series 1", before the
        /// view model's series are added, so only UiState data is shown.
        /// </summary>
        private void InitChartWavelength()
        {
            chartControlWavelength.Series.Clear();
            chartControlWavelength.Series.AddRange(_viewModel.UiState.WavelengthSeries.ToArray());
            chartControlWavelength.Refresh();
        }

        private void InitChartTransmittance()
        {
            chartControlTransmittance.Series.Clear();
            chartControlTransmittance.Series.AddRange(_viewModel.UiState.TransmittanceSeries.ToArray());
            chartControlTransmittance.Refresh();
        }

        private void InitChartUpf()
        {
            chartControlUPF.Series.Clear();
            chartControlUPF.Series.AddRange(_viewModel.UiState.UpfSeries.ToArray());
            chartControlUPF.Refresh();
        }

        private void InitChartBaseline()
        {
            chartControlBaseline.Series.Clear();
            chartControlBaseline.Series.AddRange(_viewModel.UiState.BaselineSeries.ToArray());
            chartControlBaseline.Refresh();
        }
        
        /// <summary>
        /// Exports the chart as a BMP into memory, rewinds the stream and copies the decoded image
        /// into a new Bitmap. Image.FromStream needs its stream to stay open for the image's
        /// lifetime, so the copy is what stays usable after both using blocks dispose. The caller
        /// owns the returned Bitmap.
        /// </summary>
        private Image GetChartImage(ChartControl chartControl)
        {
            using (var stream = new MemoryStream())
            {
                chartControl.ExportToImage(stream, DevExpress.Drawing.DXImageFormat.Bmp);
                stream.Seek(0, SeekOrigin.Begin);
                using (var image = Image.FromStream(stream))
                {
                    return new Bitmap(image);
                }
            }
        }
        #endregion

        #region Event handling

        /// <summary>
        /// Asks the view model to clear the scheme's measurement results when the window closes.
        /// </summary>
        private void FormInstrumentVerification_FormClosed(object sender, FormClosedEventArgs e)
        {
            _viewModel.ClearVerificationSchemeMeasureResult();
        }

        /// <summary>
        /// The wavelength tab has its own precondition check and every other tab shares
        /// CheckAverageMeasureEnable; a false result aborts before the dialog opens. The page is
        /// captured at click time and the dialog's callback routes each result to that page's Add
        /// method.
        /// </summary>
        private void SimpleButtonAverageMeasure_Click(object sender, EventArgs e)
        {
            var selectedPage = xtraTabControl.SelectedTabPage;
            if (selectedPage == xtraTabPageWavelength)
            {
                if (!_viewModel.CheckWavelengthAverageMeasureEnable())
                {
                    return;
                }
            }
            else
            {
                if (!_viewModel.CheckAverageMeasureEnable())
                {
                    return;
                }
            }
            FormShowHelper.ShowDialog(new FormAverageMeasure(_verificationScheme.Standard, measureResult =>
            {
                if (selectedPage == xtraTabPageWavelength)
                {
                    // For wavelength the caption refresh runs inside the view model's completion
                    // callback, while the other three tabs refresh right after their Add call
                    // returns.
                    _viewModel.AddWavelengthMeasureResult(measureResult, data =>
                    {
                        UpdateTabPageText();
                    });
                }
                else if (selectedPage == xtraTabPageTransmittance)
                {
                    _viewModel.AddTransmittanceMeasureResult(measureResult);
                    UpdateTabPageText();
                }
                else if (selectedPage == xtraTabPageUPF)
                {
                    _viewModel.AddUpfMeasureResult(measureResult);
                    UpdateTabPageText();
                }
                else if (selectedPage == xtraTabPageBaseline)
                {
                    _viewModel.AddBaselineMeasureResult(measureResult);
                    UpdateTabPageText();
                }
            }), FormBorderStyle.FixedDialog);
        }

        /// <summary>
        /// Sends a single measurement to the view model for the selected tab and passes a callback
        /// that refreshes the completion asterisks once the measurement finishes. If no tab
        /// matches, nothing happens.
        /// </summary>
        private void SimpleButtonMeasure_Click(object sender, EventArgs e)
        {
            var selectedPage = xtraTabControl.SelectedTabPage;
            if (selectedPage == xtraTabPageWavelength)
            {
                _viewModel.WavelengthMeasure(() =>
                {
                    UpdateTabPageText();
                });
            }
            else if (selectedPage == xtraTabPageTransmittance)
            {
                _viewModel.TransmittanceMeasure(() =>
                {
                    UpdateTabPageText();
                });
            }
            else if (selectedPage == xtraTabPageUPF)
            {
                _viewModel.UpfMeasure(() =>
                {
                    UpdateTabPageText();
                });
            }
            else if (selectedPage == xtraTabPageBaseline)
            {
                _viewModel.BaselineMeasure(() =>
                {
                    UpdateTabPageText();
                });
            }
        }

        private void SimpleButtonCalibration_Click(object sender, EventArgs e)
        {
            _viewModel.Calibration();
        }

        /// <summary>
        /// Checks each step in a fixed order (scheme, wavelength, transmittance, UPF, baseline) and
        /// shows a message for the first one that is missing. For transmittance and UPF, every
        /// sample ID must be a key in MeasureResults, so an empty Samples list passes that step.
        /// </summary>
        private void SimpleButtonCreateVerificationResult_Click(object sender, EventArgs e)
        {
            if (_viewModel.UiState.VerificationScheme == null)
            {
                FormShowHelper.ShowMessage(@"请选择验证方案".ToMultiLanguage(), @"提示".ToMultiLanguage());
                return;
            }
            if (_viewModel.UiState.VerificationScheme.WavelengthVerificationConfig.MeasureResult == null)
            {
                FormShowHelper.ShowMessage(@"请先测量波长验证数据".ToMultiLanguage(), @"提示".ToMultiLanguage());
                return;
            }
            if (!_viewModel.UiState.VerificationScheme.TransmittanceVerificationConfig.Samples.All(k =>
                    _viewModel.UiState.VerificationScheme.TransmittanceVerificationConfig.MeasureResults.ContainsKey(k.ID)))
            {
                FormShowHelper.ShowMessage(@"请先测量透过率验证数据".ToMultiLanguage(), @"提示".ToMultiLanguage());
                return;
            }
            if (!_viewModel.UiState.VerificationScheme.UPFVerificationConfig.Samples.All(k =>
                    _viewModel.UiState.VerificationScheme.UPFVerificationConfig.MeasureResults.ContainsKey(k.ID)))
            {
                FormShowHelper.ShowMessage(@"请先测量UPF验证数据".ToMultiLanguage(), @"提示".ToMultiLanguage());
                return;
            }
            if (_viewModel.UiState.VerificationScheme.BaselineVerificationConfig.MeasureResult == null)
            {
                FormShowHelper.ShowMessage(@"请先测量基线验证数据".ToMultiLanguage(), @"提示".ToMultiLanguage());
                return;
            }

            // All four charts are captured whichever tab is selected, and before the info dialog
            // opens, so the report shows the charts as they were when the button was clicked.
            var waveImage = GetChartImage(chartControlWavelength);
            var transImage = GetChartImage(chartControlTransmittance);
            var upfImage = GetChartImage(chartControlUPF);
            var baseImage = GetChartImage(chartControlBaseline);
            
            // The report is built only when the info dialog returns OK. It reads
            // AppConfig.Instance.ReportInfo.Value after the dialog closes, together with the view
            // model's DeviceInfo.
            if (FormShowHelper.ShowDialog(new FormReportInfo(), FormBorderStyle.FixedDialog) == DialogResult.OK)
            {
                new XtraReportVerification(_viewModel.UiState.VerificationScheme, AppConfig.Instance.ReportInfo.Value, _viewModel.DeviceInfo,
                    waveImage, transImage,upfImage,baseImage).ShowPreviewDialog();
            }
        }

        /// <summary>
        /// Converts the spin edit's decimal value to double and hands it to the view model as the
        /// manual wavelength offset.
        /// </summary>
        private void SimpleButtonSetWavelengthOffset_Click(object sender, EventArgs e)
        {
            _viewModel.SetWavelengthOffset((double)spinEditSetWavelengthOffset.Value);
        }

        /// <summary>
        /// The computed offset is written back into the spin edit, so a later download sends the
        /// auto-calculated value unless the user edits it first.
        /// </summary>
        private void SimpleButtonAutoCalcWavelengthOffset_Click(object sender, EventArgs e)
        {
            _viewModel.AutoCalcWavelengthOffset((offset) =>
            {
                spinEditSetWavelengthOffset.Value = (decimal)offset;
            });
        }

        /// <summary>
        /// Sends whatever value the spin edit currently holds, whether it was typed in or filled by
        /// auto-calculation.
        /// </summary>
        private void SimpleButtonDowloadToDevice_Click(object sender, EventArgs e)
        {
            _viewModel.DownloadCofficient((double)spinEditSetWavelengthOffset.Value);
        }

        /// <summary>
        /// Forwards the focused row handle unchanged; the grid can report negative handles when no
        /// data row is focused.
        /// </summary>
        private void GridViewTransmittance_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            _viewModel.ChangeWavelengthRowSelectIndex(e.FocusedRowHandle);
        }

        /// <summary>
        /// Forwards the UPF grid's focused row handle to the view model unchanged.
        /// </summary>
        private void GridViewUPF_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            _viewModel.ChangeUpfRowSelectIndex(e.FocusedRowHandle);
        }

        /// <summary>
        /// Recomputes all four captions, not only the active tab's, so a measurement that completes
        /// another step is reflected too. The Done checks dereference UiState.VerificationScheme
        /// without a null check, so this must only run once a scheme is loaded.
        /// </summary>
        private void UpdateTabPageText()
        {
            if (WavelengthVerificationDone())
            {
                xtraTabPageWavelength.Text = @"波长验证".ToMultiLanguage();
            }
            else
            {
                xtraTabPageWavelength.Text = @"波长验证".ToMultiLanguage() + "*";
            }
            if (TransmittanceVerificationDone())
            {
                xtraTabPageTransmittance.Text = @"透过率验证".ToMultiLanguage();
            }
            else
            {
                xtraTabPageTransmittance.Text = @"透过率验证".ToMultiLanguage() + "*";
            }
            if (UpfVerificationDone())
            {
                xtraTabPageUPF.Text = @"UPF验证".ToMultiLanguage();
            }
            else
            {
                xtraTabPageUPF.Text = @"UPF验证".ToMultiLanguage() + "*";
            }
            if (BaselineVerificationDone())
            {
                xtraTabPageBaseline.Text = @"基线验证".ToMultiLanguage();
            }
            else
            {
                xtraTabPageBaseline.Text = @"基线验证".ToMultiLanguage() + "*";
            }
        }

        /// <summary>
        /// Complete once a wavelength measure result exists. This is the same test the report
        /// button applies.
        /// </summary>
        private bool WavelengthVerificationDone()
        {
            return _viewModel.UiState.VerificationScheme.WavelengthVerificationConfig.MeasureResult != null;
        }
        
        /// <summary>
        /// Complete only when every configured transmittance sample ID has a measure result. Extra
        /// results for unknown IDs do not count.
        /// </summary>
        private bool TransmittanceVerificationDone()
        {
            return _viewModel.UiState.VerificationScheme.TransmittanceVerificationConfig.Samples.All(k =>
                _viewModel.UiState.VerificationScheme.TransmittanceVerificationConfig.MeasureResults.ContainsKey(k.ID));
        }
        
        /// <summary>
        /// Same rule as transmittance, applied to the UPF samples and results.
        /// </summary>
        private bool UpfVerificationDone()
        {
            return _viewModel.UiState.VerificationScheme.UPFVerificationConfig.Samples.All(k =>
                _viewModel.UiState.VerificationScheme.UPFVerificationConfig.MeasureResults.ContainsKey(k.ID));
        }
        
        /// <summary>
        /// Complete once a baseline measure result exists.
        /// </summary>
        private bool BaselineVerificationDone()
        {
            return _viewModel.UiState.VerificationScheme.BaselineVerificationConfig.MeasureResult != null;
        }
        
        

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer component container when present, then lets the base form release
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Captions assigned here are overwritten by the localized text set in
        /// InitView, and each chart's placeholder series is replaced at runtime. The Click,
        /// FocusedRowChanged and FormClosed handlers are wired here; the grid handlers are later
        /// detached and reattached around each rebind. BeginInit/EndInit and Suspend/ResumeLayout
        /// batch property changes so controls do not relayout mid-setup.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView2 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.XYDiagram xyDiagram3 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView3 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.XYDiagram xyDiagram4 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView4 = new DevExpress.XtraCharts.LineSeriesView();
            xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPageWavelength = new DevExpress.XtraTab.XtraTabPage();
            gridControlWavelength = new DevExpress.XtraGrid.GridControl();
            gridViewWavelength = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumnWavelengthNumber = new GridColumn();
            gridColumnWavelengthStandardWavePark = new GridColumn();
            gridColumnWavelengthMeasureWavePark = new GridColumn();
            gridColumnDiffValue = new GridColumn();
            gridColumnAbsAvgDiffValue = new GridColumn();
            gridColumnWavelengthJudgmentCriteria = new GridColumn();
            gridColumnWavelengthResult = new GridColumn();
            chartControlWavelength = new DevExpress.XtraCharts.ChartControl();
            stackPanelWaveOffset = new DevExpress.Utils.Layout.StackPanel();
            spinEditSetWavelengthOffset = new DevExpress.XtraEditors.SpinEdit();
            simpleButtonSetWavelengthOffset = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonAutoCalcWavelengthOffset = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonDowloadToDevice = new DevExpress.XtraEditors.SimpleButton();
            xtraTabPageTransmittance = new DevExpress.XtraTab.XtraTabPage();
            gridControlTransmittance = new DevExpress.XtraGrid.GridControl();
            gridViewTransmittance = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumnTransmittanceNumber = new GridColumn();
            gridColumnTransmittanceName = new GridColumn();
            gridColumnTransmittanceStandardAvgTrans = new GridColumn();
            gridColumnTransmittanceStandardUPF = new GridColumn();
            gridColumnTransmittanceMeasureAvgTrans = new GridColumn();
            gridColumnTransmittanceMeasureUPF = new GridColumn();
            gridColumnTransmittanceJudgmentCriteria = new GridColumn();
            gridColumnTransmittanceResult = new GridColumn();
            chartControlTransmittance = new DevExpress.XtraCharts.ChartControl();
            xtraTabPageUPF = new DevExpress.XtraTab.XtraTabPage();
            gridControlUPF = new DevExpress.XtraGrid.GridControl();
            gridViewUPF = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumnUPFNumber = new GridColumn();
            gridColumnUPFName = new GridColumn();
            gridColumnUPFStandardAvgTrans = new GridColumn();
            gridColumnUPFStandardUPF = new GridColumn();
            gridColumnUPFMeasureAvgTrans = new GridColumn();
            gridColumnUPFMeasureUPF = new GridColumn();
            gridColumnUPFJudgmentCriteria = new GridColumn();
            gridColumnUPFResult = new GridColumn();
            chartControlUPF = new DevExpress.XtraCharts.ChartControl();
            xtraTabPageBaseline = new DevExpress.XtraTab.XtraTabPage();
            gridControlBaseline = new DevExpress.XtraGrid.GridControl();
            gridViewBaseline = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumnBaselineName = new GridColumn();
            gridColumnBaselineMeasureValue = new GridColumn();
            gridColumnBaselineJudgmentCriteria = new GridColumn();
            gridColumnBaselineResult = new GridColumn();
            chartControlBaseline = new DevExpress.XtraCharts.ChartControl();
            simpleButtonCreateVerificationResult = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonMeasure = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonCalibration = new DevExpress.XtraEditors.SimpleButton();
            stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            simpleButtonAverageMeasure = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl).BeginInit();
            xtraTabControl.SuspendLayout();
            xtraTabPageWavelength.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControlWavelength).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridViewWavelength).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chartControlWavelength).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xyDiagram1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)series1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lineSeriesView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)stackPanelWaveOffset).BeginInit();
            stackPanelWaveOffset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)spinEditSetWavelengthOffset.Properties).BeginInit();
            xtraTabPageTransmittance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControlTransmittance).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridViewTransmittance).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chartControlTransmittance).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xyDiagram2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)series2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lineSeriesView2).BeginInit();
            xtraTabPageUPF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControlUPF).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridViewUPF).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chartControlUPF).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xyDiagram3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)series3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lineSeriesView3).BeginInit();
            xtraTabPageBaseline.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControlBaseline).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridViewBaseline).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chartControlBaseline).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xyDiagram4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)series4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lineSeriesView4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)stackPanel1).BeginInit();
            stackPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // xtraTabControl
            //
            xtraTabControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            xtraTabControl.Location = new Point(12, 37);
            xtraTabControl.MultiLine = DevExpress.Utils.DefaultBoolean.True;
            xtraTabControl.Name = "xtraTabControl";
            xtraTabControl.SelectedTabPage = xtraTabPageWavelength;
            xtraTabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            xtraTabControl.Size = new Size(852, 466);
            xtraTabControl.TabIndex = 4;
            xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPageWavelength, xtraTabPageTransmittance, xtraTabPageUPF, xtraTabPageBaseline });
            //
            // xtraTabPageWavelength
            //
            xtraTabPageWavelength.Controls.Add(gridControlWavelength);
            xtraTabPageWavelength.Controls.Add(chartControlWavelength);
            xtraTabPageWavelength.Controls.Add(stackPanelWaveOffset);
            xtraTabPageWavelength.Name = "xtraTabPageWavelength";
            xtraTabPageWavelength.Size = new Size(850, 440);
            xtraTabPageWavelength.Text = "波长验证";
            //
            // gridControlWavelength
            //
            gridControlWavelength.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            gridControlWavelength.Location = new Point(3, 209);
            gridControlWavelength.MainView = gridViewWavelength;
            gridControlWavelength.Name = "gridControlWavelength";
            gridControlWavelength.Size = new Size(845, 189);
            gridControlWavelength.TabIndex = 3;
            gridControlWavelength.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewWavelength });
            //
            // gridViewWavelength
            //
            gridViewWavelength.Columns.AddRange(new GridColumn[] {
                gridColumnWavelengthNumber,
                gridColumnWavelengthStandardWavePark,
                gridColumnWavelengthMeasureWavePark,
                gridColumnDiffValue,
                gridColumnAbsAvgDiffValue,
                gridColumnWavelengthJudgmentCriteria,
                gridColumnWavelengthResult});
            gridViewWavelength.GridControl = gridControlWavelength;
            gridViewWavelength.Name = "gridViewWavelength";
            gridViewWavelength.OptionsBehavior.Editable = false;
            gridViewWavelength.OptionsCustomization.AllowColumnMoving = false;
            gridViewWavelength.OptionsCustomization.AllowFilter = false;
            gridViewWavelength.OptionsCustomization.AllowGroup = false;
            gridViewWavelength.OptionsCustomization.AllowSort = false;
            gridViewWavelength.OptionsFilter.AllowFilterEditor = false;
            gridViewWavelength.OptionsView.ShowGroupPanel = false;
            //
            // gridColumnWavelengthNumber
            //
            gridColumnWavelengthNumber.Caption = "序号";
            gridColumnWavelengthNumber.FieldName = "Number";
            gridColumnWavelengthNumber.MaxWidth = 72;
            gridColumnWavelengthNumber.Name = "gridColumnWavelengthNumber";
            gridColumnWavelengthNumber.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            gridColumnWavelengthNumber.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            gridColumnWavelengthNumber.Visible = true;
            gridColumnWavelengthNumber.VisibleIndex = 0;
            gridColumnWavelengthNumber.Width = 46;
            //
            // gridColumnWavelengthStandardWavePark
            //
            gridColumnWavelengthStandardWavePark.Caption = "标准吸收峰波长(nm)";
            gridColumnWavelengthStandardWavePark.FieldName = "StandardWavePark";
            gridColumnWavelengthStandardWavePark.Name = "gridColumnWavelengthStandardWavePark";
            gridColumnWavelengthStandardWavePark.Visible = true;
            gridColumnWavelengthStandardWavePark.VisibleIndex = 1;
            //
            // gridColumnWavelengthMeasureWavePark
            //
            gridColumnWavelengthMeasureWavePark.Caption = "测量吸收峰波长(nm)";
            gridColumnWavelengthMeasureWavePark.FieldName = "MeasureWavePark";
            gridColumnWavelengthMeasureWavePark.Name = "gridColumnWavelengthMeasureWavePark";
            gridColumnWavelengthMeasureWavePark.Visible = true;
            gridColumnWavelengthMeasureWavePark.VisibleIndex = 2;
            //
            // gridColumnDiffValue
            //
            gridColumnDiffValue.Caption = "差值(nm)";
            gridColumnDiffValue.FieldName = "DiffValue";
            gridColumnDiffValue.Name = "gridColumnDiffValue";
            gridColumnDiffValue.Visible = true;
            gridColumnDiffValue.VisibleIndex = 3;
            //
            // gridColumnAbsAvgDiffValue
            //
            gridColumnAbsAvgDiffValue.Caption = "绝对平均差值(nm)";
            gridColumnAbsAvgDiffValue.FieldName = "AbsAvgDiffValue";
            gridColumnAbsAvgDiffValue.Name = "gridColumnAbsAvgDiffValue";
            gridColumnAbsAvgDiffValue.Visible = true;
            gridColumnAbsAvgDiffValue.VisibleIndex = 4;
            //
            // gridColumnWavelengthJudgmentCriteria
            //
            gridColumnWavelengthJudgmentCriteria.Caption = "判定标准(±)";
            gridColumnWavelengthJudgmentCriteria.FieldName = "JudgmentCriteria";
            gridColumnWavelengthJudgmentCriteria.Name = "gridColumnWavelengthJudgmentCriteria";
            gridColumnWavelengthJudgmentCriteria.Visible = true;
            gridColumnWavelengthJudgmentCriteria.VisibleIndex = 5;
            //
            // gridColumnWavelengthResult
            //
            gridColumnWavelengthResult.Caption = "结果";
            gridColumnWavelengthResult.FieldName = "Result";
            gridColumnWavelengthResult.Name = "gridColumnWavelengthResult";
            gridColumnWavelengthResult.Visible = true;
            gridColumnWavelengthResult.VisibleIndex = 6;
            //
            // chartControlWavelength
            //
            chartControlWavelength.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.EnableAxisXScrolling = true;
            xyDiagram1.EnableAxisXZooming = true;
            xyDiagram1.EnableAxisYScrolling = true;
            xyDiagram1.EnableAxisYZooming = true;
            chartControlWavelength.Diagram = xyDiagram1;
            chartControlWavelength.Legend.LegendID = -1;
            chartControlWavelength.Location = new Point(3, 3);
            chartControlWavelength.Name = "chartControlWavelength";
            series1.Name = "Series 1";
            series1.SeriesID = 0;
            series1.View = lineSeriesView1;
            chartControlWavelength.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series1 };
            chartControlWavelength.Size = new Size(845, 200);
            chartControlWavelength.TabIndex = 0;
            //
            // stackPanelWaveOffset
            //
            stackPanelWaveOffset.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            stackPanelWaveOffset.Controls.Add(spinEditSetWavelengthOffset);
            stackPanelWaveOffset.Controls.Add(simpleButtonSetWavelengthOffset);
            stackPanelWaveOffset.Controls.Add(simpleButtonAutoCalcWavelengthOffset);
            stackPanelWaveOffset.Controls.Add(simpleButtonDowloadToDevice);
            stackPanelWaveOffset.Location = new Point(3, 404);
            stackPanelWaveOffset.Name = "stackPanelWaveOffset";
            stackPanelWaveOffset.Size = new Size(844, 28);
            stackPanelWaveOffset.TabIndex = 9;
            stackPanelWaveOffset.UseSkinIndents = true;
            //
            // spinEditSetWavelengthOffset
            //
            spinEditSetWavelengthOffset.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditSetWavelengthOffset.Location = new Point(13, 4);
            spinEditSetWavelengthOffset.Name = "spinEditSetWavelengthOffset";
            spinEditSetWavelengthOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            spinEditSetWavelengthOffset.Size = new Size(67, 20);
            spinEditSetWavelengthOffset.TabIndex = 0;
            //
            // simpleButtonSetWavelengthOffset
            //
            simpleButtonSetWavelengthOffset.AutoSize = true;
            simpleButtonSetWavelengthOffset.Location = new Point(90, 3);
            simpleButtonSetWavelengthOffset.Margin = new Padding(8, 3, 3, 3);
            simpleButtonSetWavelengthOffset.Name = "simpleButtonSetWavelengthOffset";
            simpleButtonSetWavelengthOffset.Padding = new Padding(12, 0, 12, 0);
            simpleButtonSetWavelengthOffset.Size = new Size(115, 22);
            simpleButtonSetWavelengthOffset.TabIndex = 1;
            simpleButtonSetWavelengthOffset.Text = "设置波长偏移量";
            simpleButtonSetWavelengthOffset.Click += this.SimpleButtonSetWavelengthOffset_Click;
            //
            // simpleButtonAutoCalcWavelengthOffset
            //
            simpleButtonAutoCalcWavelengthOffset.AutoSize = true;
            simpleButtonAutoCalcWavelengthOffset.Location = new Point(216, 3);
            simpleButtonAutoCalcWavelengthOffset.Margin = new Padding(8, 3, 3, 3);
            simpleButtonAutoCalcWavelengthOffset.Name = "simpleButtonAutoCalcWavelengthOffset";
            simpleButtonAutoCalcWavelengthOffset.Padding = new Padding(12, 0, 12, 0);
            simpleButtonAutoCalcWavelengthOffset.Size = new Size(139, 22);
            simpleButtonAutoCalcWavelengthOffset.TabIndex = 3;
            simpleButtonAutoCalcWavelengthOffset.Text = "自动计算波长偏移量";
            simpleButtonAutoCalcWavelengthOffset.Click += this.SimpleButtonAutoCalcWavelengthOffset_Click;
            //
            // simpleButtonDowloadToDevice
            //
            simpleButtonDowloadToDevice.AutoSize = true;
            simpleButtonDowloadToDevice.Location = new Point(366, 3);
            simpleButtonDowloadToDevice.Margin = new Padding(8, 3, 3, 3);
            simpleButtonDowloadToDevice.Name = "simpleButtonDowloadToDevice";
            simpleButtonDowloadToDevice.Padding = new Padding(12, 0, 12, 0);
            simpleButtonDowloadToDevice.Size = new Size(91, 22);
            simpleButtonDowloadToDevice.TabIndex = 2;
            simpleButtonDowloadToDevice.Text = "下载至仪器";
            simpleButtonDowloadToDevice.Click += this.SimpleButtonDowloadToDevice_Click;
            //
            // xtraTabPageTransmittance
            //
            xtraTabPageTransmittance.Controls.Add(gridControlTransmittance);
            xtraTabPageTransmittance.Controls.Add(chartControlTransmittance);
            xtraTabPageTransmittance.Name = "xtraTabPageTransmittance";
            xtraTabPageTransmittance.Size = new Size(850, 440);
            xtraTabPageTransmittance.Text = "透过率验证";
            //
            // gridControlTransmittance
            //
            gridControlTransmittance.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            gridControlTransmittance.Location = new Point(3, 209);
            gridControlTransmittance.MainView = gridViewTransmittance;
            gridControlTransmittance.Name = "gridControlTransmittance";
            gridControlTransmittance.Size = new Size(845, 228);
            gridControlTransmittance.TabIndex = 5;
            gridControlTransmittance.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewTransmittance });
            //
            // gridViewTransmittance
            //
            gridViewTransmittance.Columns.AddRange(new GridColumn[] {
                gridColumnTransmittanceNumber,
                gridColumnTransmittanceName,
                gridColumnTransmittanceStandardAvgTrans,
                gridColumnTransmittanceStandardUPF,
                gridColumnTransmittanceMeasureAvgTrans,
                gridColumnTransmittanceMeasureUPF,
                gridColumnTransmittanceJudgmentCriteria,
                gridColumnTransmittanceResult});
            gridViewTransmittance.GridControl = gridControlTransmittance;
            gridViewTransmittance.Name = "gridViewTransmittance";
            gridViewTransmittance.OptionsBehavior.Editable = false;
            gridViewTransmittance.OptionsCustomization.AllowColumnMoving = false;
            gridViewTransmittance.OptionsCustomization.AllowFilter = false;
            gridViewTransmittance.OptionsCustomization.AllowGroup = false;
            gridViewTransmittance.OptionsCustomization.AllowSort = false;
            gridViewTransmittance.OptionsFilter.AllowFilterEditor = false;
            gridViewTransmittance.OptionsView.ShowGroupPanel = false;
            gridViewTransmittance.FocusedRowChanged += this.GridViewTransmittance_FocusedRowChanged;
            //
            // gridColumnTransmittanceNumber
            //
            gridColumnTransmittanceNumber.Caption = "序号";
            gridColumnTransmittanceNumber.FieldName = "Number";
            gridColumnTransmittanceNumber.MaxWidth = 72;
            gridColumnTransmittanceNumber.Name = "gridColumnTransmittanceNumber";
            gridColumnTransmittanceNumber.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            gridColumnTransmittanceNumber.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            gridColumnTransmittanceNumber.Visible = true;
            gridColumnTransmittanceNumber.VisibleIndex = 0;
            gridColumnTransmittanceNumber.Width = 46;
            //
            // gridColumnTransmittanceName
            //
            gridColumnTransmittanceName.Caption = "名称";
            gridColumnTransmittanceName.FieldName = "Name";
            gridColumnTransmittanceName.Name = "gridColumnTransmittanceName";
            gridColumnTransmittanceName.Visible = true;
            gridColumnTransmittanceName.VisibleIndex = 1;
            //
            // gridColumnTransmittanceStandardAvgTrans
            //
            gridColumnTransmittanceStandardAvgTrans.Caption = "标准平均透过率";
            gridColumnTransmittanceStandardAvgTrans.FieldName = "StandardAvgTrans";
            gridColumnTransmittanceStandardAvgTrans.Name = "gridColumnTransmittanceStandardAvgTrans";
            gridColumnTransmittanceStandardAvgTrans.Visible = true;
            gridColumnTransmittanceStandardAvgTrans.VisibleIndex = 2;
            //
            // gridColumnTransmittanceStandardUPF
            //
            gridColumnTransmittanceStandardUPF.Caption = "标准UPF";
            gridColumnTransmittanceStandardUPF.FieldName = "StandardUPF";
            gridColumnTransmittanceStandardUPF.Name = "gridColumnTransmittanceStandardUPF";
            gridColumnTransmittanceStandardUPF.Visible = true;
            gridColumnTransmittanceStandardUPF.VisibleIndex = 3;
            //
            // gridColumnTransmittanceMeasureAvgTrans
            //
            gridColumnTransmittanceMeasureAvgTrans.Caption = "测量平均透过率";
            gridColumnTransmittanceMeasureAvgTrans.FieldName = "MeasureAvgTrans";
            gridColumnTransmittanceMeasureAvgTrans.Name = "gridColumnTransmittanceMeasureAvgTrans";
            gridColumnTransmittanceMeasureAvgTrans.Visible = true;
            gridColumnTransmittanceMeasureAvgTrans.VisibleIndex = 4;
            //
            // gridColumnTransmittanceMeasureUPF
            //
            gridColumnTransmittanceMeasureUPF.Caption = "测量UPF";
            gridColumnTransmittanceMeasureUPF.FieldName = "MeasureUPF";
            gridColumnTransmittanceMeasureUPF.Name = "gridColumnTransmittanceMeasureUPF";
            gridColumnTransmittanceMeasureUPF.Visible = true;
            gridColumnTransmittanceMeasureUPF.VisibleIndex = 5;
            //
            // gridColumnTransmittanceJudgmentCriteria
            //
            gridColumnTransmittanceJudgmentCriteria.Caption = "判断标准(±)";
            gridColumnTransmittanceJudgmentCriteria.FieldName = "JudgmentCriteria";
            gridColumnTransmittanceJudgmentCriteria.Name = "gridColumnTransmittanceJudgmentCriteria";
            gridColumnTransmittanceJudgmentCriteria.Visible = true;
            gridColumnTransmittanceJudgmentCriteria.VisibleIndex = 6;
            //
            // gridColumnTransmittanceResult
            //
            gridColumnTransmittanceResult.Caption = "结果";
            gridColumnTransmittanceResult.FieldName = "Result";
            gridColumnTransmittanceResult.Name = "gridColumnTransmittanceResult";
            gridColumnTransmittanceResult.Visible = true;
            gridColumnTransmittanceResult.VisibleIndex = 7;
            //
            // chartControlTransmittance
            //
            chartControlTransmittance.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram2.EnableAxisXScrolling = true;
            xyDiagram2.EnableAxisXZooming = true;
            xyDiagram2.EnableAxisYScrolling = true;
            xyDiagram2.EnableAxisYZooming = true;
            chartControlTransmittance.Diagram = xyDiagram2;
            chartControlTransmittance.Legend.LegendID = -1;
            chartControlTransmittance.Location = new Point(3, 2);
            chartControlTransmittance.Name = "chartControlTransmittance";
            series2.Name = "Series 1";
            series2.SeriesID = 0;
            series2.View = lineSeriesView2;
            chartControlTransmittance.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series2 };
            chartControlTransmittance.Size = new Size(845, 200);
            chartControlTransmittance.TabIndex = 4;
            //
            // xtraTabPageUPF
            //
            xtraTabPageUPF.Controls.Add(gridControlUPF);
            xtraTabPageUPF.Controls.Add(chartControlUPF);
            xtraTabPageUPF.Name = "xtraTabPageUPF";
            xtraTabPageUPF.Size = new Size(850, 440);
            xtraTabPageUPF.Text = "UPF验证";
            //
            // gridControlUPF
            //
            gridControlUPF.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            gridControlUPF.Location = new Point(3, 209);
            gridControlUPF.MainView = gridViewUPF;
            gridControlUPF.Name = "gridControlUPF";
            gridControlUPF.Size = new Size(845, 228);
            gridControlUPF.TabIndex = 5;
            gridControlUPF.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewUPF });
            //
            // gridViewUPF
            //
            gridViewUPF.Columns.AddRange(new GridColumn[] {
                gridColumnUPFNumber,
                gridColumnUPFName,
                gridColumnUPFStandardAvgTrans,
                gridColumnUPFStandardUPF,
                gridColumnUPFMeasureAvgTrans,
                gridColumnUPFMeasureUPF,
                gridColumnUPFJudgmentCriteria,
                gridColumnUPFResult});
            gridViewUPF.GridControl = gridControlUPF;
            gridViewUPF.Name = "gridViewUPF";
            gridViewUPF.OptionsBehavior.Editable = false;
            gridViewUPF.OptionsCustomization.AllowColumnMoving = false;
            gridViewUPF.OptionsCustomization.AllowFilter = false;
            gridViewUPF.OptionsCustomization.AllowGroup = false;
            gridViewUPF.OptionsCustomization.AllowSort = false;
            gridViewUPF.OptionsFilter.AllowFilterEditor = false;
            gridViewUPF.OptionsView.ShowGroupPanel = false;
            gridViewUPF.FocusedRowChanged += this.GridViewUPF_FocusedRowChanged;
            //
            // gridColumnUPFNumber
            //
            gridColumnUPFNumber.Caption = "序号";
            gridColumnUPFNumber.FieldName = "Number";
            gridColumnUPFNumber.MaxWidth = 72;
            gridColumnUPFNumber.Name = "gridColumnUPFNumber";
            gridColumnUPFNumber.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            gridColumnUPFNumber.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            gridColumnUPFNumber.Visible = true;
            gridColumnUPFNumber.VisibleIndex = 0;
            gridColumnUPFNumber.Width = 46;
            //
            // gridColumnUPFName
            //
            gridColumnUPFName.Caption = "名称";
            gridColumnUPFName.FieldName = "Name";
            gridColumnUPFName.Name = "gridColumnUPFName";
            gridColumnUPFName.Visible = true;
            gridColumnUPFName.VisibleIndex = 1;
            //
            // gridColumnUPFStandardAvgTrans
            //
            gridColumnUPFStandardAvgTrans.Caption = "标准平均透过率";
            gridColumnUPFStandardAvgTrans.FieldName = "StandardAvgTrans";
            gridColumnUPFStandardAvgTrans.Name = "gridColumnUPFStandardAvgTrans";
            gridColumnUPFStandardAvgTrans.Visible = true;
            gridColumnUPFStandardAvgTrans.VisibleIndex = 2;
            //
            // gridColumnUPFStandardUPF
            //
            gridColumnUPFStandardUPF.Caption = "标准UPF";
            gridColumnUPFStandardUPF.FieldName = "StandardUPF";
            gridColumnUPFStandardUPF.Name = "gridColumnUPFStandardUPF";
            gridColumnUPFStandardUPF.Visible = true;
            gridColumnUPFStandardUPF.VisibleIndex = 3;
            //
            // gridColumnUPFMeasureAvgTrans
            //
            gridColumnUPFMeasureAvgTrans.Caption = "测量平均透过率";
            gridColumnUPFMeasureAvgTrans.FieldName = "MeasureAvgTrans";
            gridColumnUPFMeasureAvgTrans.Name = "gridColumnUPFMeasureAvgTrans";
            gridColumnUPFMeasureAvgTrans.Visible = true;
            gridColumnUPFMeasureAvgTrans.VisibleIndex = 4;
            //
            // gridColumnUPFMeasureUPF
            //
            gridColumnUPFMeasureUPF.Caption = "测量UPF";
            gridColumnUPFMeasureUPF.FieldName = "MeasureUPF";
            gridColumnUPFMeasureUPF.Name = "gridColumnUPFMeasureUPF";
            gridColumnUPFMeasureUPF.Visible = true;
            gridColumnUPFMeasureUPF.VisibleIndex = 5;
            //
            // gridColumnUPFJudgmentCriteria
            //
            gridColumnUPFJudgmentCriteria.Caption = "判定标准(＞)";
            gridColumnUPFJudgmentCriteria.FieldName = "JudgmentCriteria";
            gridColumnUPFJudgmentCriteria.Name = "gridColumnUPFJudgmentCriteria";
            gridColumnUPFJudgmentCriteria.Visible = true;
            gridColumnUPFJudgmentCriteria.VisibleIndex = 6;
            //
            // gridColumnUPFResult
            //
            gridColumnUPFResult.Caption = "结果";
            gridColumnUPFResult.FieldName = "Result";
            gridColumnUPFResult.Name = "gridColumnUPFResult";
            gridColumnUPFResult.Visible = true;
            gridColumnUPFResult.VisibleIndex = 7;
            //
            // chartControlUPF
            //
            chartControlUPF.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            xyDiagram3.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram3.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram3.EnableAxisXScrolling = true;
            xyDiagram3.EnableAxisXZooming = true;
            xyDiagram3.EnableAxisYScrolling = true;
            xyDiagram3.EnableAxisYZooming = true;
            chartControlUPF.Diagram = xyDiagram3;
            chartControlUPF.Legend.LegendID = -1;
            chartControlUPF.Location = new Point(3, 3);
            chartControlUPF.Name = "chartControlUPF";
            series3.Name = "Series 1";
            series3.SeriesID = 0;
            series3.View = lineSeriesView3;
            chartControlUPF.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series3 };
            chartControlUPF.Size = new Size(845, 200);
            chartControlUPF.TabIndex = 4;
            //
            // xtraTabPageBaseline
            //
            xtraTabPageBaseline.Controls.Add(gridControlBaseline);
            xtraTabPageBaseline.Controls.Add(chartControlBaseline);
            xtraTabPageBaseline.Name = "xtraTabPageBaseline";
            xtraTabPageBaseline.Size = new Size(850, 440);
            xtraTabPageBaseline.Text = "基线验证";
            //
            // gridControlBaseline
            //
            gridControlBaseline.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            gridControlBaseline.Location = new Point(3, 209);
            gridControlBaseline.MainView = gridViewBaseline;
            gridControlBaseline.Name = "gridControlBaseline";
            gridControlBaseline.Size = new Size(845, 228);
            gridControlBaseline.TabIndex = 5;
            gridControlBaseline.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewBaseline });
            //
            // gridViewBaseline
            //
            gridViewBaseline.Columns.AddRange(new GridColumn[] {
                gridColumnBaselineName,
                gridColumnBaselineMeasureValue,
                gridColumnBaselineJudgmentCriteria,
                gridColumnBaselineResult});
            gridViewBaseline.GridControl = gridControlBaseline;
            gridViewBaseline.Name = "gridViewBaseline";
            gridViewBaseline.OptionsBehavior.Editable = false;
            gridViewBaseline.OptionsCustomization.AllowColumnMoving = false;
            gridViewBaseline.OptionsCustomization.AllowFilter = false;
            gridViewBaseline.OptionsCustomization.AllowGroup = false;
            gridViewBaseline.OptionsCustomization.AllowSort = false;
            gridViewBaseline.OptionsFilter.AllowFilterEditor = false;
            gridViewBaseline.OptionsView.ShowGroupPanel = false;
            //
            // gridColumnBaselineName
            //
            gridColumnBaselineName.Caption = "名称";
            gridColumnBaselineName.FieldName = "Name";
            gridColumnBaselineName.Name = "gridColumnBaselineName";
            gridColumnBaselineName.Visible = true;
            gridColumnBaselineName.VisibleIndex = 0;
            //
            // gridColumnBaselineMeasureValue
            //
            gridColumnBaselineMeasureValue.Caption = "测量值";
            gridColumnBaselineMeasureValue.FieldName = "MeasureValue";
            gridColumnBaselineMeasureValue.Name = "gridColumnBaselineMeasureValue";
            gridColumnBaselineMeasureValue.Visible = true;
            gridColumnBaselineMeasureValue.VisibleIndex = 1;
            //
            // gridColumnBaselineJudgmentCriteria
            //
            gridColumnBaselineJudgmentCriteria.Caption = "判定标准";
            gridColumnBaselineJudgmentCriteria.FieldName = "JudgmentCriteria";
            gridColumnBaselineJudgmentCriteria.Name = "gridColumnBaselineJudgmentCriteria";
            gridColumnBaselineJudgmentCriteria.Visible = true;
            gridColumnBaselineJudgmentCriteria.VisibleIndex = 2;
            //
            // gridColumnBaselineResult
            //
            gridColumnBaselineResult.Caption = "结果";
            gridColumnBaselineResult.FieldName = "Result";
            gridColumnBaselineResult.Name = "gridColumnBaselineResult";
            gridColumnBaselineResult.Visible = true;
            gridColumnBaselineResult.VisibleIndex = 3;
            //
            // chartControlBaseline
            //
            chartControlBaseline.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            xyDiagram4.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram4.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram4.EnableAxisXScrolling = true;
            xyDiagram4.EnableAxisXZooming = true;
            xyDiagram4.EnableAxisYScrolling = true;
            xyDiagram4.EnableAxisYZooming = true;
            chartControlBaseline.Diagram = xyDiagram4;
            chartControlBaseline.Legend.LegendID = -1;
            chartControlBaseline.Location = new Point(3, 3);
            chartControlBaseline.Name = "chartControlBaseline";
            series4.Name = "Series 1";
            series4.SeriesID = 0;
            series4.View = lineSeriesView4;
            chartControlBaseline.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series4 };
            chartControlBaseline.Size = new Size(845, 200);
            chartControlBaseline.TabIndex = 4;
            //
            // simpleButtonCreateVerificationResult
            //
            simpleButtonCreateVerificationResult.AutoSize = true;
            simpleButtonCreateVerificationResult.Location = new Point(732, 3);
            simpleButtonCreateVerificationResult.Name = "simpleButtonCreateVerificationResult";
            simpleButtonCreateVerificationResult.Padding = new Padding(12, 0, 12, 0);
            simpleButtonCreateVerificationResult.Size = new Size(103, 22);
            simpleButtonCreateVerificationResult.TabIndex = 5;
            simpleButtonCreateVerificationResult.Text = "生成验证结果";
            simpleButtonCreateVerificationResult.Click += this.SimpleButtonCreateVerificationResult_Click;
            //
            // simpleButtonMeasure
            //
            simpleButtonMeasure.Location = new Point(657, 3);
            simpleButtonMeasure.Name = "simpleButtonMeasure";
            simpleButtonMeasure.Size = new Size(71, 22);
            simpleButtonMeasure.TabIndex = 6;
            simpleButtonMeasure.Text = "测量";
            simpleButtonMeasure.Click += this.SimpleButtonMeasure_Click;
            //
            // simpleButtonCalibration
            //
            simpleButtonCalibration.Location = new Point(499, 3);
            simpleButtonCalibration.Name = "simpleButtonCalibration";
            simpleButtonCalibration.Size = new Size(71, 22);
            simpleButtonCalibration.TabIndex = 7;
            simpleButtonCalibration.Text = "校准";
            simpleButtonCalibration.Click += this.SimpleButtonCalibration_Click;
            //
            // stackPanel1
            //
            stackPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            stackPanel1.Controls.Add(simpleButtonCreateVerificationResult);
            stackPanel1.Controls.Add(simpleButtonMeasure);
            stackPanel1.Controls.Add(simpleButtonAverageMeasure);
            stackPanel1.Controls.Add(simpleButtonCalibration);
            stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.RightToLeft;
            stackPanel1.Location = new Point(12, 3);
            stackPanel1.Name = "stackPanel1";
            stackPanel1.Size = new Size(848, 28);
            stackPanel1.TabIndex = 8;
            stackPanel1.UseSkinIndents = true;
            //
            // simpleButtonAverageMeasure
            //
            simpleButtonAverageMeasure.AutoSize = true;
            simpleButtonAverageMeasure.Location = new Point(574, 3);
            simpleButtonAverageMeasure.Name = "simpleButtonAverageMeasure";
            simpleButtonAverageMeasure.Padding = new Padding(12, 0, 12, 0);
            simpleButtonAverageMeasure.Size = new Size(79, 22);
            simpleButtonAverageMeasure.TabIndex = 8;
            simpleButtonAverageMeasure.Text = "平均测量";
            simpleButtonAverageMeasure.Click += SimpleButtonAverageMeasure_Click;
            //
            // FormInstrumentVerification
            //
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(878, 515);
            Controls.Add(stackPanel1);
            Controls.Add(xtraTabControl);
            Name = "FormInstrumentVerification";
            Text = "仪器验证";
            FormClosed += FormInstrumentVerification_FormClosed;
            ((System.ComponentModel.ISupportInitialize)xtraTabControl).EndInit();
            xtraTabControl.ResumeLayout(false);
            xtraTabPageWavelength.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControlWavelength).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridViewWavelength).EndInit();
            ((System.ComponentModel.ISupportInitialize)xyDiagram1).EndInit();
            ((System.ComponentModel.ISupportInitialize)lineSeriesView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)series1).EndInit();
            ((System.ComponentModel.ISupportInitialize)chartControlWavelength).EndInit();
            ((System.ComponentModel.ISupportInitialize)stackPanelWaveOffset).EndInit();
            stackPanelWaveOffset.ResumeLayout(false);
            stackPanelWaveOffset.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)spinEditSetWavelengthOffset.Properties).EndInit();
            xtraTabPageTransmittance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControlTransmittance).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridViewTransmittance).EndInit();
            ((System.ComponentModel.ISupportInitialize)xyDiagram2).EndInit();
            ((System.ComponentModel.ISupportInitialize)lineSeriesView2).EndInit();
            ((System.ComponentModel.ISupportInitialize)series2).EndInit();
            ((System.ComponentModel.ISupportInitialize)chartControlTransmittance).EndInit();
            xtraTabPageUPF.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControlUPF).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridViewUPF).EndInit();
            ((System.ComponentModel.ISupportInitialize)xyDiagram3).EndInit();
            ((System.ComponentModel.ISupportInitialize)lineSeriesView3).EndInit();
            ((System.ComponentModel.ISupportInitialize)series3).EndInit();
            ((System.ComponentModel.ISupportInitialize)chartControlUPF).EndInit();
            xtraTabPageBaseline.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControlBaseline).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridViewBaseline).EndInit();
            ((System.ComponentModel.ISupportInitialize)xyDiagram4).EndInit();
            ((System.ComponentModel.ISupportInitialize)lineSeriesView4).EndInit();
            ((System.ComponentModel.ISupportInitialize)series4).EndInit();
            ((System.ComponentModel.ISupportInitialize)chartControlBaseline).EndInit();
            ((System.ComponentModel.ISupportInitialize)stackPanel1).EndInit();
            stackPanel1.ResumeLayout(false);
            stackPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its SelectedTabPage decides which verification the measure and average-measure buttons
        /// act on.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageTransmittance;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageWavelength;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageUPF;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageBaseline;
        private SimpleButton simpleButtonCreateVerificationResult;
        private DevExpress.XtraCharts.ChartControl chartControlWavelength;
        private DevExpress.XtraGrid.GridControl gridControlWavelength;

        private DevExpress.XtraGrid.Views.Grid.GridView gridViewWavelength;

        private GridColumn gridColumnWavelengthNumber;
        private GridColumn gridColumnWavelengthStandardWavePark;
        private SimpleButton simpleButtonMeasure;
        private SimpleButton simpleButtonCalibration;
        private DevExpress.XtraGrid.GridControl gridControlTransmittance;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewTransmittance;
        private GridColumn gridColumnTransmittanceNumber;
        private GridColumn gridColumnTransmittanceName;
        private DevExpress.XtraCharts.ChartControl chartControlTransmittance;
        private DevExpress.XtraGrid.GridControl gridControlUPF;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewUPF;
        private GridColumn gridColumnUPFNumber;
        private GridColumn gridColumnUPFName;
        private DevExpress.XtraCharts.ChartControl chartControlUPF;
        private DevExpress.XtraGrid.GridControl gridControlBaseline;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewBaseline;

        private GridColumn gridColumnBaselineName;

        private DevExpress.XtraCharts.ChartControl chartControlBaseline;
        private GridColumn gridColumnWavelengthMeasureWavePark;
        private GridColumn gridColumnWavelengthJudgmentCriteria;
        private GridColumn gridColumnWavelengthResult;
        private GridColumn gridColumnTransmittanceStandardAvgTrans;
        private GridColumn gridColumnTransmittanceStandardUPF;
        private GridColumn gridColumnTransmittanceJudgmentCriteria;
        private GridColumn gridColumnTransmittanceMeasureAvgTrans;
        private GridColumn gridColumnTransmittanceMeasureUPF;
        private GridColumn gridColumnTransmittanceResult;
        private GridColumn gridColumnUPFStandardAvgTrans;
        private GridColumn gridColumnUPFStandardUPF;
        private GridColumn gridColumnUPFMeasureAvgTrans;
        private GridColumn gridColumnUPFMeasureUPF;
        private GridColumn gridColumnUPFJudgmentCriteria;
        private GridColumn gridColumnUPFResult;
        private GridColumn gridColumnBaselineMeasureValue;
        private GridColumn gridColumnBaselineJudgmentCriteria;
        private GridColumn gridColumnBaselineResult;
        private DevExpress.Utils.Layout.StackPanel stackPanelWaveOffset;
        /// <summary>
        /// Shared input for both setting the offset and downloading it to the device, and the
        /// target of the auto-calculated offset.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEditSetWavelengthOffset;
        private SimpleButton simpleButtonSetWavelengthOffset;
        private GridColumn gridColumnDiffValue;
        private SimpleButton simpleButtonDowloadToDevice;
        private SimpleButton simpleButtonAutoCalcWavelengthOffset;
        private GridColumn gridColumnAbsAvgDiffValue;
        /// <summary>
        /// Opens the average-measure dialog for the selected tab; unlike Measure it is not disabled
        /// when no scheme is loaded.
        /// </summary>
        private SimpleButton simpleButtonAverageMeasure;
    }
}
