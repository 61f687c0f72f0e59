/*
 * Builds a per-machine capacity schedule from the database. For each machine it walks the
 * approved, still-open production orders in priority order, totals the kilograms of each order's
 * lines that belong to that machine, and subtracts the machine's not-closed raw production. It
 * then turns what is left into working days and a finish date. Daily hours come from the shift
 * check boxes, and the weekend check boxes stretch the final dates. The result is a DataTable with
 * one column per order and three rows per machine, bound to the grid and coloured row by row from
 * the text in its Rapor column.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LanneDex.Uretim
{
    public partial class FormUretimKapasiteMakineDagilimRaporu : DevExpress.XtraEditors.XtraForm
    {
        public FormUretimKapasiteMakineDagilimRaporu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each click rebuilds the whole report from the database; nothing from a previous run is
        /// kept.
        /// </summary>
        private void simpleButtonRaporla_Click(object sender, EventArgs e)
        {
            Raporla();            
        }


        /// <summary>
        /// The columns are four fixed ones, then one per order from index 4, then three totals
        /// columns. Rows come in triples per machine, in the fixed order Termin Tarihi, Sipariş
        /// Toplam Kg, Sipariş Toplam Gün. While a machine's triple is the newest, the code reaches
        /// those rows as Count-3, Count-2 and Count-1. Three grand-total rows close the table.
        /// </summary>
        private void Raporla() {
       
            // Clearing the view's columns lets the grid create columns afresh from the new table,
            // whose order columns change with the set of open orders.
            gridView1.Columns.Clear();

            DataTable dt = new DataTable();
            dt.Columns.Add("Rapor");
            dt.Columns.Add("Makine Grubu");
            dt.Columns.Add("Makine Adı");
            // Only this column is typed; all other columns are untyped, so numbers in them are
            // stored as formatted text and must be parsed back in the totals pass.
            dt.Columns.Add("Günlük Kapasite", System.Type.GetType("System.Double"));

            // Working hours per day: 10 for the day shift, 10 for the night shift and 4 for
            // overtime, so all three give 24. With none checked this stays 0 and no days are
            // counted further down.
            decimal calismagunkapasitesi = 0;
            if (checkEditGunduz.Checked)
                calismagunkapasitesi = calismagunkapasitesi + (decimal)10;
            if (checkEditGece.Checked)
                calismagunkapasitesi = calismagunkapasitesi + (decimal)10;
            if (checkEditMesaili.Checked)
                calismagunkapasitesi = calismagunkapasitesi + (decimal)4;
            

            using (var db = new SeltaNo.OtomasyonSistemleriEntities())
            {
                // Orders are management-approved, have no export created, and have UretimDurumTuru
                // other than 3, sorted by OncelikSira. This sort decides both the column order and
                // the order in which produced stock and days are used up.
                var siparisler = (from sip in db.UretimSiparisi
                                  where sip.YonetimOnayladi == true && sip.IhracatOlustu == false && sip.UretimDurumTuru != 3
                                  orderby sip.OncelikSira
                                  select sip);

                foreach (var fis in siparisler.ToList()) {
                    // The column name joins country and slip number with a hyphen; DataTable
                    // throws on a second column with the same name, so two orders sharing both
                    // values stop the report here.
                    dt.Columns.Add(fis.Ulke + "-" + fis.FisNo);
                }
                // These three end up at index 4 plus the order count, then +1 and +2, which is
                // where each machine's totals are written after its order loop.
                dt.Columns.Add("Makine Toplamı Kalan");
                dt.Columns.Add("Siparis Toplam Miktari");
                dt.Columns.Add("Üretilen");
    
                var makinegruplari = (from m in db.MakineGrubu
                                      select m);

                
                // No orderby is given for groups or machines, so their row order follows what the
                // database returns.
                foreach (var mgrup in makinegruplari.ToList()) {
                    var makinelistesi = (from mak in db.Makineler
                                        where mak.MakineGrupId == mgrup.Id
                                        select mak);                   

                    foreach (var maki in makinelistesi.ToList()) {

                        var urunuretimleri = (from ur in db.MakineGunlukHamUretimler
                                              where ur.Kapatildi == false && ur.MakineId == maki.Id
                                              select ur);

                        decimal urunuretimtoplamkg=0;
                        try
                        {
                            // Only rows with Kapatildi false are summed. Any exception, including
                            // .Value on a null sum, is swallowed and the total stays 0.
                            urunuretimtoplamkg = (decimal)urunuretimleri.Sum(ur => ur.MiktarKg).Value;
                        }
                        catch {
                        }

                        // Produced kg is spent against orders in priority order. With 500 kg
                        // produced and orders of 300 and 400 kg, the first order shows 0 and
                        // leaves 200; the second then shows 200.
                        decimal makinesiparistoplamkalankg = urunuretimtoplamkg;
                        decimal sipariskalanr = (decimal)0;

                        // Gross kg of all orders reaching this machine, before produced stock is
                        // deducted; it is written to the Siparis Toplam Miktari column.
                        decimal makinetoplamkaliplesir = (decimal)0;

                        // Running sum of days across this machine's orders, so each order's date
                        // falls after all higher-priority orders on the same machine.
                        decimal makinegunsayitoplami = (decimal)0;

                        //ilk sütuna doldurulacak termin tarihi satırını boşaltıyorum.
                        dt.Rows.Add();
                        dt.Rows[dt.Rows.Count - 1][0] = "Termin Tarihi";
                        dt.Rows[dt.Rows.Count - 1][1] = mgrup.Adi;
                        dt.Rows[dt.Rows.Count - 1][2] = maki.Adi;
                        dt.Rows[dt.Rows.Count - 1][3] = 0;
                       
                        //ilk sütuna doldurulacak toplam kg satırını ekliyorum.

                        dt.Rows.Add();
                        dt.Rows[dt.Rows.Count - 1][0] = "Sipariş Toplam Kg";
                        dt.Rows[dt.Rows.Count - 1][1] = mgrup.Adi;
                        dt.Rows[dt.Rows.Count - 1][2] = maki.Adi;
                        // Günlük Kapasite is shown only on the Kg row; .Value throws if
                        // KapasiteDegeriGunluk is null.
                        dt.Rows[dt.Rows.Count - 1][3] = maki.KapasiteDegeriGunluk.Value.ToString("N1");

                    

                        //ilk sütuna doldurulacak kaç günde bu toplama ulaşıcağını ekliyorum.
                        dt.Rows.Add();
                        dt.Rows[dt.Rows.Count - 1][0] = "Sipariş Toplam Gün";
                        dt.Rows[dt.Rows.Count - 1][1] = mgrup.Adi;
                        dt.Rows[dt.Rows.Count - 1][2] = maki.Adi;
                        dt.Rows[dt.Rows.Count - 1][3] = 0;

                        // Index of the first order column, right after the four fixed columns. It
                        // advances once per order whether or not the order touches this machine,
                        // so each order keeps its own column.
                        int saycount = 4;

                        // ToList runs the order query again for every machine; the cells line up
                        // with the headers only while it returns the same orders in the same order
                        // as when the columns were added.
                        foreach (var fis in siparisler.ToList())
                        {
                            decimal siparistoplamkg = 0;
                            //Bu Kaleme değen fişlere ait detayları bul
                            var fisdetlist = (from fisdet in db.UretimSiparisDetaylari
                                              where fisdet.UretimSiparisId == fis.Id 
                                              select fisdet);
                            
                            //Detaylar içinde döngüye sok ki hangi detay bu gruba kayıtlı hangileri değil ona göre işlem yapılsın
                            foreach (var sipdet in fisdetlist.ToList())
                            {
                                bool sipdetdevamet=true;
                                // The body ends in break, so each detail gets one pass. Only the
                                // continue statements, taken when the second dialog returns -1,
                                // start the pass again from the split lookup.
                                while (sipdetdevamet)
                                {
                                    //Önce aynı üründen fazla varsa kontrol et

                                    var fazlasiper = from mdesleme in db.MakineGrupdaFazlaSiparisDetayEsleme
                                                     where mdesleme.SiparisDetayId == sipdet.Id
                                                     select mdesleme;
                                    // When split rows exist for this detail, only this machine's
                                    // row counts, with its own Miktar. Machines without a row get
                                    // nothing from this detail, and the group mapping is not
                                    // consulted.
                                    if (fazlasiper.Count() > 0)
                                    {
                                        var fazla = (from mdesleme in db.MakineGrupdaFazlaSiparisDetayEsleme
                                                     where mdesleme.SiparisDetayId == sipdet.Id && mdesleme.MakineId == maki.Id
                                                     select mdesleme).FirstOrDefault();

                                        if (fazla != null)
                                        {
                                            siparistoplamkg = siparistoplamkg + (decimal)fazla.Miktar;
                                        }

                                    }
                                    else
                                    {

                                        var urunler = (from umgrb in db.MakineGrubuMalzemeleri
                                                       where umgrb.MalzemeLogref == sipdet.MalzemeLogref
                                                       select umgrb);

                                        // The material has no group mapping. This dialog is
                                        // reached from inside the per-machine loop, so it can open
                                        // for each machine while no mapping row exists.
                                        if (urunler.Count() == 0)
                                        {
                                            //Bu Urun Hiçbir Gruba Eşleştirilmemiş
                                            // Eşleştireceksin
                                            int donenmakinegrupr = FormMakineGrubuUrunEslemeTekUrun.ShowBox("Ürün Eşle!", sipdet.MalzemeKodu, sipdet.MalzemeAdi, sipdet.MalzemeLogref.Value, sipdet.Id,-1, sipdet.ToplamAgirlikKg.Value);
                                            // Only a returned group equal to the group being
                                            // processed counts; any other value leaves this detail
                                            // out for this machine.
                                            if (donenmakinegrupr > 0 && donenmakinegrupr == mgrup.Id)
                                            {

                                                var ayni = (from mak in db.Makineler
                                                           where mak.MakineGrupId == mgrup.Id && mak.GuncelDurum==1
                                                           select mak);
                                                // Only active machines (GuncelDurum 1) are counted.
                                                // With more than one, the weight is not added here:
                                                // the dialog opens again with the group id, -1
                                                // repeats the pass, and any other result ends the
                                                // pass with nothing added.
                                                if (ayni.Count() > 1)
                                                {
                                                    int donenmakinegrup2 = FormMakineGrubuUrunEslemeTekUrun.ShowBox("Ürün Eşle!", sipdet.MalzemeKodu, sipdet.MalzemeAdi, sipdet.MalzemeLogref.Value, sipdet.Id, mgrup.Id, sipdet.ToplamAgirlikKg.Value);
                                                    if (donenmakinegrup2 == -1)
                                                    {
                                                        //Select Same kadar geri dön
                                                        continue;
                                                    }
                                                }
                                                else {
                                                    // With at most one active machine in the group, the
                                                    // detail's full ToplamAgirlikKg goes to this
                                                    // machine.
                                                    if (mgrup.Id == donenmakinegrupr)
                                                    {
                                                        siparistoplamkg = siparistoplamkg + (decimal)sipdet.ToplamAgirlikKg.Value;
                                                    }

                                                }
                                            }

                                        }
                                        else
                                        {
                                            // Only the first mapping row is checked; any further
                                            // mappings for the same material are ignored.
                                            if (urunler.FirstOrDefault().MakineGrubuId == mgrup.Id)
                                            {
                                                //Urun Uygun Greupla Eşleşmiş

                                                //Aym MakineGrubunda 2 Makine varsa bi kaç makineye gidebilir 
                                                var ayni = (from mak in db.Makineler
                                                            where mak.MakineGrupId == mgrup.Id && mak.GuncelDurum == 1
                                                            select mak);
                                                if (ayni.Count() > 1)
                                                {
                                                    int donenmakinegrup2 = FormMakineGrubuUrunEslemeTekUrun.ShowBox("Ürün Eşle!", sipdet.MalzemeKodu, sipdet.MalzemeAdi, sipdet.MalzemeLogref.Value, sipdet.Id, mgrup.Id, sipdet.ToplamAgirlikKg.Value);
                                                    if (donenmakinegrup2 == -1)
                                                    {
                                                        //Select Same kadar geri dön
                                                        continue;
                                                    }
                                                }
                                                else {
                                                    // Single active machine: the full weight goes to
                                                    // this machine.
                                                    siparistoplamkg = siparistoplamkg + (decimal)sipdet.ToplamAgirlikKg.Value;
                                                }

                                            }
                                        }
                                    }
                                    break;
                                }


                            }
                            // Orders with no kg for this machine leave all three cells empty; the
                            // grand-total pass skips those empty cells.
                            if (siparistoplamkg > 0)
                            {
                                
                                makinetoplamkaliplesir = makinetoplamkaliplesir + siparistoplamkg;
                               

                                //Değen Var ise 
                                // Hesapla gerekli sütuna ekle
                                
                                if (makinesiparistoplamkalankg > 0)
                                {
                                    // If stock covers the whole order, it shows 0 kg and 0 days,
                                    // but it still gets a date equal to the running total so far.
                                    if (siparistoplamkg <= makinesiparistoplamkalankg)
                                    {
                                        makinesiparistoplamkalankg = makinesiparistoplamkalankg - siparistoplamkg;
                                        siparistoplamkg = 0;

                                    }
                                    else
                                    {
                                        siparistoplamkg = siparistoplamkg - makinesiparistoplamkalankg;
                                        makinesiparistoplamkalankg = 0;
                                    }
                                }


                                dt.Rows[dt.Rows.Count - 2][saycount] = siparistoplamkg.ToString("N2");


                                sipariskalanr = sipariskalanr + siparistoplamkg;

                                // Kg per hour times the selected hours. A capacity of 2400 with 20
                                // hours gives 2000 kg per day, so 5000 kg left takes 2.5 days.
                                decimal gunlukuretimkg = maki.KapasiteDegeriGunluk.Value / 24 * calismagunkapasitesi;
                                decimal sipariskalangun = gunlukuretimkg > 0 ? (decimal)(siparistoplamkg / gunlukuretimkg) : 0;
                                dt.Rows[dt.Rows.Count - 1][saycount] = sipariskalangun.ToString("N1");


                                makinegunsayitoplami = makinegunsayitoplami + sipariskalangun;

                                // Fractional days are added and ToShortDateString drops the time,
                                // so a running total of 2.5 shows the date two days after today.
                                // These per-order dates ignore the weekend options.
                                dt.Rows[dt.Rows.Count - 3][saycount] = DateTime.Today.AddDays((double)makinegunsayitoplami).ToShortDateString();

                            }



                            // Advances even when nothing was written for this order.
                            saycount = saycount + 1;
                     
                        }

               

                        int pazarsayisi = 0;
                        int cumsayisi = 0;
                        // saycount now points at Makine Toplamı Kalan. The days cell is written
                        // before the weekend extension below, so it shows working days only, while
                        // the Termin date gets the extension.
                        dt.Rows[dt.Rows.Count - 2][saycount] = sipariskalanr.ToString("N2");
                        dt.Rows[dt.Rows.Count - 1][saycount] = makinegunsayitoplami.ToString("N1");

                        dt.Rows[dt.Rows.Count - 2][saycount + 1] = makinetoplamkaliplesir.ToString("N2");
                        dt.Rows[dt.Rows.Count - 2][saycount + 2] = urunuretimtoplamkg.ToString("N2");
                   
                        // Counts Saturdays and Sundays among day offsets 0 through the whole part
                        // of the total, today included; 2.5 days checks today and the next two
                        // days. The days added by the extension are not checked themselves.
                        for (int x = 0; x <= makinegunsayitoplami; x++) {
                            DateTime dt3 = DateTime.Today.AddDays(x);
                            if (dt3.DayOfWeek == DayOfWeek.Sunday)
                            {
                                pazarsayisi++;
                            }
                            else if (dt3.DayOfWeek == DayOfWeek.Saturday)
                            {
                                cumsayisi++;
                            }
                       
                        }



                        if (checkEditPazarTatil.Checked)
                            makinegunsayitoplami = makinegunsayitoplami + pazarsayisi;

                        // Integer division makes each Saturday worth half a day, rounded down: 3
                        // Saturdays add 1 day, and a single one adds none.
                        if (checkEditCumartesiTatil.Checked)
                            makinegunsayitoplami = makinegunsayitoplami + (cumsayisi/2);

                     

                        // Only the machine's totals column gets the weekend-adjusted date.
                        dt.Rows[dt.Rows.Count - 3][saycount] = DateTime.Today.AddDays((double)makinegunsayitoplami).ToShortDateString();

      
                    }
                }


                //Toplam Sütunu için alt toplam satırlarının hepsini topla
               

                dt.Rows.Add();
                dt.Rows[dt.Rows.Count - 1][0] = "Genel Termin Tarihi";
                dt.Rows[dt.Rows.Count - 1][1] = "";
                dt.Rows[dt.Rows.Count - 1][2] = "";

                dt.Rows.Add();
                dt.Rows[dt.Rows.Count - 1][0] = "Genel Toplam Kg";
                dt.Rows[dt.Rows.Count - 1][1] = "";
                dt.Rows[dt.Rows.Count - 1][2] = "";
                  
                dt.Rows.Add();
                dt.Rows[dt.Rows.Count - 1][0] = "Genel Toplam Gün";
                dt.Rows[dt.Rows.Count - 1][1] = "";
                dt.Rows[dt.Rows.Count - 1][2] = "";

                // Runs over the order columns and the three totals columns. The row loop stops at
                // Count-3, which is now the blank Genel Termin Tarihi row, so no grand-total row
                // is read as input.
                for (int i = 4; i <= dt.Columns.Count - 1; i++)
                {
                    double kgtoplami = 0;
                    double geneltoplamgun = 0;
                    for (int j = 0; j <= dt.Rows.Count - 3; j++)
                    {
                        string ilksutunraporturu = dt.Rows[j][0].ToString();

                        //Sipariş Toplam Kg satırı mı alttaki sipariş toplamları topla buraya yaz
                        if (ilksutunraporturu == "Sipariş Toplam Kg")
                        {
                            try {
                                double donenkg = Convert.ToDouble(dt.Rows[j][i].ToString());
                                kgtoplami = kgtoplami + donenkg;
                            }
                            catch {
                            }
                        }

                        if (ilksutunraporturu == "Sipariş Toplam Gün")
                        {
                            try
                            {
                                double donengun = Convert.ToDouble(dt.Rows[j][i].ToString());
                                // Days are combined by maximum, not sum: a column's overall
                                // duration is its longest machine, so 3.2 and 5.0 days give 5.0.
                                if (donengun > geneltoplamgun)
                                {
                                    geneltoplamgun = donengun;
                                }
                            }
                            catch
                            {
                            }


                            
                        }
                        
                    }

                    int pazarsayisi = 0;
                    int cumsayisi = 0;
                    // Same weekend rule as for each machine, applied over the longest span.
                    for (int x = 0; x <= geneltoplamgun; x++)
                    {
                        DateTime dt3 = DateTime.Today.AddDays(x);
                        if (dt3.DayOfWeek == DayOfWeek.Sunday)
                        {
                            pazarsayisi++;
                        }
                        else if (dt3.DayOfWeek == DayOfWeek.Saturday)
                        {
                            cumsayisi++;
                        }
                       
                    }

                    if (checkEditPazarTatil.Checked)
                        geneltoplamgun = geneltoplamgun + pazarsayisi;
                    if (checkEditCumartesiTatil.Checked)
                        geneltoplamgun = geneltoplamgun + (cumsayisi/2);


                    dt.Rows[dt.Rows.Count - 3][i] = DateTime.Today.AddDays(geneltoplamgun).ToShortDateString();
                    dt.Rows[dt.Rows.Count - 2][i] = kgtoplami.ToString("N1");
                    // N0 shows whole days and includes the weekend extension, unlike the
                    // per-machine Gün rows.
                    dt.Rows[dt.Rows.Count - 1][i] = geneltoplamgun.ToString("N0"); 

                  

                }
            }


            // Bound only after every row is filled, so the grid sees the finished table in one
            // step.
            gridControl1.DataSource = dt;
            gridView1.BestFitColumns();
        }

        private void gridView1_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // Negative handles belong to non-data rows, which have no Rapor value to read.
            if (e.RowHandle < 0) return;
            // A null Rapor cell throws at ToString; the empty catch then leaves the default
            // appearance.
            try
            {

                // Matching is on exact text, so these labels must stay identical to the ones
                // written in Raporla.
                if (view.GetRowCellValue(e.RowHandle, "Rapor").ToString() == "Sipariş Toplam Gün") 
                {
                    e.Appearance.BackColor = Color.LightGreen;
                }


                if (view.GetRowCellValue(e.RowHandle, "Rapor").ToString() == "Termin Tarihi")
                {
                    e.Appearance.BackColor = Color.LightSeaGreen;
                }

                if (view.GetRowCellValue(e.RowHandle, "Rapor").ToString() == "Genel Toplam Gün")
                {
                    e.Appearance.BackColor = Color.LightGray;
                    // The bold font keeps the family and size of the current font.
                    e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, e.Appearance.Font.Size, FontStyle.Bold);
                }

                if (view.GetRowCellValue(e.RowHandle, "Rapor").ToString() == "Genel Toplam Kg")
                {
                    e.Appearance.BackColor = Color.LightGray;
                    e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, e.Appearance.Font.Size, FontStyle.Bold);
                }

                if (view.GetRowCellValue(e.RowHandle, "Rapor").ToString() == "Genel Termin Tarihi")
                {
                    e.Appearance.BackColor = Color.LightGray;
                    e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, e.Appearance.Font.Size, FontStyle.Bold);
                }

                
            }
            catch {
            }

        }

        private void simpleButtonYazdir_Click(object sender, EventArgs e)
        {
            // Opens the DevExpress ribbon print preview for the grid view, from which the report
            // can be printed or exported.
            gridView1.ShowRibbonPrintPreview();

        }

    }
}
