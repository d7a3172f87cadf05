/*
 * Shows records read from the instrument and lets the user pick samples to hand back to the
 * caller. InitView localises the captions and binds grid columns to item properties. InitData
 * subscribes to the view model's UiState values, so the loading overlay, button states, both grids
 * and the focused sample row all follow the view model. The form drives the view model through
 * three actions: the refresh/stop button, changes to the focused sample row, and call-out of the
 * checked rows. When call-out completes, the form passes the reports to the owner's callback and
 * closes.
 */
using System;
using System.Windows.Forms;
using Globalization;
using Popups;
using UV_TransmittanceMeter.Data;
using UV_TransmittanceMeter.Data.Entity;

namespace UV_TransmittanceMeter.UI
{
    public partial class FormGetDeviceData : BaseForm
    {
        /// <summary>
        /// Holds all reading and selection state; the form only issues commands to it and reacts to
        /// its UiState.
        /// </summary>
        private ViewModelGetDeviceData _viewModel = new ViewModelGetDeviceData();
        /// <summary>
        /// Receives the called-out results; it may be null, so it is invoked with ?. below.
        /// </summary>
        private Action<System.Collections.Generic.List<SampleResult>> onCallOut;

        public FormGetDeviceData(Action<System.Collections.Generic.List<SampleResult>> onCallOut)
        {
            this.InitializeComponent();
            this.onCallOut = onCallOut;
        }

        protected override void InitView()
        {
            base.InitView();
            this.Text = "获取仪器端数据".ToMultiLanguage();
            this.simpleButtonRefresh.Text = "刷新".ToMultiLanguage();
            this.simpleButtonCallOut.Text = "调出".ToMultiLanguage();
            this.groupControlSample.Text = "测试样品记录".ToMultiLanguage();
            this.groupControlTest.Text = "样品详细数据".ToMultiLanguage();
            this.InitGridControlSampleResult();
            this.InitGridControlSingleMeasureResult();
        }

        protected override void InitData()
        {
            base.InitData();

            // Lets the view model ask questions through dialogs owned by this form and get back
            // the user's choice.
            this._viewModel.MessageAction = (string content, string title, DialogResult[] buttons, int delay) =>
            {
                return FormShowHelper.ShowMessage(content, title, buttons, delay, this);
            };
            // Item1 switches the overlay on or off; Item2, Item4 and Item3 are passed to
            // ShowLoading in that order.
            this._viewModel.UiState.Loading.OnChanged += (loading) =>
            {
                if (loading.Item1)
                {
                    LoadingHelper.ShowLoading(this, "", loading.Item2, loading.Item4, loading.Item3, null, true, true);
                }
                else
                {
                    LoadingHelper.CloseLoading();
                }
            };
            // While reading, the refresh button is relabelled as a stop button, and call-out stays
            // disabled until reading ends.
            this._viewModel.UiState.IsReading.OnChanged += (isReading) =>
            {
                this.simpleButtonRefresh.Text = isReading ? "停止".ToMultiLanguage() : "刷新".ToMultiLanguage();
                this.simpleButtonCallOut.Enabled = !isReading;
            };
            // Disables the refresh button while a stop is in progress, so it cannot be pressed
            // again until the stop finishes.
            this._viewModel.UiState.IsStoping.OnChanged += (isStoping) =>
            {
                this.simpleButtonRefresh.Enabled = !isStoping;
            };
            // Calls RefreshDataSource after the assignment so the grid redraws even when the view
            // model passes the same list instance again.
            this._viewModel.UiState.SampleResultItems.OnChanged += (items) =>
            {
                this.gridControlSample.DataSource = items;
                this.gridControlSample.RefreshDataSource();
            };
            // When the handle actually changes, this fires GridViewSample_FocusedRowChanged, which
            // sends the same index back to the view model.
            this._viewModel.UiState.SampleResultItemFocalIndex.OnChanged += (index) =>
            {
                this.gridViewSample.FocusedRowHandle = index;
            };
            this._viewModel.UiState.SingleMeasureResultItems.OnChanged += (items) =>
            {
                this.gridControlTest.DataSource = items;
                this.gridControlTest.RefreshDataSource();
            };
        }

