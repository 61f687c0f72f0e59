/*
 * Defines a DevExpress report with empty detail and margin bands, each 100 units high, bound to
 * the DataTableBaBs table of a DataSetReport instance that the report creates itself.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraReports.UI;

namespace LanneDex.Raporlama_Sistemi
{
    public class XtraReportMutabakat : DevExpress.XtraReports.UI.XtraReport
    {
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        public DataSetReport dataSetReport1;
        /// <summary>
        /// Stays null because InitializeComponent adds nothing to it, so Dispose skips it and only
        /// the base disposal runs.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public XtraReportMutabakat()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Designer generated code
        void InitializeComponent()
        {
            Detail = new DetailBand();
            TopMargin = new TopMarginBand();
            BottomMargin = new BottomMarginBand();
            dataSetReport1 = new DataSetReport();
            ((System.ComponentModel.ISupportInitialize)(dataSetReport1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            Detail.HeightF = 100;
            Detail.Name = "Detail";
            Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100);
            Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TopMargin
            // 
            TopMargin.HeightF = 100;
            TopMargin.Name = "TopMargin";
            TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100);
            TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            BottomMargin.HeightF = 100;
            BottomMargin.Name = "BottomMargin";
            BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100);
            BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // dataSetReport1
            // 
            dataSetReport1.DataSetName = "DataSetReport";
            dataSetReport1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.DataMember = "DataTableBaBs";
            this.DataSource = dataSetReport1;
            this.Version = "14.1";
            ((System.ComponentModel.ISupportInitialize)(dataSetReport1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
