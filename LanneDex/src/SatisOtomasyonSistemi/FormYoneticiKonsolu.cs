/*
 * Runs a manager's dashboard that reports order totals per sales rep and per product group for a
 * chosen period, shown in two grids and three DevExpress charts, and refreshes itself on a timer.
 * Load fills the grouping combo according to FormMenu.TicariProgramTuru, restores the saved
 * grouping from the ini file and starts the timers. Every change of period, custom dates or
 * grouping, and every timer1 tick, calls StopThread and then StartThread, so workThread tracks at
 * most one raporla thread at a time. raporla derives tarihbas and tarihbit from the checked radio
 * button and builds SQL Server queries as strings. It fills the rep grid and chart1, fills each
 * rep's route column through Invoke, then fills the product-group grid and charts 2 and 3 from one
 * query. timer1 fires every 1 to 10 minutes as set in numericUpDown1, while timer2 counts
 * topzamansaniye down once a second into textBoxGuncelleme.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Kutuphanem;
using DevExpress.XtraGauges;
using SellaRix;
using DevExpress.XtraCharts;
using DevExpress.XtraBars;

namespace LanneDex.SatisOtomasyonSistemi
{
    public partial class FormYoneticiKonsolu : DevExpress.XtraEditors.XtraForm
    {
        #region TANIMLI DEĞİŞKENLER
        /// <summary>
        /// Hover hint controller for chart1, also used for the first, mouse-positioned hint on
        /// charts 2 and 3; both controllers are created in Load.
        /// </summary>
        private DevExpress.Utils.ToolTipController tltpcntrlr;
        /// <summary>
        /// Second hint controller, used for the series-name and argument hints of charts 2 and 3.
        /// </summary>
        private DevExpress.Utils.ToolTipController tltpcntrlr1;
        /// <summary>
        /// Seconds part of the countdown text, zero-padded to two characters by timer2_Tick when it
        /// is a single digit.
        /// </summary>
        private string kalanzamansaniye;
        /// <summary>
        /// Minutes part of the countdown text; "0" while fewer than 60 seconds remain.
        /// </summary>
        private string kalanzamandakika;
        /// <summary>
        /// Seconds left until timer1 next refreshes the report; set to 60 per minute of
        /// numericUpDown1 and decreased by one on each timer2 tick.
        /// </summary>
        private int topzamansaniye;
        /// <summary>
        /// Start of the report period, at midnight; set by raporla from the checked radio button
        /// and kept until the next run, so the detail menu reads the last reported range.
        /// </summary>
        private DateTime tarihbas;
        /// <summary>
        /// Last day of the report period, inclusive, at midnight; the visit queries add one day to
        /// it for an exclusive upper bound.
        /// </summary>
        private DateTime tarihbit;
        /// <summary>
        /// The report thread StartThread created; null means StartThread may create a new one. It
        /// is not cleared when raporla finishes by itself, only by StopThread.
        /// </summary>
        private Thread workThread;
        private Thread workThread1;
        private Thread workThread2;
        /// <summary>
        /// Ini file holding the saved grouping choice under section "Rapor", key
        /// "YoneticiUrungrubu"; its path is set at the start of Load, before the first read.
        /// </summary>
        IniFile dosya_in = new IniFile();
        #endregion

        public FormYoneticiKonsolu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set true by StopThread and false by StartThread; volatile so a write on one thread is
        /// seen by reads on another without caching.
        /// </summary>
        private volatile bool stopThread = false;

        /// <summary>
        /// Creates and starts a raporla thread only when no reference is held. Because the
        /// reference survives a finished run, every caller runs StopThread first, which clears it.
        /// The thread is created as a foreground thread, so a running report keeps the process
        /// alive until raporla returns.
        /// </summary>
        private void StartThread()
        {
            if (workThread == null)
            {
                stopThread = false;
                workThread = new Thread(this.raporla);
                workThread.Start();
            }
        }
        /// <summary>
        /// The caller waits until the running raporla returns, while UI messages keep being
        /// processed so the worker's Invoke calls can complete. In every shown caller that is
        /// the UI thread. Clearing the reference afterwards lets StartThread create a new thread.
        /// </summary>
        private void StopThread()
        {
            if (workThread != null)
            {
                // Local copy, so the wait keeps targeting this thread even if a handler run by
                // DoEvents replaces workThread.
                Thread calisan = workThread;
                stopThread = true;
                while (!calisan.Join(50))
                    Application.DoEvents();
                // DoEvents can run a handler that calls StopThread and StartThread again, leaving
                // a newer thread in workThread; the reference is cleared only if it still points
                // to the thread this call waited on, so the newer thread stays tracked.
                if (workThread == calisan)
                    workThread = null;
            }
        }

        /// <summary>
        /// Order matters here: the combo items are added before the saved index is applied, and
        /// numericUpDown1 is set after that. The SelectedIndex assignment, when it changes the
        /// selection, raises comboBoxUrunGrupturu_SelectedIndexChanged, which starts the first
        /// report. Changing numericUpDown1 from its designer value 1 to 10 raises
        /// numericUpDown1_ValueChanged, which is what first starts timer1 with a 600000 ms interval
        /// and sets the countdown to 600 seconds.
        /// </summary>
        private void FrmYoneticiKonsolu_Load(object sender, EventArgs e)
        {
            dosya_in.path = FormMenu.inifile_path;
            // Control.CheckForIllegalCrossThreadCalls is static, so this turns off the
            // cross-thread check for every control in the process. raporla touches grids and
            // charts from its worker thread outside Invoke, and while the check is on such access
            // raises InvalidOperationException.
            CheckForIllegalCrossThreadCalls = false;
            // Program types 1 and 2 get four groupings whose indices 0 to 3 select the SPECODE,
            // SPECODE2, SPECODE3 and STGRPCODE queries in raporla; other types get three entries,
            // but raporla's query for them does not look at the selection.
            if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
            {
                comboBoxUrunGrupturu.Items.Add("Özel Kod 1");
                comboBoxUrunGrupturu.Items.Add("Özel Kod 2");
                comboBoxUrunGrupturu.Items.Add("Özel Kod 3");
                comboBoxUrunGrupturu.Items.Add("Grup Kodu");
            }
            else
            {
                comboBoxUrunGrupturu.Items.Add("Grubu");
                comboBoxUrunGrupturu.Items.Add("Kod 5");
                comboBoxUrunGrupturu.Items.Add("Zaman Birimi Kod 5");
            }
            // Restores the saved grouping. A value that fails to convert or is out of range
            // throws, the empty catch discards it and the combo stays unselected; the first report
            // then waits for timer1 unless the user changes a setting first.
            try
            {
                comboBoxUrunGrupturu.SelectedIndex = Convert.ToInt32(dosya_in.IniReadValue("Rapor", "YoneticiUrungrubu"));
            }
            catch
            { }
            // Both hint controllers are created here, after the combo assignment may already have
            // started raporla; raporla itself does not use them.
            tltpcntrlr = new DevExpress.Utils.ToolTipController();
            tltpcntrlr1 = new DevExpress.Utils.ToolTipController();
            // The custom-range pickers are shown only while radioButtonDiger is checked; its
            // handler toggles them.
            dateTimePicker1.Visible = false;
            dateTimePicker2.Visible = false;
            this.WindowState = FormWindowState.Maximized;
            // Raises numericUpDown1_ValueChanged, which sets timer1 to 600000 ms and
            // topzamansaniye to 600 and starts both timers.
            numericUpDown1.Value = 10;
            // Same interval the value-changed handler has just set: 10 minutes times 60000 ms.
            timer1.Interval = 600000;
            // Restarting timer2 realigns its one-second ticks with the countdown just set.
            timer2.Stop();
            timer2.Start();
            // Reset to an unpadded "0"; timer2_Tick replaces both strings on its first tick.
            kalanzamansaniye = "0";
            kalanzamandakika = "0";
        }
        /// <summary>
        /// Builds the whole report on the thread started by StartThread. It sets the period, fills
        /// the rep grid and chart1 from one SQL string, walks the rep rows through Invoke to fill
        /// the route column, and finally builds the product-group query and runs it inside Invoke.
        /// Query helpers and grid fills outside Invoke run on the worker thread; the route queries
        /// and the product-group query run on the UI thread. Exceptions outside the try blocks are
        /// not caught in this method.
        /// </summary>
        private void raporla()
        {
            string sorguurun;
            // The first checked button in this order decides the range. If none is checked,
            // tarihbas and tarihbit keep the previous run's values.
            if (radioButtonbuyıl.Checked == true)
            {
                // The strings are day-month-year and go through Convert.ToDateTime with the
                // current culture, giving the first and last day of the current year.
                tarihbas = Convert.ToDateTime("01-01-" + DateTime.Today.Year.ToString()).Date;
                tarihbit = Convert.ToDateTime("31-12-" + DateTime.Today.Year.ToString()).Date;
            }
            else if (radioButtonbuay.Checked == true)
            {
                // Month bounds come from tarihsaatisle helpers; .Date drops any time part they
                // return.
                tarihbas = tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today).Date;
                tarihbit = tarihsaatisle.belirli_tarihin_aybitis_tarihi(DateTime.Today).Date;
            }
            else if (radioButtonBuhafta.Checked == true)
            {
                tarihbas = tarihsaatisle.belirli_tarihin_haftabasi_ptesi_tarihi(DateTime.Today).Date;
                tarihbit = tarihsaatisle.belirli_tarihin_haftasonu_pazar_tarihi(DateTime.Today).Date;
            }
            else if (radioButtonBugun.Checked == true)
            {
                tarihbas = DateTime.Today.Date;
                tarihbit = DateTime.Today.Date;
            }
            else if (radioButtonDiger.Checked == true)
            {
                // Custom range from the two pickers. No order is enforced: if the first picker is
                // later than the second, every TARIH and ZIYARETZAMAN condition below is false and
                // no order or visit row matches.
                tarihbas = dateTimePicker1.Value.Date;
                tarihbit = dateTimePicker2.Value.Date;
            }
            else if (radioButtonDun.Checked == true)
            {
                // Yesterday for both ends, so the period is a single day.
                tarihbas = DateTime.Today.Date.AddDays(-1);
                tarihbit = DateTime.Today.Date.AddDays(-1);
            }
            // Blocks the worker until the UI thread runs this empty delegate. StopThread keeps
            // pumping messages while it waits, so this returns even during a restart.
            this.Invoke(new EmptyDelegate5(() =>
            {
            }));
            // Exclusive upper bound for visit times, one day after tarihbit. Example: a period
            // ending on day 14 gives ZIYARETZAMAN < day 15 at 00:00, so a visit at 17:30 on day 14
            // counts. The order subqueries instead use TARIH <= tarihbit, which is day 14 at
            // 00:00.
            DateTime geciciekle = tarihbit.AddDays(1);
            string sorgu = "";
            // Result columns in order: 0 KODU+'-'+AD as Plasiyer, 1 summed NET as Tutar, 2 a
            // literal 0 that the route loop overwrites, 3 distinct visited CARIKOD values, 4
            // distinct ordering CARIKOD values, 5 the FISNO count, 6 distinct CARIKOD values
            // visited with an empty SIPNO, 7 KODU, 8 RUTBASLAMA. They match the nine designer
            // columns of dataGridView_PlasiyerCiro, of which 5 to 8 are hidden.
            sorgu += "SELECT [Plasiyer]=KODU+'-'+AD, ";
            // Dates are written as day-month-year without padding and read back by CONVERT style
            // 103, which is day-first; for example day 5 of month 3 becomes '5-3-' followed by the
            // year. Only rows with DURUMU=1 and STKOD equal to the rep's KODU count, and a rep
            // with no matching orders gets NULL from SUM.
            sorgu += "[Tutar]=(SELECT SUM(NET) FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS  FIS WHERE DURUMU=1 AND STKOD=PLS.KODU AND TARIH>=CONVERT(DATETIME,'" + tarihbas.Day.ToString() + "-" + tarihbas.Month.ToString() + "-" + tarihbas.Year.ToString() + "',103) AND TARIH<=CONVERT(DATETIME,'" + tarihbit.Day.ToString() + "-" + tarihbit.Month.ToString() + "-" + tarihbit.Year.ToString() + "',103) ),";
            sorgu += "0,";
            sorgu += "[Toplam Noktası]=(SELECT COUNT(distinct CARIKOD ) FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_ZIYARET WHERE STKOD=PLS.KODU AND ZIYARETZAMAN>=CONVERT(DATETIME,'" + tarihbas.Day.ToString() + "-" + tarihbas.Month.ToString() + "-" + tarihbas.Year.ToString() + "',103) AND ZIYARETZAMAN<CONVERT(DATETIME,'" + geciciekle.Day.ToString() + "-" + geciciekle.Month.ToString() + "-" + geciciekle.Year.ToString() + "',103)), ";
            sorgu += "(SELECT COUNT( distinct CARIKOD ) FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS  FIS WHERE DURUMU=1 AND STKOD=PLS.KODU AND TARIH>=CONVERT(DATETIME,'" + tarihbas.Day.ToString() + "-" + tarihbas.Month.ToString() + "-" + tarihbas.Year.ToString() + "',103) AND TARIH<=CONVERT(DATETIME,'" + tarihbit.Day.ToString() + "-" + tarihbit.Month.ToString() + "-" + tarihbit.Year.ToString() + "',103)),";
            sorgu += "(SELECT COUNT(FISNO) FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS  FIS WHERE DURUMU=1 AND STKOD=PLS.KODU AND TARIH>=CONVERT(DATETIME,'" + tarihbas.Day.ToString() + "-" + tarihbas.Month.ToString() + "-" + tarihbas.Year.ToString() + "',103) AND TARIH<=CONVERT(DATETIME,'" + tarihbit.Day.ToString() + "-" + tarihbit.Month.ToString() + "-" + tarihbit.Year.ToString() + "',103)),";
            // SIPNO='' restricts this count to visits with an empty order number; it feeds column
            // 6.
            sorgu += "[Ziyaret Noktası]=(SELECT COUNT(distinct CARIKOD ) FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_ZIYARET WHERE SIPNO='' AND STKOD=PLS.KODU AND ZIYARETZAMAN>=CONVERT(DATETIME,'" + tarihbas.Day.ToString() + "-" + tarihbas.Month.ToString() + "-" + tarihbas.Year.ToString() + "',103) AND ZIYARETZAMAN<CONVERT(DATETIME,'" + geciciekle.Day.ToString() + "-" + geciciekle.Month.ToString() + "-" + geciciekle.Year.ToString() + "',103)),";
            // No WHERE clause: every row of ST_TABLO_KULLANICI becomes one rep row.
            sorgu += "KODU,RUTBASLAMA  FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_KULLANICI PLS ";
            // Runs on the worker thread outside Invoke; 9 is the column count of the target grid.
            // The same SQL is executed again below for the chart, so grid and chart come from two
            // separate reads.
            datagridislem.datagriddoldur2_sql_manual_liste_met(dataGridView_PlasiyerCiro, sorgu, 9);
            // Appends the Toplam row; being last, it is left out by the route loop, whose bound is
            // Rows.Count - 1.
            dataGridView_PlasiyerCiro.Rows.Add();
            dataGridView_PlasiyerCiro.Rows[dataGridView_PlasiyerCiro.Rows.Count - 1].Cells[0].Value = "Toplam";
            dataGridView_PlasiyerCiro.Rows[dataGridView_PlasiyerCiro.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Black;
            dataGridView_PlasiyerCiro.Rows[dataGridView_PlasiyerCiro.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.Red;
            // Column 1 is Tutar; the colours match the ones just set on the Toplam row.
            datagridislem.datagrid_sutun_alttopla(dataGridView_PlasiyerCiro, 1, Color.Red, Color.Black, true);
            // Second execution of the same SQL, into a fresh DataTable for chart1.
            DataTable tablogecici = new DataTable();
            Datatable_islem.data_tablo_doldur_sql_d_source_met(tablogecici, sorgu);
            // The chart gets the plain query result, without the Toplam row that exists only in
            // the grid.
            chartControl1.DataSource = tablogecici;
            // Binds the first designer series: Plasiyer values on the argument axis, Tutar as
            // numeric values. Exceptions from the binding are discarded.
            try
            {
                chartControl1.Series[0].ArgumentDataMember = "Plasiyer";
                chartControl1.Series[0].ValueScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
                chartControl1.Series[0].ValueDataMembers.AddRange(new string[] { "Tutar" });
            }
            catch
            { }
            // One Invoke per rep row, excluding the Toplam row. Invoke is synchronous, so the
            // lambda sees the current value of i, and each row's route query runs on the UI
            // thread.
            for (int i = 0; i < dataGridView_PlasiyerCiro.Rows.Count - 1; i++)
            {
                this.Invoke(new EmptyDelegate6(() =>
                {
                    string odemesekliler1;
                    DateTime rutbastarihi;
                    // Column 7 is KODU and column 8 is RUTBASLAMA, going by the SELECT order.
                    // Single quotes are doubled so the code fits inside the quoted SQL literal. A
                    // null or empty route start leaves the route count of that row at 0.
                    odemesekliler1 = dataGridView_PlasiyerCiro.Rows[i].Cells[7].Value.ToString().Replace("'", "''");
                    if (!DateTime.TryParse(Convert.ToString(dataGridView_PlasiyerCiro.Rows[i].Cells[8].Value), out rutbastarihi))
                    {
                        // Returns from the lambda only, so the loop goes on with the next row.
                        return;
                    }

                    // Weekday number for today from tarihsaatisle, compared against GUNNO in
                    // ST_TABLO_RUT.
                    int gun = tarihsaatisle.HaftaninKacinciGunu();
                    int haftano = 1;

                    // Whole days elapsed from the route start to today, the input to the
                    // cycle-week rule below.
                    TimeSpan tmspan = DateTime.Today - rutbastarihi;
                    haftano = 1;
                    // Picks the week of a four-week route cycle counted from the rep's route start
                    // (RUTBASLAMA). Example: a start 10 days ago gives (10 + 1) % 28 = 11, above 7
                    // but not above 14, so week 2. Remainders 1 to 7 give week 1 and remainder 0
                    // gives week 4, so Days = 27 (remainder 0) lands in week 4 and Days = 6
                    // (remainder 7) in week 1. A start date in the future gives a negative
                    // remainder, which falls to week 1.
                    if ((tmspan.Days + 1) % 28 > 21 || (tmspan.Days + 1) % 28 == 0)
                    {
                        haftano = 4;
                    }
                    else if ((tmspan.Days + 1) % 28 > 14)
                    {
                        haftano = 3;
                    }
                    else if ((tmspan.Days + 1) % 28 > 7)
                    {
                        haftano = 2;
                    }
                    else
                    {
                        haftano = 1;
                    }
                    // Route customer count written to column 2. It stays 0 when radioButtonDiger
                    // is checked, since no branch below sets it for a custom range.
                    int tutar = 0;
                    if (radioButtonBugun.Checked == true)
                    {
                        // Today: distinct customers on this rep's route for today's GUNNO and the
                        // current cycle week.
                        string sorgugun = "SELECT COUNT(distinct CARIKOD) FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RUT WHERE STKOD LIKE'" + odemesekliler1 + "' AND GUNNO=" + gun.ToString() + "";
                        // Exactly one of the four HAFTA flags is appended, since haftano is always
                        // 1 to 4.
                        if (haftano == 1)
                        {
                            sorgugun = sorgugun + " AND HAFTA1=1 ";
                        }
                        if (haftano == 2)
                        {
                            sorgugun = sorgugun + " AND HAFTA2=1 ";
                        }
                        if (haftano == 3)
                        {
                            sorgugun = sorgugun + " AND HAFTA3=1 ";
                        }
                        if (haftano == 4)
                        {
                            sorgugun = sorgugun + " AND HAFTA4=1 ";
                        }
                        // Convert.ToInt32 turns the scalar into the count; COUNT without GROUP BY
                        // always returns one row, 0 when nothing matches.
                        tutar = Convert.ToInt32(sqlsorgularım.sqloku_sorgu(sorgugun));
                    }
                    else if (radioButtonDun.Checked == true)
                    {
                        // Yesterday: GUNNO uses yesterday's weekday, while haftano was computed
                        // from today's offset above, so when today starts a new cycle week,
                        // yesterday is checked against the new week's flag.
                        gun = tarihsaatisle.HaftaninKacinciGunuTarih(DateTime.Today.AddDays(-1));
                        string sorgugun = "SELECT COUNT(distinct CARIKOD) FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RUT WHERE STKOD LIKE'" + odemesekliler1 + "' AND GUNNO=" + gun.ToString() + "";
                        if (haftano == 1)
                        {
                            sorgugun = sorgugun + " AND HAFTA1=1 ";
                        }
                        if (haftano == 2)
                        {
                            sorgugun = sorgugun + " AND HAFTA2=1 ";
                        }
                        if (haftano == 3)
                        {
                            sorgugun = sorgugun + " AND HAFTA3=1 ";
                        }
                        if (haftano == 4)
                        {
                            sorgugun = sorgugun + " AND HAFTA4=1 ";
                        }
                        tutar = Convert.ToInt32(sqlsorgularım.sqloku_sorgu(sorgugun));
                    }
                    else
                    {
                        if (radioButtonDiger.Checked == true)
                        {

                        }
                        else
                        {
                            if (radioButtonBuhafta.Checked == true)
                            {
                                // This week: the same week flag as for a single day but no GUNNO
                                // filter, so every weekday of the current cycle week counts.
                                string sorgurut = "SELECT COUNT(distinct CARIKOD) FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RUT WHERE STKOD LIKE'" + odemesekliler1 + "'  ";
                                if (haftano == 1)
                                {
                                    sorgurut = sorgurut + " AND HAFTA1=1 ";
                                }
                                if (haftano == 2)
                                {
                                    sorgurut = sorgurut + " AND HAFTA2=1 ";
                                }
                                if (haftano == 3)
                                {
                                    sorgurut = sorgurut + " AND HAFTA3=1 ";
                                }
                                if (haftano == 4)
                                {
                                    sorgurut = sorgurut + " AND HAFTA4=1 ";
                                }
                                tutar = Convert.ToInt32(sqlsorgularım.sqloku_sorgu(sorgurut));
                            }
                            else if (radioButtonbuay.Checked == true)
                            {
                                // Month and year both count every distinct route customer of the
                                // rep with no week or weekday filter, so the two give the same
                                // number.
                                string sorgurut = "SELECT COUNT(distinct CARIKOD) FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RUT WHERE STKOD LIKE'" + odemesekliler1 + "'  ";
                                tutar = Convert.ToInt32(sqlsorgularım.sqloku_sorgu(sorgurut));
                            }
                            else if (radioButtonbuyıl.Checked == true)
                            {
                                string sorgurut = "SELECT COUNT(distinct CARIKOD) FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RUT WHERE STKOD LIKE'" + odemesekliler1 + "'  ";
                                tutar = Convert.ToInt32(sqlsorgularım.sqloku_sorgu(sorgurut));
                            }
                        }
                    }
                    // Overwrites the literal 0 that the SELECT put in column 2.
                    dataGridView_PlasiyerCiro.Rows[i].Cells[2].Value = tutar;
                }));
            }
            // Stays empty if no branch below matches, for example when the combo has no selection
            // under program types 1 and 2; that query then runs inside the try below, whose catch
            // discards any resulting exception.
            sorguurun = "";
            // Program types 1 and 2 read item and special-code tables named LG_ plus
            // FormMenu.SirketNo. These names carry no FormMenu.SqlDatabaseName prefix, so SQL
            // Server resolves them in the connection's current database, while the ST_TABLO tables
            // are qualified.
            if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
            {
                if (comboBoxUrunGrupturu.SelectedIndex == 0)
                {
                    // Grouping by SPECODE. Columns: the first matching DEFINITION_ as Ürün Grubu,
                    // summed detail NET as Tutar over orders with DURUMU=1 in the period, distinct
                    // ordering CARIKOD values as Nokta, and the FISNO count as Belge Sayısı. Rows
                    // come from items with CARDTYPE 1 or 2 and ACTIVE=0, one per code after the
                    // GROUP BY appended below.
                    sorguurun = "  SELECT   [Ürün Grubu]=(SELECT TOP 1 DEFINITION_ FROM  LG_" + FormMenu.SirketNo + "_SPECODES WHERE   (CODETYPE = 1) AND (SPECODETYPE = 1) AND (SPETYP1 = 1) AND SPECODE=ITEM.SPECODE) ,";
                    sorguurun = sorguurun + "  [Tutar]=(SELECT  SUM([NET]) FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY WHERE ";
                    sorguurun = sorguurun + " FISID IN (SELECT ID FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS WHERE DURUMU=1 AND TARIH>=CONVERT(DATETIME,'" + tarihbas.Day.ToString() + "-" + tarihbas.Month.ToString() + "-" + tarihbas.Year.ToString() + "',103) AND TARIH<=CONVERT(DATETIME,'" + tarihbit.Day.ToString() + "-" + tarihbit.Month.ToString() + "-" + tarihbit.Year.ToString() + "',103) ) AND";
                    sorguurun = sorguurun + "   STOKKOD IN(SELECT CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE SPECODE=ITEM.SPECODE )  ";
                    sorguurun = sorguurun + " ), ";
                    sorguurun = sorguurun + "   [Nokta]=( select COUNT( distinct CARIKOD ) from " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS  ";
                    sorguurun = sorguurun + "   WHERE DURUMU=1 AND ID IN(SELECT FISID  FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY WHERE  ";
                    sorguurun = sorguurun + "   STOKKOD IN(SELECT CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE SPECODE=ITEM.SPECODE ) ) ";
                    sorguurun = sorguurun + " AND TARIH>=CONVERT(DATETIME,'" + tarihbas.Day.ToString() + "-" + tarihbas.Month.ToString() + "-" + tarihbas.Year.ToString() + "',103) AND TARIH<=CONVERT(DATETIME,'" + tarihbit.Day.ToString() + "-" + tarihbit.Month.ToString() + "-" + tarihbit.Year.ToString() + "',103)),";
                    sorguurun = sorguurun + "   [Belge Sayısı]=( select COUNT( FISNO ) from " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS  ";
                    sorguurun = sorguurun + "   WHERE DURUMU=1 AND ID IN(SELECT FISID  FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY WHERE  ";
                    sorguurun = sorguurun + "    STOKKOD IN(SELECT CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE SPECODE=ITEM.SPECODE ) )";
                    sorguurun = sorguurun + " AND TARIH>=CONVERT(DATETIME,'" + tarihbas.Day.ToString() + "-" + tarihbas.Month.ToString() + "-" + tarihbas.Year.ToString() + "',103) AND TARIH<=CONVERT(DATETIME,'" + tarihbit.Day.ToString() + "-" + tarihbit.Month.ToString() + "-" + tarihbit.Year.ToString() + "',103)   ) ";
                    sorguurun = sorguurun + " FROM LG_" + FormMenu.SirketNo + "_ITEMS ITEM WHERE CARDTYPE IN(1,2) AND ACTIVE=0 ";
                }
                else if (comboBoxUrunGrupturu.SelectedIndex == 1)
                {
                    // Same query for SPECODE2, with SPETYP2 in the name lookup.
                    sorguurun = "  SELECT   [Ürün Grubu]=(SELECT TOP 1 DEFINITION_ FROM  LG_" + FormMenu.SirketNo + "_SPECODES WHERE   (CODETYPE = 1) AND (SPECODETYPE = 1) AND (SPETYP2 = 1) AND SPECODE=ITEM.SPECODE2) ,";
                    sorguurun = sorguurun + "  [Tutar]=(SELECT  SUM([NET]) FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY WHERE ";
                    sorguurun = sorguurun + " FISID IN (SELECT ID FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS WHERE DURUMU=1 AND TARIH>=CONVERT(DATETIME,'" + tarihbas.Day.ToString() + "-" + tarihbas.Month.ToString() + "-" + tarihbas.Year.ToString() + "',103) AND TARIH<=CONVERT(DATETIME,'" + tarihbit.Day.ToString() + "-" + tarihbit.Month.ToString() + "-" + tarihbit.Year.ToString() + "',103) ) AND";
                    sorguurun = sorguurun + "   STOKKOD IN(SELECT CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE SPECODE=ITEM.SPECODE2 )  ";
                    sorguurun = sorguurun + " ), ";
                    sorguurun = sorguurun + "   [Nokta]=( select COUNT( distinct CARIKOD ) from " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS  ";
                    sorguurun = sorguurun + "   WHERE DURUMU=1 AND ID IN(SELECT FISID  FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY WHERE  ";
                    sorguurun = sorguurun + "   STOKKOD IN(SELECT CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE SPECODE=ITEM.SPECODE2 ) ) ";
                    sorguurun = sorguurun + " AND TARIH>=CONVERT(DATETIME,'" + tarihbas.Day.ToString() + "-" + tarihbas.Month.ToString() + "-" + tarihbas.Year.ToString() + "',103) AND TARIH<=CONVERT(DATETIME,'" + tarihbit.Day.ToString() + "-" + tarihbit.Month.ToString() + "-" + tarihbit.Year.ToString() + "',103)),";
                    sorguurun = sorguurun + "   [Belge Sayısı]=( select COUNT( FISNO ) from " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS  ";
                    sorguurun = sorguurun + "   WHERE DURUMU=1 AND ID IN(SELECT FISID  FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY WHERE  ";
                    sorguurun = sorguurun + "    STOKKOD IN(SELECT CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE SPECODE=ITEM.SPECODE2 ) )";
                    sorguurun = sorguurun + " AND TARIH>=CONVERT(DATETIME,'" + tarihbas.Day.ToString() + "-" + tarihbas.Month.ToString() + "-" + tarihbas.Year.ToString() + "',103) AND TARIH<=CONVERT(DATETIME,'" + tarihbit.Day.ToString() + "-" + tarihbit.Month.ToString() + "-" + tarihbit.Year.ToString() + "',103)   ) ";
                    sorguurun = sorguurun + " FROM LG_" + FormMenu.SirketNo + "_ITEMS ITEM WHERE CARDTYPE IN(1,2) AND ACTIVE=0 ";
                }
                else if (comboBoxUrunGrupturu.SelectedIndex == 2)
                {
                    // Same query for SPECODE3, with SPETYP3 in the name lookup.
                    sorguurun = "  SELECT   [Ürün Grubu]=(SELECT TOP 1 DEFINITION_ FROM  LG_" + FormMenu.SirketNo + "_SPECODES WHERE   (CODETYPE = 1) AND (SPECODETYPE = 1) AND (SPETYP3 = 1) AND SPECODE=ITEM.SPECODE3) ,";
                    sorguurun = sorguurun + "  [Tutar]=(SELECT  SUM([NET]) FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY WHERE ";
                    sorguurun = sorguurun + " FISID IN (SELECT ID FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS WHERE DURUMU=1 AND TARIH>=CONVERT(DATETIME,'" + tarihbas.Day.ToString() + "-" + tarihbas.Month.ToString() + "-" + tarihbas.Year.ToString() + "',103) AND TARIH<=CONVERT(DATETIME,'" + tarihbit.Day.ToString() + "-" + tarihbit.Month.ToString() + "-" + tarihbit.Year.ToString() + "',103) ) AND";
                    sorguurun = sorguurun + "   STOKKOD IN(SELECT CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE SPECODE=ITEM.SPECODE3 )  ";
                    sorguurun = sorguurun + " ), ";
                    sorguurun = sorguurun + "   [Nokta]=( select COUNT( distinct CARIKOD ) from " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS  ";
                    sorguurun = sorguurun + "   WHERE DURUMU=1 AND ID IN(SELECT FISID  FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY WHERE  ";
                    sorguurun = sorguurun + "   STOKKOD IN(SELECT CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE SPECODE=ITEM.SPECODE3 ) ) ";
                    sorguurun = sorguurun + " AND TARIH>=CONVERT(DATETIME,'" + tarihbas.Day.ToString() + "-" + tarihbas.Month.ToString() + "-" + tarihbas.Year.ToString() + "',103) AND TARIH<=CONVERT(DATETIME,'" + tarihbit.Day.ToString() + "-" + tarihbit.Month.ToString() + "-" + tarihbit.Year.ToString() + "',103)),";
                    sorguurun = sorguurun + "   [Belge Sayısı]=( select COUNT( FISNO ) from " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS  ";
                    sorguurun = sorguurun + "   WHERE DURUMU=1 AND ID IN(SELECT FISID  FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY WHERE  ";
                    sorguurun = sorguurun + "    STOKKOD IN(SELECT CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE SPECODE=ITEM.SPECODE3 ) )";
                    sorguurun = sorguurun + " AND TARIH>=CONVERT(DATETIME,'" + tarihbas.Day.ToString() + "-" + tarihbas.Month.ToString() + "-" + tarihbas.Year.ToString() + "',103) AND TARIH<=CONVERT(DATETIME,'" + tarihbit.Day.ToString() + "-" + tarihbit.Month.ToString() + "-" + tarihbit.Year.ToString() + "',103)   ) ";
                    sorguurun = sorguurun + " FROM LG_" + FormMenu.SirketNo + "_ITEMS ITEM WHERE CARDTYPE IN(1,2) AND ACTIVE=0 ";
                }
                else if (comboBoxUrunGrupturu.SelectedIndex == 3)
                {
                    // Same query for STGRPCODE; its names come from SPECODES rows with CODETYPE 4
                    // and SPECODETYPE 0 instead of an SPETYP flag.
                    sorguurun = "  SELECT   [Ürün Grubu]=(SELECT TOP 1 DEFINITION_ FROM  LG_" + FormMenu.SirketNo + "_SPECODES WHERE   (CODETYPE = 4) AND (SPECODETYPE = 0) AND SPECODE=ITEM.STGRPCODE) ,";
                    sorguurun = sorguurun + "  [Tutar]=(SELECT  SUM([NET]) FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY WHERE ";
                    sorguurun = sorguurun + " FISID IN (SELECT ID FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS WHERE DURUMU=1 AND TARIH>=CONVERT(DATETIME,'" + tarihbas.Day.ToString() + "-" + tarihbas.Month.ToString() + "-" + tarihbas.Year.ToString() + "',103) AND TARIH<=CONVERT(DATETIME,'" + tarihbit.Day.ToString() + "-" + tarihbit.Month.ToString() + "-" + tarihbit.Year.ToString() + "',103) ) AND";
                    sorguurun = sorguurun + "   STOKKOD IN(SELECT CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE SPECODE=ITEM.STGRPCODE )  ";
                    sorguurun = sorguurun + " ), ";
                    sorguurun = sorguurun + "   [Nokta]=( select COUNT( distinct CARIKOD ) from " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS  ";
                    sorguurun = sorguurun + "   WHERE DURUMU=1 AND ID IN(SELECT FISID  FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY WHERE  ";
                    sorguurun = sorguurun + "   STOKKOD IN(SELECT CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE SPECODE=ITEM.STGRPCODE ) ) ";
                    sorguurun = sorguurun + " AND TARIH>=CONVERT(DATETIME,'" + tarihbas.Day.ToString() + "-" + tarihbas.Month.ToString() + "-" + tarihbas.Year.ToString() + "',103) AND TARIH<=CONVERT(DATETIME,'" + tarihbit.Day.ToString() + "-" + tarihbit.Month.ToString() + "-" + tarihbit.Year.ToString() + "',103)),";
                    sorguurun = sorguurun + "   [Belge Sayısı]=( select COUNT( FISNO ) from " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS  ";
                    sorguurun = sorguurun + "   WHERE DURUMU=1 AND ID IN(SELECT FISID  FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY WHERE  ";
                    sorguurun = sorguurun + "    STOKKOD IN(SELECT CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE SPECODE=ITEM.STGRPCODE ) )";
                    sorguurun = sorguurun + " AND TARIH>=CONVERT(DATETIME,'" + tarihbas.Day.ToString() + "-" + tarihbas.Month.ToString() + "-" + tarihbas.Year.ToString() + "',103) AND TARIH<=CONVERT(DATETIME,'" + tarihbit.Day.ToString() + "-" + tarihbit.Month.ToString() + "-" + tarihbit.Year.ToString() + "',103)   ) ";
                    sorguurun = sorguurun + " FROM LG_" + FormMenu.SirketNo + "_ITEMS ITEM WHERE CARDTYPE IN(1,2) AND ACTIVE=0 ";
                }

                // The GROUP BY column and the name expression in ORDER BY must match the branch
                // chosen above, so both chains test the same SelectedIndex values; rows come out
                // sorted by group name.
                if (comboBoxUrunGrupturu.SelectedIndex == 0)
                {
                    sorguurun = sorguurun + " GROUP BY SPECODE ORDER BY (SELECT TOP 1 DEFINITION_ FROM  LG_" + FormMenu.SirketNo + "_SPECODES WHERE   (CODETYPE = 1) AND (SPECODETYPE = 1) AND (SPETYP1 = 1) AND SPECODE=ITEM.SPECODE) ";
                }
                else if (comboBoxUrunGrupturu.SelectedIndex == 1)
                {
                    sorguurun = sorguurun + " GROUP BY SPECODE2 ORDER BY (SELECT TOP 1 DEFINITION_ FROM  LG_" + FormMenu.SirketNo + "_SPECODES WHERE   (CODETYPE = 1) AND (SPECODETYPE = 1) AND (SPETYP2 = 1) AND SPECODE=ITEM.SPECODE2) ";
                }
                else if (comboBoxUrunGrupturu.SelectedIndex == 2)
                {
                    sorguurun = sorguurun + " GROUP BY SPECODE3 ORDER BY (SELECT TOP 1 DEFINITION_ FROM  LG_" + FormMenu.SirketNo + "_SPECODES WHERE   (CODETYPE = 1) AND (SPECODETYPE = 1) AND (SPETYP3 = 1) AND SPECODE=ITEM.SPECODE3) ";
                }
                else if (comboBoxUrunGrupturu.SelectedIndex == 3)
                {
                    sorguurun = sorguurun + " GROUP BY STGRPCODE ORDER BY (SELECT TOP 1 DEFINITION_ FROM  LG_" + FormMenu.SirketNo + "_SPECODES WHERE   (CODETYPE = 4) AND (SPECODETYPE = 0) AND SPECODE=ITEM.STGRPCODE) ";
                }
            }
            else
            {
                // Other program types group stock cards of TBLSTSABIT by KOD_5 and take names from
                // TBLSTOKKOD5 through DBO.TRK; the combo selection does not change this query.
                sorguurun = "  SELECT   [Ürün Grubu]=(SELECT DBO.TRK(GRUP_ISIM) FROM  TBLSTOKKOD5 WHERE GRUP_KOD=STK.KOD_5) ,";
                sorguurun = sorguurun + "  [Tutar]=(SELECT  SUM([NET]) FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY WHERE ";
                sorguurun = sorguurun + " FISID IN (SELECT ID FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS WHERE DURUMU=1 AND TARIH>=CONVERT(DATETIME,'" + tarihbas.Day.ToString() + "-" + tarihbas.Month.ToString() + "-" + tarihbas.Year.ToString() + "',103) AND TARIH<=CONVERT(DATETIME,'" + tarihbit.Day.ToString() + "-" + tarihbit.Month.ToString() + "-" + tarihbit.Year.ToString() + "',103) ) AND";
                sorguurun = sorguurun + "   STOKKOD IN(SELECT STOK_KODU FROM TBLSTSABIT WHERE KOD_5=STK.KOD_5 )  ";
                sorguurun = sorguurun + " ), ";
                sorguurun = sorguurun + "   [Nokta]=( select COUNT( distinct CARIKOD ) from " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS  ";
                sorguurun = sorguurun + "   WHERE DURUMU=1 AND ID IN(SELECT FISID  FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY WHERE  ";
                sorguurun = sorguurun + "   STOKKOD IN(SELECT STOK_KODU FROM TBLSTSABIT WHERE KOD_5=STK.KOD_5) ) ";
                sorguurun = sorguurun + " AND TARIH>=CONVERT(DATETIME,'" + tarihbas.Day.ToString() + "-" + tarihbas.Month.ToString() + "-" + tarihbas.Year.ToString() + "',103) AND TARIH<=CONVERT(DATETIME,'" + tarihbit.Day.ToString() + "-" + tarihbit.Month.ToString() + "-" + tarihbit.Year.ToString() + "',103)),";
                sorguurun = sorguurun + "   [Belge Sayısı]=( select COUNT( FISNO ) from " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS  ";
                sorguurun = sorguurun + "   WHERE DURUMU=1 AND ID IN(SELECT FISID  FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY WHERE  ";
                sorguurun = sorguurun + "    STOKKOD IN(SELECT STOK_KODU FROM TBLSTSABIT WHERE KOD_5=STK.KOD_5 ) )";
                sorguurun = sorguurun + " AND TARIH>=CONVERT(DATETIME,'" + tarihbas.Day.ToString() + "-" + tarihbas.Month.ToString() + "-" + tarihbas.Year.ToString() + "',103) AND TARIH<=CONVERT(DATETIME,'" + tarihbit.Day.ToString() + "-" + tarihbit.Month.ToString() + "-" + tarihbit.Year.ToString() + "',103)   ) ";
                // Only cards whose SUBE_KODU is in the FormMenu.BolumNo list, with KILIT='H' and a
                // KOD_5 other than '099' or empty, form groups; FormMenu.BolumNo is inserted into
                // the IN list as text.
                sorguurun = sorguurun + "  FROM TBLSTSABIT STK  WHERE SUBE_KODU IN(" + FormMenu.BolumNo + ") AND  KILIT='H' AND KOD_5<>'099' AND KOD_5<>'' ";
                sorguurun = sorguurun + " GROUP BY KOD_5 ORDER BY (SELECT DBO.TRK(GRUP_ISIM) FROM  TBLSTOKKOD5 WHERE GRUP_KOD=STK.KOD_5)";
            }
            // Runs on the UI thread: the query, the grid fill and both chart bindings. One
            // DataTable feeds the grid and charts 2 and 3, so they show the same rows from a
            // single read. Any exception, including one from an empty sorguurun, is discarded and
            // skips the remaining steps.
            this.Invoke(new EmptyDelegate5(() =>
            {
                try
                {
                    // A new table on each refresh; the charts keep it as their DataSource until
                    // the next one.
                    DataTable tablogecici05 = new DataTable();
                    Datatable_islem.data_tablo_doldur_sql_d_source_met(tablogecici05, sorguurun);

                    // 4 is the column count of dataGridViewUrunGrubu, matching the four SELECT
                    // columns.
                    datagridislem.datagriddoldur2_datatable_manual_liste_met(dataGridViewUrunGrubu, tablogecici05, 4);
                    dataGridViewUrunGrubu.Rows.Add();
                    dataGridViewUrunGrubu.Rows[dataGridViewUrunGrubu.Rows.Count - 1].Cells[0].Value = "Toplam";
                    dataGridViewUrunGrubu.Rows[dataGridViewUrunGrubu.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Black;
                    dataGridViewUrunGrubu.Rows[dataGridViewUrunGrubu.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.Red;
                    // Column 1 is Tutar, as in the rep grid.
                    datagridislem.datagrid_sutun_alttopla(dataGridViewUrunGrubu, 1, Color.Red, Color.Black, true);

                    chartControl2.DataSource = tablogecici05;
                    chartControl2.Series[0].ArgumentDataMember = "Ürün Grubu";
                    chartControl2.Series[0].ValueScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
                    chartControl2.Series[0].ValueDataMembers.AddRange(new string[] { "Tutar" });

                    // The pie chart shares the table; its designer label pattern shows each
                    // group's share of Tutar as a percentage.
                    chartControl3.DataSource = tablogecici05;
                    chartControl3.Series[0].ArgumentDataMember = "Ürün Grubu";
                    chartControl3.Series[0].ValueScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
                    chartControl3.Series[0].ValueDataMembers.AddRange(new string[] { "Tutar" });
                }
                catch
                { }
            }));
        }
        /// <summary>
        /// Builds and shows the rep-order part of raporla on its own, with the same SQL and nine
        /// columns, using tarihbas and tarihbit as already set. The grid is filled on the calling
        /// thread, the Toplam row and the chart binding go through Invoke, and the query runs a
        /// second time for chart1. Its SQL has to stay in step with raporla for the two to agree.
        /// </summary>
        private void saticiyagoresiparistutari()
        {
            DateTime geciciekle = tarihbit.AddDays(1);
            string sorgu = "SELECT [Plasiyer]=KODU+'-'+AD, ";
            sorgu = sorgu + "[Tutar]=(SELECT SUM(NET) FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS  FIS WHERE DURUMU=1 AND STKOD=PLS.KODU AND TARIH>=CONVERT(DATETIME,'" + tarihbas.Day.ToString() + "-" + tarihbas.Month.ToString() + "-" + tarihbas.Year.ToString() + "',103) AND TARIH<=CONVERT(DATETIME,'" + tarihbit.Day.ToString() + "-" + tarihbit.Month.ToString() + "-" + tarihbit.Year.ToString() + "',103) ),";
            sorgu += "0,";
            sorgu = sorgu + "[Toplam Noktası]=(SELECT COUNT(distinct CARIKOD ) FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_ZIYARET WHERE STKOD=PLS.KODU AND ZIYARETZAMAN>=CONVERT(DATETIME,'" + tarihbas.Day.ToString() + "-" + tarihbas.Month.ToString() + "-" + tarihbas.Year.ToString() + "',103) AND ZIYARETZAMAN<CONVERT(DATETIME,'" + geciciekle.Day.ToString() + "-" + geciciekle.Month.ToString() + "-" + geciciekle.Year.ToString() + "',103)), ";
            sorgu = sorgu + "(SELECT COUNT( distinct CARIKOD ) FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS  FIS WHERE DURUMU=1 AND STKOD=PLS.KODU AND TARIH>=CONVERT(DATETIME,'" + tarihbas.Day.ToString() + "-" + tarihbas.Month.ToString() + "-" + tarihbas.Year.ToString() + "',103) AND TARIH<=CONVERT(DATETIME,'" + tarihbit.Day.ToString() + "-" + tarihbit.Month.ToString() + "-" + tarihbit.Year.ToString() + "',103)),";
            sorgu = sorgu + "(SELECT COUNT(FISNO) FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS  FIS WHERE DURUMU=1 AND STKOD=PLS.KODU AND TARIH>=CONVERT(DATETIME,'" + tarihbas.Day.ToString() + "-" + tarihbas.Month.ToString() + "-" + tarihbas.Year.ToString() + "',103) AND TARIH<=CONVERT(DATETIME,'" + tarihbit.Day.ToString() + "-" + tarihbit.Month.ToString() + "-" + tarihbit.Year.ToString() + "',103)),";
            sorgu = sorgu + "[Ziyaret Noktası]=(SELECT COUNT(distinct CARIKOD ) FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_ZIYARET WHERE SIPNO='' AND STKOD=PLS.KODU AND ZIYARETZAMAN>=CONVERT(DATETIME,'" + tarihbas.Day.ToString() + "-" + tarihbas.Month.ToString() + "-" + tarihbas.Year.ToString() + "',103) AND ZIYARETZAMAN<CONVERT(DATETIME,'" + geciciekle.Day.ToString() + "-" + geciciekle.Month.ToString() + "-" + geciciekle.Year.ToString() + "',103)),";
            sorgu = sorgu + "KODU,RUTBASLAMA  FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_KULLANICI PLS ";
            // Filled on the calling thread, outside Invoke, before the Toplam row is appended.
            datagridislem.datagriddoldur2_sql_manual_liste_met(dataGridView_PlasiyerCiro, sorgu, 9);
            this.Invoke(new EmptyDelegate(() =>
            {
                dataGridView_PlasiyerCiro.Rows.Add();
                dataGridView_PlasiyerCiro.Rows[dataGridView_PlasiyerCiro.Rows.Count - 1].Cells[0].Value = "Toplam";
                dataGridView_PlasiyerCiro.Rows[dataGridView_PlasiyerCiro.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Black;
                dataGridView_PlasiyerCiro.Rows[dataGridView_PlasiyerCiro.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.Red;
                datagridislem.datagrid_sutun_alttopla(dataGridView_PlasiyerCiro, 1, Color.Red, Color.Black, true);
            }));
            // Second execution of the same SQL, for chart1 only.
            DataTable tablogecici = new DataTable();
            Datatable_islem.data_tablo_doldur_sql_d_source_met(tablogecici, sorgu);
            this.Invoke(new EmptyDelegate2(() =>
            {
                chartControl1.DataSource = tablogecici;
                chartControl1.Series[0].ArgumentDataMember = "Plasiyer";
                chartControl1.Series[0].ValueScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
                chartControl1.Series[0].ValueDataMembers.AddRange(new string[] { "Tutar" });
            }));
        }
        /// <summary>
        /// Fills column 2 of the rep grid with route customer counts on the calling thread, by the
        /// same rules as raporla's loop but without Invoke. Unlike raporla, it reads RUTBASLAMA
        /// with Convert.ToDateTime after ToString, so a null or unparsable start date throws
        /// instead of leaving the row at 0.
        /// </summary>
        private void rutziyaretEtmesiGerekenListele()
        {
            DateTime rutbastarihi;
            // Count - 1 leaves out the Toplam row, which must already be last.
            for (int i = 0; i < dataGridView_PlasiyerCiro.Rows.Count - 1; i++)
            {
                string odemesekliler1;
                odemesekliler1 = dataGridView_PlasiyerCiro.Rows[i].Cells[7].Value.ToString().Replace("'", "''");
                rutbastarihi = Convert.ToDateTime(dataGridView_PlasiyerCiro.Rows[i].Cells[8].Value.ToString());

                int gun = tarihsaatisle.HaftaninKacinciGunu();
                int haftano = 1;

                TimeSpan tmspan = DateTime.Today - rutbastarihi;
                haftano = 1;
                // Same four-week cycle rule as in raporla: (Days + 1) % 28 above 21 or equal to 0
                // gives week 4, above 14 or 7 gives week 3 or 2, anything else gives week 1.
                // Example: Days = 20 gives 21, so week 3. Keep both copies identical.
                if ((tmspan.Days + 1) % 28 > 21 || (tmspan.Days + 1) % 28 == 0)
                {
                    haftano = 4;
                }
                else if ((tmspan.Days + 1) % 28 > 14)
                {
                    haftano = 3;
                }
                else if ((tmspan.Days + 1) % 28 > 7)
                {
                    haftano = 2;
                }
                else
                {
                    haftano = 1;
                }
                int tutar = 0;
                if (radioButtonBugun.Checked == true)
                {
                    // Same today query as raporla: today's GUNNO plus the current cycle-week flag.
                    string sorgugun = "SELECT COUNT(distinct CARIKOD) FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RUT WHERE STKOD LIKE'" + odemesekliler1 + "' AND GUNNO=" + gun.ToString() + "";
                    if (haftano == 1)
                    {
                        sorgugun = sorgugun + " AND HAFTA1=1 ";
                    }
                    if (haftano == 2)
                    {
                        sorgugun = sorgugun + " AND HAFTA2=1 ";
                    }
                    if (haftano == 3)
                    {
                        sorgugun = sorgugun + " AND HAFTA3=1 ";
                    }
                    if (haftano == 4)
                    {
                        sorgugun = sorgugun + " AND HAFTA4=1 ";
                    }
                    tutar = Convert.ToInt32(sqlsorgularım.sqloku_sorgu(sorgugun));
                }
                else if (radioButtonDun.Checked == true)
                {
                    // Yesterday's weekday with the week number from today, as in raporla.
                    gun = tarihsaatisle.HaftaninKacinciGunuTarih(DateTime.Today.AddDays(-1));
                    string sorgugun = "SELECT COUNT(distinct CARIKOD) FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RUT WHERE STKOD LIKE'" + odemesekliler1 + "' AND GUNNO=" + gun.ToString() + "";
                    if (haftano == 1)
                    {
                        sorgugun = sorgugun + " AND HAFTA1=1 ";
                    }
                    if (haftano == 2)
                    {
                        sorgugun = sorgugun + " AND HAFTA2=1 ";
                    }
                    if (haftano == 3)
                    {
                        sorgugun = sorgugun + " AND HAFTA3=1 ";
                    }
                    if (haftano == 4)
                    {
                        sorgugun = sorgugun + " AND HAFTA4=1 ";
                    }
                    tutar = Convert.ToInt32(sqlsorgularım.sqloku_sorgu(sorgugun));
                }
                else
                {
                    if (radioButtonDiger.Checked == true)
                    {

                    }
                    else
                    {
                        if (radioButtonBuhafta.Checked == true)
                        {
                            // Week flag only, no weekday filter.
                            string sorgu = "SELECT COUNT(distinct CARIKOD) FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RUT WHERE STKOD LIKE'" + odemesekliler1 + "'  ";
                            if (haftano == 1)
                            {
                                sorgu = sorgu + " AND HAFTA1=1 ";
                            }
                            if (haftano == 2)
                            {
                                sorgu = sorgu + " AND HAFTA2=1 ";
                            }
                            if (haftano == 3)
                            {
                                sorgu = sorgu + " AND HAFTA3=1 ";
                            }
                            if (haftano == 4)
                            {
                                sorgu = sorgu + " AND HAFTA4=1 ";
                            }
                            tutar = Convert.ToInt32(sqlsorgularım.sqloku_sorgu(sorgu));
                        }
                        else if (radioButtonbuay.Checked == true)
                        {
                            // Month and year both count all route customers of the rep.
                            string sorgu = "SELECT COUNT(distinct CARIKOD) FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RUT WHERE STKOD LIKE'" + odemesekliler1 + "'  ";
                            tutar = Convert.ToInt32(sqlsorgularım.sqloku_sorgu(sorgu));
                        }
                        else if (radioButtonbuyıl.Checked == true)
                        {
                            string sorgu = "SELECT COUNT(distinct CARIKOD) FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RUT WHERE STKOD LIKE'" + odemesekliler1 + "'  ";
                            tutar = Convert.ToInt32(sqlsorgularım.sqloku_sorgu(sorgu));
                        }
                    }
                }
                // Column 2 receives the count; it stays 0 for a custom range.
                dataGridView_PlasiyerCiro.Rows[i].Cells[2].Value = tutar;
            }
        }
        /// <summary>
        /// Builds and shows the product-group grid and chart2 on its own, always grouping program
        /// types 1 and 2 by SPECODE regardless of the combo. For other types it adds -1 to the
        /// SUBE_KODU list, which raporla does not. The grid is filled through the SQL helper inside
        /// Invoke and the query runs again for chart2 only; chart3 is not touched.
        /// </summary>
        private void urungrubugoresiparistutari()
        {
            string sorgu = "";
            if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
            {
                sorgu = "  SELECT   [Ürün Grubu]=(SELECT TOP 1 DEFINITION_ FROM  LG_" + FormMenu.SirketNo + "_SPECODES WHERE   (CODETYPE = 1) AND (SPECODETYPE = 1) AND (SPETYP1 = 1) AND SPECODE=ITEM.SPECODE) ,";
                sorgu = sorgu + "  [Tutar]=(SELECT  SUM([NET]) FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY WHERE ";
                sorgu = sorgu + " FISID IN (SELECT ID FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS WHERE DURUMU=1 AND TARIH>=CONVERT(DATETIME,'" + tarihbas.Day.ToString() + "-" + tarihbas.Month.ToString() + "-" + tarihbas.Year.ToString() + "',103) AND TARIH<=CONVERT(DATETIME,'" + tarihbit.Day.ToString() + "-" + tarihbit.Month.ToString() + "-" + tarihbit.Year.ToString() + "',103) ) AND";
                sorgu = sorgu + "   STOKKOD IN(SELECT CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE SPECODE=ITEM.SPECODE )  ";
                sorgu += " ), ";
                sorgu = sorgu + "   [Nokta]=( select COUNT( distinct CARIKOD ) from " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS  ";
                sorgu = sorgu + "   WHERE DURUMU=1 AND ID IN(SELECT FISID  FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY WHERE  ";
                sorgu = sorgu + "   STOKKOD IN(SELECT CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE SPECODE=ITEM.SPECODE ) ) ";
                sorgu = sorgu + " AND TARIH>=CONVERT(DATETIME,'" + tarihbas.Day.ToString() + "-" + tarihbas.Month.ToString() + "-" + tarihbas.Year.ToString() + "',103) AND TARIH<=CONVERT(DATETIME,'" + tarihbit.Day.ToString() + "-" + tarihbit.Month.ToString() + "-" + tarihbit.Year.ToString() + "',103)),";
                sorgu = sorgu + "   [Belge Sayısı]=( select COUNT( FISNO ) from " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS  ";
                sorgu = sorgu + "   WHERE DURUMU=1 AND ID IN(SELECT FISID  FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY WHERE  ";
                sorgu = sorgu + "    STOKKOD IN(SELECT CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE SPECODE=ITEM.SPECODE ) )";
                sorgu = sorgu + " AND TARIH>=CONVERT(DATETIME,'" + tarihbas.Day.ToString() + "-" + tarihbas.Month.ToString() + "-" + tarihbas.Year.ToString() + "',103) AND TARIH<=CONVERT(DATETIME,'" + tarihbit.Day.ToString() + "-" + tarihbit.Month.ToString() + "-" + tarihbit.Year.ToString() + "',103)   ) ";
                sorgu = sorgu + " FROM LG_" + FormMenu.SirketNo + "_ITEMS ITEM WHERE CARDTYPE IN(1,2) AND ACTIVE=0 ";
                sorgu = sorgu + " GROUP BY SPECODE ORDER BY (SELECT TOP 1 DEFINITION_ FROM  LG_" + FormMenu.SirketNo + "_SPECODES WHERE   (CODETYPE = 1) AND (SPECODETYPE = 1) AND (SPETYP1 = 1) AND SPECODE=ITEM.SPECODE) ";
            }
            else
            {
                sorgu = "  SELECT   [Ürün Grubu]=(SELECT DBO.TRK(GRUP_ISIM) FROM  TBLSTOKKOD5 WHERE GRUP_KOD=STK.KOD_5) ,";
                sorgu = sorgu + "  [Tutar]=(SELECT  SUM([NET]) FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY WHERE ";
                sorgu = sorgu + " FISID IN (SELECT ID FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS WHERE DURUMU=1 AND TARIH>=CONVERT(DATETIME,'" + tarihbas.Day.ToString() + "-" + tarihbas.Month.ToString() + "-" + tarihbas.Year.ToString() + "',103) AND TARIH<=CONVERT(DATETIME,'" + tarihbit.Day.ToString() + "-" + tarihbit.Month.ToString() + "-" + tarihbit.Year.ToString() + "',103) ) AND";
                sorgu = sorgu + "   STOKKOD IN(SELECT STOK_KODU FROM TBLSTSABIT WHERE KOD_5=STK.KOD_5 )  ";
                sorgu += " ), ";
                sorgu = sorgu + "   [Nokta]=( select COUNT( distinct CARIKOD ) from " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS  ";
                sorgu = sorgu + "   WHERE DURUMU=1 AND ID IN(SELECT FISID  FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY WHERE  ";
                sorgu = sorgu + "   STOKKOD IN(SELECT STOK_KODU FROM TBLSTSABIT WHERE KOD_5=STK.KOD_5) ) ";
                sorgu = sorgu + " AND TARIH>=CONVERT(DATETIME,'" + tarihbas.Day.ToString() + "-" + tarihbas.Month.ToString() + "-" + tarihbas.Year.ToString() + "',103) AND TARIH<=CONVERT(DATETIME,'" + tarihbit.Day.ToString() + "-" + tarihbit.Month.ToString() + "-" + tarihbit.Year.ToString() + "',103)),";
                sorgu = sorgu + "   [Belge Sayısı]=( select COUNT( FISNO ) from " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS  ";
                sorgu = sorgu + "   WHERE DURUMU=1 AND ID IN(SELECT FISID  FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY WHERE  ";
                sorgu = sorgu + "    STOKKOD IN(SELECT STOK_KODU FROM TBLSTSABIT WHERE KOD_5=STK.KOD_5 ) )";
                sorgu = sorgu + " AND TARIH>=CONVERT(DATETIME,'" + tarihbas.Day.ToString() + "-" + tarihbas.Month.ToString() + "-" + tarihbas.Year.ToString() + "',103) AND TARIH<=CONVERT(DATETIME,'" + tarihbit.Day.ToString() + "-" + tarihbit.Month.ToString() + "-" + tarihbit.Year.ToString() + "',103)   ) ";
                sorgu = sorgu + "  FROM TBLSTSABIT STK  WHERE SUBE_KODU IN (" + FormMenu.BolumNo + ",-1) AND KILIT='H' AND KOD_5<>'099' AND KOD_5<>'' ";
                sorgu = sorgu + " GROUP BY KOD_5 ORDER BY (SELECT DBO.TRK(GRUP_ISIM) FROM  TBLSTOKKOD5 WHERE GRUP_KOD=STK.KOD_5)";
            }

            // Grid fill, including its query, runs on the UI thread.
            this.Invoke(new EmptyDelegate3(() =>
            {
                datagridislem.datagriddoldur2_sql_manual_liste_met(dataGridViewUrunGrubu, sorgu, 4);
                dataGridViewUrunGrubu.Rows.Add();
                dataGridViewUrunGrubu.Rows[dataGridViewUrunGrubu.Rows.Count - 1].Cells[0].Value = "Toplam";
                dataGridViewUrunGrubu.Rows[dataGridViewUrunGrubu.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Black;
                dataGridViewUrunGrubu.Rows[dataGridViewUrunGrubu.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.Red;
                datagridislem.datagrid_sutun_alttopla(dataGridViewUrunGrubu, 1, Color.Red, Color.Black, true);
            }));
            // Second read of the same SQL, for chart2.
            DataTable tablogecici = new DataTable();
            Datatable_islem.data_tablo_doldur_sql_d_source_met(tablogecici, sorgu);
            this.Invoke(new EmptyDelegate4(() =>
            {
                chartControl2.DataSource = tablogecici;
                chartControl2.Series[0].ArgumentDataMember = "Ürün Grubu";
                chartControl2.Series[0].ValueScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
                chartControl2.Series[0].ValueDataMembers.AddRange(new string[] { "Tutar" });
            }));
        }

        /// <summary>
        /// Shows hover hints for chart1 through tltpcntrlr. It first shows the hovered point's
        /// argument at the mouse, then, for a series point, argument and series name, then the
        /// argument prefixed with "Task Name : "; the calls run in this order. Moving off a point
        /// hides the hint. Every exception, such as a Tag that is not a DataRowView or a point
        /// found in no series, is discarded.
        /// </summary>
        private void chartControl1_ObjectHotTracked(object sender, DevExpress.XtraCharts.HotTrackEventArgs e)
        {
            try
            {
                if (e.HitInfo.SeriesPoint != null)
                    tltpcntrlr.ShowHint(e.HitInfo.SeriesPoint.Argument, System.Windows.Forms.Control.MousePosition);
                else
                    tltpcntrlr.HideHint();

                // AdditionalObject carries the series point when one is hovered; the as-casts
                // leave null for anything else.
                SeriesPoint point = e.AdditionalObject as SeriesPoint;
                PointSeriesLabel label = e.Object as PointSeriesLabel;

                if (point != null)
                {
                    // Direct cast: a Tag of another type throws InvalidCastException, caught
                    // below, and skips the remaining hints.
                    DataRowView seriesData = (DataRowView)point.Tag;
                    Series annotationSeries = null;
                    // Linear search for the series that owns the point; with several matches the
                    // last one wins. If none contains it, annotationSeries stays null and the Name
                    // access throws into the catch.
                    for (int i = 0; i < chartControl1.Series.Count; i++)
                    {
                        Series series = chartControl1.Series[i];
                        if (series.Points.IndexOf(point) != -1)
                            annotationSeries = series;
                    }
                    tltpcntrlr.ShowHint(point.Argument.ToString() + " - " + annotationSeries.Name);
                }
                if (e.HitInfo.SeriesPoint != null)
                {
                    tltpcntrlr.ShowHint("Task Name : " + e.HitInfo.SeriesPoint.Argument.ToString());
                }
                else
                {
                    tltpcntrlr.HideHint();
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Same hover logic as chart1, except that only the first, mouse-positioned hint uses
        /// tltpcntrlr; the series-name and argument hints go through tltpcntrlr1 and have no "Task
        /// Name : " prefix.
        /// </summary>
        private void chartControl2_ObjectHotTracked(object sender, DevExpress.XtraCharts.HotTrackEventArgs e)
        {
            try
            {
                if (e.HitInfo.SeriesPoint != null)
                    tltpcntrlr.ShowHint(e.HitInfo.SeriesPoint.Argument, System.Windows.Forms.Control.MousePosition);
                else
                    tltpcntrlr.HideHint();

                SeriesPoint point = e.AdditionalObject as SeriesPoint;
                PointSeriesLabel label = e.Object as PointSeriesLabel;

                if (point != null)
                {
                    DataRowView seriesData = (DataRowView)point.Tag;
                    Series annotationSeries = null;
                    for (int i = 0; i < chartControl2.Series.Count; i++)
                    {
                        Series series = chartControl2.Series[i];
                        if (series.Points.IndexOf(point) != -1)
                            annotationSeries = series;
                    }
                    tltpcntrlr1.ShowHint(point.Argument.ToString() + " - " + annotationSeries.Name);
                }
                if (e.HitInfo.SeriesPoint != null)
                {
                    tltpcntrlr1.ShowHint(e.HitInfo.SeriesPoint.Argument.ToString());
                }
                else
                {
                    tltpcntrlr1.HideHint();
                }
            }

            catch
            { }
        }
        /// <summary>
        /// Sets tarihbas and tarihbit from the radio buttons by the same rules as the start of
        /// raporla, then makes two empty Invoke round trips; the two copies must stay identical for
        /// the date ranges to agree.
        /// </summary>
        private void tarihayarlalistele()
        {
            if (radioButtonbuyıl.Checked == true)
            {
                tarihbas = Convert.ToDateTime("01-01-" + DateTime.Today.Year.ToString()).Date;
                tarihbit = Convert.ToDateTime("31-12-" + DateTime.Today.Year.ToString()).Date;
            }
            else if (radioButtonbuay.Checked == true)
            {
                tarihbas = tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today).Date;
                tarihbit = tarihsaatisle.belirli_tarihin_aybitis_tarihi(DateTime.Today).Date;
            }
            else if (radioButtonBuhafta.Checked == true)
            {
                tarihbas = tarihsaatisle.belirli_tarihin_haftabasi_ptesi_tarihi(DateTime.Today).Date;
                tarihbit = tarihsaatisle.belirli_tarihin_haftasonu_pazar_tarihi(DateTime.Today).Date;
            }
            else if (radioButtonBugun.Checked == true)
            {
                tarihbas = DateTime.Today.Date;
                tarihbit = DateTime.Today.Date;
            }
            else if (radioButtonDiger.Checked == true)
            {
                tarihbas = dateTimePicker1.Value.Date;
                tarihbit = dateTimePicker2.Value.Date;
            }
            else if (radioButtonDun.Checked == true)
            {
                tarihbas = DateTime.Today.Date.AddDays(-1);
                tarihbit = DateTime.Today.Date.AddDays(-1);
            }
            this.Invoke(new EmptyDelegate5(() =>
            {
            }));
            this.Invoke(new EmptyDelegate1(() =>
            {
            }));
        }

        /// <summary>
        /// CheckedChanged fires both on the button being cleared and on the one being checked;
        /// testing Checked means one selection change causes one restart, not two. The year range
        /// itself is built by raporla.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonbuyıl.Checked == true)
            {
                StopThread();
                StartThread();
            }
        }

        /// <summary>
        /// For this period the route column counts every route customer of the rep, with no week
        /// filter.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonbuay.Checked == true)
            {
                StopThread();
                StartThread();
            }
        }

        /// <summary>
        /// For this period the route column keeps the cycle-week filter but drops the weekday
        /// filter.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonBuhafta.Checked == true)
            {
                StopThread();
                StartThread();
            }
        }

        /// <summary>
        /// The designer checks this button before attaching the handler, so the initial state
        /// starts no report; this runs only when the user selects it later.
        /// </summary>
        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonBugun.Checked == true)
            {
                StopThread();
                StartThread();
            }
        }

        /// <summary>
        /// Counts down once a second and shows minutes:seconds. Example: 125 seconds left gives 125
        /// / 60 = 2 minutes; if karekterekadar yields "2", the seconds are 125 - 120 = 5, padded to
        /// "05", and the box shows " 2:05 ".
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            // The decrement comes first, so the first tick after a reset to 600 shows 9:59.
            topzamansaniye = topzamansaniye - 1;
            try
            {
                // Under a minute only the seconds change and the minutes show "0"; negative values
                // also land here and match no padding case.
                if (topzamansaniye < 60)
                {
                    kalanzamansaniye = topzamansaniye.ToString();
                    kalanzamandakika = "0";
                }
                else
                {
                    // topzamansaniye / 60 is integer division, e.g. 600 / 60 = 10. The seconds
                    // below are derived from kalanzamandakika, so it must convert back to an int.
                    kalanzamandakika = stringislem.karekterekadar((topzamansaniye / 60).ToString(), Convert.ToChar(","));
                    kalanzamansaniye = (topzamansaniye - (Convert.ToInt32(kalanzamandakika) * 60)).ToString();
                }
                if (kalanzamansaniye == "60")
                {
                    kalanzamansaniye = "00";
                }
                // Pads single digits to two characters; values of 10 and above pass through
                // unchanged.
                switch (kalanzamansaniye)
                {
                    case "9":
                        kalanzamansaniye = "09";
                        break;
                    case "8":
                        kalanzamansaniye = "08";
                        break;
                    case "7":
                        kalanzamansaniye = "07";
                        break;
                    case "6":
                        kalanzamansaniye = "06";
                        break;
                    case "5":
                        kalanzamansaniye = "05";
                        break;
                    case "4":
                        kalanzamansaniye = "04";
                        break;
                    case "3":
                        kalanzamansaniye = "03";
                        break;
                    case "2":
                        kalanzamansaniye = "02";
                        break;
                    case "1":
                        kalanzamansaniye = "01";
                        break;
                    case "0":
                        kalanzamansaniye = "00";
                        break;
                }
            }
            catch (Exception msg)
            {
                // Conversion errors are reported in a message box; the display line below still
                // runs with whatever strings are set.
                Kutuphanem.messageboxlarım.hata_mesaj(msg.Message, "Hata Oluştu !");
            }
            textBoxGuncelleme.Text = " " + kalanzamandakika + ":" + kalanzamansaniye + " ";
        }

        /// <summary>
        /// Periodic refresh that restarts the report and the countdown together. Example:
        /// numericUpDown1 at 5 gives an interval of 300000 ms and a countdown of 300 seconds.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stop before Start, since StartThread does nothing while a reference to the previous
            // thread is held.
            StopThread();
            StartThread();
            timer2.Stop();
            timer2.Start();
            timer1.Interval = (int)(60000 * numericUpDown1.Value);
            topzamansaniye = (int)(60 * numericUpDown1.Value);
            kalanzamansaniye = "0";
            kalanzamandakika = "0";
            // Interval / 1000 equals 60 * numericUpDown1.Value, the same value assigned above.
            topzamansaniye = timer1.Interval / 1000;
        }
        /// <summary>
        /// Maps the 1 to 10 minute setting to timer1's interval in milliseconds and the countdown
        /// in seconds, e.g. 7 gives 420000 ms and 420 s. The designer limits the control to 1..10,
        /// so one branch always matches.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            if (Convert.ToInt32(numericUpDown1.Value) == 1)
            {
                timer1.Interval = 60000;
                topzamansaniye = 60;
            }
            else if (Convert.ToInt32(numericUpDown1.Value) == 2)
            {
                timer1.Interval = 120000;
                topzamansaniye = 120;
            }
            else if (Convert.ToInt32(numericUpDown1.Value) == 3)
            {
                timer1.Interval = 180000;
                topzamansaniye = 180;
            }
            else if (Convert.ToInt32(numericUpDown1.Value) == 4)
            {
                timer1.Interval = 240000;
                topzamansaniye = 240;
            }
            else if (Convert.ToInt32(numericUpDown1.Value) == 5)
            {
                timer1.Interval = 300000;
                topzamansaniye = 300;
            }
            else if (Convert.ToInt32(numericUpDown1.Value) == 6)
            {
                timer1.Interval = 360000;
                topzamansaniye = 360;
            }
            else if (Convert.ToInt32(numericUpDown1.Value) == 7)
            {
                timer1.Interval = 420000;
                topzamansaniye = 420;
            }
            else if (Convert.ToInt32(numericUpDown1.Value) == 8)
            {
                timer1.Interval = 480000;
                topzamansaniye = 480;
            }
            else if (Convert.ToInt32(numericUpDown1.Value) == 9)
            {
                timer1.Interval = 540000;
                topzamansaniye = 540;
            }
            else if (Convert.ToInt32(numericUpDown1.Value) == 10)
            {
                timer1.Interval = 600000;
                topzamansaniye = 600;
            }
            // Restarting both timers makes the next refresh and the countdown start from the same
            // moment. Because Load changes the value from 1 to 10, this is also where timer1 first
            // starts.
            timer1.Stop();
            timer1.Start();
            timer2.Stop();
            timer2.Start();
            kalanzamansaniye = "00";
            kalanzamandakika = "00";
        }

        /// <summary>
        /// Shows the pickers and reruns the report for the custom range. When another button takes
        /// over, this runs for the cleared state too and only hides the pickers; the restart then
        /// comes from that button's own handler.
        /// </summary>
        private void radioButtonDiger_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonDiger.Checked == true)
            {
                dateTimePicker1.Visible = true;
                dateTimePicker2.Visible = true;
                StopThread();
                StartThread();

            }
            else
            {
                dateTimePicker1.Visible = false;
                dateTimePicker2.Visible = false;
            }
        }

        /// <summary>
        /// Any picker change restarts the report, even while the pickers are hidden; raporla reads
        /// them only when radioButtonDiger is checked, so otherwise the same range is simply
        /// reported again.
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            StopThread();
            StartThread();
        }

        private void dateTimePicker2_ValueChanged(object sender, EventArgs e)
        {
            StopThread();
            StartThread();
        }

        /// <summary>
        /// Opens the rep detail form for the selected row with KODU from column 7 and the range of
        /// the last report. This class sets only columns 0 and 1 on the Toplam row, so its column 7
        /// is normally null and the menu does nothing there. The new form becomes an MDI child of
        /// whatever form is active at the click.
        /// </summary>
        private void detayGösterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView_PlasiyerCiro.CurrentRow != null)
            {
                if (dataGridView_PlasiyerCiro.CurrentRow.Cells[7].Value != null)
                {
                    FormYoneticiPlasiyerIslemInceleme formyoneticiplasiyerinceleme = new FormYoneticiPlasiyerIslemInceleme();
                    formyoneticiplasiyerinceleme.gelenplasiyerkodu = dataGridView_PlasiyerCiro.CurrentRow.Cells[7].Value.ToString();
                    formyoneticiplasiyerinceleme.gelentarihbas = tarihbas;
                    formyoneticiplasiyerinceleme.gelentarihbit = tarihbit;
                    formyoneticiplasiyerinceleme.MdiParent = ActiveForm;
                    formyoneticiplasiyerinceleme.Show();
                }
            }
        }

        private void timer3_Tick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Yesterday: the route column uses yesterday's weekday with the cycle week taken from
        /// today.
        /// </summary>
        private void radioButtonDun_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonDun.Checked == true)
            {
                StopThread();
                StartThread();
            }
        }

        /// <summary>
        /// Same hover logic as chart2, for the pie chart: the mouse-positioned hint through
        /// tltpcntrlr, the later hints through tltpcntrlr1, all exceptions discarded.
        /// </summary>
        private void chartControl3_ObjectHotTracked(object sender, DevExpress.XtraCharts.HotTrackEventArgs e)
        {
            try
            {
                if (e.HitInfo.SeriesPoint != null)
                    tltpcntrlr.ShowHint(e.HitInfo.SeriesPoint.Argument, System.Windows.Forms.Control.MousePosition);
                else
                    tltpcntrlr.HideHint();

                SeriesPoint point = e.AdditionalObject as SeriesPoint;
                PointSeriesLabel label = e.Object as PointSeriesLabel;

                if (point != null)
                {
                    DataRowView seriesData = (DataRowView)point.Tag;
                    Series annotationSeries = null;
                    for (int i = 0; i < chartControl3.Series.Count; i++)
                    {
                        Series series = chartControl3.Series[i];
                        if (series.Points.IndexOf(point) != -1)
                            annotationSeries = series;
                    }
                    tltpcntrlr1.ShowHint(point.Argument.ToString() + " - " + annotationSeries.Name);
                }
                if (e.HitInfo.SeriesPoint != null)
                {
                    tltpcntrlr1.ShowHint(e.HitInfo.SeriesPoint.Argument.ToString());
                }
                else
                {
                    tltpcntrlr1.HideHint();
                }
            }

            catch
            { }
        }

        /// <summary>
        /// Saves the index before restarting, so the choice is restored on the next Load; the
        /// restore in Load also passes through here and writes the same value back.
        /// </summary>
        private void comboBoxUrunGrupturu_SelectedIndexChanged(object sender, EventArgs e)
        {
            dosya_in.IniWriteValue("Rapor", "YoneticiUrungrubu", comboBoxUrunGrupturu.SelectedIndex.ToString());
            StopThread();
            StartThread();
        }

        /// <summary>
        /// Parameterless delegate types that give the lambdas passed to Invoke a concrete type;
        /// Control.Invoke takes a Delegate, to which a lambda cannot convert directly.
        /// </summary>
        private delegate void EmptyDelegate();
        private delegate void EmptyDelegate1();
        private delegate void EmptyDelegate2();
        private delegate void EmptyDelegate3();
        private delegate void EmptyDelegate4();
        private delegate void EmptyDelegate5();
        private delegate void EmptyDelegate6();
        private delegate void EmptyDelegate7();
        private delegate void EmptyDelegate8();
    }
}
