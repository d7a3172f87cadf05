/*
 * Hosts a dialog that reads sample records through a view model and shows them in two read-only
 * grids, samples on top and per-measurement details below. InitData subscribes to the view model's
 * observable UI state, so the buttons, loading overlay and grids follow its changes. Focus changes
 * in the sample grid go back to the view model, which fills the detail grid. Checked sample rows
 * are handed to the caller's callback through CallOut, and the form closes once that callback
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using UV_TransmittanceMeter.Data.Entity;
using static Popups.LoadingHelper;

namespace UV_TransmittanceMeter.UI
{
    public partial class FormGetDeviceData : BaseForm
    {
        /// <summary>
        /// Holds all reading state for this dialog; the form only mirrors its UiState values and
        /// forwards user actions to it.
        /// </summary>
        private ViewModelGetDeviceData _viewModel = new ViewModelGetDeviceData();
        /// <summary>
        /// Supplied by the opener; may be null, which the null-conditional call at CallOut
        /// tolerates.
        /// </summary>
        private Action<List<SampleResult>> onCallOut;

        public FormGetDeviceData(Action<List<SampleResult>> onCallOut)
        {
            InitializeComponent();

            this.onCallOut = onCallOut;
        }

        protected override void InitView()
        {
            base.InitView();

            InitGridControlSampleResult();

            InitGridControlSingleMeasureResult();
        }

        protected override void InitData()
        {
            base.InitData();


            // Messages are marshalled through Invoke so the view model can raise them from a
            // thread other than the UI thread.
            _viewModel.MessageAction = (content, title, buttons, delay) =>
            {
                Invoke(new Action(() =>
                {
                    FormShowHelper.ShowMessage(content, title, buttons, delay,this);
                }));
            };

            // The tuple's first item switches the overlay on or off; the other three are passed to
            // ShowLoading in the order Item2, Item4, Item3.
            _viewModel.UiState.Loading.OnChanged += loading =>
            {
                if (loading.Item1)
                {
                    ShowLoading(this, "", loading.Item2, loading.Item4, loading.Item3, null, true, true);
                }
                else
                {
                    CloseLoading();
                }
            };

            // While reading, the Refresh button becomes the stop button and call-out is blocked,
            // so no selection is taken from a list still being filled.
            _viewModel.UiState.IsReading.OnChanged += isReading =>
                {
                    //刷新
                    simpleButtonRefresh.Text = isReading ? "停止" : "刷新";
                    //调出
                    simpleButtonCallOut.Enabled = !isReading;
                };

            // Disabling Refresh during a stop keeps a second click from landing before the stop
            // finishes.
            _viewModel.UiState.IsStoping.OnChanged += isStoping =>
            {
                simpleButtonRefresh.Enabled = !isStoping;
            };

            // RefreshDataSource makes the grid redraw even when the same list instance is assigned
            // again.
            _viewModel.UiState.SampleResultItems.OnChanged += items =>
            {
                gridControlSample.DataSource = items;
                gridControlSample.RefreshDataSource();
            };

            _viewModel.UiState.SampleResultItemFocalIndex.OnChanged += index =>
            {
                gridViewSample.FocusedRowHandle = index;
            };

            _viewModel.UiState.SingleMeasureResultItems.OnChanged += items =>
                 {
                     gridControlTest.DataSource = items;
                     gridControlTest.RefreshDataSource();
                 };
        }

        /// <summary>
        /// Column field names come from nameof and replace the designer's values, so a renamed
        /// property breaks the build rather than blanking a column.
        /// </summary>
        private void InitGridControlSampleResult()
        {
            gridColumnSampleNumber.FieldName = nameof(SampleResultItem.Number);
            gridColumnSampleName.FieldName = nameof(SampleResultItem.Name);
            gridColumnSampleStandard.FieldName = nameof(SampleResultItem.Standard);
            gridColumnSampleAvgUPF.FieldName = nameof(SampleResultItem.AvgUPF);
            gridColumnSampleUPFEvaluation.FieldName = nameof(SampleResultItem.UPFEvaluation);
            gridColumnSampleCreateTime.FieldName = nameof(SampleResultItem.CreateTime);

            gridControlSample.DataSource = _viewModel.UiState.SampleResultItems.Value;
        }

        private void InitGridControlSingleMeasureResult()
        {
            gridColumnNumber.FieldName = nameof(SingleMeasureResultItem.Number);
            gridColumnTestName.FieldName = nameof(SingleMeasureResultItem.TestName);
            gridColumnUPF.FieldName = nameof(SingleMeasureResultItem.UPF);
            gridColumnAvgTransSpectrum.FieldName = nameof(SingleMeasureResultItem.AvgTransSpectrum);
            gridColumnUVA.FieldName = nameof(SingleMeasureResultItem.UVA);
            gridColumnUVB.FieldName = nameof(SingleMeasureResultItem.UVB);
            gridColumnUVACut.FieldName = nameof(SingleMeasureResultItem.UVACut);
            gridColumnUVBCut.FieldName = nameof(SingleMeasureResultItem.UVBCut);
            gridColumnUVCut.FieldName = nameof(SingleMeasureResultItem.UVCut);
            gridColumnCreateTime.FieldName = nameof(SingleMeasureResultItem.CreateTime);

            gridControlTest.DataSource = _viewModel.UiState.SingleMeasureResultItems.Value;
        }

        /// <summary>
        /// The handler does not check IsReading, so switching between starting and stopping rests
        /// with GetDeviceData.
        /// </summary>
        private void SimpleButtonRefresh_Click(object sender, EventArgs e)
        {
            _viewModel.GetDeviceData();
        }

        private void GridViewSample_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // A negative handle (no row focused, e.g. after a new read empties the list) is not
            // passed on.
            if (e.FocusedRowHandle >= 0)
            {
                _viewModel.ChangeSampleResultItemFocalIndex(e.FocusedRowHandle);
            }
        }

        private void SimpleButtonCallOut_Click(object sender, EventArgs e)
        {
            // These are the row handles of the check-box-selected rows, not the focused row.
            int[] indexs = gridViewSample.GetSelectedRows();

            // The callback passes the chosen results to the opener first and only then closes the
            // dialog.
            _viewModel.CallOut(indexs, sampleResults =>
            {
                onCallOut?.Invoke(sampleResults);
                Close();
            });
        }

        private void FormGetDeviceData_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while a read is running; the user has to press the button,
            // labelled Stop at that point, before the form can close.
            if (_viewModel.UiState.IsReading.Value)
            {
               FormShowHelper.ShowMessage("正在读取数据，请先停止",null,new DialogResult[] { DialogResult.Yes},0,this);

               
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }
        }
    }
}
