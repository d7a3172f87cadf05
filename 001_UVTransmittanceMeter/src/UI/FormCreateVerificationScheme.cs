/*
 * Runs the dialog that builds a verification scheme. The dialog collects a name, a remark, a
 * standard, wavelength peaks, transmittance and UPF samples, and baseline limits. Each control
 * event only forwards its value to a view model that owns all scheme state. The view model reports
 * changes through UiState.OnPropertyChanged, and the form answers by updating a text box,
 * rebinding a grid or rebuilding a chart. The add buttons open child dialogs that are handed a
 * view model method as their callback, so new rows come back through those change notifications
 * rather than through this form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Popups;

namespace UV_TransmittanceMeter.UI
{
    public partial class FormCreateVerificationScheme : BaseForm
    {
        /// <summary>
        /// Holds all scheme state; the form keeps no copies and always reads current values from
        /// UiState.
        /// </summary>
        private readonly ViewModelCreateVerificationScheme _viewModel = new ViewModelCreateVerificationScheme();
        /// <summary>
        /// Handed to CreateVerificationScheme when Create is clicked; it receives the finished
        /// VerificationScheme.
        /// </summary>
        private readonly Action<Data.Entity.VerificationScheme> _action;

        public FormCreateVerificationScheme(Action<Data.Entity.VerificationScheme> action)
        {
            InitializeComponent();
            _action = action;
        }

        /// <summary>
        /// Replaces the designer's fixed captions with ToMultiLanguage results, then fills the text
        /// boxes from UiState and loads the standards list.
        /// </summary>
        protected override void InitView()
        {
            base.InitView();
            Text = Globalization.MultiLanguage.ToMultiLanguage("创建验证方案");
            labelControlName.Text = Globalization.MultiLanguage.ToMultiLanguage("名称");
            labelControlRemark.Text = Globalization.MultiLanguage.ToMultiLanguage("备注");
            labelControlStandard.Text = Globalization.MultiLanguage.ToMultiLanguage("标准");
            simpleButtonCreate.Text = Globalization.MultiLanguage.ToMultiLanguage("创建");
            xtraTabPageWavelength.Text = Globalization.MultiLanguage.ToMultiLanguage("波长验证");
            xtraTabPageTransmittance.Text = Globalization.MultiLanguage.ToMultiLanguage("透过率验证");
            xtraTabPageUPF.Text = Globalization.MultiLanguage.ToMultiLanguage("UPF验证");
            xtraTabPageBaseline.Text = Globalization.MultiLanguage.ToMultiLanguage("基线验证");
            simpleButtonAddWavelengthPeak.Text = Globalization.MultiLanguage.ToMultiLanguage("添加");
            simpleButtonAddTransmittanceVerificationSample.Text = Globalization.MultiLanguage.ToMultiLanguage("添加");
            simpleButtonAddUPFVerificationSample.Text = Globalization.MultiLanguage.ToMultiLanguage("添加");
            simpleButtonAddWavelengthPeak.Text = Globalization.MultiLanguage.ToMultiLanguage("添加");
            gridColumnWavelengthVerificationNumber.Caption = Globalization.MultiLanguage.ToMultiLanguage("序号");
            // Units and symbols such as (nm) and (±) are appended outside the lookup, so only the
            // words are passed to ToMultiLanguage.
            gridColumnWavelengthVerificationWavePark.Caption = $"{Globalization.MultiLanguage.ToMultiLanguage("标准吸收峰波长")}(nm)";
            gridColumnWavelengthVerificationJudgmentCriteria.Caption = $"{Globalization.MultiLanguage.ToMultiLanguage("判断标准")}(±)";

            gridColumnTransmittanceVerificationNumber.Caption = Globalization.MultiLanguage.ToMultiLanguage("序号");
            gridColumnTransmittanceVerificationName.Caption = Globalization.MultiLanguage.ToMultiLanguage("名称");
            gridColumnTransmittanceVerificationAvgTrans.Caption = Globalization.MultiLanguage.ToMultiLanguage("平均透过率");
            gridColumnTransmittanceVerificationUPF.Caption = Globalization.MultiLanguage.ToMultiLanguage("UPF");
            gridColumnTransmittanceVerificationJudgmentCriteria.Caption = $"{Globalization.MultiLanguage.ToMultiLanguage("判断标准")}(±)";

            gridColumnUPFVerificationNumber.Caption = Globalization.MultiLanguage.ToMultiLanguage("序号");
            gridColumnUPFVerificationName.Caption = Globalization.MultiLanguage.ToMultiLanguage("名称");
            gridColumnUPFVerificationAvgTrans.Caption = Globalization.MultiLanguage.ToMultiLanguage("平均透过率");
            gridColumnUPFVerificationUPF.Caption = Globalization.MultiLanguage.ToMultiLanguage("UPF");
            gridColumnUPFVerificationJudgmentCriteria.Caption = $"{Globalization.MultiLanguage.ToMultiLanguage("判断标准")}(±)";
            labelControlBaselineAvg.Text = $"{Globalization.MultiLanguage.ToMultiLanguage("基线平均值")}(±)";
            labelControlBaselineRMS.Text = $"{Globalization.MultiLanguage.ToMultiLanguage("基线RMS")}(＜)";
            labelControlBaselineJudgmentCriteria.Text = $"{Globalization.MultiLanguage.ToMultiLanguage("判断标准")}(%)";
            textEditName.Text = _viewModel.UiState.Name;
            textEditRemark.Text = _viewModel.UiState.Remark;
            InitComboBoxStandard();
        }

        protected override void InitData()
        {
            base.InitData();
            // Lets the view model show messages owned by this form without holding a reference to
            // any WinForms type.
            _viewModel.MessageAction = (content, title, buttons, delay) => FormShowHelper.ShowMessage(content, title, buttons, delay, this);
            // Invoke runs the handler on the form's thread, so a loading change raised from
            // another thread can still show or close the overlay.
            _viewModel.UiState.Loading.OnChanged += loading => Invoke(new Action(() =>
            {
                if (loading.isLoading)
                    LoadingHelper.ShowLoading(this, "", loading.message, loading.delayMSec, loading.canCancel);
                else
                    LoadingHelper.CloseLoading();
            }));
            // Unlike the loading handler, this one touches controls directly, so UiState must
            // raise it on the UI thread. Property names not listed here are ignored.
            _viewModel.UiState.OnPropertyChanged += propertyName =>
            {
                switch (propertyName)
                {
                    case nameof(_viewModel.UiState.Name):
                        textEditName.Text = _viewModel.UiState.Name;
                        break;
                    case nameof(_viewModel.UiState.Remark):
                        textEditRemark.Text = _viewModel.UiState.Remark;
                        break;
                    case nameof(_viewModel.UiState.WavelengthDataTable):
                        InitGridViewWavelength();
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
                }
            };
        }

        private void TextEditName_EditValueChanged(object sender, EventArgs e)
        {
            _viewModel.ChangeName(textEditName.Text);
        }

        private void TextEditRemark_EditValueChanged(object sender, EventArgs e)
        {
            _viewModel.ChangeRemark(textEditRemark.Text);
        }

        private void ComboBoxEditStandard_SelectedValueChanged(object sender, EventArgs e)
        {
            // The list holds only ComboBoxItem<EnumStandard> entries, so the cast holds whenever
            // an item is selected.
            var item = (Data.Entity.ComboBoxItem<Data.Entity.EnumStandard>)comboBoxEditStandard.SelectedItem;
            _viewModel.ChangeStandard(item.Value);
        }

        private void SimpleButtonAddWavelengthPeak_Click(object sender, EventArgs e)
        {
            // The dialog calls AddWavePark itself; the new row appears once the view model raises
            // WavelengthDataTable.
            FormShowHelper.ShowDialog(new FormAddWavePark(_viewModel.AddWavePark));
        }

        #region 透过率验证

        private void SimpleButtonAddTransmittanceVerificationSample_Click(object sender, EventArgs e)
        {
            // The standard is read at click time, so this open dialog never sees a later change of
            // standard.
            FormShowHelper.ShowDialog(new FormCreateVerificationSample(_viewModel.UiState.Standard, _viewModel.AddTransmittanceVerificationSample));
        }

        #endregion


        #region UPF验证

        private void SimpleButtonAddUPFVerificationSample_Click(object sender, EventArgs e)
        {
            // Uses the same sample dialog as the transmittance tab; only the callback differs, so
            // samples land in the UPF table instead.
            FormShowHelper.ShowDialog(new FormCreateVerificationSample(_viewModel.UiState.Standard, _viewModel.AddUpfVerificationSample));
        }

        #endregion

        #region 基线验证

        private void SpinEditBaselineAvgTrans_EditValueChanged(object sender, EventArgs e)
        {
            // SpinEdit holds a decimal, which is converted to the double the view model takes; the
            // designer starts it at 0.
            _viewModel.SetBaselineAvgTransmittanceCriteria((double)spinEditBaselineAvgTrans.Value);
        }

        private void SpinEditBaselineRMS_EditValueChanged(object sender, EventArgs e)
        {
            _viewModel.SetBaselineRMSCriteria((double)spinEditBaselineRMS.Value);
        }

        #endregion

        private void SimpleButtonCreate_Click(object sender, EventArgs e)
        {
            // The form stays open when creation returns false, keeping the entered data so it can
            // be corrected and submitted again.
            if (_viewModel.CreateVerificationScheme(_action)) Close();
        }

        #region 方法

        /// <summary>
        /// The handler is detached while the list is rebuilt, so clearing the items and selecting
        /// index 0 never reach ChangeStandard. Afterwards the view model keeps its own initial
        /// standard until the user picks one.
        /// </summary>
        private void InitComboBoxStandard()
        {
            comboBoxEditStandard.SelectedValueChanged -= ComboBoxEditStandard_SelectedValueChanged;
            comboBoxEditStandard.Properties.Items.Clear();
            // Each entry shows the enum value's description as its text and carries the value
            // itself. Enum.GetValues returns the values in ascending order of their underlying
            // numbers.
            comboBoxEditStandard.Properties.Items.AddRange(Enum.GetValues(typeof(Data.Entity.EnumStandard)).Cast<Data.Entity.EnumStandard>().Select(v => new Data.Entity.ComboBoxItem<Data.Entity.EnumStandard>(Tool.EnumEx.GetDescription(v), v)).ToArray());
            // Index 0 is therefore the member with the lowest underlying value.
            comboBoxEditStandard.SelectedIndex = 0;
            comboBoxEditStandard.SelectedValueChanged += ComboBoxEditStandard_SelectedValueChanged;
        }

        private void InitGridViewWavelength()
        {
            // Binds whatever table UiState holds now; RefreshDataSource redraws the grid even when
            // the same table instance is assigned again.
            gridControlWavelength.DataSource = _viewModel.UiState.WavelengthDataTable;
            gridControlWavelength.RefreshDataSource();
        }

        private void InitGridViewTransmittance()
        {
            gridControlTransmittance.DataSource = _viewModel.UiState.TransmittanceDataTable;
            gridControlTransmittance.RefreshDataSource();
        }

        private void InitChartTransmittance()
        {
            // Clearing first makes each notification replace the plotted series instead of adding
            // to them. On the first call this also removes the designer's placeholder "Series 1".
            chartControlTransmittance.Series.Clear();
            foreach (var series in _viewModel.UiState.TransmittanceSeries)
            {
                chartControlTransmittance.Series.Add(series);
            }

            chartControlTransmittance.Refresh();
        }

        private void InitGridViewUpf()
        {
            gridControlUPF.DataSource = _viewModel.UiState.UpfDataTable;
            gridControlUPF.RefreshDataSource();
        }

        private void InitChartUpf()
        {
            // Same replace-not-append rule as the transmittance chart, fed from UpfSeries.
            chartControlUPF.Series.Clear();
            foreach (var series in _viewModel.UiState.UpfSeries)
            {
                chartControlUPF.Series.Add(series);
            }

            chartControlUPF.Refresh();
        }

        #endregion
    }
}
