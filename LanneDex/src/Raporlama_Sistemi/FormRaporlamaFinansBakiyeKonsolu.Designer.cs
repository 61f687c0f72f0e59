namespace LanneDex.Raporlama_Sistemi
{
    partial class FormRaporlamaFinansBakiyeKonsolu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.formAssistant1 = new DevExpress.XtraBars.FormAssistant();
            this.columnDefinition1 = new DevExpress.XtraBars.Docking2010.Views.Widget.ColumnDefinition();
            this.columnDefinition2 = new DevExpress.XtraBars.Docking2010.Views.Widget.ColumnDefinition();
            this.rowDefinition1 = new DevExpress.XtraBars.Docking2010.Views.Widget.RowDefinition();
            this.documentManager2 = new DevExpress.XtraBars.Docking2010.DocumentManager(this.components);
            this.widgetView2 = new DevExpress.XtraBars.Docking2010.Views.Widget.WidgetView(this.components);
            this.columnDefinition3 = new DevExpress.XtraBars.Docking2010.Views.Widget.ColumnDefinition();
            this.columnDefinition4 = new DevExpress.XtraBars.Docking2010.Views.Widget.ColumnDefinition();
            this.columnDefinition5 = new DevExpress.XtraBars.Docking2010.Views.Widget.ColumnDefinition();
            this.columnDefinition6 = new DevExpress.XtraBars.Docking2010.Views.Widget.ColumnDefinition();
            this.document5 = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.document6 = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.document7 = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.document8 = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.document9 = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.document10 = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.document11 = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.document12 = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.document13 = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.document14 = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.aboutDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.salesPerformanceWidgetsDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.documentManagerTabbedDocumentsDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.alertControlPropertiesDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.baseControlDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.widgetViewDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.mailDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.dashboardWidgetsDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.tabbedMDIStartDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.startupMDIDemosDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.weatherDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.actionDockPanelDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.toDoListDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.documentManagerDeferredLoadDocumentsDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.documentManagerDockingDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.verticalContainerDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.popupControlContainerDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.simpleDockPanelDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.moduleFlyoutPanelDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.alertInfoPropertiesDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.weatherItemDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.tabContainerDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.moduleTaskbarAssistantDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.newsDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.moduleTileNavPaneDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.customHeaderButtonsDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.buttonPropertyGridDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.radialMenuDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.documentManagerNativeDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.alertControlTutorialDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.calendarDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.documentManagerNoDocumentsModeDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.widgetControlDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.maximizedWidgetControlDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.horizontalContainerDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.clockDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.tutorialControlDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.dockPanelsDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.ucCardWidgetDocument = new DevExpress.XtraBars.Docking2010.Views.Widget.Document(this.components);
            this.rowDefinition2 = new DevExpress.XtraBars.Docking2010.Views.Widget.RowDefinition();
            this.rowDefinition3 = new DevExpress.XtraBars.Docking2010.Views.Widget.RowDefinition();
            this.rowDefinition4 = new DevExpress.XtraBars.Docking2010.Views.Widget.RowDefinition();
            this.rowDefinition5 = new DevExpress.XtraBars.Docking2010.Views.Widget.RowDefinition();
            this.rowDefinition6 = new DevExpress.XtraBars.Docking2010.Views.Widget.RowDefinition();
            this.rowDefinition7 = new DevExpress.XtraBars.Docking2010.Views.Widget.RowDefinition();
            this.noDocumentsView1 = new DevExpress.XtraBars.Docking2010.Views.NoDocuments.NoDocumentsView(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.columnDefinition1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnDefinition2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDefinition1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManager2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.widgetView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnDefinition3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnDefinition4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnDefinition5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnDefinition6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.document5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.document6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.document7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.document8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.document9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.document10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.document11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.document12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.document13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.document14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aboutDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesPerformanceWidgetsDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManagerTabbedDocumentsDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alertControlPropertiesDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.baseControlDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.widgetViewDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mailDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dashboardWidgetsDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedMDIStartDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startupMDIDemosDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.weatherDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionDockPanelDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toDoListDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManagerDeferredLoadDocumentsDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManagerDockingDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.verticalContainerDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainerDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleDockPanelDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moduleFlyoutPanelDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alertInfoPropertiesDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.weatherItemDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabContainerDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moduleTaskbarAssistantDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newsDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moduleTileNavPaneDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customHeaderButtonsDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPropertyGridDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radialMenuDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManagerNativeDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alertControlTutorialDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calendarDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManagerNoDocumentsModeDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.widgetControlDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximizedWidgetControlDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.horizontalContainerDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clockDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tutorialControlDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockPanelsDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucCardWidgetDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDefinition2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDefinition3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDefinition4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDefinition5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDefinition6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDefinition7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noDocumentsView1)).BeginInit();
            this.SuspendLayout();
            // 
            // documentManager2
            // 
            this.documentManager2.ShowThumbnailsInTaskBar = DevExpress.Utils.DefaultBoolean.True;
            this.documentManager2.View = this.widgetView2;
            this.documentManager2.ViewCollection.AddRange(new DevExpress.XtraBars.Docking2010.Views.BaseView[] {
            this.widgetView2,
            this.noDocumentsView1});
            // 
            // widgetView2
            // 
            this.widgetView2.Columns.AddRange(new DevExpress.XtraBars.Docking2010.Views.Widget.ColumnDefinition[] {
            this.columnDefinition3,
            this.columnDefinition4,
            this.columnDefinition5,
            this.columnDefinition6});
            this.widgetView2.DocumentProperties.AllowClose = false;
            this.widgetView2.Documents.AddRange(new DevExpress.XtraBars.Docking2010.Views.BaseDocument[] {
            this.document5,
            this.document6,
            this.document7,
            this.document8,
            this.document9,
            this.document10,
            this.document11,
            this.document12,
            this.document13,
            this.document14,
            this.aboutDocument,
            this.salesPerformanceWidgetsDocument,
            this.documentManagerTabbedDocumentsDocument,
            this.alertControlPropertiesDocument,
            this.baseControlDocument,
            this.widgetViewDocument,
            this.mailDocument,
            this.dashboardWidgetsDocument,
            this.tabbedMDIStartDocument,
            this.startupMDIDemosDocument,
            this.weatherDocument,
            this.actionDockPanelDocument,
            this.toDoListDocument,
            this.documentManagerDeferredLoadDocumentsDocument,
            this.documentManagerDockingDocument,
            this.verticalContainerDocument,
            this.popupControlContainerDocument,
            this.simpleDockPanelDocument,
            this.moduleFlyoutPanelDocument,
            this.alertInfoPropertiesDocument,
            this.weatherItemDocument,
            this.tabContainerDocument,
            this.moduleTaskbarAssistantDocument,
            this.newsDocument,
            this.moduleTileNavPaneDocument,
            this.customHeaderButtonsDocument,
            this.buttonPropertyGridDocument,
            this.radialMenuDocument,
            this.documentManagerNativeDocument,
            this.alertControlTutorialDocument,
            this.calendarDocument,
            this.documentManagerNoDocumentsModeDocument,
            this.widgetControlDocument,
            this.maximizedWidgetControlDocument,
            this.horizontalContainerDocument,
            this.clockDocument,
            this.tutorialControlDocument,
            this.dockPanelsDocument,
            this.ucCardWidgetDocument});
            this.widgetView2.DocumentSpacing = 5;
            this.widgetView2.LayoutMode = DevExpress.XtraBars.Docking2010.Views.Widget.LayoutMode.ByColumns;
            this.widgetView2.Rows.AddRange(new DevExpress.XtraBars.Docking2010.Views.Widget.RowDefinition[] {
            this.rowDefinition2,
            this.rowDefinition3,
            this.rowDefinition4,
            this.rowDefinition5,
            this.rowDefinition6,
            this.rowDefinition7});
            // 
            // columnDefinition3
            // 
            this.columnDefinition3.Length.UnitValue = 0.8D;
            // 
            // columnDefinition4
            // 
            this.columnDefinition4.Length.UnitValue = 0.8D;
            // 
            // columnDefinition5
            // 
            this.columnDefinition5.Length.UnitValue = 1.6D;
            // 
            // columnDefinition6
            // 
            this.columnDefinition6.Length.UnitValue = 1.4D;
            // 
            // document5
            // 
            this.document5.Caption = "Product Categories - YTD Sales";
            this.document5.ColumnIndex = 3;
            this.document5.ControlName = "ucCategorySales";
            this.document5.ControlTypeName = "DevExpress.ApplicationUI.Demos.ucCategorySales";
            this.document5.RowIndex = 3;
            this.document5.RowSpan = 3;
            // 
            // document6
            // 
            this.document6.Caption = "Product Sales YTD ";
            this.document6.ColumnIndex = 2;
            this.document6.ColumnSpan = 2;
            this.document6.ControlName = "ucProductsGrid";
            this.document6.ControlTypeName = "DevExpress.ApplicationUI.Demos.ucProductsGrid";
            this.document6.RowSpan = 3;
            // 
            // document7
            // 
            this.document7.Caption = "Sales by State - Revenue YTD";
            this.document7.ColumnSpan = 2;
            this.document7.ControlName = "ucChoroplethMapItem";
            this.document7.ControlTypeName = "DevExpress.ApplicationUI.Demos.ucChoroplethMapItem";
            this.document7.RowSpan = 3;
            // 
            // document8
            // 
            this.document8.Caption = "Top 5 Products";
            this.document8.ColumnIndex = 2;
            this.document8.ControlName = "ucChartProductItem";
            this.document8.ControlTypeName = "DevExpress.ApplicationUI.Demos.ucChartProductItem";
            this.document8.RowIndex = 3;
            this.document8.RowSpan = 3;
            // 
            // document9
            // 
            this.document9.Caption = "Avg Order Size";
            this.document9.ColumnIndex = 1;
            this.document9.ControlName = "ucCardWidget6";
            this.document9.ControlTypeName = "DevExpress.ApplicationUI.Demos.ucCardWidget";
            this.document9.Properties.AllowMaximize = DevExpress.Utils.DefaultBoolean.True;
            this.document9.RowIndex = 3;
            // 
            // document10
            // 
            this.document10.Caption = "Revenue YTD";
            this.document10.ControlName = "ucCardWidget5";
            this.document10.ControlTypeName = "DevExpress.ApplicationUI.Demos.ucCardWidget";
            this.document10.Footer = "";
            this.document10.Properties.AllowMaximize = DevExpress.Utils.DefaultBoolean.True;
            this.document10.RowIndex = 3;
            // 
            // document11
            // 
            this.document11.Caption = "Exprense YTD";
            this.document11.ColumnIndex = 1;
            this.document11.ControlName = "ucCardWidget4";
            this.document11.ControlTypeName = "DevExpress.ApplicationUI.Demos.ucCardWidget";
            this.document11.Properties.AllowMaximize = DevExpress.Utils.DefaultBoolean.True;
            this.document11.RowIndex = 5;
            // 
            // document12
            // 
            this.document12.Caption = "Profit YTD";
            this.document12.ControlName = "ucCardWidget3";
            this.document12.ControlTypeName = "DevExpress.ApplicationUI.Demos.ucCardWidget";
            this.document12.Properties.AllowMaximize = DevExpress.Utils.DefaultBoolean.True;
            this.document12.RowIndex = 4;
            // 
            // document13
            // 
            this.document13.Caption = "New Customers";
            this.document13.ColumnIndex = 1;
            this.document13.ControlName = "ucCardWidget2";
            this.document13.ControlTypeName = "DevExpress.ApplicationUI.Demos.ucCardWidget";
            this.document13.Properties.AllowMaximize = DevExpress.Utils.DefaultBoolean.True;
            this.document13.RowIndex = 4;
            // 
            // document14
            // 
            this.document14.Caption = "Market Share";
            this.document14.ControlName = "ucCardWidget1";
            this.document14.ControlTypeName = "DevExpress.ApplicationUI.Demos.ucCardWidget";
            this.document14.Properties.AllowMaximize = DevExpress.Utils.DefaultBoolean.True;
            this.document14.RowIndex = 5;
            // 
            // aboutDocument
            // 
            this.aboutDocument.Caption = "About";
            this.aboutDocument.ControlName = "About";
            this.aboutDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.About";
            // 
            // salesPerformanceWidgetsDocument
            // 
            this.salesPerformanceWidgetsDocument.Caption = "SalesPerformanceWidgets";
            this.salesPerformanceWidgetsDocument.ControlName = "SalesPerformanceWidgets";
            this.salesPerformanceWidgetsDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.SalesPerformanceWidgets";
            // 
            // documentManagerTabbedDocumentsDocument
            // 
            this.documentManagerTabbedDocumentsDocument.Caption = "DocumentManagerTabbedDocuments";
            this.documentManagerTabbedDocumentsDocument.ControlName = "DocumentManagerTabbedDocuments";
            this.documentManagerTabbedDocumentsDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.DocumentManagerTabbedDocuments";
            // 
            // alertControlPropertiesDocument
            // 
            this.alertControlPropertiesDocument.Caption = "AlertControlProperties";
            this.alertControlPropertiesDocument.ControlName = "AlertControlProperties";
            this.alertControlPropertiesDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.AlertControlProperties";
            // 
            // baseControlDocument
            // 
            this.baseControlDocument.Caption = "BaseControl";
            this.baseControlDocument.ControlName = "BaseControl";
            this.baseControlDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.BaseControl";
            // 
            // widgetViewDocument
            // 
            this.widgetViewDocument.Caption = "WidgetView";
            this.widgetViewDocument.ControlName = "WidgetView";
            this.widgetViewDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.WidgetView";
            // 
            // mailDocument
            // 
            this.mailDocument.Caption = "Mail";
            this.mailDocument.ControlName = "Mail";
            this.mailDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.Mail";
            // 
            // dashboardWidgetsDocument
            // 
            this.dashboardWidgetsDocument.Caption = "DashboardWidgets";
            this.dashboardWidgetsDocument.ControlName = "DashboardWidgets";
            this.dashboardWidgetsDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.DashboardWidgets";
            // 
            // tabbedMDIStartDocument
            // 
            this.tabbedMDIStartDocument.Caption = "TabbedMDIStart";
            this.tabbedMDIStartDocument.ControlName = "TabbedMDIStart";
            this.tabbedMDIStartDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.TabbedMDIStart";
            // 
            // startupMDIDemosDocument
            // 
            this.startupMDIDemosDocument.Caption = "StartupMDIDemos";
            this.startupMDIDemosDocument.ControlName = "StartupMDIDemos";
            this.startupMDIDemosDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.StartupMDIDemos";
            // 
            // weatherDocument
            // 
            this.weatherDocument.Caption = "Weather";
            this.weatherDocument.ControlName = "Weather";
            this.weatherDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.Weather";
            // 
            // actionDockPanelDocument
            // 
            this.actionDockPanelDocument.Caption = "ActionDockPanel";
            this.actionDockPanelDocument.ControlName = "ActionDockPanel";
            this.actionDockPanelDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.ActionDockPanel";
            // 
            // toDoListDocument
            // 
            this.toDoListDocument.Caption = "ToDoList";
            this.toDoListDocument.ControlName = "ToDoList";
            this.toDoListDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.ToDoList";
            // 
            // documentManagerDeferredLoadDocumentsDocument
            // 
            this.documentManagerDeferredLoadDocumentsDocument.Caption = "DocumentManagerDeferredLoadDocuments";
            this.documentManagerDeferredLoadDocumentsDocument.ControlName = "DocumentManagerDeferredLoadDocuments";
            this.documentManagerDeferredLoadDocumentsDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.DocumentManagerDeferredLoadDocuments";
            // 
            // documentManagerDockingDocument
            // 
            this.documentManagerDockingDocument.Caption = "DocumentManagerDocking";
            this.documentManagerDockingDocument.ControlName = "DocumentManagerDocking";
            this.documentManagerDockingDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.DocumentManagerDocking";
            // 
            // verticalContainerDocument
            // 
            this.verticalContainerDocument.Caption = "VerticalContainer";
            this.verticalContainerDocument.ControlName = "VerticalContainer";
            this.verticalContainerDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.VerticalContainer";
            // 
            // popupControlContainerDocument
            // 
            this.popupControlContainerDocument.Caption = "PopupControlContainer";
            this.popupControlContainerDocument.ControlName = "PopupControlContainer";
            this.popupControlContainerDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.PopupControlContainer";
            // 
            // simpleDockPanelDocument
            // 
            this.simpleDockPanelDocument.Caption = "SimpleDockPanel";
            this.simpleDockPanelDocument.ControlName = "SimpleDockPanel";
            this.simpleDockPanelDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.SimpleDockPanel";
            // 
            // moduleFlyoutPanelDocument
            // 
            this.moduleFlyoutPanelDocument.Caption = "ModuleFlyoutPanel";
            this.moduleFlyoutPanelDocument.ControlName = "ModuleFlyoutPanel";
            this.moduleFlyoutPanelDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.ModuleFlyoutPanel";
            // 
            // alertInfoPropertiesDocument
            // 
            this.alertInfoPropertiesDocument.Caption = "AlertInfoProperties";
            this.alertInfoPropertiesDocument.ControlName = "AlertInfoProperties";
            this.alertInfoPropertiesDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.AlertInfoProperties";
            // 
            // weatherItemDocument
            // 
            this.weatherItemDocument.Caption = "WeatherItem";
            this.weatherItemDocument.ControlName = "WeatherItem";
            this.weatherItemDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.WeatherItem";
            // 
            // tabContainerDocument
            // 
            this.tabContainerDocument.Caption = "TabContainer";
            this.tabContainerDocument.ControlName = "TabContainer";
            this.tabContainerDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.TabContainer";
            // 
            // moduleTaskbarAssistantDocument
            // 
            this.moduleTaskbarAssistantDocument.Caption = "ModuleTaskbarAssistant";
            this.moduleTaskbarAssistantDocument.ControlName = "ModuleTaskbarAssistant";
            this.moduleTaskbarAssistantDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.ModuleTaskbarAssistant";
            // 
            // newsDocument
            // 
            this.newsDocument.Caption = "News";
            this.newsDocument.ControlName = "News";
            this.newsDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.News";
            // 
            // moduleTileNavPaneDocument
            // 
            this.moduleTileNavPaneDocument.Caption = "ModuleTileNavPane";
            this.moduleTileNavPaneDocument.ControlName = "ModuleTileNavPane";
            this.moduleTileNavPaneDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.ModuleTileNavPane";
            // 
            // customHeaderButtonsDocument
            // 
            this.customHeaderButtonsDocument.Caption = "CustomHeaderButtons";
            this.customHeaderButtonsDocument.ControlName = "CustomHeaderButtons";
            this.customHeaderButtonsDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.CustomHeaderButtons";
            // 
            // buttonPropertyGridDocument
            // 
            this.buttonPropertyGridDocument.Caption = "ButtonPropertyGrid";
            this.buttonPropertyGridDocument.ControlName = "ButtonPropertyGrid";
            this.buttonPropertyGridDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.ButtonPropertyGrid";
            // 
            // radialMenuDocument
            // 
            this.radialMenuDocument.Caption = "RadialMenu";
            this.radialMenuDocument.ControlName = "RadialMenu";
            this.radialMenuDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.RadialMenu";
            // 
            // documentManagerNativeDocument
            // 
            this.documentManagerNativeDocument.Caption = "DocumentManagerNative";
            this.documentManagerNativeDocument.ControlName = "DocumentManagerNative";
            this.documentManagerNativeDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.DocumentManagerNative";
            // 
            // alertControlTutorialDocument
            // 
            this.alertControlTutorialDocument.Caption = "AlertControlTutorial";
            this.alertControlTutorialDocument.ControlName = "AlertControlTutorial";
            this.alertControlTutorialDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.AlertControlTutorial";
            // 
            // calendarDocument
            // 
            this.calendarDocument.Caption = "Calendar";
            this.calendarDocument.ControlName = "Calendar";
            this.calendarDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.Calendar";
            // 
            // documentManagerNoDocumentsModeDocument
            // 
            this.documentManagerNoDocumentsModeDocument.Caption = "DocumentManagerNoDocumentsMode";
            this.documentManagerNoDocumentsModeDocument.ControlName = "DocumentManagerNoDocumentsMode";
            this.documentManagerNoDocumentsModeDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.DocumentManagerNoDocumentsMode";
            // 
            // widgetControlDocument
            // 
            this.widgetControlDocument.Caption = "WidgetControl";
            this.widgetControlDocument.ControlName = "WidgetControl";
            this.widgetControlDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.WidgetControl";
            // 
            // maximizedWidgetControlDocument
            // 
            this.maximizedWidgetControlDocument.Caption = "MaximizedWidgetControl";
            this.maximizedWidgetControlDocument.ControlName = "MaximizedWidgetControl";
            this.maximizedWidgetControlDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.MaximizedWidgetControl";
            // 
            // horizontalContainerDocument
            // 
            this.horizontalContainerDocument.Caption = "HorizontalContainer";
            this.horizontalContainerDocument.ControlName = "HorizontalContainer";
            this.horizontalContainerDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.HorizontalContainer";
            // 
            // clockDocument
            // 
            this.clockDocument.Caption = "Clock";
            this.clockDocument.ControlName = "Clock";
            this.clockDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.Clock";
            // 
            // tutorialControlDocument
            // 
            this.tutorialControlDocument.Caption = "TutorialControl";
            this.tutorialControlDocument.ControlName = "TutorialControl";
            this.tutorialControlDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.TutorialControl";
            // 
            // dockPanelsDocument
            // 
            this.dockPanelsDocument.Caption = "DockPanels";
            this.dockPanelsDocument.ControlName = "DockPanels";
            this.dockPanelsDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.DockPanels";
            // 
            // ucCardWidgetDocument
            // 
            this.ucCardWidgetDocument.Caption = "ucCardWidget";
            this.ucCardWidgetDocument.ControlName = "ucCardWidget";
            this.ucCardWidgetDocument.ControlTypeName = "DevExpress.ApplicationUI.Demos.ucCardWidget";
            // 
            // FormRaporlamaFinansBakiyeKonsolu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1067, 749);
            this.Name = "FormRaporlamaFinansBakiyeKonsolu";
            this.Text = "FormRaporlamaFinansBakiyeKonsolu";
            ((System.ComponentModel.ISupportInitialize)(this.columnDefinition1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnDefinition2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDefinition1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManager2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.widgetView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnDefinition3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnDefinition4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnDefinition5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnDefinition6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.document5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.document6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.document7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.document8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.document9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.document10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.document11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.document12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.document13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.document14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aboutDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesPerformanceWidgetsDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManagerTabbedDocumentsDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alertControlPropertiesDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.baseControlDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.widgetViewDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mailDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dashboardWidgetsDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedMDIStartDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startupMDIDemosDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.weatherDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionDockPanelDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toDoListDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManagerDeferredLoadDocumentsDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManagerDockingDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.verticalContainerDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainerDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleDockPanelDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moduleFlyoutPanelDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alertInfoPropertiesDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.weatherItemDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabContainerDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moduleTaskbarAssistantDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newsDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moduleTileNavPaneDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customHeaderButtonsDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPropertyGridDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radialMenuDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManagerNativeDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alertControlTutorialDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calendarDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManagerNoDocumentsModeDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.widgetControlDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximizedWidgetControlDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.horizontalContainerDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clockDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tutorialControlDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockPanelsDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucCardWidgetDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDefinition2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDefinition3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDefinition4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDefinition5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDefinition6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDefinition7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noDocumentsView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.FormAssistant formAssistant1;
        private DevExpress.XtraBars.Docking2010.Views.Widget.ColumnDefinition columnDefinition1;
        private DevExpress.XtraBars.Docking2010.Views.Widget.ColumnDefinition columnDefinition2;
        private DevExpress.XtraBars.Docking2010.Views.Widget.RowDefinition rowDefinition1;
        private DevExpress.XtraBars.Docking2010.DocumentManager documentManager2;
        private DevExpress.XtraBars.Docking2010.Views.Widget.WidgetView widgetView2;
        private DevExpress.XtraBars.Docking2010.Views.Widget.ColumnDefinition columnDefinition3;
        private DevExpress.XtraBars.Docking2010.Views.Widget.ColumnDefinition columnDefinition4;
        private DevExpress.XtraBars.Docking2010.Views.Widget.ColumnDefinition columnDefinition5;
        private DevExpress.XtraBars.Docking2010.Views.Widget.ColumnDefinition columnDefinition6;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document document5;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document document6;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document document7;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document document8;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document document9;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document document10;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document document11;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document document12;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document document13;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document document14;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document aboutDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document salesPerformanceWidgetsDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document documentManagerTabbedDocumentsDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document alertControlPropertiesDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document baseControlDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document widgetViewDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document mailDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document dashboardWidgetsDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document tabbedMDIStartDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document startupMDIDemosDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document weatherDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document actionDockPanelDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document toDoListDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document documentManagerDeferredLoadDocumentsDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document documentManagerDockingDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document verticalContainerDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document popupControlContainerDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document simpleDockPanelDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document moduleFlyoutPanelDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document alertInfoPropertiesDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document weatherItemDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document tabContainerDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document moduleTaskbarAssistantDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document newsDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document moduleTileNavPaneDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document customHeaderButtonsDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document buttonPropertyGridDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document radialMenuDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document documentManagerNativeDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document alertControlTutorialDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document calendarDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document documentManagerNoDocumentsModeDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document widgetControlDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document maximizedWidgetControlDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document horizontalContainerDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document clockDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document tutorialControlDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document dockPanelsDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.Document ucCardWidgetDocument;
        private DevExpress.XtraBars.Docking2010.Views.Widget.RowDefinition rowDefinition2;
        private DevExpress.XtraBars.Docking2010.Views.Widget.RowDefinition rowDefinition3;
        private DevExpress.XtraBars.Docking2010.Views.Widget.RowDefinition rowDefinition4;
        private DevExpress.XtraBars.Docking2010.Views.Widget.RowDefinition rowDefinition5;
        private DevExpress.XtraBars.Docking2010.Views.Widget.RowDefinition rowDefinition6;
        private DevExpress.XtraBars.Docking2010.Views.Widget.RowDefinition rowDefinition7;
        private DevExpress.XtraBars.Docking2010.Views.NoDocuments.NoDocumentsView noDocumentsView1;
    }
}
