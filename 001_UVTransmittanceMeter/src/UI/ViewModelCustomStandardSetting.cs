/*
 * Lets the user edit the custom calculation standard held in the shared application config and
 * write it back. The constructor copies every field of
 * AppConfig.Instance.CustomStandardConfig.Value into UiState. Edits change only UiState, and Save
 * checks the three band ranges before storing a newly built config object in one assignment.
 */
using System.Windows.Forms;
using Globalization;
using UV_TransmittanceMeter.App;
using UV_TransmittanceMeter.Data.Entity;

namespace UV_TransmittanceMeter.UI
{
    public class ViewModelCustomStandardSetting
    {
        /// <summary>
        /// UI状态
        /// </summary>
        public readonly UIState UiState = new UIState();
        /// <summary>
        /// 自定义计算标准配置
        /// </summary>
        private readonly AppConfig _appConfig = AppConfig.Instance;

        public ViewModelCustomStandardSetting()
        {
            var customStandardConfig = _appConfig.CustomStandardConfig.Value;

            // K1, K2 and K3 map to SumSpectrum, ErythemaCoefficient and UpfEvaluation, and Save
            // writes them back with the same mapping.
            UiState.SumSpectrum = customStandardConfig.K1;
            UiState.ErythemaCoefficient = customStandardConfig.K2;
            UiState.UpfEvaluation = customStandardConfig.K3;
            UiState.UVA_WaveStart = customStandardConfig.UVA_WaveStart;
            UiState.UVA_WaveEnd = customStandardConfig.UVA_WaveEnd;
            UiState.UVB_WaveStart = customStandardConfig.UVB_WaveStart;
            UiState.UVB_WaveEnd = customStandardConfig.UVB_WaveEnd;
            UiState.UV_WaveStart = customStandardConfig.UV_WaveStart;
            UiState.UV_WaveEnd = customStandardConfig.UV_WaveEnd;
        }

        public string Save()
        {
            // Problems are returned as a message instead of thrown; the first failing band is
            // reported and nothing is saved. A start equal to its end passes, and only a start
            // above its end fails, so UVA 400 to 315 is rejected.
            if (UiState.UVA_WaveStart > UiState.UVA_WaveEnd)
            {
                return "UVA波段范围最大值必须大于UVA波段最小值".ToMultiLanguage();
            }

            if (UiState.UVB_WaveStart > UiState.UVB_WaveEnd)
            {
                return "UVB波段范围最大值必须大于UVB波段最小值".ToMultiLanguage();
            }

            if (UiState.UV_WaveStart > UiState.UV_WaveEnd)
            {
                return "UV波段范围最大值必须大于UV波段最小值".ToMultiLanguage();
            }

            // A new object replaces the stored one instead of being edited in place, so a failed
            // check leaves the old config untouched.
            CustomStandardConfig customStandardConfig = new CustomStandardConfig()
            {
                K1 = UiState.SumSpectrum,
                K2 = UiState.ErythemaCoefficient,
                K3 = UiState.UpfEvaluation,
                UVA_WaveStart= UiState.UVA_WaveStart,
                UVA_WaveEnd= UiState.UVA_WaveEnd,
                UVB_WaveStart= UiState.UVB_WaveStart,
                UVB_WaveEnd = UiState.UVB_WaveEnd,
                UV_WaveStart= UiState.UV_WaveStart,
                UV_WaveEnd= UiState.UV_WaveEnd,
            };

            _appConfig.CustomStandardConfig.Value = customStandardConfig;

            // An empty string tells the caller that the save succeeded.
            return string.Empty;
        }

        #region UI状态
        /// <summary>
        /// Edit buffer for the form; values here reach AppConfig only through Save.
        /// </summary>
        public class UIState : ObservableState
        {
            /// <summary>
            /// 求和谱
            /// </summary>
            private EnumStandard _sumSpectrum;
            /// <summary>
            /// The three curve selectors are separate EnumStandard values, each chosen on its own.
            /// </summary>
            public EnumStandard SumSpectrum
            {
                get => _sumSpectrum;
                set => SetField(ref _sumSpectrum, value);
            }

            /// <summary>
            /// 红斑系数
            /// </summary>
            private EnumStandard _erythemaCoefficient;
            public EnumStandard ErythemaCoefficient
            {
                get => _erythemaCoefficient;
                set => SetField(ref _erythemaCoefficient, value);
            }

            /// <summary>
            /// UPF评估
            /// </summary>
            private EnumStandard _upfEvaluation;
            public EnumStandard UpfEvaluation
            {
                get => _upfEvaluation;
                set => SetField(ref _upfEvaluation, value);
            }
            

            /// <summary>
            /// UVA波段范围最小值
            /// </summary>
            private double _uvaWaveStart;
            /// <summary>
            /// Band limits are doubles; Save compares start and end within each band only, not
            /// across bands.
            /// </summary>
            public double UVA_WaveStart
            {
                get => _uvaWaveStart;
                set => SetField(ref _uvaWaveStart, value);
            }

            /// <summary>
            /// UVA波段范围最大值
            /// </summary>
            private double _uvaWaveEnd;
            public double UVA_WaveEnd
            {
                get => _uvaWaveEnd;
                set => SetField(ref _uvaWaveEnd, value);
            }

            /// <summary>
            /// UVB波段范围最小值
            /// </summary>
            private double _uvbWaveStart;
            public double UVB_WaveStart
            {
                get => _uvbWaveStart;
                set => SetField(ref _uvbWaveStart, value);
            }

            /// <summary>
            /// UVB波段范围最大值
            /// </summary>
            private double _uvbWaveEnd;
            public double UVB_WaveEnd
            {
                get => _uvbWaveEnd;
                set => SetField(ref _uvbWaveEnd, value);
            }

            /// <summary>
            /// UV波段范围最小值
            /// </summary>
            private double _uvWaveStart;
            public double UV_WaveStart
            {
                get => _uvWaveStart;
                set => SetField(ref _uvWaveStart, value);
            }

            /// <summary>
            /// UV波段范围最大值
            /// </summary>
            private double _uvWaveEnd;
            public double UV_WaveEnd
            {
                get => _uvWaveEnd;
                set => SetField(ref _uvWaveEnd, value);
            }
        }
        #endregion
    }
}
