using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraCharts;
namespace UV_TransmittanceMeter.UI
{
    partial class FormAverageMeasure
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            chartControl = new ChartControl();
            groupControlMultiple = new DevExpress.XtraEditors.GroupControl();
            gridControlMultiple = new DevExpress.XtraGrid.GridControl();
            gridViewMultiple = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumnMultipleNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnMultipleAvgTrans = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnMultipleUPF = new DevExpress.XtraGrid.Columns.GridColumn();
            groupControlAverage = new DevExpress.XtraEditors.GroupControl();
            gridControlAverage = new DevExpress.XtraGrid.GridControl();
            gridViewAverage = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumnAverageAvgTrans = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnAverageUPF = new DevExpress.XtraGrid.Columns.GridColumn();
            simpleButtonMeasure = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonDone = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)chartControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControlMultiple).BeginInit();
            groupControlMultiple.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControlMultiple).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridViewMultiple).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControlAverage).BeginInit();
            groupControlAverage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControlAverage).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridViewAverage).BeginInit();
            SuspendLayout();
            // 
            // chartControl
            // 
            chartControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            chartControl.Legend.LegendID = -1;
            chartControl.Location = new Point(12, 12);
            chartControl.Name = "chartControl";
            chartControl.SeriesSerializable = new Series[] { };
            chartControl.Size = new Size(776, 200);
            chartControl.TabIndex = 1;
            // 
            // groupControlMultiple
            // 
            groupControlMultiple.Controls.Add(gridControlMultiple);
            groupControlMultiple.Location = new Point(12, 218);
            groupControlMultiple.Name = "groupControlMultiple";
            groupControlMultiple.Size = new Size(776, 185);
            groupControlMultiple.TabIndex = 2;
            groupControlMultiple.Text = "多次测量结果";
            // 
            // gridControlMultiple
            // 
            gridControlMultiple.Dock = DockStyle.Fill;
            gridControlMultiple.Location = new Point(2, 23);
            gridControlMultiple.MainView = gridViewMultiple;
            gridControlMultiple.Name = "gridControlMultiple";
            gridControlMultiple.Size = new Size(772, 160);
            gridControlMultiple.TabIndex = 6;
            gridControlMultiple.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewMultiple });
            // 
            // gridViewMultiple
            // 
            gridViewMultiple.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumnMultipleNumber, gridColumnMultipleAvgTrans, gridColumnMultipleUPF });
            gridViewMultiple.GridControl = gridControlMultiple;
            gridViewMultiple.Name = "gridViewMultiple";
            gridViewMultiple.OptionsBehavior.Editable = false;
            gridViewMultiple.OptionsCustomization.AllowColumnMoving = false;
            gridViewMultiple.OptionsCustomization.AllowFilter = false;
            gridViewMultiple.OptionsCustomization.AllowGroup = false;
            gridViewMultiple.OptionsCustomization.AllowSort = false;
            gridViewMultiple.OptionsFilter.AllowFilterEditor = false;
            gridViewMultiple.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumnMultipleNumber
            // 
            gridColumnMultipleNumber.Caption = "序号";
            gridColumnMultipleNumber.FieldName = "Number";
            gridColumnMultipleNumber.MaxWidth = 72;
            gridColumnMultipleNumber.Name = "gridColumnMultipleNumber";
            gridColumnMultipleNumber.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            gridColumnMultipleNumber.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            gridColumnMultipleNumber.Visible = true;
            gridColumnMultipleNumber.VisibleIndex = 0;
            gridColumnMultipleNumber.Width = 46;
            // 
            // gridColumnMultipleAvgTrans
            // 
            gridColumnMultipleAvgTrans.Caption = "平均透过率";
            gridColumnMultipleAvgTrans.FieldName = "AvgTrans";
            gridColumnMultipleAvgTrans.Name = "gridColumnMultipleAvgTrans";
            gridColumnMultipleAvgTrans.Visible = true;
            gridColumnMultipleAvgTrans.VisibleIndex = 1;
            // 
            // gridColumnMultipleUPF
            // 
            gridColumnMultipleUPF.Caption = "UPF";
            gridColumnMultipleUPF.FieldName = "UPF";
            gridColumnMultipleUPF.Name = "gridColumnMultipleUPF";
            gridColumnMultipleUPF.Visible = true;
            gridColumnMultipleUPF.VisibleIndex = 2;
            // 
            // groupControlAverage
            // 
            groupControlAverage.Controls.Add(gridControlAverage);
            groupControlAverage.Location = new Point(10, 409);
            groupControlAverage.Name = "groupControlAverage";
            groupControlAverage.Size = new Size(776, 99);
            groupControlAverage.TabIndex = 3;
            groupControlAverage.Text = "平均测量结果";
            // 
            // gridControlAverage
            // 
            gridControlAverage.Dock = DockStyle.Fill;
            gridControlAverage.Location = new Point(2, 23);
            gridControlAverage.MainView = gridViewAverage;
            gridControlAverage.Name = "gridControlAverage";
            gridControlAverage.Size = new Size(772, 74);
            gridControlAverage.TabIndex = 6;
            gridControlAverage.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewAverage });
            // 
            // gridViewAverage
            // 
            gridViewAverage.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumnAverageAvgTrans, gridColumnAverageUPF });
            gridViewAverage.GridControl = gridControlAverage;
            gridViewAverage.Name = "gridViewAverage";
            gridViewAverage.OptionsBehavior.Editable = false;
            gridViewAverage.OptionsCustomization.AllowColumnMoving = false;
            gridViewAverage.OptionsCustomization.AllowFilter = false;
            gridViewAverage.OptionsCustomization.AllowGroup = false;
            gridViewAverage.OptionsCustomization.AllowSort = false;
            gridViewAverage.OptionsFilter.AllowFilterEditor = false;
            gridViewAverage.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumnAverageAvgTrans
            // 
            gridColumnAverageAvgTrans.Caption = "平均透过率";
            gridColumnAverageAvgTrans.FieldName = "AvgTrans";
            gridColumnAverageAvgTrans.Name = "gridColumnAverageAvgTrans";
            gridColumnAverageAvgTrans.Visible = true;
            gridColumnAverageAvgTrans.VisibleIndex = 0;
            // 
            // gridColumnAverageUPF
            // 
            gridColumnAverageUPF.Caption = "UPF";
            gridColumnAverageUPF.FieldName = "UPF";
            gridColumnAverageUPF.Name = "gridColumnAverageUPF";
            gridColumnAverageUPF.Visible = true;
            gridColumnAverageUPF.VisibleIndex = 1;
            // 
            // simpleButtonMeasure
            // 
            simpleButtonMeasure.Location = new Point(222, 532);
            simpleButtonMeasure.Name = "simpleButtonMeasure";
            simpleButtonMeasure.Size = new Size(71, 23);
            simpleButtonMeasure.TabIndex = 7;
            simpleButtonMeasure.Text = "测量";
            simpleButtonMeasure.Click += SimpleButtonMeasure_Click;
            // 
            // simpleButtonDone
            // 
            simpleButtonDone.Location = new Point(411, 532);
            simpleButtonDone.Name = "simpleButtonDone";
            simpleButtonDone.Size = new Size(71, 23);
            simpleButtonDone.TabIndex = 8;
            simpleButtonDone.Text = "完成";
            simpleButtonDone.Click += SimpleButtonDone_Click;
            // 
            // FormAverageMeasure
            // 
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 567);
            Controls.Add(simpleButtonDone);
            Controls.Add(simpleButtonMeasure);
            Controls.Add(groupControlAverage);
            Controls.Add(groupControlMultiple);
            Controls.Add(chartControl);
            Name = "FormAverageMeasure";
            Text = "平均测量";
            ((System.ComponentModel.ISupportInitialize)chartControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControlMultiple).EndInit();
            groupControlMultiple.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControlMultiple).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridViewMultiple).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControlAverage).EndInit();
            groupControlAverage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControlAverage).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridViewAverage).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private ChartControl chartControl;
        private GroupControl groupControlMultiple;
        private DevExpress.XtraGrid.GridControl gridControlMultiple;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMultiple;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMultipleNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMultipleAvgTrans;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMultipleUPF;
        private GroupControl groupControlAverage;
        private DevExpress.XtraGrid.GridControl gridControlAverage;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewAverage;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAverageAvgTrans;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAverageUPF;
        private SimpleButton simpleButtonMeasure;
        private SimpleButton simpleButtonDone;
    }
}
