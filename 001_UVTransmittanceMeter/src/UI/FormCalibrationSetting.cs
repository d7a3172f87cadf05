/*
 * Shows and edits the calibration interval, which the view model holds in seconds. The editor
 * displays it as days and hours, and Apply converts it back to seconds and closes the form.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using UV_TransmittanceMeter.Data.Entity;
using Globalization;

namespace UV_TransmittanceMeter.UI
{
    public partial class FormCalibrationSetting : BaseForm
    {
        private readonly ViewModelCalibrationSetting _viewModel = new ViewModelCalibrationSetting();
        public FormCalibrationSetting()
        {
            InitializeComponent();
        }

        protected override void InitView()
        {
            base.InitView();
            Text = MultiLanguage.ToMultiLanguage("校准设置");
            labelControlCalibrationInterval.Text = MultiLanguage.ToMultiLanguage("校准时间间隔");
            simpleButtonApply.Text = MultiLanguage.ToMultiLanguage("应用");
            // Integer division splits the seconds: 129600 gives 1 day and 129600/3600 % 24 = 12
            // hours. Minutes and seconds are dropped.
            var totalDays = _viewModel.UiState.CalibrationIntervalTime.Value / (60 * 60 * 24);
            var totalHours = _viewModel.UiState.CalibrationIntervalTime.Value / (60 * 60) % 24;
            timeSpanEdit.EditValue = new TimeSpan(totalDays, totalHours, 0, 0);
        }

        protected override void InitData()
        {
            base.InitData();

        }

        private void SimpleButtonApply_Click(object sender, EventArgs e)
        {
            // Converts the edited span back to whole seconds, so 1 day 12 hours is saved as
            // 129600.
            _viewModel.Apply((int)((TimeSpan)timeSpanEdit.EditValue).TotalSeconds);
            Close();
        }
    }
}
