namespace UV_TransmittanceMeter.UI
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraCharts.ChartControl chartControlTransSpectrum;
        private DevExpress.XtraBars.BarCheckItem barCheckItemGBT_18830_2009;
        private DevExpress.XtraBars.BarCheckItem barCheckItemJIS_L_1925_2019;
        private DevExpress.XtraBars.BarCheckItem barCheckItemAS_4399_2020;
        private DevExpress.XtraBars.BarCheckItem barCheckItemAATCC_TM_183_2020;
        private DevExpress.XtraBars.BarCheckItem barCheckItemASTM_D6603_2012;
        private DevExpress.XtraVerticalGrid.VGridControl vGridControlStatistical;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatisticalAvgUPF;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatisticalAvgUVA;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatisticalAvgUVB;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatisticalAvgUVACut;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatisticalAvgUVBCut;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatisticalStandardDeviationUVA;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatisticalStandardDeviationUVB;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatisticalStandardDeviationUPF;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatisticalRelativeStandardDeviationUPF;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatisticalUPFCalcValue;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatisticalUVCut;
        private DevExpress.XtraBars.BarCheckItem barCheckItemBS_EN_13758_1_2002;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatisticalUPFEvaluation;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatisticalSampleName;
        private DevExpress.XtraBars.BarCheckItem barCheckItemBS_EN_13758_1_2001;
        private DevExpress.XtraBars.BarCheckItem barCheckItemAS_NZS_4399_2017;
        private DevExpress.XtraBars.BarCheckItem barCheckItemCustomStandard;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatisticalRelativeStandardDeviationUVA;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatisticalRelativeStandardDeviationUVB;
        private DevExpress.XtraBars.BarCheckItem barCheckItemBS_EN_13758_1_2006;
        private DevExpress.XtraBars.BarCheckItem barCheckItemBS_EN_13758_1_2007;
        private DevExpress.XtraBars.BarCheckItem barCheckItemDefAATCC_TM_183_2020;
        private DevExpress.XtraBars.BarCheckItem barCheckItemDefAS_4399_2020;
        private DevExpress.XtraBars.BarCheckItem barCheckItemDefAS_NZS_4399_2017;
        private DevExpress.XtraBars.BarCheckItem barCheckItemDefASTM_D6603_2012;
        private DevExpress.XtraBars.BarCheckItem barCheckItemDefBS_EN_13758_1_2001;
        private DevExpress.XtraBars.BarCheckItem barCheckItemDefBS_EN_13758_1_2002;
        private DevExpress.XtraBars.BarCheckItem barCheckItemDefBS_EN_13758_1_2006;
        private DevExpress.XtraBars.BarCheckItem barCheckItemDefBS_EN_13758_1_2007;
        private DevExpress.XtraBars.BarCheckItem barCheckItemDefGBT_18830_2009;
        private DevExpress.XtraBars.BarCheckItem barCheckItemDefJIS_L_1925_2019;
        private DevExpress.XtraBars.BarCheckItem barCheckItemDefCustomStandard;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
