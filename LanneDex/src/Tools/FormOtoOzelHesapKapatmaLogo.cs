/*
 * Rebuilds the BorcKapatma debt-tracking rows for every account card whose CODE falls between the
 * two text boxes. KapatmaYap runs on the BackgroundWorker and reads each account's payment
 * transactions with SELECT queries only. For each account it deletes the account's existing rows,
 * adds every debit as an open debt, and saves. It then passes each credit, in date order, to
 * KapatKarsiligiYoksaEkle, which stores the credit and applies it to the oldest open debts,
 * recording each application as a BorcKapamaEslestirme row. Progress is reported once per account,
 * and completion shows either the error message or a success box.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace LanneDex.Tools
{
    public partial class FormOtoOzelHesapKapatmaLogo : DevExpress.XtraEditors.XtraForm
    {
        public FormOtoOzelHesapKapatmaLogo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A click while a run is still in progress is ignored, because BackgroundWorker cannot
        /// start a second run while busy.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (backgroundWorker1.IsBusy) return;
            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread. Its SQL queries go through Kutuphanem.Datatable_islem, while
        /// the BorcKapatma rows are written through the entity context opened here. Each account is
        /// committed on its own, so a failure part way leaves the earlier accounts already rebuilt.
        /// </summary>
        void KapatmaYap()
        {
            using (SeltaNo.OtomasyonSistemleriEntities db = new SeltaNo.OtomasyonSistemleriEntities())
            {
                // The loop below reads these columns by position (0 = LOGICALREF, 1 = CODE, 2 =
                // DEFINITION_, 3–7 = SPECODE..SPECODE5, 8–12 = the five definition subqueries).
                // Reordering or inserting a column shifts every index there.
                string qr = "SELECT LOGICALREF,CODE,DEFINITION_,SPECODE,SPECODE2,SPECODE3,SPECODE4,SPECODE5, ";
                qr += "[OzelKod1Adi]=(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES    WHERE   SPECODETYPE =26 AND SPETYP1 =1 AND CODETYPE=1 AND SPECODE=SPECODE),";
                qr += "[OzelKod2Adi]=(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES    WHERE   SPECODETYPE =26 AND SPETYP2 =1 AND CODETYPE=1 AND SPECODE=SPECODE2),";
                qr += "[OzelKod3Adi]=(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES    WHERE   SPECODETYPE =26 AND SPETYP3 =1 AND CODETYPE=1 AND SPECODE=SPECODE3),";
                qr += "[OzelKod4Adi]=(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES    WHERE   SPECODETYPE =26 AND SPETYP4 =1 AND CODETYPE=1 AND SPECODE=SPECODE4),";
                qr += "[OzelKod5Adi]=(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES    WHERE   SPECODETYPE =26 AND SPETYP5 =1 AND CODETYPE=1 AND SPECODE=SPECODE5) ";
                qr += "";

                // Selects cards whose CODE lies in the typed range, using the database's string
                // comparison. With the defaults "0" and "zzz", a code such as "120.01" is
                // included. Single quotes in either box are doubled so they stay inside the SQL
                // string literals.
                qr += " FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE BETWEEN '" + textEditKodBas.Text.Replace("'", "''") + "' AND '" + textEditKodbit.Text.Replace("'", "''") + "' ";

                DataTable dttablo = new DataTable();
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dttablo, qr);

                // The bar's maximum is the account count, and the loop reports the zero-based
                // account index. With 3 accounts, the reports are 0, 1 and 2 against a maximum of
                // 3.
                progressBarControl1.Properties.Maximum = dttablo.Rows.Count;
                int s = 0;
                foreach (DataRow item in dttablo.Rows)
                {
                    // If LOGICALREF cannot be converted, -1 is kept. The delete filter and both
                    // PAYTRANS queries below then run with CariLogref -1 and CARDREF IN (-1).
                    int Carilogref = -1;
                    try
                    {
                        Carilogref = Convert.ToInt32(item[0].ToString());
                    }
                    catch { }
                    string Kod = item[1].ToString();
                    string Tanim = item[2].ToString();
                    string OzelKod1 = item[3].ToString();
                    string OzelKod2 = item[4].ToString();
                    string OzelKod3 = item[5].ToString();
                    string OzelKod4 = item[6].ToString();
                    string OzelKod5 = item[7].ToString();
                    string OzelKod1Adi = item[8].ToString();
                    string OzelKod2Adi = item[9].ToString();
                    string OzelKod3Adi = item[10].ToString();
                    string OzelKod4Adi = item[11].ToString();
                    string OzelKod5Adi = item[12].ToString();

                    // Marks all rows already stored for this account as deleted, so a rerun
                    // rebuilds the account instead of adding a second copy. Nothing is removed
                    // until the SaveChanges after the debit loop, which commits these deletions
                    // together with the new debts.
                    var kapakcarilerkopya = db.BorcKapatma.Where(c => c.CariLogref == Carilogref);
                    foreach (var item32 in kapakcarilerkopya.ToList())
                    {
                        db.Entry(item32).State = System.Data.Entity.EntityState.Deleted;
                    }

                    // Debit side of the account: SIGN=0 rows that are not cancelled and not paid
                    // in cash, oldest PROCDATE first. TLTutar and TLKapanan multiply by TRRATE,
                    // and a rate of 0 counts as 1. For example, TOTAL 100 at rate 30 gives 3000,
                    // and TOTAL 100 at rate 0 gives 100. The loops below read Tarih, Vade,
                    // TLTutar, DovizKuru, TLKapanan, LOGICALREF, DovizTuruInt, DovizTuru and Turu
                    // by name.
                    string sorguBorc = "SELECT LOGICALREF,";
                    sorguBorc = sorguBorc + "[Tarih]= PROCDATE,";
                    sorguBorc = sorguBorc + "[Vade]=DATE_,";
                    sorguBorc = sorguBorc + "[VadeGun] =DATEDIFF(dd,PROCDATE,DATE_) ,";
                    sorguBorc = sorguBorc + "[Tutar]=TOTAL,";
                    sorguBorc = sorguBorc + "[Kapanan]=PAID,";
                    sorguBorc = sorguBorc + "[DovizKuru]=TRRATE,";
                    sorguBorc = sorguBorc + "[DovizTuru]=CASE TRCURR WHEN 0 THEN 'TL' WHEN 1 THEN 'Usd' WHEN 20 THEN 'Euro' ELSE 'Diğer' End ,";
                    sorguBorc = sorguBorc + "[DovizTuruInt]=TRCURR,";
                    sorguBorc = sorguBorc + "[TLKapanan]=((PAID)* (CASE WHEN TRRATE=0 THEN 1 ELSE TRRATE END) ),";
                    sorguBorc = sorguBorc + "[TLTutar]=((TOTAL)* (CASE WHEN TRRATE=0 THEN 1 ELSE TRRATE END) ),";
                    sorguBorc = sorguBorc + "[ModuleName]=CASE MODULENR WHEN 4 THEN 'Fatura' WHEN 7 THEN 'Banka' WHEN 5 THEN '' when 61 THEN 'Cari Hesap' ELSE '' END ,";
                    sorguBorc = sorguBorc + "[Turu]=CASE WHEN  MODULENR =10 AND TRCODE =1 THEN  'Nakit Tahsilat'";
                    sorguBorc = sorguBorc + "WHEN  MODULENR =10 AND TRCODE =2 THEN  'Nakit Ödeme'";
                    sorguBorc = sorguBorc + "WHEN  MODULENR =5 AND TRCODE =14 THEN  'Devir' ";
                    sorguBorc = sorguBorc + "WHEN  MODULENR =5 AND TRCODE =70 THEN  'Kredi Kartı Fişi' ";
                    sorguBorc = sorguBorc + "WHEN  MODULENR =4 AND TRCODE =8 THEN  'Toptan Satış Faturası' ";
                    sorguBorc = sorguBorc + "WHEN  MODULENR =4 AND TRCODE =7 THEN  'Perakende Satış Faturası' ";
                    sorguBorc = sorguBorc + "WHEN  MODULENR =4 AND TRCODE =1 THEN  'Mal Alım Faturası' ";
                    sorguBorc = sorguBorc + "WHEN  MODULENR =4 AND TRCODE =6 THEN  'Mal Alım İade Faturası' ";
                    sorguBorc = sorguBorc + "WHEN  MODULENR =4 AND TRCODE =4 THEN  'Alınan Hizmet Faturası'";
                    sorguBorc = sorguBorc + "WHEN  MODULENR =4 AND TRCODE =3 THEN  'Toptan Satış İade Faturası' ";
                    sorguBorc = sorguBorc + "WHEN  MODULENR =4 AND TRCODE =9 THEN  'Verilen Hizmet Faturası'";
                    sorguBorc = sorguBorc + "WHEN  MODULENR =6 AND TRCODE =1 THEN  'Çek Girişi'";
                    sorguBorc = sorguBorc + "WHEN  MODULENR =6 AND TRCODE =2 THEN  'Senet Girişi'";
                    sorguBorc = sorguBorc + "WHEN  MODULENR =6 AND TRCODE =3 THEN  'Çek Çıkış Cari Hesap'";
                    sorguBorc = sorguBorc + "WHEN  MODULENR =6 AND TRCODE =4 THEN  'Senet Çıkışı'";
                    sorguBorc = sorguBorc + "WHEN  MODULENR =7 AND TRCODE =3 THEN  'Gelen Havale'";
                    sorguBorc = sorguBorc + "WHEN  MODULENR =7 AND TRCODE =4 THEN  'Gönderilen Havale'";
                    sorguBorc = sorguBorc + "WHEN  MODULENR =7 AND TRCODE =28 THEN  'Bankadan Alınan Hizmet'";
                    sorguBorc = sorguBorc + "WHEN  MODULENR =5 AND TRCODE =5 THEN  'Hesaplar Arası Virman Fişi'";
                    sorguBorc = sorguBorc + "WHEN  MODULENR =5 AND TRCODE =3 THEN  'Borç Dekontu'";
                    sorguBorc = sorguBorc + "WHEN  MODULENR =5 AND TRCODE =4 THEN  'Alacak Dekontu'";
                    sorguBorc = sorguBorc + "WHEN  MODULENR =5 AND TRCODE =6 THEN  'Kur Farkı Fişi'";
                    sorguBorc = sorguBorc + "WHEN  MODULENR =5 AND TRCODE =12 THEN  'Özel İşlem Fişi'";
                    sorguBorc = sorguBorc + "WHEN  MODULENR =61 AND TRCODE =3 THEN  'Borç Dekontu'";
                    sorguBorc = sorguBorc + "ELSE  '' end ";
                    sorguBorc = sorguBorc + " ";


                    sorguBorc = sorguBorc + " FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY WHERE  ";
                    sorguBorc = sorguBorc + " (SIGN=0) AND CANCELLED=0  AND PAIDINCASH=0    AND   CARDREF IN (" + Carilogref.ToString() + ")  ";
                    sorguBorc = sorguBorc + " ORDER BY PROCDATE ";

                    DataTable AnaBorc = new DataTable();
                    Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(AnaBorc, sorguBorc);

                    // Credit side, built the same way as the debit query but with SIGN=1. The
                    // resulting rows are applied to debts in this PROCDATE order.
                    string sorguAlacak = "SELECT LOGICALREF,";
                    sorguAlacak = sorguAlacak + "[Tarih]= PROCDATE,";
                    sorguAlacak = sorguAlacak + "[Vade]=DATE_,";
                    sorguAlacak = sorguAlacak + "[VadeGun] =DATEDIFF(dd,PROCDATE,DATE_) ,";
                    sorguAlacak = sorguAlacak + "[Tutar]=TOTAL,";
                    sorguAlacak = sorguAlacak + "[Kapanan]=PAID,";
                    sorguAlacak = sorguAlacak + "[DovizKuru]=TRRATE,";
                    sorguAlacak = sorguAlacak + "[DovizTuru]=CASE TRCURR WHEN 0 THEN 'TL' WHEN 1 THEN 'Usd' WHEN 20 THEN 'Euro' ELSE 'Diğer' End ,";
                    sorguAlacak = sorguAlacak + "[DovizTuruInt]=TRCURR,";
                    sorguAlacak = sorguAlacak + "[TLKapanan]=((PAID)* (CASE WHEN TRRATE=0 THEN 1 ELSE TRRATE END) ),";
                    sorguAlacak = sorguAlacak + "[TLTutar]=((TOTAL)* (CASE WHEN TRRATE=0 THEN 1 ELSE TRRATE END) ),";
                    sorguAlacak = sorguAlacak + "[ModuleName]=CASE MODULENR WHEN 4 THEN 'Fatura' WHEN 7 THEN 'Banka' WHEN 5 THEN '' when 61 THEN 'Cari Hesap' ELSE '' END ,";
                    sorguAlacak = sorguAlacak + "[Turu]=CASE WHEN  MODULENR =10 AND TRCODE =1 THEN  'Nakit Tahsilat'";
                    sorguAlacak = sorguAlacak + "WHEN  MODULENR =10 AND TRCODE =2 THEN  'Nakit Ödeme'";
                    sorguAlacak = sorguAlacak + "WHEN  MODULENR =5 AND TRCODE =14 THEN  'Devir' ";
                    sorguAlacak = sorguAlacak + "WHEN  MODULENR =5 AND TRCODE =70 THEN  'Kredi Kartı Fişi' ";
                    sorguAlacak = sorguAlacak + "WHEN  MODULENR =4 AND TRCODE =8 THEN  'Toptan Satış Faturası' ";
                    sorguAlacak = sorguAlacak + "WHEN  MODULENR =4 AND TRCODE =7 THEN  'Perakende Satış Faturası' ";
                    sorguAlacak = sorguAlacak + "WHEN  MODULENR =4 AND TRCODE =1 THEN  'Mal Alım Faturası' ";
                    sorguAlacak = sorguAlacak + "WHEN  MODULENR =4 AND TRCODE =6 THEN  'Mal Alım İade Faturası' ";
                    sorguAlacak = sorguAlacak + "WHEN  MODULENR =4 AND TRCODE =4 THEN  'Alınan Hizmet Faturası'";
                    sorguAlacak = sorguAlacak + "WHEN  MODULENR =4 AND TRCODE =3 THEN  'Toptan Satış İade Faturası' ";
                    sorguAlacak = sorguAlacak + "WHEN  MODULENR =4 AND TRCODE =9 THEN  'Verilen Hizmet Faturası'";
                    sorguAlacak = sorguAlacak + "WHEN  MODULENR =6 AND TRCODE =1 THEN  'Çek Girişi'";
                    sorguAlacak = sorguAlacak + "WHEN  MODULENR =6 AND TRCODE =2 THEN  'Senet Girişi'";
                    sorguAlacak = sorguAlacak + "WHEN  MODULENR =6 AND TRCODE =3 THEN  'Çek Çıkış Cari Hesap'";
                    sorguAlacak = sorguAlacak + "WHEN  MODULENR =6 AND TRCODE =4 THEN  'Senet Çıkışı'";
                    sorguAlacak = sorguAlacak + "WHEN  MODULENR =7 AND TRCODE =3 THEN  'Gelen Havale'";
                    sorguAlacak = sorguAlacak + "WHEN  MODULENR =7 AND TRCODE =4 THEN  'Gönderilen Havale'";
                    sorguAlacak = sorguAlacak + "WHEN  MODULENR =7 AND TRCODE =28 THEN  'Bankadan Alınan Hizmet'";
                    sorguAlacak = sorguAlacak + "WHEN  MODULENR =5 AND TRCODE =5 THEN  'Hesaplar Arası Virman Fişi'";
                    sorguAlacak = sorguAlacak + "WHEN  MODULENR =5 AND TRCODE =3 THEN  'Borç Dekontu'";
                    sorguAlacak = sorguAlacak + "WHEN  MODULENR =5 AND TRCODE =4 THEN  'Alacak Dekontu'";
                    sorguAlacak = sorguAlacak + "WHEN  MODULENR =5 AND TRCODE =6 THEN  'Kur Farkı Fişi'";
                    sorguAlacak = sorguAlacak + "WHEN  MODULENR =5 AND TRCODE =12 THEN  'Özel İşlem Fişi'";
                    sorguAlacak = sorguAlacak + "WHEN  MODULENR =61 AND TRCODE =3 THEN  'Borç Dekontu'";
                    sorguAlacak = sorguAlacak + "ELSE  '' end ";
                    sorguAlacak = sorguAlacak + " ";

                    sorguAlacak = sorguAlacak + " FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY WHERE  ";
                    sorguAlacak = sorguAlacak + " (SIGN=1) AND CANCELLED=0  AND PAIDINCASH=0   AND   CARDREF IN (" + Carilogref.ToString() + ")  ";
                    sorguAlacak = sorguAlacak + " ORDER BY PROCDATE ";
                    DataTable AnaAlacak = new DataTable();
                    Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(AnaAlacak, sorguAlacak);


                    // Each debit becomes an open BorcKapatma row with Borc true, Kapali false and
                    // KapatanTutar 0, whatever PAID says. Values that fail to convert fall back to
                    // 1 January 1990 for the dates and to 0 for amounts and ids.
                    foreach (DataRow item2 in AnaBorc.Rows)
                    {
                        DateTime Tarih = Convert.ToDateTime("01-01-1990");
                        try
                        {
                            Tarih = Convert.ToDateTime(item2["Tarih"].ToString());
                        }
                        catch { }
                        DateTime Vade = Convert.ToDateTime("01-01-1990");
                        try
                        {
                            Vade = Convert.ToDateTime(item2["Vade"].ToString());
                        }
                        catch { }
                        decimal Tutar = 0;
                        try
                        {
                            Tutar = Convert.ToDecimal(item2["TLTutar"].ToString());
                        }
                        catch { }
                        decimal DovizKuru = 0;
                        try
                        {
                            DovizKuru = Convert.ToDecimal(item2["DovizKuru"].ToString());
                        }
                        catch { }
                        decimal KapatanTutar = 0;
                        try
                        {
                            KapatanTutar = Convert.ToDecimal(item2["TLKapanan"].ToString());
                        }
                        catch { }

                        int HareketId = 0;
                        try
                        {
                            HareketId = Convert.ToInt32(item2["LOGICALREF"].ToString());
                        }
                        catch { }

                        int DovizTuru = 0;
                        try
                        {
                            DovizTuru = Convert.ToInt32(item2["DovizTuruInt"].ToString());
                        }
                        catch { }
                        string DovizTuruYazi = item2["DovizTuru"].ToString();
                        string Turu = item2["Turu"].ToString();

                        SeltaNo.BorcKapatma kapatkayit = new SeltaNo.BorcKapatma();
                        kapatkayit.Aciklama = "";

                        kapatkayit.Borc = true;

                        kapatkayit.CariAdi = Tanim;
                        kapatkayit.CariKodu = Kod;
                        kapatkayit.CariLogref = Carilogref;
                        kapatkayit.CariHareketId = HareketId;

                        kapatkayit.DovizKuru = DovizKuru;
                        // DovizliTutar is the TL amount divided by the rate, so 3000 at rate 30
                        // gives 100. A rate of 0 stores 0 instead of dividing.
                        if (DovizKuru == 0)
                        {
                            kapatkayit.DovizliTutar = 0;
                        }
                        else
                        {
                            kapatkayit.DovizliTutar = Tutar / DovizKuru;
                        }
                        kapatkayit.DovizTuru = DovizTuru;
                        kapatkayit.DovizTuruYazi = DovizTuruYazi;
                        kapatkayit.FisNo = "";
                        kapatkayit.Kapali = false;
                        kapatkayit.KapatanTutar = 0;
                        kapatkayit.Tarih = Tarih;
                        kapatkayit.Tutar = Tutar;
                        kapatkayit.Vade = Vade;
                        kapatkayit.Turu = Turu;

                        db.BorcKapatma.Add(kapatkayit);
                    }
                    // This save must come before the credit loop. KapatKarsiligiYoksaEkle opens
                    // its own context and reads open debts from the database, so unsaved debts
                    // would not be found and no matching would happen.
                    db.SaveChanges();

                    // Credits are applied one at a time in date order, and each call saves its
                    // changes before the next call reads the open debts. An earlier credit
                    // therefore uses up the oldest debts first, and later credits see only what
                    // remains open.
                    foreach (DataRow item3 in AnaAlacak.Rows)
                    {
                        DateTime Tarih = Convert.ToDateTime("01-01-1990");
                        try
                        {
                            Tarih = Convert.ToDateTime(item3["Tarih"].ToString());
                        }
                        catch { }
                        DateTime Vade = Convert.ToDateTime("01-01-1990");
                        try
                        {
                            Vade = Convert.ToDateTime(item3["Vade"].ToString());
                        }
                        catch { }
                        decimal Tutar = 0;
                        try
                        {
                            Tutar = Convert.ToDecimal(item3["TLTutar"].ToString());
                        }
                        catch { }
                        decimal DovizKuru = 0;
                        try
                        {
                            DovizKuru = Convert.ToDecimal(item3["DovizKuru"].ToString());
                        }
                        catch { }
                        decimal KapatanTutar = 0;
                        try
                        {
                            KapatanTutar = Convert.ToDecimal(item3["TLKapanan"].ToString());
                        }
                        catch { }

                        int HareketId = 0;
                        try
                        {
                            HareketId = Convert.ToInt32(item3["LOGICALREF"].ToString());
                        }
                        catch { }

                        int DovizTuru = 0;
                        try
                        {
                            DovizTuru = Convert.ToInt32(item3["DovizTuruInt"].ToString());
                        }
                        catch { }
                        string DovizTuruYazi = item3["DovizTuru"].ToString();
                        string Turu = item3["Turu"].ToString();
                        // With a rate of 0, the division throws DivideByZeroException, which is
                        // caught here, so DovizliTutar stays 0.
                        decimal DovizliTutar = 0;
                        try
                        {
                            DovizliTutar = Tutar / DovizKuru;
                        }
                        catch { }

                        KapatKarsiligiYoksaEkle(Tarih, Vade, Tutar, DovizliTutar, DovizKuru, DovizTuru, DovizTuruYazi, Tanim, Kod, HareketId, Carilogref, Turu);
                    }
                    // Reported only after all of this account's credits have been applied, so the
                    // bar counts fully processed accounts.
                    backgroundWorker1.ReportProgress(s);
                    s++;
                }
            }
        }

        /// <summary>
        /// Stores one credit as a BorcKapatma row with Borc false and spreads its TL amount over
        /// the account's open debts, oldest Tarih first. Uses its own context and saves each step,
        /// so each call sees the results of earlier calls. Any part of the credit that no open debt
        /// can absorb is recorded in no match row.
        /// </summary>
        void KapatKarsiligiYoksaEkle(DateTime Tarih, DateTime Vade, decimal TLTutar, decimal DovizliTutar, decimal DovizKuru, int DovizTuru, string DovizTuruYazi,
            string CariAdi, string CariKodu, int HareketLogref, int CariLogref, string Turu)
        {
            using (SeltaNo.OtomasyonSistemleriEntities db = new SeltaNo.OtomasyonSistemleriEntities())
            {
                SeltaNo.BorcKapatma kapatkayit = new SeltaNo.BorcKapatma();
                kapatkayit.Aciklama = "";



                kapatkayit.Borc = false;


                kapatkayit.CariAdi = CariAdi;
                kapatkayit.CariKodu = CariKodu;
                kapatkayit.CariLogref =CariLogref;
                kapatkayit.CariHareketId = HareketLogref;


                kapatkayit.DovizKuru = DovizKuru;
                // Same conversion as for debits: TL amount divided by the rate, or 0 when the rate
                // is 0, which avoids a division by zero.
                if (DovizKuru == 0)
                {
                    kapatkayit.DovizliTutar = 0;
                }
                else
                {
                    kapatkayit.DovizliTutar = TLTutar / DovizKuru;
                }
                kapatkayit.DovizTuru = DovizTuru;
                kapatkayit.DovizTuruYazi = DovizTuruYazi;
                kapatkayit.FisNo = "";
                kapatkayit.Kapali = false;
                kapatkayit.KapatanTutar = 0;
                kapatkayit.Tarih = Tarih;
                kapatkayit.Tutar = TLTutar;
                kapatkayit.Vade = Vade;

                // The credit is saved before matching so that its Id can be written as
                // BorcKapamaAlacakId on each match row.
                db.BorcKapatma.Add(kapatkayit);
                db.SaveChanges();

                // Includes debts that earlier credits left partly paid. Their KapatanTutar carries
                // over, so a debt of 100 already matched with 50 has an open amount of 50 here.
                var borclistesi = db.BorcKapatma.Where(c => c.CariLogref == CariLogref && c.Borc == true && c.Kapali == false).OrderBy(k => k.Tarih);

                decimal KalanOdenecekTutar = TLTutar;

                foreach (var item in borclistesi.ToList())
                {
                    // Once the remainder reaches 0, the remaining debts are visited but left
                    // unchanged.
                    if (KalanOdenecekTutar > 0)
                    {
                        decimal odenecekarasiniki = KalanOdenecekTutar;
                        // Tutar and KapatanTutar are nullable here. If either is null,
                        // odenenmiktar is null, the lifted ">=" below is false, and the else branch
                        // runs.
                        decimal? odenenmiktar = (item.Tutar - item.KapatanTutar);
                        // Only a credit remainder at least as large as the debt's open amount
                        // closes the debt. For example, debts of 100 and 80 with nothing paid and
                        // a credit of 150 give: the first debt is closed with a match of 100,
                        // leaving 50; the second gets a match of 50 and KapatanTutar 50, leaving
                        // 0.
                        if (odenecekarasiniki >= odenenmiktar)
                        {
                            // Closing sets KapatanTutar to the full Tutar. The match row records
                            // only the open part, odenenmiktar, which is also the only amount
                            // taken from the remainder.
                            item.Kapali = true;
                            item.KapatanTutar = item.Tutar;

                            SeltaNo.BorcKapamaEslestirme yap = new SeltaNo.BorcKapamaEslestirme();
                            yap.BorcKapamaBorcId = item.Id;
                            yap.BorcKapamaAlacakId = kapatkayit.Id;

                            yap.TLTutar = odenenmiktar;
                            yap.DovizKuru = DovizKuru;
                            yap.DovizTuru = DovizTuruYazi;
                            yap.DovizTuruInt = DovizTuru;
                            db.BorcKapamaEslestirme.Add(yap);
                            KalanOdenecekTutar = KalanOdenecekTutar - (decimal)odenenmiktar;
                            db.SaveChanges();
                        }
                        else
                        {
                            // Partial payment: the debt stays open, its KapatanTutar grows by the
                            // whole remainder, and the credit is fully used up.
                            SeltaNo.BorcKapamaEslestirme yap = new SeltaNo.BorcKapamaEslestirme();
                            yap.BorcKapamaBorcId = item.Id;
                            yap.BorcKapamaAlacakId = kapatkayit.Id;

                            yap.TLTutar = KalanOdenecekTutar;
                            yap.DovizKuru = DovizKuru;
                            yap.DovizTuru = DovizTuruYazi;
                            yap.DovizTuruInt = DovizTuru;
                            db.BorcKapamaEslestirme.Add(yap);

                            item.KapatanTutar = item.KapatanTutar + KalanOdenecekTutar;
                            KalanOdenecekTutar = 0;

                            db.SaveChanges();
                        }
                    }
                }


                db.SaveChanges();
            }
        }

        /// <summary>
        /// Exceptions thrown from KapatmaYap end the run and reach RunWorkerCompleted through
        /// e.Error.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            KapatmaYap();
        }

        private void FormOtoOzelHesapKapatmaLogo_Load(object sender, EventArgs e)
        {
            // Turning off the cross-thread check lets KapatmaYap, running on the worker thread,
            // read the text boxes and set the progress bar maximum without an
            // InvalidOperationException.
            CheckForIllegalCrossThreadCalls = false;
        }

        /// <summary>
        /// On error, only the message is shown. Accounts saved before the failure stay as written,
        /// and the success box is not shown.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            FormMesaj.ShowBox("Kapatma Tamamlandı.", "Başarılı.", 3, FormMesaj.MesajTuru.Ok);

        }

        /// <summary>
        /// ProgressPercentage here carries the account index, not a percentage. It is set directly
        /// as the bar value against the maximum set in KapatmaYap.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBarControl1.EditValue = e.ProgressPercentage;
        }
    }
}
