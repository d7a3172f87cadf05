using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace UV_TransmittanceMeter.UI
{
    partial class FormGetDeviceData
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButtonRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCallOut = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlTest = new DevExpress.XtraGrid.GridControl();
            this.gridViewMultiple = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnTestName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUPF = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnAvgTransSpectrum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUVA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUVB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUVACut = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUVBCut = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUVCut = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnCreateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControlSample = new DevExpress.XtraGrid.GridControl();
            this.gridViewSample = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnSampleNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSampleName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSampleStandard = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSampleAvgUPF = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSampleUPFEvaluation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSampleCreateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMultiple)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSample)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSample)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // simpleButtonRefresh
            // 
            this.simpleButtonRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonRefresh.Location = new System.Drawing.Point(742, 12);
            this.simpleButtonRefresh.Name = "simpleButtonRefresh";
            this.simpleButtonRefresh.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonRefresh.TabIndex = 0;
            this.simpleButtonRefresh.Text = "刷新";
            this.simpleButtonRefresh.Click += new System.EventHandler(this.SimpleButtonRefresh_Click);
            // 
            // simpleButtonCallOut
            // 
            this.simpleButtonCallOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonCallOut.Location = new System.Drawing.Point(823, 12);
            this.simpleButtonCallOut.Name = "simpleButtonCallOut";
            this.simpleButtonCallOut.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCallOut.TabIndex = 1;
            this.simpleButtonCallOut.Text = "调出";
            this.simpleButtonCallOut.Click += new System.EventHandler(this.SimpleButtonCallOut_Click);
            // 
            // gridControlTest
            // 
            this.gridControlTest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlTest.Location = new System.Drawing.Point(2, 23);
            this.gridControlTest.MainView = this.gridViewMultiple;
            this.gridControlTest.Name = "gridControlTest";
            this.gridControlTest.Size = new System.Drawing.Size(889, 238);
            this.gridControlTest.TabIndex = 2;
            this.gridControlTest.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMultiple});
            // 
            // gridViewMultiple
            // 
            this.gridViewMultiple.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnNumber,
            this.gridColumnTestName,
            this.gridColumnUPF,
            this.gridColumnAvgTransSpectrum,
            this.gridColumnUVA,
            this.gridColumnUVB,
            this.gridColumnUVACut,
            this.gridColumnUVBCut,
            this.gridColumnUVCut,
            this.gridColumnCreateTime});
            this.gridViewMultiple.GridControl = this.gridControlTest;
            this.gridViewMultiple.Name = "gridViewMultiple";
            this.gridViewMultiple.OptionsBehavior.Editable = false;
            this.gridViewMultiple.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewMultiple.OptionsCustomization.AllowFilter = false;
            this.gridViewMultiple.OptionsCustomization.AllowGroup = false;
            this.gridViewMultiple.OptionsCustomization.AllowSort = false;
            this.gridViewMultiple.OptionsFilter.AllowFilterEditor = false;
            this.gridViewMultiple.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumnNumber
            // 
            this.gridColumnNumber.Caption = "序号";
            this.gridColumnNumber.FieldName = "Number";
            this.gridColumnNumber.MaxWidth = 72;
            this.gridColumnNumber.Name = "gridColumnNumber";
            this.gridColumnNumber.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnNumber.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnNumber.Visible = true;
            this.gridColumnNumber.VisibleIndex = 0;
            this.gridColumnNumber.Width = 46;
            // 
            // gridColumnTestName
            // 
            this.gridColumnTestName.Caption = "测试名称";
            this.gridColumnTestName.Name = "gridColumnTestName";
            this.gridColumnTestName.Visible = true;
            this.gridColumnTestName.VisibleIndex = 1;
            // 
            // gridColumnUPF
            // 
            this.gridColumnUPF.Caption = "UPF";
            this.gridColumnUPF.Name = "gridColumnUPF";
            this.gridColumnUPF.Visible = true;
            this.gridColumnUPF.VisibleIndex = 2;
            // 
            // gridColumnAvgTransSpectrum
            // 
            this.gridColumnAvgTransSpectrum.Caption = "平均透过率";
            this.gridColumnAvgTransSpectrum.Name = "gridColumnAvgTransSpectrum";
            this.gridColumnAvgTransSpectrum.Visible = true;
            this.gridColumnAvgTransSpectrum.VisibleIndex = 3;
            // 
            // gridColumnUVA
            // 
            this.gridColumnUVA.Caption = "UVA透过率";
            this.gridColumnUVA.Name = "gridColumnUVA";
            this.gridColumnUVA.Visible = true;
            this.gridColumnUVA.VisibleIndex = 4;
            // 
            // gridColumnUVB
            // 
            this.gridColumnUVB.Caption = "UVB透过率";
            this.gridColumnUVB.Name = "gridColumnUVB";
            this.gridColumnUVB.Visible = true;
            this.gridColumnUVB.VisibleIndex = 5;
            // 
            // gridColumnUVACut
            // 
            this.gridColumnUVACut.Caption = "UVA阻隔率";
            this.gridColumnUVACut.Name = "gridColumnUVACut";
            this.gridColumnUVACut.Visible = true;
            this.gridColumnUVACut.VisibleIndex = 6;
            // 
            // gridColumnUVBCut
            // 
            this.gridColumnUVBCut.Caption = "UVB阻隔率";
            this.gridColumnUVBCut.Name = "gridColumnUVBCut";
            this.gridColumnUVBCut.Visible = true;
            this.gridColumnUVBCut.VisibleIndex = 7;
            // 
            // gridColumnUVCut
            // 
            this.gridColumnUVCut.Caption = "UV遮蔽率";
            this.gridColumnUVCut.Name = "gridColumnUVCut";
            this.gridColumnUVCut.Visible = true;
            this.gridColumnUVCut.VisibleIndex = 8;
            // 
            // gridColumnCreateTime
            // 
            this.gridColumnCreateTime.Caption = "采集时间";
            this.gridColumnCreateTime.Name = "gridColumnCreateTime";
            this.gridColumnCreateTime.Visible = true;
            this.gridColumnCreateTime.VisibleIndex = 9;
            // 
            // gridControlSample
            // 
            this.gridControlSample.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlSample.Location = new System.Drawing.Point(2, 23);
            this.gridControlSample.MainView = this.gridViewSample;
            this.gridControlSample.Name = "gridControlSample";
            this.gridControlSample.Size = new System.Drawing.Size(889, 197);
            this.gridControlSample.TabIndex = 3;
            this.gridControlSample.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSample});
            // 
            // gridViewSample
            // 
            this.gridViewSample.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnSampleNumber,
            this.gridColumnSampleName,
            this.gridColumnSampleStandard,
            this.gridColumnSampleAvgUPF,
            this.gridColumnSampleUPFEvaluation,
            this.gridColumnSampleCreateTime});
            this.gridViewSample.GridControl = this.gridControlSample;
            this.gridViewSample.Name = "gridViewSample";
            this.gridViewSample.OptionsBehavior.Editable = false;
            this.gridViewSample.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewSample.OptionsCustomization.AllowFilter = false;
            this.gridViewSample.OptionsCustomization.AllowSort = false;
            this.gridViewSample.OptionsSelection.MultiSelect = true;
            this.gridViewSample.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gridViewSample.OptionsView.ShowGroupPanel = false;
            this.gridViewSample.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridViewSample_FocusedRowChanged);
            // 
            // gridColumnSampleNumber
            // 
            this.gridColumnSampleNumber.Caption = "序号";
            this.gridColumnSampleNumber.Name = "gridColumnSampleNumber";
            this.gridColumnSampleNumber.Visible = true;
            this.gridColumnSampleNumber.VisibleIndex = 1;
            // 
            // gridColumnSampleName
            // 
            this.gridColumnSampleName.Caption = "样品名称";
            this.gridColumnSampleName.Name = "gridColumnSampleName";
            this.gridColumnSampleName.Visible = true;
            this.gridColumnSampleName.VisibleIndex = 2;
            // 
            // gridColumnSampleStandard
            // 
            this.gridColumnSampleStandard.Caption = "标准";
            this.gridColumnSampleStandard.Name = "gridColumnSampleStandard";
            this.gridColumnSampleStandard.Visible = true;
            this.gridColumnSampleStandard.VisibleIndex = 3;
            // 
            // gridColumnSampleAvgUPF
            // 
            this.gridColumnSampleAvgUPF.Caption = "平均UPF";
            this.gridColumnSampleAvgUPF.Name = "gridColumnSampleAvgUPF";
            this.gridColumnSampleAvgUPF.Visible = true;
            this.gridColumnSampleAvgUPF.VisibleIndex = 4;
            // 
            // gridColumnSampleUPFEvaluation
            // 
            this.gridColumnSampleUPFEvaluation.Caption = "UPF评价";
            this.gridColumnSampleUPFEvaluation.Name = "gridColumnSampleUPFEvaluation";
            this.gridColumnSampleUPFEvaluation.Visible = true;
            this.gridColumnSampleUPFEvaluation.VisibleIndex = 5;
            // 
            // gridColumnSampleCreateTime
            // 
            this.gridColumnSampleCreateTime.Caption = "创建时间";
            this.gridColumnSampleCreateTime.Name = "gridColumnSampleCreateTime";
            this.gridColumnSampleCreateTime.Visible = true;
            this.gridColumnSampleCreateTime.VisibleIndex = 6;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gridControlSample);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(893, 222);
            this.groupControl1.TabIndex = 4;
            this.groupControl1.Text = "测试样品记录";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.gridControlTest);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Location = new System.Drawing.Point(0, 0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(893, 263);
            this.groupControl2.TabIndex = 5;
            this.groupControl2.Text = "样品详细数据";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(5, 41);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.groupControl1);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.groupControl2);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(893, 495);
            this.splitContainerControl1.SplitterPosition = 222;
            this.splitContainerControl1.TabIndex = 6;
            // 
            // FormGetDeviceData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(902, 539);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.simpleButtonCallOut);
            this.Controls.Add(this.simpleButtonRefresh);
            this.Name = "FormGetDeviceData";
            this.Text = "获取仪器端数据";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormGetDeviceData_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMultiple)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSample)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSample)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private SimpleButton simpleButtonRefresh;
        private SimpleButton simpleButtonCallOut;
        private GridControl gridControlTest;
        private GridView gridViewMultiple;
        private GridColumn gridColumnNumber;
        private GridColumn gridColumnTestName;
        private GridColumn gridColumnUPF;
        private GridColumn gridColumnAvgTransSpectrum;
        private GridColumn gridColumnUVA;
        private GridColumn gridColumnUVB;
        private GridColumn gridColumnUVACut;
        private GridColumn gridColumnUVBCut;
        private GridColumn gridColumnUVCut;
        private GridColumn gridColumnCreateTime;
        private GridControl gridControlSample;
        private GridView gridViewSample;
        private GridColumn gridColumnSampleNumber;
        private GridColumn gridColumnSampleName;
        private GridColumn gridColumnSampleStandard;
        private GridColumn gridColumnSampleAvgUPF;
        private GridColumn gridColumnSampleUPFEvaluation;
        private GridColumn gridColumnSampleCreateTime;
        private GroupControl groupControl1;
        private GroupControl groupControl2;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
    }
}
