/*
 * Dialog for building a verification sample under a given standard. The name and
 * judgment-criterion editors push their values into the view model, and the calibrate and measure
 * buttons hand their work to it. The view model reports back through UiState: a loading flag
 * toggles a busy overlay, and property-change notifications refresh the grid and chart. On
 * confirm, the result callback goes to the view model, and the form closes only when the view
 * model accepts.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using Globalization;
using Popups;
using UV_TransmittanceMeter.Data.Entity;
using System.Windows.Forms;

namespace UV_TransmittanceMeter.UI
{
    public class FormCreateVerificationSample : BaseForm
    {
        #region Fields declear

        /// <summary>
        /// Holds all of the form's working state. Every handler in the form reads from it or
        /// forwards to it, so it is created right after InitializeComponent.
        /// </summary>
        private readonly ViewModelCreateVerificationSample _viewModel;
        /// <summary>
        /// The form never calls this callback itself. It only passes it to GetVerificationSample
        /// when the user confirms.
        /// </summary>
        private readonly Action<VerificationSample> _action;

        #endregion


        public FormCreateVerificationSample(EnumStandard standard, Action<VerificationSample> action)
        {
            InitializeComponent();

            _viewModel = new ViewModelCreateVerificationSample(standard);

            _action = action;
        }

        protected override void InitView()
        {
            base.InitView();
            Text = MultiLanguage.ToMultiLanguage("添加校验片");
            labelControlName.Text = MultiLanguage.ToMultiLanguage("名称");
            labelControlJudgmentCriteria.Text = MultiLanguage.ToMultiLanguage("判断标准");
            simpleButtonCalibration.Text = MultiLanguage.ToMultiLanguage("校准");
            simpleButtonMeasure.Text = MultiLanguage.ToMultiLanguage("测量");
            simpleButtonSure.Text = MultiLanguage.ToMultiLanguage("确定");

            // Only the average-transmittance caption is localized. The UPF column keeps its
            // designer caption.
            gridColumnAvgTrans.Caption = MultiLanguage.ToMultiLanguage("平均透过率");
        }

        protected override void InitData()
        {
            base.InitData();

            // Routes the view model's messages through FormShowHelper with this form as the owner,
            // so prompts appear over this dialog.
            _viewModel.MessageAction = (content, title, buttons, delay) => 
                FormShowHelper.ShowMessage(content, title, buttons, delay, this);

            // Invoke throws on a disposed form or on one without a window handle, so such
            // notifications are dropped. Invoke runs the body on the UI thread, which the loading
            // overlay needs.
            _viewModel.UiState.Loading.OnChanged += loading =>
            {
                if (IsDisposed || !IsHandleCreated)
                {
                    return;
                }
                Invoke(new Action(() =>
                {
                    if (loading.Item1)
                    {
                        // Item1 chooses show or close. The other tuple items are passed in the
                        // order Item2, Item4, Item3.
                        LoadingHelper.ShowLoading(this, "", loading.Item2, loading.Item4, loading.Item3, null, true, true);
                    }
                    else
                    {
                        LoadingHelper.CloseLoading();
                    }
                }));
            };

            _viewModel.UiState.OnPropertyChanged += propertyName =>
            {
                // Only DataTable and SeriesList changes touch the UI. All other property names are
                // ignored.
                switch (propertyName)
                {
                    case nameof(_viewModel.UiState.DataTable):
                        InitGridView();
                        break;
                    case nameof(_viewModel.UiState.SeriesList):
                        UpdateChart();
                        break;
                }
            };
        }


        /// <summary>
        /// 校准
        /// </summary>
        private void SimpleButtonCalibration_Click(object sender, EventArgs e)
        {
            _viewModel.Calibration();
        }

        /// <summary>
        /// 测量
        /// </summary>
        private void SimpleButtonMeasure_Click(object sender, EventArgs e)
        {
            _viewModel.Measure();
        }

        /// <summary>
        /// 点击确定
        /// </summary>
        private void SimpleButtonSure_Click(object sender, EventArgs e)
        {
            // If the view model rejects the input, it returns false and the dialog stays open so
            // the user can correct it.
            if (_viewModel.GetVerificationSample(_action))
            {
                Close();
            }
        }

        /// <summary>
        /// 名称改变
        /// </summary>
        private void TextEditName_EditValueChanged(object sender, EventArgs e)
        {
            _viewModel.ChangeName(textEditName.Text);
        }

        /// <summary>
        /// 判断标准改变
        /// </summary>
        private void SpinEditJudgmentCriteria_EditValueChanged(object sender, EventArgs e)
        {
            // SpinEdit.Value is a decimal, so it is cast to double for the view model.
            _viewModel.ChangeJudgmentCriteria((double)spinEditJudgmentCriteria.Value);
        }


        /// <summary>
        /// 刷新表格数据
        /// </summary>
        private void InitGridView()
        {
            // RefreshDataSource forces a redraw even when the same table instance is bound again.
            gridControl.DataSource = _viewModel.UiState.DataTable;
            gridControl.RefreshDataSource();
        }

        /// <summary>
        /// 更新曲线走势
        /// </summary>
        private void UpdateChart()
        {
            // Clearing first makes the chart show exactly the current SeriesList. This also
            // removes the designer's placeholder series on the first update.
            chartControl.Series.Clear();
            foreach (var series in _viewModel.UiState.SeriesList)
            {
                chartControl.Series.Add(series);
            }

            chartControl.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnAvgTrans = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.chartControl = new DevExpress.XtraCharts.ChartControl();
            this.simpleButtonCalibration = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonMeasure = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSure = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlName = new DevExpress.XtraEditors.LabelControl();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.labelControlJudgmentCriteria = new DevExpress.XtraEditors.LabelControl();
            this.spinEditJudgmentCriteria = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditJudgmentCriteria.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl.Location = new System.Drawing.Point(12, 203);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(437, 148);
            this.gridControl.TabIndex = 7;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnAvgTrans,
            this.gridColumn10});
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsCustomization.AllowColumnMoving = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsCustomization.AllowSort = false;
            this.gridView.OptionsFilter.AllowFilterEditor = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumnAvgTrans
            // 
            this.gridColumnAvgTrans.Caption = "平均透过率";
            this.gridColumnAvgTrans.FieldName = "AvgTrans";
            this.gridColumnAvgTrans.Name = "gridColumnAvgTrans";
            this.gridColumnAvgTrans.Visible = true;
            this.gridColumnAvgTrans.VisibleIndex = 0;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "UPF";
            this.gridColumn10.FieldName = "UPF";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 1;
            // 
            // chartControl
            // 
            this.chartControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            this.chartControl.Diagram = xyDiagram1;
            this.chartControl.Legend.LegendID = -1;
            this.chartControl.Location = new System.Drawing.Point(11, 57);
            this.chartControl.Name = "chartControl";
            series1.Name = "Series 1";
            series1.SeriesID = 0;
            series1.ShowInLegend = false;
            series1.View = lineSeriesView1;
            this.chartControl.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series1};
            this.chartControl.Size = new System.Drawing.Size(437, 140);
            this.chartControl.TabIndex = 6;
            // 
            // simpleButtonCalibration
            // 
            this.simpleButtonCalibration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButtonCalibration.Location = new System.Drawing.Point(50, 378);
            this.simpleButtonCalibration.Name = "simpleButtonCalibration";
            this.simpleButtonCalibration.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCalibration.TabIndex = 8;
            this.simpleButtonCalibration.Text = "校准";
            this.simpleButtonCalibration.Click += new System.EventHandler(this.SimpleButtonCalibration_Click);
            // 
            // simpleButtonMeasure
            // 
            this.simpleButtonMeasure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButtonMeasure.Location = new System.Drawing.Point(170, 378);
            this.simpleButtonMeasure.Name = "simpleButtonMeasure";
            this.simpleButtonMeasure.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonMeasure.TabIndex = 9;
            this.simpleButtonMeasure.Text = "测量";
            this.simpleButtonMeasure.Click += new System.EventHandler(this.SimpleButtonMeasure_Click);
            // 
            // simpleButtonSure
            // 
            this.simpleButtonSure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButtonSure.Location = new System.Drawing.Point(290, 378);
            this.simpleButtonSure.Name = "simpleButtonSure";
            this.simpleButtonSure.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonSure.TabIndex = 10;
            this.simpleButtonSure.Text = "确定";
            this.simpleButtonSure.Click += new System.EventHandler(this.SimpleButtonSure_Click);
            // 
            // labelControlName
            // 
            this.labelControlName.Location = new System.Drawing.Point(11, 10);
            this.labelControlName.Name = "labelControlName";
            this.labelControlName.Size = new System.Drawing.Size(24, 14);
            this.labelControlName.TabIndex = 11;
            this.labelControlName.Text = "名称";
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(12, 31);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(100, 20);
            this.textEditName.TabIndex = 12;
            this.textEditName.EditValueChanged += new System.EventHandler(this.TextEditName_EditValueChanged);
            // 
            // labelControlJudgmentCriteria
            // 
            this.labelControlJudgmentCriteria.Location = new System.Drawing.Point(170, 8);
            this.labelControlJudgmentCriteria.Name = "labelControlJudgmentCriteria";
            this.labelControlJudgmentCriteria.Size = new System.Drawing.Size(48, 14);
            this.labelControlJudgmentCriteria.TabIndex = 13;
            this.labelControlJudgmentCriteria.Text = "判定标准";
            // 
            // spinEditJudgmentCriteria
            // 
            this.spinEditJudgmentCriteria.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditJudgmentCriteria.Location = new System.Drawing.Point(170, 31);
            this.spinEditJudgmentCriteria.Name = "spinEditJudgmentCriteria";
            this.spinEditJudgmentCriteria.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditJudgmentCriteria.Size = new System.Drawing.Size(100, 20);
            this.spinEditJudgmentCriteria.TabIndex = 14;
            this.spinEditJudgmentCriteria.EditValueChanged += new System.EventHandler(this.SpinEditJudgmentCriteria_EditValueChanged);
            // 
            // FormCreateVerificationSample
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 420);
            this.Controls.Add(this.spinEditJudgmentCriteria);
            this.Controls.Add(this.labelControlJudgmentCriteria);
            this.Controls.Add(this.textEditName);
            this.Controls.Add(this.labelControlName);
            this.Controls.Add(this.simpleButtonSure);
            this.Controls.Add(this.simpleButtonMeasure);
            this.Controls.Add(this.simpleButtonCalibration);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.chartControl);
            this.Name = "FormCreateVerificationSample";
            this.Text = "添加校验片";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditJudgmentCriteria.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAvgTrans;
        /// <summary>
        /// Bound to the UPF field of the DataTable the view model supplies.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraCharts.ChartControl chartControl;
        private SimpleButton simpleButtonCalibration;
        private SimpleButton simpleButtonMeasure;
        private SimpleButton simpleButtonSure;
        private LabelControl labelControlName;
        private TextEdit textEditName;
        private LabelControl labelControlJudgmentCriteria;
        private SpinEdit spinEditJudgmentCriteria;
    }
}
