/*
 * A dialog that runs repeated measurements through its view model and shows each run's results,
 * the averaged result and chart series, then passes the averaged result to the caller's callback
 * when the user finishes. The constructor stores the callback, sets the measurement standard and
 * localizes the captions. InitData subscribes to the view model's loading and property-change
 * events. Those events drive all later screen updates: the grids and the chart are rebuilt only
 * when the view model reports a change.
 */
using DevExpress.XtraCharts;
using Globalization;
using System;
using System.Windows.Forms;
using UV_TransmittanceMeter.Data.Entity;

namespace UV_TransmittanceMeter.UI
{
    public partial class FormAverageMeasure : BaseForm
    {
        private readonly ViewModelAverageMeasure _viewModel = new ViewModelAverageMeasure();
        /// <summary>
        /// Callback that receives the averaged result when Done is clicked; it may be null.
        /// </summary>
        private Action<MeasureResult> _action;
        public FormAverageMeasure(EnumStandard standard, Action<MeasureResult> action)
        {
            InitializeComponent();
            _action = action;
            _viewModel.Standard = standard;
            Text = MultiLanguage.ToMultiLanguage("平均测量");
            groupControlMultiple.Text = MultiLanguage.ToMultiLanguage("多次测量结果");
            groupControlAverage.Text = MultiLanguage.ToMultiLanguage("平均测量结果");
            gridColumnMultipleNumber.Caption = MultiLanguage.ToMultiLanguage("序号");
            gridColumnAverageAvgTrans.Caption = MultiLanguage.ToMultiLanguage("平均透过率");
            gridColumnMultipleAvgTrans.Caption = MultiLanguage.ToMultiLanguage("平均透过率");
            simpleButtonMeasure.Text = MultiLanguage.ToMultiLanguage("测量");
            simpleButtonDone.Text = MultiLanguage.ToMultiLanguage("完成");
        }

        protected override void InitView()
        {
            base.InitView();
            // Done starts out enabled or disabled from the view model's state and is updated later
            // through the IsEnableDone property-change event.
            simpleButtonDone.Enabled = _viewModel.UiState.IsEnableDone;
        }
        protected override void InitData()
        {
            base.InitData();
            // Lets the view model show message boxes owned by this form without holding a
            // reference to the form.
            _viewModel.MessageAction = (content, title, buttons, delay) =>
            {
                return FormShowHelper.ShowMessage(content, title, buttons, delay, this);
            };
            _viewModel.UiState.Loading.OnChanged += loading =>
            {
                // Invoke needs a live window handle, so events that arrive before the handle
                // exists or after disposal are dropped.
                if (IsDisposed || !IsHandleCreated)
                {
                    return;
                }
                Invoke(new Action(() =>
                {
                    // Item1 chooses show or close; the other items are passed to ShowLoading in
                    // the order Item2, Item4, Item3.
                    if (loading.Item1)
                        Popups.LoadingHelper.ShowLoading(this, "", loading.Item2, loading.Item4, loading.Item3);
                    else
                        Popups.LoadingHelper.CloseLoading();
                }));
            };
            // The names are matched as exact strings, and any other property name is ignored.
            _viewModel.UiState.OnPropertyChanged += propertyName =>
            {
                if(propertyName == "IsEnableDone")
                {
                    simpleButtonDone.Enabled = _viewModel.UiState.IsEnableDone;
                }
                else if(propertyName == "DataTableMultiple")
                {
                    InitGridViewMultiple();
                }
                else if(propertyName == "DataTableAverage")
                {
                    InitGridViewAverage();
                }
                else if(propertyName == "SeriesList")
                {
                    InitChart();
                }
            };
        }

        private void InitChart()
        {
            // Clearing first makes the new series replace the old ones instead of being added to
            // them.
            chartControl.Series.Clear();
            chartControl.Series.AddRange(_viewModel.UiState.SeriesList.ToArray());
        }

        private void InitGridViewMultiple()
        {
            gridControlMultiple.DataSource = _viewModel.UiState.DataTableMultiple;
            // Makes the grid read the table again after binding.
            gridControlMultiple.RefreshDataSource();
        }

        private void InitGridViewAverage()
        {
            gridControlAverage.DataSource = _viewModel.UiState.DataTableAverage;
            gridControlAverage.RefreshDataSource();
        }

        private void SimpleButtonMeasure_Click(object sender, EventArgs e)
        {
            _viewModel.Measure();
        }

        private void SimpleButtonDone_Click(object sender, EventArgs e)
        {
            // Close runs even when no callback was given.
            _action?.Invoke(_viewModel.GetAverageMeasureResult());
            Close();
        }
    }
}
