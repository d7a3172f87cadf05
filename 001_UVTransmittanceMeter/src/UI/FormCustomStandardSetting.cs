/*
 * Lets the user pick a solar spectrum, an erythema coefficient and a UPF evaluation standard from
 * EnumStandard values, and set UVA, UVB and UV wavelength ranges in nm. InitView localizes the
 * captions and then fills each control from the view model's UiState. After that, each control's
 * change handler writes its new value straight back into the same UiState, so edits pile up there
 * until Save hands them to the view model. The dialog closes with DialogResult.OK only when Save
 * returns an empty or null message and throws nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid.Rows;
using Globalization;
using UV_TransmittanceMeter.Data.Entity;
using UV_TransmittanceMeter.Tool;

namespace UV_TransmittanceMeter.UI
{
    public partial class FormCustomStandardSetting : BaseForm
    {
        /// <summary>
        /// One view model per form instance; its UiState is both the source of the initial control
        /// values and the target of every change handler.
        /// </summary>
        private readonly ViewModelCustomStandardSetting _viewModel = new ViewModelCustomStandardSetting();

        public FormCustomStandardSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runtime captions come from MultiLanguage keys and replace the designer texts; the
        /// controls are filled only after the base class has set up the view.
        /// </summary>
        protected override void InitView()
        {
            base.InitView();

            Text                                = MultiLanguage.ToMultiLanguage("自定义标准设置");
            labelControlSumSpectrum.Text        = MultiLanguage.ToMultiLanguage("选择太阳光谱");
            labelControlErythemaCoefficient.Text= MultiLanguage.ToMultiLanguage("选择红斑系数");
            labelControlUpfEvaluation.Text      = MultiLanguage.ToMultiLanguage("选择UPF评价标准");
            labelControlUvaRange.Text           = MultiLanguage.ToMultiLanguage("UVA波长范围(nm)");
            labelControlUvbRangl.Text           = MultiLanguage.ToMultiLanguage("UVB波长范围(nm)");
            labelControlUpfRangl.Text           = MultiLanguage.ToMultiLanguage("UV波长范围(nm)");
            labelControlMax.Text                = MultiLanguage.ToMultiLanguage("最大");
            labelControlMin.Text                = MultiLanguage.ToMultiLanguage("最小");
            simpleButtonSave.Text               = MultiLanguage.ToMultiLanguage("保存");
            simpleButtonCancel.Text             = MultiLanguage.ToMultiLanguage("取消");

            InitComboBoxSumSpectrum();
            InitComboBoxErythemaCoefficient();
            InitComboBoxUpfEvaluation();
            InitSpinEdit();
        }

        protected override void InitData()
        {
            base.InitData();
        }

        /// <summary>
        /// Lists every EnumStandard value except CUSTOM, wherever CUSTOM sits in the enum, and
        /// preselects the entry that matches UiState.SumSpectrum.
        /// </summary>
        private void InitComboBoxSumSpectrum()
        {
            var comboBoxItems = Enum.GetValues(typeof(EnumStandard)).Cast<EnumStandard>()
                                    .Where(x => x != EnumStandard.CUSTOM)
                                    .Select(x => new ComboBoxItem<EnumStandard>(MultiLanguage.ToMultiLanguage(x.GetDescription()), x));

            // The lazy sequence is enumerated twice, here and in ToArray below, so the two lists
            // hold separate item objects. The index still lines up because both passes yield the
            // same order. FindIndex gives -1 when no entry matches.
            var index = comboBoxItems.ToList()
                                    .FindIndex(x => x.Value == _viewModel.UiState.SumSpectrum);

            this.comboBoxEditSumSpectrum.Properties.Items.AddRange(comboBoxItems.ToArray());
            // Setting SelectedIndex after AddRange can raise SelectedValueChanged, which writes
            // the same value back into UiState.
            this.comboBoxEditSumSpectrum.SelectedIndex = index;
        }
        /// <summary>
        /// Unlike the solar spectrum list, TakeWhile stops at the first CUSTOM value, so any enum
        /// values declared after it are left out of this list.
        /// </summary>
        private void InitComboBoxErythemaCoefficient()
        {
            var comboBoxItems = Enum.GetValues(typeof(EnumStandard)).Cast<EnumStandard>()
                                    .TakeWhile(x => x != EnumStandard.CUSTOM)
                                    .Select(x => new ComboBoxItem<EnumStandard>(MultiLanguage.ToMultiLanguage(x.GetDescription()), x));

            var index = comboBoxItems.ToList()
                                    .FindIndex(x => x.Value == _viewModel.UiState.ErythemaCoefficient);

            this.comboBoxEditErythemaCoefficient.Properties.Items.AddRange(comboBoxItems.ToArray());
            this.comboBoxEditErythemaCoefficient.SelectedIndex = index;
        }

        /// <summary>
        /// Built the same way as the erythema list, with TakeWhile, and preselected from
        /// UiState.UpfEvaluation.
        /// </summary>
        private void InitComboBoxUpfEvaluation()
        {
            var comboBoxItems = Enum.GetValues(typeof(EnumStandard)).Cast<EnumStandard>()
                                    .TakeWhile(x => x != EnumStandard.CUSTOM)
                                    .Select(x => new ComboBoxItem<EnumStandard>(MultiLanguage.ToMultiLanguage(x.GetDescription()), x));

            var index = comboBoxItems.ToList()
                                    .FindIndex(x => x.Value == _viewModel.UiState.UpfEvaluation);

            this.comboBoxEditUpfEvaluation.Properties.Items.AddRange(comboBoxItems.ToArray());
            this.comboBoxEditUpfEvaluation.SelectedIndex = index;
        }

        /// <summary>
        /// The handlers are detached while limits and initial values are applied, so this setup
        /// does not write back into UiState. They are reattached at the end, so only user edits
        /// reach UiState.
        /// </summary>
        private void InitSpinEdit()
        {
            this.spinEditUvaMin.ValueChanged -= SpinEditUvaMin_ValueChanged;
            this.spinEditUvaMax.ValueChanged -= SpinEditUvaMax_ValueChanged;
            this.spinEditUvbMin.ValueChanged -= SpinEditUvbMin_ValueChanged;
            this.spinEditUvbMax.ValueChanged -= SpinEditUvbMax_ValueChanged;
            this.spinEditUpfMin.ValueChanged -= SpinEditUpfMin_ValueChanged;
            this.spinEditUpfMax.ValueChanged -= SpinEditUpfMax_ValueChanged;

            // All six editors share the same 250–500 range, and the same limits apply to both the
            // start and the end of each band.
            this.spinEditUvaMin.Properties.MaxValue = 500m;
            this.spinEditUvaMin.Properties.MinValue = 250m;
            this.spinEditUvaMax.Properties.MaxValue = 500m;
            this.spinEditUvaMax.Properties.MinValue = 250m;
            this.spinEditUvbMin.Properties.MaxValue = 500m;
            this.spinEditUvbMin.Properties.MinValue = 250m;
            this.spinEditUvbMax.Properties.MaxValue = 500m;
            this.spinEditUvbMax.Properties.MinValue = 250m;
            this.spinEditUpfMin.Properties.MaxValue = 500m;
            this.spinEditUpfMin.Properties.MinValue = 250m;
            this.spinEditUpfMax.Properties.MaxValue = 500m;
            this.spinEditUpfMax.Properties.MinValue = 250m;

            // UiState holds doubles while SpinEdit works in decimal, hence the casts here and the
            // reverse casts in the handlers.
            this.spinEditUvaMin.Value           = (decimal)_viewModel.UiState.UVA_WaveStart;
            this.spinEditUvaMax.Value           = (decimal)_viewModel.UiState.UVA_WaveEnd;
            this.spinEditUvbMin.Value           = (decimal)_viewModel.UiState.UVB_WaveStart;
            this.spinEditUvbMax.Value           = (decimal)_viewModel.UiState.UVB_WaveEnd;
            this.spinEditUpfMin.Value           = (decimal)_viewModel.UiState.UV_WaveStart;
            this.spinEditUpfMax.Value           = (decimal)_viewModel.UiState.UV_WaveEnd;

            this.spinEditUvaMin.ValueChanged    += SpinEditUvaMin_ValueChanged;
            this.spinEditUvaMax.ValueChanged    += SpinEditUvaMax_ValueChanged;
            this.spinEditUvbMin.ValueChanged    += SpinEditUvbMin_ValueChanged;
            this.spinEditUvbMax.ValueChanged    += SpinEditUvbMax_ValueChanged;
            this.spinEditUpfMin.ValueChanged    += SpinEditUpfMin_ValueChanged;
            this.spinEditUpfMax.ValueChanged    += SpinEditUpfMax_ValueChanged;
        }

        /// <summary>
        /// The three combo handlers cast SelectedItem to ComboBoxItem&lt;EnumStandard&gt; and store
        /// its enum value in the matching UiState field.
        /// </summary>
        private void ComboBoxEditSumSpectrum_SelectedValueChanged(object sender, EventArgs e)
        {
            _viewModel.UiState.SumSpectrum = ((ComboBoxItem<EnumStandard>)this.comboBoxEditSumSpectrum.SelectedItem).Value;
        }

        private void ComboBoxEditErythemaCoefficient_SelectedValueChanged(object sender, EventArgs e)
        {
            _viewModel.UiState.ErythemaCoefficient = ((ComboBoxItem<EnumStandard>)this.comboBoxEditErythemaCoefficient.SelectedItem).Value;
        }

        private void ComboBoxEditUpfEvaluation_SelectedValueChanged(object sender, EventArgs e)
        {
            _viewModel.UiState.UpfEvaluation = ((ComboBoxItem<EnumStandard>)this.comboBoxEditUpfEvaluation.SelectedItem).Value;
        }

        /// <summary>
        /// Each spin handler copies one editor into one UiState field. The "Upf" editors feed
        /// UV_WaveStart and UV_WaveEnd.
        /// </summary>
        private void SpinEditUvaMin_ValueChanged(object sender, EventArgs e)
        {
            _viewModel.UiState.UVA_WaveStart = (double)spinEditUvaMin.Value;
        }

        private void SpinEditUvaMax_ValueChanged(object sender, EventArgs e)
        {
            _viewModel.UiState.UVA_WaveEnd = (double)spinEditUvaMax.Value;
        }

        private void SpinEditUvbMin_ValueChanged(object sender, EventArgs e)
        {
            _viewModel.UiState.UVB_WaveStart = (double)spinEditUvbMin.Value;
        }

        private void SpinEditUvbMax_ValueChanged(object sender, EventArgs e)
        {
            _viewModel.UiState.UVB_WaveEnd = (double)spinEditUvbMax.Value;
        }

        private void SpinEditUpfMin_ValueChanged(object sender, EventArgs e)
        {
            _viewModel.UiState.UV_WaveStart = (double)spinEditUpfMin.Value;
        }

        private void SpinEditUpfMax_ValueChanged(object sender, EventArgs e)
        {
            _viewModel.UiState.UV_WaveEnd = (double)spinEditUpfMax.Value;
        }

        /// <summary>
        /// Save reports problems in two ways: a non-empty returned string is shown as is, and any
        /// exception becomes one generic localized message. In both cases the form stays open so
        /// the user can correct the values.
        /// </summary>
        private void SimpleButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                var result = _viewModel.Save();
                if (!string.IsNullOrEmpty(result))
                {
                    FormShowHelper.ShowMessage(result);
                    return;
                }
            }
            catch (Exception)
            {
                FormShowHelper.ShowMessage(MultiLanguage.ToMultiLanguage("保存失败"));
                return;
            }

            // DialogResult is set before Close so the caller sees OK only on a successful save.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Closes without calling Save. Edits already written to UiState stay in this form's view
        /// model but are not persisted here.
        /// </summary>
        private void SimpleButtonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }

}
