/*
 * Moves data in both directions between the retail POS SQL databases and the LG_-prefixed company
 * tables. Baglantilar must run first, and the form's Load does this: it opens SqlAnaBaglanti and
 * builds SqlPosBaglanti. MalzemeAktar copies item cards changed since sonAktarimzamani into
 * STOCK_CARDS. KasaSatislari sums one day's POS lines per register and barcode and marks registers
 * that already have an invoice. Aktar then writes one invoice per unmarked register through
 * lobject, and MukerrerleriSil cancels duplicate invoices. Every list and grid update goes through
 * Arayuzde, which posts to the form's thread once its handle exists.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Kutuphanem;
using SellaRix;
using SeltaNo;

namespace LanneDex.Perakende
{
    public partial class FormWincorAktarim
    {
        /// <summary>
        /// Shared session. Aktar replaces it with a fresh, connected one for each invoice when
        /// checkEditLobjectOturumHerKayitta is checked and otherwise reuses it as it is.
        /// MukerrerleriSil creates and connects one only while it is still null.
        /// </summary>
        LobjectYeni lobject;
        lobjectsdll logo;
        /// <summary>Wincor ana veritabanı (kartlar, parametreler) ve kasa veritabanı (satış hareketleri) bağlantıları.</summary>
        SqlConnection SqlAnaBaglanti, SqlPosBaglanti;
        /// <summary>
        /// Lower bound on the modified-or-created date that selects which item cards MalzemeAktar
        /// reads.
        /// </summary>
        DateTime sonAktarimzamani;
        /// <summary>Malzeme aktarımı bitince aktarılan kartlar sonuç listesine yazılsın.</summary>
        bool listele;

        /// <summary>Wincor parametresinden (PerakendeParametre Turu 1: sunucu, SqlDatabase1 ana, SqlDatabase2 kasa veritabanı) bağlantıları kurar.</summary>
        void Baglantilar()
        {
            using (OtomasyonSistemleriEntities db = new OtomasyonSistemleriEntities())
            {
                PerakendeParametre p = db.PerakendeParametre.FirstOrDefault(x => x.Turu == 1);
                // Returns before any connection is built, so SqlAnaBaglanti and SqlPosBaglanti
                // stay null.
                if (p == null)
                {
                    messageboxlarım.hata_mesaj("Wincor Bağlantı Parametreleri Tanımlanmamış!", "Eksik Parametre Tanımı!");
                    return;
                }
                textEditSqlMainDatabase.Text = p.SqlDatabase1;
                // Both connections share server and credentials and differ only in catalog:
                // SqlDatabase1 holds the cards, SqlDatabase2 holds the sales.
                SqlAnaBaglanti = new SqlConnection(new SqlConnectionStringBuilder { DataSource = p.SqlName, InitialCatalog = p.SqlDatabase1, UserID = p.SqlUserName, Password = p.SqlUserPass }.ConnectionString);
                SqlPosBaglanti = new SqlConnection(new SqlConnectionStringBuilder { DataSource = p.SqlName, InitialCatalog = p.SqlDatabase2, UserID = p.SqlUserName, Password = p.SqlUserPass }.ConnectionString);
            }
            // Only the main connection is opened here. SqlPosBaglanti stays closed, and
            // SqlDataAdapter.Fill opens and closes it on each read. A failed open is only
            // reported, so later commands on SqlAnaBaglanti throw.
            try { SqlAnaBaglanti.Open(); }
            catch (Exception ex) { messageboxlarım.hata_mesaj(ex.Message, "Wincor Bağlantı Hatası!"); }
        }

        /// <summary>
        /// Once the handle exists, BeginInvoke returns before the update runs. Before that, the
        /// delegate runs inline on the calling thread.
        /// </summary>
        void Arayuzde(MethodInvoker is_) { if (IsHandleCreated) BeginInvoke(is_); else is_(); }

        static DataTable Oku(SqlConnection baglanti, string sorgu, params object[] degerler)
        {
            SqlCommand komut = new SqlCommand(sorgu, baglanti);
            // Values bind by position: the first becomes @P1, the second @P2, and so on, and a
            // null value is sent as DBNull.
            for (int i = 0; i < degerler.Length; i++) komut.Parameters.AddWithValue("@P" + (i + 1), degerler[i] ?? DBNull.Value);
            DataTable tablo = new DataTable();
            // Callers pass null for queries on the LG_ tables. That path hands the finished
            // command to Datatable_islem instead of filling through a SqlDataAdapter.
            if (baglanti == null) tablo = Datatable_islem.data_tablo_doldur_sql_d_source_met(komut);
            else new SqlDataAdapter(komut).Fill(tablo);
            return tablo;
        }

        /// <summary>
        /// Logo'da son aktarımdan (sonAktarimzamani) beri değişen malzeme kartlarını kasanın STOCK_CARDS tablosuna yazar; aynı barkodlu kart
        /// varsa silinip kimliğiyle yeniden yazılır. Tartılı ürün grubu parametreden gelir. Bitince son aktarım zamanı saklanır.
        /// </summary>
        void MalzemeAktar()
        {
            // Captured before any work and saved as SonPluAktarimZamani, so cards that change
            // while the loop runs are read again on the next transfer.
            DateTime baslangic = DateTime.Now;
            // Company table prefix. For example, SirketNo "001" gives LG_001_, and so tables such
            // as LG_001_ITEMS.
            string f = "LG_" + FormMenu.SirketNo + "_";
            string tartiGrubu;
            using (OtomasyonSistemleriEntities db = new OtomasyonSistemleriEntities())
                tartiGrubu = db.PerakendeParametre.Where(p => p.Turu == 1).Select(p => p.TartiliUrunlerGrupKodu).FirstOrDefault() ?? "";
            DataTable kartlar = Oku(null, "SELECT I.CODE,I.NAME,I.VAT,I.STGRPCODE,I.SPECODE,I.SPECODE2,I.CARDTYPE," +
                "[BARKOD]=(SELECT TOP 1 BARCODE FROM " + f + "UNITBARCODE WHERE ITEMREF=I.LOGICALREF ORDER BY LINENR)," +
                "[BRM1]=(SELECT TOP 1 CODE FROM " + f + "UNITSETL WHERE UNITSETREF=I.UNITSETREF AND LINENR=1),[BRM2]=(SELECT TOP 1 CODE FROM " + f + "UNITSETL WHERE UNITSETREF=I.UNITSETREF AND LINENR=2)," +
                "[BRM3]=(SELECT TOP 1 CODE FROM " + f + "UNITSETL WHERE UNITSETREF=I.UNITSETREF AND LINENR=3),[CARPAN2]=(SELECT TOP 1 CONVFACT1 FROM " + f + "ITMUNITA WHERE ITEMREF=I.LOGICALREF AND LINENR=2)," +
                "[CARPAN3]=(SELECT TOP 1 CONVFACT1 FROM " + f + "ITMUNITA WHERE ITEMREF=I.LOGICALREF AND LINENR=3),[SATIS]=(SELECT TOP 1 PRICE FROM " + f + "PRCLIST WHERE CARDREF=I.LOGICALREF AND PTYPE=2 ORDER BY BEGDATE DESC)," +
                "[KDVDAHIL]=(SELECT TOP 1 INCVAT FROM " + f + "PRCLIST WHERE CARDREF=I.LOGICALREF AND PTYPE=2 ORDER BY BEGDATE DESC),[ALIS]=(SELECT TOP 1 PRICE FROM " + f + "PRCLIST WHERE CARDREF=I.LOGICALREF AND PTYPE=1 ORDER BY BEGDATE DESC)" +
                " FROM " + f + "ITEMS I WHERE I.ACTIVE=0 AND ISNULL(I.CAPIBLOCK_MODIFIEDDATE,I.CAPIBLOCK_CREADEDDATE)>=@P1", sonAktarimzamani);
            int sayi = 0;
            foreach (DataRow k in kartlar.Rows)
            {
                string barkod = k["BARKOD"].ToString();
                // Cards with no barcode are skipped and not counted, because the barcode becomes
                // the STOCK_CARDS CODE.
                if (barkod == "") continue;
                DataTable eski = Oku(SqlAnaBaglanti, "SELECT ID FROM STOCK_CARDS WHERE CODE=@P1", barkod);
                // Id 0 means no card with that barcode exists yet. Otherwise the old row is
                // deleted first and its id is passed on to MALZEMEEKLESQL1.
                int id = eski.Rows.Count > 0 ? Convert.ToInt32(eski.Rows[0][0]) : 0;
                if (id != 0) new SqlCommand("DELETE FROM STOCK_CARDS WHERE ID=" + id, SqlAnaBaglanti).ExecuteNonQuery();
                // Missing numeric values become 0. A card with no sale price is therefore written
                // with price 0, and its KDVDAHIL test comes out false.
                double Sayi(string alan) => k[alan] == DBNull.Value ? 0 : Convert.ToDouble(k[alan]);
                // The weighed flag is true only when the card's STGRPCODE equals the non-empty
                // group code from the parameter row.
                MALZEMEEKLESQL1(barkod, k["NAME"].ToString(), k["BRM1"].ToString(), k["BRM2"].ToString(), k["BRM3"].ToString(), Sayi("CARPAN2"), Sayi("CARPAN3"), Sayi("SATIS"),
                    Sayi("KDVDAHIL") == 1, Sayi("ALIS"), Sayi("VAT"), tartiGrubu != "" && k["STGRPCODE"].ToString() == tartiGrubu, DateTime.Now,
                    k["SPECODE"].ToString(), k["SPECODE2"].ToString(), k["CARDTYPE"].ToString(), id);
                sayi++;
                // Each loop pass has its own k and barcode, so the deferred BeginInvoke call still
                // reads this card's values.
                if (listele) Arayuzde(() => listBoxSonuc.Items.Add(barkod + " - " + k["NAME"] + " kasaya aktarıldı."));
            }
            using (OtomasyonSistemleriEntities db = new OtomasyonSistemleriEntities())
            {
                PerakendeParametre p = db.PerakendeParametre.FirstOrDefault(x => x.Turu == 1);
                // The start time is saved only when the parameter row exists. The card count is
                // reported either way.
                if (p != null) { p.SonPluAktarimZamani = baslangic; db.SaveChanges(); }
            }
            Arayuzde(() => listBoxSonuc.Items.Add(DateTime.Now + " - " + sayi + " malzeme kartı kasaya aktarıldı."));
        }

        /// <summary>Kasa belge numarası: satış W, iade WI + kasa no + gün (yyyyMMdd); Logo faturasının belge numarası olur.</summary>
        static string BelgeNo(object posId, DateTime tarih, bool iade) => (iade ? "WI" : "W") + posId + tarih.ToString("yyyyMMdd");

        /// <summary>
        /// Günün kasa satışları (iade: eksi miktarlı satırlar) kasa ve barkod bazında: Logo malzeme kodu ve kasanın o günkü faturası Logo'da
        /// kayıtlı mı (LogodaKayıtlı).
        /// </summary>
        DataTable KasaSatislari(DateTime tarih, bool iade)
        {
            // Sales and returns are split by the sign of QUANTITY, so the Miktar and Tutar sums
            // for returns are negative, and zero-quantity lines fall in neither list. Headers and
            // lines join on branch, date, register and DOC_PTR, and only the date part of tarih is
            // compared.
            DataTable dt = Oku(SqlPosBaglanti, "SELECT [PosId]=H.POS_ID,[Barkod]=L.ITEM_CODE,[Miktar]=SUM(L.QUANTITY),[Tutar]=SUM(L.NET_VALUE_VAT) FROM POS_TRAN_HEADERS H INNER JOIN POS_TRAN_ITEMS L " +
                "ON L.BRANCH_CODE=H.BRANCH_CODE AND L.TRANSACTION_DATE=H.TRANSACTION_DATE AND L.POS_ID=H.POS_ID AND L.DOC_PTR=H.DOC_PTR WHERE H.TRANSACTION_DATE=@P1 AND L.QUANTITY" + (iade ? "<0" : ">0") +
                " GROUP BY H.POS_ID,L.ITEM_CODE ORDER BY H.POS_ID", tarih.Date);
            // These columns are added after the fill so the grid shows them beside the POS
            // columns. The loop fills them row by row with separate lookups.
            dt.Columns.Add("MalzemeKodu");
            dt.Columns.Add("LogodaKayıtlı");
            foreach (DataRow r in dt.Rows)
            {
                // Maps the POS barcode to an item code through UNITBARCODE. Apostrophes are
                // doubled because the barcode is spliced into the SQL text.
                r["MalzemeKodu"] = sqlsorgularım.sqloku_hata_dondermeyen("TOP 1 CODE", "LG_" + FormMenu.SirketNo + "_ITEMS", "LOGICALREF=(SELECT TOP 1 ITEMREF FROM LG_" + FormMenu.SirketNo +
                    "_UNITBARCODE WHERE BARCODE='" + r["Barkod"].ToString().Replace("'", "''") + "')");
                // A register counts as transferred when an uncancelled invoice carries its
                // BelgeNo. All of that register's barcode rows get the same mark, and Aktar skips
                // every row that has it.
                r["LogodaKayıtlı"] = sqlsorgularım.kayıtkont("LOGICALREF", "LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE", "CANCELLED=0 AND DOCODE='" + BelgeNo(r["PosId"], tarih, iade) + "'") ? "Kayıtlı" : "";
            }
            return dt;
        }

        /// <summary>Kayıtlı olmayan her kasanın satırlarını kasanın carisine, ambarına perakende satış (7) ya da iade (2) faturası olarak Logo'ya yazar.</summary>
        void Aktar(DataTable dt, DateTime tarih, bool iade)
        {
            using (OtomasyonSistemleriEntities db = new OtomasyonSistemleriEntities())
                foreach (var kasaSatirlari in dt.AsEnumerable().Where(r => r["LogodaKayıtlı"].ToString() == "").GroupBy(r => Convert.ToInt32(r["PosId"])))
                {
                    // Registers missing from PerakendeKasalar are skipped without a message, so
                    // their rows stay unmarked and appear again on the next listing.
                    PerakendeKasalar kasa = db.PerakendeKasalar.FirstOrDefault(k => k.No == kasaSatirlari.Key);
                    if (kasa == null) continue;
                    // An empty AmbarKodu becomes warehouse 0. A non-numeric code makes
                    // Convert.ToInt32 throw, which ends the whole run in the caller's catch.
                    LobjectYeni.Fatura fatura = new LobjectYeni.Fatura { No = "~", BelgeNo = BelgeNo(kasaSatirlari.Key, tarih, iade), Tarih = tarih.Date, CariKodu = kasa.CariKodu,
                        Ambar = Convert.ToInt32(string.IsNullOrEmpty(kasa.AmbarKodu) ? "0" : kasa.AmbarKodu), RaporDoviz = 1, Aciklama = kasa.Adi + (iade ? " Kasa İadeleri" : " Kasa Satışları") };
                    foreach (DataRow r in kasaSatirlari)
                    {
                        // Return sums are negative, so absolute values are used. Unit price is the
                        // summed NET_VALUE_VAT divided by quantity: Miktar 4 and Tutar 10 give
                        // Fiyat 2.5, and a quantity of 0 gives price 0.
                        double miktar = Math.Abs(Convert.ToDouble(r["Miktar"])), tutar = Math.Abs(Convert.ToDouble(r["Tutar"]));
                        // The unit code comes from the item's first unit line (LINENR 1), found
                        // through ITMUNITA and then UNITSETL.
                        fatura.Kalemler.Add(new LobjectYeni.FaturaKalem { MalzemeKodu = r["MalzemeKodu"].ToString(), Miktar = miktar, Fiyat = miktar == 0 ? 0 : tutar / miktar, Ambar = fatura.Ambar, Cevrim1 = 1, Cevrim2 = 1,
                            Birimkodu = sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=(SELECT TOP 1 UNITLINEREF FROM LG_" + FormMenu.SirketNo +
                            "_ITMUNITA WHERE LINENR=1 AND ITEMREF=(SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE CODE='" + r["MalzemeKodu"].ToString().Replace("'", "''") + "'))", false) });
                    }
                    // With the box checked, each invoice gets a freshly connected session that is
                    // disconnected right after saving. With it unchecked, the existing lobject is
                    // used as it is.
                    if (checkEditLobjectOturumHerKayitta.Checked)
                    {
                        lobject = new LobjectYeni();
                        lobject.Baglan(FormMenu.TicariProgramKullanici, FormMenu.TicariProgramSifre, Convert.ToInt32(FormMenu.SirketNo), Convert.ToInt32(FormMenu.BolumNo), false, true);
                    }
                    // Each invoice is reported on its own line, and a failed save does not stop
                    // the remaining registers.
                    bool sonuc = lobject.FaturaKayitEkle(fatura, 0, 0, iade ? 2 : 7, true);
                    if (checkEditLobjectOturumHerKayitta.Checked) lobject.BaglantiKes();
                    Arayuzde(() => listBoxSonuc.Items.Add(fatura.BelgeNo + (sonuc ? " Logoya aktarıldı." : " aktarılamadı: " + lobject.FaturaKayıtEkleHatasi)));
                }
        }

        /// <summary>Günün (dateEditSatisKontrol) kasa satışlarını Logo'ya aktarır ve listeyi yeniler.</summary>
        void SatislariAktar()
        {
            // The date is read once, so the transfer and the refresh that follows both use the
            // same day.
            DateTime tarih = dateEditSatisKontrol.DateTime;
            // An exception stops the remaining registers. Invoices already written stay in place
            // and show as Kayıtlı after the refresh.
            try { Aktar(KasaSatislari(tarih, false), tarih, false); }
            catch (Exception ex) { Arayuzde(() => messageboxlarım.hata_mesaj(ex.Message, "Aktarım Hatası!")); }
            // Reloading after the transfer makes the Kayıtlı marks reflect the new invoices, and
            // the button is enabled again even after a failure.
            Arayuzde(() => { gridControlKasa.DataSource = KasaSatislari(tarih, false); simpleButtonAktar.Enabled = true; });
        }

        /// <summary>Günün iade satırlarını listeler.</summary>
        void KasaIadeListele(DateTime tarih)
        {
            // Sets the grid directly, so it must run on the UI thread; IadeleriAktar calls it
            // through Arayuzde.
            gridControlKasaİade.DataSource = KasaSatislari(tarih, true);
        }

        /// <summary>Günün (dateEditIadeTarihi) kasa iadelerini Logo'ya iade faturası olarak aktarır.</summary>
        void IadeleriAktar()
        {
            DateTime tarih = dateEditIadeTarihi.DateTime;
            try { Aktar(KasaSatislari(tarih, true), tarih, true); }
            catch (Exception ex) { Arayuzde(() => messageboxlarım.hata_mesaj(ex.Message, "Aktarım Hatası!")); }
            Arayuzde(() => { KasaIadeListele(tarih); simpleButtonIadeAktar.Enabled = true; });
        }

        /// <summary>Aynı kasa belge numarasıyla birden çok aktarılmış (mükerrer) günün faturalarından ilki dışındakileri Logo'da iptal eder.</summary>
        void MukerrerleriSil()
        {
            // Creates a session only when none exists, so a session left by Aktar is reused.
            if (lobject == null)
            {
                lobject = new LobjectYeni();
                lobject.Baglan(FormMenu.TicariProgramKullanici, FormMenu.TicariProgramSifre, Convert.ToInt32(FormMenu.SirketNo), Convert.ToInt32(FormMenu.BolumNo), false, true);
            }
            // Picks the day's uncancelled invoices whose DOCODE starts with W, which covers WI
            // returns too. It keeps only those whose LOGICALREF is above the smallest one with the
            // same DOCODE. For example, three copies with refs 10, 14 and 20 return 14 and 20, so
            // the first copy survives.
            DataTable fazlalar = Oku(null, "SELECT LOGICALREF,DOCODE FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE F WHERE CANCELLED=0 AND DATE_=@P1 AND DOCODE LIKE 'W%' AND LOGICALREF>" +
                "(SELECT MIN(LOGICALREF) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE CANCELLED=0 AND DOCODE=F.DOCODE)", dateEditSatisKontrol.DateTime.Date);
            foreach (DataRow r in fazlalar.Rows)
            {
                // Each cancel is reported on its own, and a failed one does not stop the rest.
                bool sonuc = lobject.FaturaIptalEt(Convert.ToInt32(r["LOGICALREF"]), true);
                Arayuzde(() => listBoxSonuc.Items.Add(r["DOCODE"] + (sonuc ? " mükerrer fatura iptal edildi." : " iptal edilemedi.")));
            }
            Arayuzde(() => simpleButtonsil.Enabled = true);
        }
    }
}
