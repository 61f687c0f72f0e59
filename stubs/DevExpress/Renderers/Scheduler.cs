// Stand-in for DevExpress XtraScheduler (outside renderer, not served): keeps the views' and storage's settings and lists the appointments read through the mappings in a plain grid.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Renderers;
using DevExpress.Utils;

namespace DevExpress.XtraScheduler
{
    /// <summary>
    /// Imitates the XtraScheduler storage, views and controls; most members only hold settings.
    /// Setting the storage's DataSource raises its change event, and SchedulerControl answers by
    /// scheduling a rebuild. The rebuild reads each bound row through the mappings into a table
    /// sorted by start, keeps the rows that begin in the period from Start on, and shows them in a
    /// read-only grid.
    /// </summary>
    public enum SchedulerViewType { Day, Week, Month, Timeline, WorkWeek, FullWeek, Gantt, Agenda, Year }
    [Flags] public enum UsedAppointmentType { None = 0, Recurring = 1, NonRecurring = 2, All = 3, Custom = 4 }
    public enum AppointmentTimeVisibility { Auto, Always, Never }
    public enum SchedulerMenuItemId { DefaultMenu, AppointmentMenu, RulerMenu, Custom }

    public class SchedulerColorSchema
    {
        public Color Cell { get; set; }
        public Color CellBorder { get; set; }
        public Color CellBorderDark { get; set; }
        public Color CellLight { get; set; }
        public Color CellLightBorder { get; set; }
        public Color CellLightBorderDark { get; set; }
    }
    public class TimeRuler { public string Caption { get; set; } public bool Visible { get; set; } = true; }
    public class WorkTimeInterval { public WorkTimeInterval(TimeSpan start, TimeSpan end) { Start = start; End = end; } public TimeSpan Start { get; } public TimeSpan End { get; } }

    public class AppointmentMappingInfo { public string Start { get; set; } public string End { get; set; } public string Label { get; set; } public string Subject { get; set; } public string Location { get; set; } public string Description { get; set; } }
    public class AppointmentCustomFieldMapping { public AppointmentCustomFieldMapping(string name, string member) { Ad = name; Uye = member; } internal string Ad, Uye; }
    public class AppointmentLabel { public Color Color { get; set; } public string DisplayName { get; set; } public string MenuCaption { get; set; } }
    public class AppointmentLabelCollection : List<AppointmentLabel>
    {
        public AppointmentLabel Add(Color color, string displayName, string menuCaption) { var l = new AppointmentLabel { Color = color, DisplayName = displayName, MenuCaption = menuCaption }; Add(l); return l; }
    }
    public class AppointmentStorage
    {
        internal SchedulerStorage Owner;
        object ds;
        public object DataSource { get => ds; set { ds = value; Owner?.Degisti(); } }
        public AppointmentMappingInfo Mappings { get; } = new AppointmentMappingInfo();
        public List<AppointmentCustomFieldMapping> CustomFieldMappings { get; } = new List<AppointmentCustomFieldMapping>();
        public AppointmentLabelCollection Labels { get; } = new AppointmentLabelCollection();
    }

    public class SchedulerStorage : Component, ISupportInitialize
    {
        public SchedulerStorage() { Appointments.Owner = this; }
        public SchedulerStorage(IContainer container) : this() { container?.Add(this); }
        public AppointmentStorage Appointments { get; } = new AppointmentStorage();
        internal event Action Degisince;
        internal void Degisti() => Degisince?.Invoke();
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Start, end, subject, location, description and label of each bound row.</summary>
        internal DataTable Tablo()
        {
            var m = Appointments.Mappings; var t = new DataTable("Randevular");
            foreach (var k in new[] { "Başlangıç", "Bitiş", "Konu", "Yer", "Açıklama", "Etiket" }) t.Columns.Add(k, k == "Başlangıç" || k == "Bitiş" ? typeof(DateTime) : typeof(string));
            // CustomFieldMappings are never read here, unlike XtraScheduler, which fills each
            // appointment's custom fields from them.
            foreach (var r in VeriOkuyucu.Liste(Appointments.DataSource))
            {
                var etiket = VeriOkuyucu.Deger(r, m.Label);
                int n; var etiketAdi = etiket != null && int.TryParse(Convert.ToString(etiket), out n) && n >= 0 && n < Appointments.Labels.Count ? Appointments.Labels[n].DisplayName : Convert.ToString(etiket);
                t.Rows.Add(Tarih(VeriOkuyucu.Deger(r, m.Start)), Tarih(VeriOkuyucu.Deger(r, m.End)), Convert.ToString(VeriOkuyucu.Deger(r, m.Subject)), Convert.ToString(VeriOkuyucu.Deger(r, m.Location)), Convert.ToString(VeriOkuyucu.Deger(r, m.Description)), etiketAdi);
            }
            t.DefaultView.Sort = "Başlangıç";
            return t.DefaultView.ToTable();
        }
        static object Tarih(object v) => v is DateTime ? v : DateTime.TryParse(Convert.ToString(v), out var d) ? (object)d : DBNull.Value;
    }

