/*
 * Manages verification schemes. It lists them and shows the selected scheme's wavelength,
 * transmittance, UPF and baseline criteria, while the view model does all data work. InitData
 * hands the view model a message callback and a loading-overlay callback, subscribes to its state
 * notifications and then asks it to load the list. UiState_OnPropertyChanged then rebinds only the
 * grid, chart or spin editor whose property name was reported. Each button and the grid's focus
 * change call a view-model method, passing the scheme grid's focused row handle as the scheme
 * index where one is needed.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Windows.Forms;
using UV_TransmittanceMeter.Data.Entity;
using UV_TransmittanceMeter.Domain;
using Popups;
using Globalization;

namespace UV_TransmittanceMeter.UI
{
    /// <summary>
    /// 验证方案管理
    /// </summary>
    public partial class FormVerificationSchemeManager : BaseForm
    {
        /// <summary>
        /// The one view model this form owns; every grid, chart and editor on the form reads its
        /// values from this instance's UiState.
        /// </summary>
        private ViewModelVerificationSchemeManager _viewModel = new ViewModelVerificationSchemeManager();
        /// <summary>
        /// 验证方案管理
        /// </summary>
        public FormVerificationSchemeManager()
        {
            InitializeComponent();
        }
        protected override void InitView()
        {
            base.InitView();
            // 设置界面显示文本
            this.Text = "验证方案管理".ToMultiLanguage();
            this.simpleButtonStartVerification.Text = "开始验证".ToMultiLanguage();
            this.simpleButtonCreate.Text = "创建".ToMultiLanguage();
            // Only the Create button depends on the authority check for
            // "CreateVerificationSchemes"; Delete, Export, Import and Start stay visible whatever
            // the check returns.
            this.simpleButtonCreate.Visible = UseCaseAuthorityJudge.Invoke("CreateVerificationSchemes");
            this.simpleButtonDelete.Text = "删除".ToMultiLanguage();
            this.simpleButtonExportSchemes.Text = "导出方案".ToMultiLanguage();
            this.simpleButtonImportSchems.Text = "导入方案".ToMultiLanguage();
            this.groupControlSchemeList.Text = "方案列表".ToMultiLanguage();
            this.groupControlSchemeDetail.Text = "方案详情".ToMultiLanguage();
            this.gridColumnSchemeListNumber.Caption = "序号".ToMultiLanguage();
            this.gridColumnSchemeListName.Caption = "名称".ToMultiLanguage();
            this.gridColumnSchemeListStandard.Caption = "标准".ToMultiLanguage();
            this.gridColumnSchemeListRemark.Caption = "备注".ToMultiLanguage();
            this.xtraTabPageWavelength.Text = "波长验证".ToMultiLanguage();
            this.xtraTabPageTransmittance.Text = "透过率验证".ToMultiLanguage();
            this.xtraTabPageUPF.Text = "UPF验证".ToMultiLanguage();
            this.xtraTabPageBaseline.Text = "基线验证".ToMultiLanguage();
            this.gridColumnWavelengthVerificationNumber.Caption = "序号".ToMultiLanguage();
            // Unit and sign suffixes are appended after translation, so "(nm)", "(±)", "(＞)",
            // "(＜)" and "(%)" stay the same in every language.
            this.gridColumnWavelengthVerificationWavePark.Caption = "标准吸收峰波长".ToMultiLanguage() + "(nm)";
            this.gridColumnWavelengthVerificationJudgmentCriteria.Caption = "判断标准".ToMultiLanguage() + "(±)";
            this.gridColumnTransmittanceVerificationNumber.Caption = "序号".ToMultiLanguage();
            this.gridColumnTransmittanceVerificationName.Caption = "名称".ToMultiLanguage();
            this.gridColumnTransmittanceVerificationAvgTrans.Caption = "平均透过率".ToMultiLanguage();
            this.gridColumnTransmittanceVerificationUPF.Caption = "UPF".ToMultiLanguage();
            this.gridColumnTransmittanceVerificationJudgmentCriteria.Caption = "判断标准".ToMultiLanguage() + "(±)";
            this.gridColumnUPFVerificationNumber.Caption = "序号".ToMultiLanguage();
            this.gridColumnUPFVerificationName.Caption = "名称".ToMultiLanguage();
            this.gridColumnUPFVerificationAvgTrans.Caption = "平均透过率".ToMultiLanguage();
            this.gridColumnUPFVerificationUPF.Caption = "UPF".ToMultiLanguage();
            // The UPF criterion is a lower bound "(＞)", unlike the "(±)" tolerances on the
            // wavelength and transmittance tabs.
            this.gridColumnUPFVerificationJudgmentCriteria.Caption = "判断标准".ToMultiLanguage() + "(＞)";
            this.labelControlBaselineAvg.Text = "基线平均值".ToMultiLanguage() + "(±)";
            this.labelControlBaselineRMS.Text = "基线RMS".ToMultiLanguage() + "(＜)";
            this.labelControlBaselineJudgmentCriteria.Text = "判断标准".ToMultiLanguage() + "(%)";
        }
        protected override void InitData()
        {
            base.InitData();
            // 为视图模型设置界面提示方法
            _viewModel.MessageAction = ((content, title, buttons, delay) =>
            {
                // Passes this form as the owner, so the view model's prompts appear over the
                // scheme manager, and returns the chosen DialogResult to the view model.
                return FormShowHelper.ShowMessage(content, title, buttons, delay, this);
            });
            // 为视图模型设置界面加载动画方法
            _viewModel.UiState.Loading.OnChanged += loading =>
            {
                // Invoke runs the body on the form's UI thread, so the loading overlay is only
                // opened or closed from that thread, whichever thread raises the event.
                this.Invoke(new Action(() =>
                {
                    if (loading.isLoading)
                    {
                        // The overlay gets an empty title and takes the message, delay in
                        // milliseconds and cancel flag from the event's loading value.
                        LoadingHelper.ShowLoading(this, "", loading.message, loading.delayMSec, loading.canCancel, null, true, true);
                    }
                    else
                    {
                        LoadingHelper.CloseLoading();
                    }
                }));
            };
            // 监听视图状态数据
            _viewModel.UiState.OnPropertyChanged += UiState_OnPropertyChanged;

            // 加载验证方案列表
            this._viewModel.LoadSchemeList();
        }
        /// <summary>
        /// 视图状态数据改变
        /// </summary>
        private void UiState_OnPropertyChanged(string propertyName)
        {
            // Names are matched as plain strings, and any name not listed here is ignored;
            // renaming a UiState property without renaming its case here silently stops that part
            // of the view from refreshing.
            switch (propertyName)
            {
                case "SchemeListDataTable":
                    InitGridViewSchemeList();
                    break;
                case "SelectedSchemeIndex":
                    // A negative index, such as -1 for no selection, leaves the grid's current
                    // focus as it is instead of setting an invalid row handle.
                    if (_viewModel.UiState.SelectedSchemeIndex >= 0)
                    {
                        gridViewSchemeList.FocusedRowHandle = _viewModel.UiState.SelectedSchemeIndex;
                    }
                    break;
                case "WavelengthDataTable":
                    InitGridViewWavelength();
                    break;
                case "TransmittanceDataTable":
                    InitGridViewTransmittance();
                    break;
                case "TransmittanceSeries":
                    InitChartTransmittance();
                    break;
                case "UpfDataTable":
                    InitGridViewUpf();
                    break;
                case "UpfSeries":
                    InitChartUpf();
                    break;
                case "BaselineAvgTransmittanceCriteria":
                    // The double criterion is cast to decimal for the spin editor; the cast throws
                    // OverflowException if the value is NaN, infinite or outside decimal's range.
                    spinEditBaselineAvgTrans.Value = (decimal)_viewModel.UiState.BaselineAvgTransmittanceCriteria;
                    break;
                case "BaselineRMSCriteria":
                    spinEditBaselineRMS.Value = (decimal)_viewModel.UiState.BaselineRMSCriteria;
                    break;
            }
        }
        /// <summary>
        /// 初始化方案列表表格视图
        /// </summary>
        private void InitGridViewSchemeList()
        {
            // 取消表格视图选中行改变事件
            gridViewSchemeList.FocusedRowChanged -= GridViewSchemeList_FocusedRowChanged;
            // The focus-changed handler is detached before this line, so any focus change caused
            // by binding the new table does not call ChangeSelectedScheme; it is attached again
            // afterwards.
            this.gridControlSchemeList.DataSource = _viewModel.UiState.SchemeListDataTable;
            this.gridControlSchemeList.RefreshDataSource();
            // 添加表格视图选中行改变事件
            gridViewSchemeList.FocusedRowChanged += GridViewSchemeList_FocusedRowChanged;
        }
        /// <summary>
        /// 初始化波长数据表格视图
        /// </summary>
        private void InitGridViewWavelength()
        {
            // Rebinds the whole table; nothing is merged into the previous rows.
            this.gridControlWavelength.DataSource = _viewModel.UiState.WavelengthDataTable;
            this.gridControlWavelength.RefreshDataSource();
        }
        /// <summary>
        /// 初始化透过率数据表格视图
        /// </summary>
        private void InitGridViewTransmittance()
        {
            this.gridControlTransmittance.DataSource = _viewModel.UiState.TransmittanceDataTable;
            this.gridControlTransmittance.RefreshDataSource();
        }
        /// <summary>
        /// 初始化透过率折线图
        /// </summary>
        private void InitChartTransmittance()
        {
            // Clearing first keeps repeated notifications from stacking copies of the same series;
            // the chart then shows exactly the current TransmittanceSeries items.
            chartControlTransmittance.Series.Clear();
            foreach (var item in _viewModel.UiState.TransmittanceSeries)
            {
                chartControlTransmittance.Series.Add(item);
            }
            chartControlTransmittance.Refresh();
        }
        /// <summary>
        /// 初始化UPF数据表格视图
        /// </summary>
        private void InitGridViewUpf()
        {
            this.gridControlUPF.DataSource = _viewModel.UiState.UpfDataTable;
            this.gridControlUPF.RefreshDataSource();
        }
        /// <summary>
        /// 初始化UPF折线图
        /// </summary>
        private void InitChartUpf()
        {
            // Same rebuild as the transmittance chart: clear, add every item from UpfSeries, then
            // refresh.
            chartControlUPF.Series.Clear();
            foreach (var item in _viewModel.UiState.UpfSeries)
            {
                chartControlUPF.Series.Add(item);
            }
            chartControlUPF.Refresh();
        }
        /// <summary>
        /// 方案列表表格视图焦点行改变
        /// </summary>
        private void GridViewSchemeList_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // The focused row handle is used directly as the scheme index; this holds because
            // sorting, filtering and grouping are disabled on this grid, so row handles follow the
            // table's row order.
            _viewModel.ChangeSelectedScheme(gridViewSchemeList.FocusedRowHandle);
        }
        /// <summary>
        /// 创建验证方案
        /// </summary>
        private void SimpleButtonCreate_Click(object sender, EventArgs e)
        {
            //创建方案
            if (FormShowHelper.ShowDialog(new FormCreateVerificationScheme(this._viewModel.AddScheme), FormBorderStyle.FixedDialog) == DialogResult.OK)
            {
                //刷新方案列表数据
                this._viewModel.LoadSchemeList();
            }
        }
        /// <summary>
        /// 删除验证方案
        /// </summary>
        private void SimpleButtonDelete_Click(object sender, EventArgs e)
        {
            //提示是否删除选中数据
            if (FormShowHelper.ShowMessage("是否删除选中数据?".ToMultiLanguage(), "提示".ToMultiLanguage(), new DialogResult[] { DialogResult.Yes, DialogResult.No }) != DialogResult.Yes)
            {
                // The confirmation comes before the selection check, so with no scheme focused the
                // user is asked first and then nothing happens.
                return;
            }
            //得到选中的验证方案
            VerificationScheme scheme = _viewModel.GetSelectScheme(this.gridViewSchemeList.FocusedRowHandle);
            // A null scheme means the focused row handle did not map to a scheme, so the delete
            // returns silently.
            if (scheme == null)
            {
                return;
            }
            //删除验证方案
            _viewModel.DeleteScheme(scheme);
        }
        /// <summary>
        /// 开始验证
        /// </summary>
        private void SimpleButtonStartVerification_Click(object sender, EventArgs e)
        {
            VerificationScheme scheme = this._viewModel.GetSelectScheme(this.gridViewSchemeList.FocusedRowHandle);
            // Unlike delete, a missing selection here shows a message before returning.
            if (scheme == null)
            {
                FormShowHelper.ShowMessage("请选择一个验证方案".ToMultiLanguage());
                return;
            }
            //验证
            FormShowHelper.ShowDialog(new FormInstrumentVerification(scheme), FormBorderStyle.FixedDialog);
        }
        /// <summary>
        /// 导出方案
        /// </summary>
        private void SimpleButtonExportSchemes_Click(object sender, EventArgs e)
        {
            // Export needs at least one scheme in the list; the view model then receives only the
            // chosen file path.
            if (this._viewModel.UiState.SchemeListDataTable.Rows.Count == 0)
            {
                FormShowHelper.ShowMessage("请先添加验证方案".ToMultiLanguage());
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog()
            {
                Title = "请选择保存路径".ToMultiLanguage(),
                Filter = "验证方案".ToMultiLanguage() + "(*.schemes)|*.schemes"
            };
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Runs only when the user confirms a file name with the ".schemes" filter.
                this._viewModel.ExportSelectScheme(saveFileDialog.FileName);
            }
        }
        /// <summary>
        /// 导入方案
        /// </summary>
        private void SimpleButtonImportSchems_Click(object sender, EventArgs e)
        {
            OpenFileDialog saveFileDialog = new OpenFileDialog
            {
                Title = "请选择导入文件".ToMultiLanguage(),
                Filter = "验证方案".ToMultiLanguage() + "(*.schemes)|*.schemes"
            };
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Import receives the chosen path, and the view model handles the file from there.
                this._viewModel.ImportSchemes(saveFileDialog.FileName);
            }
        }
    }
}