        private void InitGridControlSampleResult()
        {
            this.gridColumnSampleNumber.Caption = "序号".ToMultiLanguage();
            this.gridColumnSampleName.Caption = "样品名称".ToMultiLanguage();
            this.gridColumnSampleStandard.Caption = "标准".ToMultiLanguage();
            this.gridColumnSampleAvgUPF.Caption = "平均UPF".ToMultiLanguage();
            this.gridColumnSampleUPFEvaluation.Caption = "UPF评价".ToMultiLanguage();
            this.gridColumnSampleCreateTime.Caption = "创建时间".ToMultiLanguage();

            // These names must match property names on the items in SampleResultItems, or the
            // columns stay empty.
            this.gridColumnSampleNumber.FieldName = "Number";
            this.gridColumnSampleName.FieldName = "Name";
            this.gridColumnSampleStandard.FieldName = "Standard";
            this.gridColumnSampleAvgUPF.FieldName = "AvgUPF";
            this.gridColumnSampleUPFEvaluation.FieldName = "UPFEvaluation";
            this.gridColumnSampleCreateTime.FieldName = "CreateTime";

            // Binds the current list now; later replacements arrive through the OnChanged
            // subscription made in InitData.
            this.gridControlSample.DataSource = this._viewModel.UiState.SampleResultItems.Value;
        }

        private void InitGridControlSingleMeasureResult()
        {
            this.gridColumnNumber.Caption = "序号".ToMultiLanguage();
            this.gridColumnTestName.Caption = "测试名称".ToMultiLanguage();
            this.gridColumnUPF.Caption = "UPF".ToMultiLanguage();
            this.gridColumnAvgTransSpectrum.Caption = "平均透过率".ToMultiLanguage();
            this.gridColumnUVA.Caption = "UVA透过率".ToMultiLanguage();
            this.gridColumnUVB.Caption = "UVB透过率".ToMultiLanguage();
            this.gridColumnUVACut.Caption = "UVA阻隔率".ToMultiLanguage();
            this.gridColumnUVBCut.Caption = "UVB阻隔率".ToMultiLanguage();
            this.gridColumnUVCut.Caption = "UV遮蔽率".ToMultiLanguage();
            this.gridColumnCreateTime.Caption = "创建时间".ToMultiLanguage();

            // These must match property names on the items in SingleMeasureResultItems.
            this.gridColumnNumber.FieldName = "Number";
            this.gridColumnTestName.FieldName = "TestName";
            this.gridColumnUPF.FieldName = "UPF";
            this.gridColumnAvgTransSpectrum.FieldName = "AvgTransSpectrum";
            this.gridColumnUVA.FieldName = "UVA";
            this.gridColumnUVB.FieldName = "UVB";
            this.gridColumnUVACut.FieldName = "UVACut";
            this.gridColumnUVBCut.FieldName = "UVBCut";
            this.gridColumnUVCut.FieldName = "UVCut";
            this.gridColumnCreateTime.FieldName = "CreateTime";

            this.gridControlTest.DataSource = this._viewModel.UiState.SingleMeasureResultItems.Value;
        }

        private void SimpleButtonRefresh_Click(object sender, EventArgs e)
        {
            // Runs for both labels of this button, so this call both starts and stops a read; the
            // view model decides which.
            this._viewModel.GetDeviceData();
        }

        private void GridViewSample_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // A negative handle (no row focused, e.g. after a new read empties the list) is not
            // passed on.
            if (e.FocusedRowHandle >= 0)
            {
                this._viewModel.ChangeSampleResultItemFocalIndex(e.FocusedRowHandle);
            }
        }

        private void SimpleButtonCallOut_Click(object sender, EventArgs e)
        {
            // Returns the handles of the checkbox-selected rows; the array may be empty.
            var indices = this.gridViewSample.GetSelectedRows();

            // The form closes only when the view model invokes this callback; if it never does,
            // the form stays open.
            this._viewModel.CallOut(indices, (reports) =>
            {
                this.onCallOut?.Invoke(reports);
                this.Close();
            });
        }

        private void FormGetDeviceData_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is blocked while a read runs; the user must stop the read first.
            if (this._viewModel.UiState.IsReading.Value)
            {
                FormShowHelper.ShowMessage("正在读取数据，请先停止", null, new DialogResult[] { DialogResult.Yes }, 0, this);
                e.Cancel = true;

                return;
            }

            // Setting Cancel explicitly to false clears any cancel request made earlier in the
            // closing chain.
            e.Cancel = false;
        }
    }
}