    public class AppointmentDisplayOptions { public AppointmentTimeVisibility StartTimeVisibility { get; set; } public AppointmentTimeVisibility EndTimeVisibility { get; set; } }
    public class SchedulerViewAppearance { public AppearanceObject Selection { get; } = new AppearanceObject(); }
    public class SchedulerViewBase
    {
        public string DisplayName { get; set; }
        public string MenuCaption { get; set; }
        public string ShortDisplayName { get; set; }
        public bool Enabled { get; set; } = true;
        public AppointmentDisplayOptions AppointmentDisplayOptions { get; } = new AppointmentDisplayOptions();
        public SchedulerViewAppearance Appearance { get; } = new SchedulerViewAppearance();
    }
    public class DayView : SchedulerViewBase { public List<TimeRuler> TimeRulers { get; } = new List<TimeRuler>(); public WorkTimeInterval WorkTime { get; set; } }
    public class WorkWeekView : DayView { }
    public class WeekView : SchedulerViewBase { }
    public class MonthView : WeekView { }
    public class TimelineView : SchedulerViewBase { }
    public class SchedulerViewRepository
    {
        public DayView DayView { get; } = new DayView();
        public WorkWeekView WorkWeekView { get; } = new WorkWeekView();
        public WeekView WeekView { get; } = new WeekView();
        public MonthView MonthView { get; } = new MonthView();
        public TimelineView TimelineView { get; } = new TimelineView();
    }
    public class SchedulerOptionsCustomization
    {
        public UsedAppointmentType AllowAppointmentCopy { get; set; }
        public UsedAppointmentType AllowAppointmentCreate { get; set; }
        public UsedAppointmentType AllowAppointmentDelete { get; set; }
        public UsedAppointmentType AllowAppointmentDrag { get; set; }
        public UsedAppointmentType AllowAppointmentDragBetweenResources { get; set; }
        public UsedAppointmentType AllowAppointmentEdit { get; set; }
        public bool AllowAppointmentMultiSelect { get; set; }
        public UsedAppointmentType AllowAppointmentResize { get; set; }
        public UsedAppointmentType AllowInplaceEditor { get; set; }
    }
    public class NavigationButtonOptions { public string NextCaption { get; set; } public string PrevCaption { get; set; } }
    public class SchedulerOptionsView { public NavigationButtonOptions NavigationButtons { get; } = new NavigationButtonOptions(); }

    public class SchedulerMenuItem { public string Caption { get; set; } internal Action Is; }
    public class SchedulerPopupMenu { internal SchedulerPopupMenu(SchedulerMenuItemId id) { Id = id; } public SchedulerMenuItemId Id { get; } public List<SchedulerMenuItem> Items { get; } = new List<SchedulerMenuItem>(); }
    public class PreparePopupMenuEventArgs : EventArgs { internal PreparePopupMenuEventArgs(SchedulerPopupMenu m) { Menu = m; } public SchedulerPopupMenu Menu { get; } }
    public delegate void PreparePopupMenuEventHandler(object sender, PreparePopupMenuEventArgs e);

    /// <summary>Lists the storage's appointments from Start on; right click opens the default menu (go to today, change view).</summary>
    public class SchedulerControl : UserControl, ISupportInitialize
    {
        readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        SchedulerStorage storage; DateTime start = DateTime.Today; SchedulerViewType tur = SchedulerViewType.Day; readonly Bosta yenileme;
        public SchedulerControl()
        {
            Controls.Add(grid); yenileme = new Bosta(() => { if (!IsDisposed) grid.DataSource = Tablo(); });
            grid.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) MenuAc(e.Location); };
        }
        public SchedulerStorage DataStorage { get => storage; set { if (storage != null) storage.Degisince -= Yenile; storage = value; if (storage != null) storage.Degisince += Yenile; Yenile(); } }
        public DateTime Start { get => start; set { start = value.Date; Yenile(); } }
        public SchedulerViewType ActiveViewType { get => tur; set { tur = value; Yenile(); } }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public SchedulerOptionsCustomization OptionsCustomization { get; } = new SchedulerOptionsCustomization();
        public SchedulerOptionsView OptionsView { get; } = new SchedulerOptionsView();
        public string PaintStyleName { get; set; }
        public List<SchedulerColorSchema> ResourceColorSchemas { get; } = new List<SchedulerColorSchema>();
        public ToolTipController ToolTipController { get; set; }
        public SchedulerViewRepository Views { get; } = new SchedulerViewRepository();
        public event PreparePopupMenuEventHandler PreparePopupMenu;
        public void BeginInit() { }
        public void EndInit() { Yenile(); }

        DateTime Bitis => tur == SchedulerViewType.Month ? start.AddMonths(1) : tur == SchedulerViewType.Day ? start.AddDays(1) : tur == SchedulerViewType.Timeline ? start.AddMonths(3) : start.AddDays(7);
        DataTable Tablo()
        {
            var t = storage?.Tablo() ?? new DataTable();
            if (t.Columns.Contains("Başlangıç")) foreach (var r in t.Rows.Cast<DataRow>().Where(r => r["Başlangıç"] is DateTime d && (d < start || d >= Bitis)).ToList()) t.Rows.Remove(r);
            return t;
        }
        void Yenile() => yenileme.Planla();

        void MenuAc(Point p)
        {
            var m = new SchedulerPopupMenu(SchedulerMenuItemId.DefaultMenu);
            m.Items.Add(new SchedulerMenuItem { Caption = "Go to Today", Is = () => Start = DateTime.Today });
            m.Items.Add(new SchedulerMenuItem { Caption = "Go to Date...", Is = TarihSor });
            // Here this item cycles through views in a fixed order (Month to Day, Day to Week, any
            // other view to Month), where XtraScheduler's item opens a submenu of views.
            m.Items.Add(new SchedulerMenuItem { Caption = "Change View To", Is = () => ActiveViewType = tur == SchedulerViewType.Month ? SchedulerViewType.Day : tur == SchedulerViewType.Day ? SchedulerViewType.Week : SchedulerViewType.Month });
            PreparePopupMenu?.Invoke(this, new PreparePopupMenuEventArgs(m));
            var cm = new ContextMenuStrip();
            foreach (var i in m.Items) { var x = i; cm.Items.Add(x.Caption, null, (s, e) => x.Is?.Invoke()); }
            cm.Show(grid, p);
        }
        void TarihSor()
        {
            using (var f = new Form { Text = "Tarih", Size = new Size(260, 110), StartPosition = FormStartPosition.CenterParent, FormBorderStyle = FormBorderStyle.FixedDialog })
            {
                var dt = new DateTimePicker { Value = start, Dock = DockStyle.Top }; var ok = new Button { Text = "Tamam", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                f.Controls.Add(dt); f.Controls.Add(ok); f.AcceptButton = ok;
                if (f.ShowDialog(FindForm()) == DialogResult.OK) Start = dt.Value;
            }
        }

        /// <summary>
        /// Opens a preview of the filtered appointment table, not the printed layout of the
        /// scheduler views that XtraScheduler previews.
        /// </summary>
        public void ShowPrintPreview() => OnizlemeFormu.Goster(Tablo(), Text);
    }

    /// <summary>A month calendar that moves its scheduler to the chosen date.</summary>
    public class DateNavigator : UserControl, ISupportInitialize
    {
        readonly MonthCalendar takvim = new MonthCalendar { Dock = DockStyle.Fill, MaxSelectionCount = 1 };
        public DateNavigator()
        {
            Controls.Add(takvim);
            takvim.DateSelected += (s, e) => { if (SchedulerControl != null) SchedulerControl.Start = e.Start; };
            takvim.Click += (s, e) => OnClick(e);
        }
        public SchedulerControl SchedulerControl { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public CalendarTimeOptions CalendarTimeProperties { get; } = new CalendarTimeOptions();
        public Padding CellPadding { get; set; }
        public DayOfWeek FirstDayOfWeek { get => (DayOfWeek)(((int)takvim.FirstDayOfWeek + 1) % 7); set => takvim.FirstDayOfWeek = (Day)(((int)value + 6) % 7); }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public void BeginInit() { }
        public void EndInit() { }
        public class CalendarTimeOptions : ISupportInitialize { public List<DevExpress.XtraEditors.Controls.EditorButton> Buttons { get; } = new List<DevExpress.XtraEditors.Controls.EditorButton>(); public void BeginInit() { } public void EndInit() { } }
    }
}
