/*
 * Gives the report filter screen its behaviour. On load it fills the checked-list rows with fixed
 * choices and with warehouse and trading-group lists read from the database, picking one of two
 * table layouts by the Logo flag. When Raporla is clicked, the pending grid edit is committed and
 * the report type selects a builder. The builder appends AND conditions with parameters to a base
 * query, using helpers that read trimmed cell text and turn checked items into quoted lists. Every
 * builder ends in RaporuAc, which runs the command and opens a result form, or shows the error
 * with the query text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;
using Kutuphanem;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaFiltre
    {
        /// <summary>
        /// True when FormMenu.TicariProgramTuru is 1 or 2. Every branch below uses it to choose
        /// between the LG_ table layout and the TBL table layout.
        /// </summary>
        bool Logo => FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2;

        private void FormRaporlamaFiltre_Load(object sender, EventArgs e)
        {
            // Any report type outside 1 to 6 falls back to index 0, the empty entry, so the title
            // becomes just " Filtresi" instead of raising an index error. For example, type 4
            // gives "Cari Hesap Durum Raporu Filtresi".
            Text = new[] { "", "Stok Durum Raporu", "Satış Hareketleri Dökümü", "Hareket Görmeyen Stok Listesi", "Cari Hesap Durum Raporu", "Satınalma Hareketleri Raporu", "Ambarlara Göre Stok Durum Raporu" }[GelenRaporTuru < 1 || GelenRaporTuru > 6 ? 0 : GelenRaporTuru] + " Filtresi";
            // The fixed items are "value;text" pairs, so the values 0 and 1 later become the
            // IT.ACTIVE filter in the Logo query.
            Doldur(rowMalzemeDurumu, new DataTable(), "0;Kullanımda", "1;Kullanım Dışı");
            DataTable ambarlar = new DataTable();
            // Both queries return the value column first and the text column second, which Doldur
            // reads by position. In the Logo layout the text is the number and the name joined by
            // '-'.
            if (Logo)
                Datatable_islem.data_tablo_doldur_sql_d_source_met(ambarlar, "SELECT NR, CONVERT(VARCHAR,NR)+'-'+NAME FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIWHOUSE WHERE FIRMNR=" + Convert.ToInt16(FormMenu.SirketNo) + " ORDER BY NR", false);
            else
                Datatable_islem.data_tablo_doldur_sql_d_source_met(ambarlar, "SELECT DEPO_KODU, DBO.TRK(DEPO_ISMI) FROM TBLSTOKDP ORDER BY DEPO_KODU", false);
            Doldur(rowAmbarlar, ambarlar);
            // Report type 5 offers purchase invoice codes 1 and 6, and every other type offers
            // sales and service codes. The checked values are placed into TRCODE IN(...) by
            // SatinalmaHareketleriRaporla.
            if (GelenRaporTuru == 5)
                Doldur(rowFaturaTuru, new DataTable(), "1;Satınalma Faturası", "6;Satınalma İade Faturası");
            else
                Doldur(rowFaturaTuru, new DataTable(), "7;Perakende Satış Faturası", "8;Toptan Satış Faturası", "2;Perakende Satış İade Faturası", "3;Toptan Satış İade Faturası", "9;Verilen Hizmet Faturası");
            // Outside the Logo layout this table stays empty, so the trading-group row gets no
            // items. The Logo query selects TRADINGGRP twice so that value and text are the same,
            // and it skips blank groups.
            DataTable gruplar = new DataTable();
            if (Logo)
                Datatable_islem.data_tablo_doldur_sql_d_source_met(gruplar, "SELECT DISTINCT TRADINGGRP, TRADINGGRP FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE ISNULL(TRADINGGRP,'')<>'' ORDER BY TRADINGGRP", false);
            Doldur(rowTicariIslemGrubu, gruplar);
        }

        /// <summary>İşaretli liste satırının seçeneklerini tablonun ilk iki kolonundan (değer, açıklama) ya da "değer;açıklama" metinlerinden doldurur.</summary>
        static void Doldur(EditorRow satir, DataTable tablo, params string[] sabitler)
        {
            // The cast requires the row to carry a RepositoryItemCheckedComboBoxEdit, as the four
            // list rows built in the designer do. Clearing first makes a repeated load replace the
            // items instead of appending to them.
            RepositoryItemCheckedComboBoxEdit liste = (RepositoryItemCheckedComboBoxEdit)satir.Properties.RowEdit;
            liste.Items.Clear();
            // Every constant must contain a ';'. Index 0 becomes the stored value and index 1 the
            // shown text.
            foreach (string s in sabitler)
                liste.Items.Add(new CheckedListBoxItem(s.Split(';')[0], s.Split(';')[1]));
            // A one-column table uses that column as both the value and the text.
            foreach (DataRow r in tablo.Rows)
                liste.Items.Add(new CheckedListBoxItem(r[0], Convert.ToString(r[tablo.Columns.Count > 1 ? 1 : 0])));
        }

        private void simpleButtonRaporla_Click(object sender, EventArgs e)
        {
            // Commits the cell that is still being edited, so a value that was typed but not
            // confirmed is seen by the builders.
            vGridControl1.CloseEditor();
            // Types outside 1 to 6 match no case, so the click does nothing. Only type 2 chooses a
            // separate builder per layout; the others branch internally.
            switch (GelenRaporTuru)
            {
                case 1: StokDurumRAporla(); break;
                case 2: if (Logo) SatisHareketleriDokumuRaporla(); else SatisHareketleriDokumuRaporlaNetsis(); break;
                case 3: HareketGormeyenStokRaporla(); break;
                case 4: CariHesapDurumRaporla(); break;
                case 5: SatinalmaHareketleriRaporla(); break;
                case 6: StokDurumRAporlaAmbarlaraGore(); break;
            }
        }

        /// <summary>
        /// With the default -1 it reads the single value of an EditorRow. With 0 or more it reads
        /// that cell of a MultiEditorRow range row. Any exception or a null value yields "", which
        /// every caller treats as no filter.
        /// </summary>
        string Hucre(BaseRow satir, int hucre = -1)
        {
            try
            {
                object deger = hucre < 0 ? vGridControl1.GetCellValue(satir, 0) : vGridControl1.GetCellValue((MultiEditorRow)satir, 0, hucre);
                return deger == null ? "" : deger.ToString().Trim();
            }
            catch
            {
                return "";
            }
        }

        DateTime Tarih(BaseRow satir, int hucre, DateTime varsayilan)
        {
            DateTime t;
            // An empty or unparsable cell gives the default. A parsed value keeps only its date
            // part.
            return DateTime.TryParse(Hucre(satir, hucre), out t) ? t.Date : varsayilan;
        }

        /// <summary>
        /// Joins the checked values as quoted, comma-separated SQL literals with single quotes
        /// doubled. For example, checking 0 and 1 gives '0','1'. An empty result means nothing is
        /// checked, and callers then skip the condition.
        /// </summary>
        static string Secilenler(EditorRow satir)
        {
            string s = "";
            foreach (CheckedListBoxItem i in ((RepositoryItemCheckedComboBoxEdit)satir.Properties.RowEdit).Items)
                if (i.CheckState == CheckState.Checked)
                    s += (s == "" ? "" : ",") + "'" + i.Value.ToString().Replace("'", "''") + "'";
            return s;
        }

        /// <summary>Kod aralığı, özel kod ve grup koşullarını parametreleriyle ekler.</summary>
        void KodKosulu(SqlCommand komut, string kolon, BaseRow aralik, string ad)
        {
            // The start and end cells are independent, so a range with only a start gives just
            // kolon>=@ad1. Parameter names are ad plus 1 or 2, so each ad must be used once per
            // command.
            if (Hucre(aralik, 0) != "") { komut.CommandText += " AND " + kolon + ">=@" + ad + "1"; komut.Parameters.AddWithValue("@" + ad + "1", Hucre(aralik, 0)); }
            if (Hucre(aralik, 1) != "") { komut.CommandText += " AND " + kolon + "<=@" + ad + "2"; komut.Parameters.AddWithValue("@" + ad + "2", Hucre(aralik, 1)); }
        }

        void EsitKosulu(SqlCommand komut, string kolon, BaseRow satir, string ad)
        {
            // An empty cell adds no condition and no parameter.
            if (Hucre(satir) == "") return;
            komut.CommandText += " AND " + kolon + "=@" + ad;
            komut.Parameters.AddWithValue("@" + ad, Hucre(satir));
        }

        void RaporuAc(SqlCommand komut)
        {
            // If the query fails, the message and the full command text are shown and no result
            // form opens.
            DataTable tablo = new DataTable();
            try
            {
                Datatable_islem.data_tablo_doldur_sql_d_source_met_Command_Nesne(tablo, komut, true);
            }
            catch (Exception hata)
            {
                FormMesaj.ShowBox("Hata : " + hata.Message + " Sorgu :" + komut.CommandText, "Hata Oluştu!", 999, FormMesaj.MesajTuru.Hata);
                return;
            }
            // The result form becomes an MDI child of whichever form is active at that moment.
            FormRaporlamaRaporGoster form = new FormRaporlamaRaporGoster { gelentablo = tablo, GelenRaporturu = GelenRaporTuru, MdiParent = Form.ActiveForm };
            form.Show();
        }

        SqlCommand TarihliKomut(string sorgu)
        {
            SqlCommand komut = new SqlCommand(sorgu);
            // An empty start defaults to January 1 of the current year, and an empty end defaults
            // to today. The end is moved to 23:59:59 of its day so that entries timed during the
            // last day still pass <=@bit. For example, an end of 15 March becomes 15 March
            // 23:59:59.
            komut.Parameters.AddWithValue("@bas", Tarih(rowTarihAraligi, 0, new DateTime(DateTime.Today.Year, 1, 1)));
            komut.Parameters.AddWithValue("@bit", Tarih(rowTarihAraligi, 1, DateTime.Today).AddDays(1).AddSeconds(-1));
            return komut;
        }

        /// <summary>Tarih aralığında hiç stok hareketi olmayan malzemeler, eldeki miktarları ve son hareket tarihleriyle.</summary>
        void HareketGormeyenStokRaporla()
        {
            string ambar = Secilenler(rowAmbarlar), durum = Secilenler(rowMalzemeDurumu);
            SqlCommand komut;
            if (Logo)
            {
                // The movement table name is built from the company and period numbers, as
                // LG_<SirketNo>_<BolumNo>_STLINE.
                string hareket = "LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE";
                // The same warehouse condition goes into the stock sum, the last-date lookup and
                // the NOT EXISTS test, so all three refer to the same warehouses.
                string ambarKosulu = ambar == "" ? "" : " AND SOURCEINDEX IN(" + ambar + ")";
                // The quantity adds AMOUNT for IOCODE 1 or 2 and subtracts it otherwise, over all
                // dates rather than only the range. An item is listed only when no uncancelled
                // line falls between @bas and @bit. Its last movement date can therefore lie
                // before @bas or after @bit.
                komut = TarihliKomut("SELECT [Malzeme Kodu]=IT.CODE,[Malzeme Adı]=IT.NAME,[Özel Kod]=IT.SPECODE,[Grup Kodu]=IT.STGRPCODE," +
                    "[Stok Miktarı]=ISNULL((SELECT SUM(CASE WHEN IOCODE IN(1,2) THEN AMOUNT ELSE -AMOUNT END) FROM " + hareket + " WHERE STOCKREF=IT.LOGICALREF AND CANCELLED=0 AND LINETYPE<>2" + ambarKosulu + "),0)," +
                    "[Son Hareket Tarihi]=(SELECT MAX(DATE_) FROM " + hareket + " WHERE STOCKREF=IT.LOGICALREF AND CANCELLED=0" + ambarKosulu + ")" +
                    " FROM LG_" + FormMenu.SirketNo + "_ITEMS IT WHERE IT.CARDTYPE<>22 AND NOT EXISTS(SELECT 1 FROM " + hareket + " WHERE STOCKREF=IT.LOGICALREF AND CANCELLED=0 AND DATE_>=@bas AND DATE_<=@bit" + ambarKosulu + ")");
                if (durum != "") komut.CommandText += " AND IT.ACTIVE IN(" + durum + ")";
                // These conditions are appended after the NOT EXISTS subquery has closed, so they
                // filter the outer item query. ORDER BY must come after them.
                KodKosulu(komut, "IT.CODE", rowMalzemeKodAraligi, "kod");
                EsitKosulu(komut, "IT.SPECODE", rowMalzemeOzelKodu, "ozel");
                EsitKosulu(komut, "IT.STGRPCODE", rowMalzemeGrubu, "grup");
                komut.CommandText += " ORDER BY IT.CODE";
            }
            else
            {
                // In this branch the quantity adds STHAR_GCMIK for 'G' and subtracts it otherwise.
                // The Malzeme Durumu selection is not applied here.
                string ambarKosulu = ambar == "" ? "" : " AND DEPO_KODU IN(" + ambar + ")";
                komut = TarihliKomut("SELECT [Malzeme Kodu]=S.STOK_KODU,[Malzeme Adı]=DBO.TRK(S.STOK_ADI),[Kod 1]=S.KOD_1,[Grup Kodu]=S.GRUP_KODU," +
                    "[Stok Miktarı]=ISNULL((SELECT SUM(CASE WHEN STHAR_GCKOD='G' THEN STHAR_GCMIK ELSE -STHAR_GCMIK END) FROM TBLSTHAR WHERE STOK_KODU=S.STOK_KODU" + ambarKosulu + "),0)," +
                    "[Son Hareket Tarihi]=(SELECT MAX(STHAR_TARIH) FROM TBLSTHAR WHERE STOK_KODU=S.STOK_KODU" + ambarKosulu + ")" +
                    " FROM TBLSTSABIT S WHERE NOT EXISTS(SELECT 1 FROM TBLSTHAR WHERE STOK_KODU=S.STOK_KODU AND STHAR_TARIH>=@bas AND STHAR_TARIH<=@bit" + ambarKosulu + ")");
                KodKosulu(komut, "S.STOK_KODU", rowMalzemeKodAraligi, "kod");
                EsitKosulu(komut, "S.KOD_1", rowMalzemeOzelKodu, "ozel");
                EsitKosulu(komut, "S.GRUP_KODU", rowMalzemeGrubu, "grup");
                komut.CommandText += " ORDER BY S.STOK_KODU";
            }
            RaporuAc(komut);
        }

        /// <summary>Cari hesapların tarih aralığındaki borç, alacak toplamları ve bitiş tarihine kadarki bakiyeleri.</summary>
        void CariHesapDurumRaporla()
        {
            SqlCommand komut;
            if (Logo)
            {
                // Borç sums SIGN=0 lines and Alacak sums SIGN=1 lines within the range. Bakiye
                // covers every line up to @bit regardless of the start date, so it is the balance
                // at the end date, not the period's net amount.
                string hareket = "LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CLFLINE";
                komut = TarihliKomut("SELECT [Cari Kodu]=CL.CODE,[Cari Ünvanı]=CL.DEFINITION_,[Ticari İşlem Grubu]=CL.TRADINGGRP," +
                    "[Borç]=ISNULL((SELECT SUM(AMOUNT) FROM " + hareket + " WHERE CLIENTREF=CL.LOGICALREF AND CANCELLED=0 AND SIGN=0 AND DATE_>=@bas AND DATE_<=@bit),0)," +
                    "[Alacak]=ISNULL((SELECT SUM(AMOUNT) FROM " + hareket + " WHERE CLIENTREF=CL.LOGICALREF AND CANCELLED=0 AND SIGN=1 AND DATE_>=@bas AND DATE_<=@bit),0)," +
                    "[Bakiye]=ISNULL((SELECT SUM(CASE WHEN SIGN=0 THEN AMOUNT ELSE -AMOUNT END) FROM " + hareket + " WHERE CLIENTREF=CL.LOGICALREF AND CANCELLED=0 AND DATE_<=@bit),0)" +
                    " FROM LG_" + FormMenu.SirketNo + "_CLCARD CL WHERE CL.CARDTYPE<>22");
                KodKosulu(komut, "CL.CODE", rowCariHesap, "cari");
                // The trading-group filter exists only in the Logo branch; the other branch
                // filters by salesperson code instead.
                string gruplar = Secilenler(rowTicariIslemGrubu);
                if (gruplar != "") komut.CommandText += " AND CL.TRADINGGRP IN(" + gruplar + ")";
                komut.CommandText += " ORDER BY CL.CODE";
            }
            else
            {
                // The WHERE 1=1 lets every appended condition begin with AND.
                komut = TarihliKomut("SELECT [Cari Kodu]=C.CARI_KOD,[Cari Ünvanı]=DBO.TRK(C.CARI_ISIM),[Plasiyer Kodu]=C.PLASIYER_KODU," +
                    "[Borç]=ISNULL((SELECT SUM(BORC) FROM TBLCAHAR WHERE CARI_KOD=C.CARI_KOD AND TARIH>=@bas AND TARIH<=@bit),0)," +
                    "[Alacak]=ISNULL((SELECT SUM(ALACAK) FROM TBLCAHAR WHERE CARI_KOD=C.CARI_KOD AND TARIH>=@bas AND TARIH<=@bit),0)," +
                    "[Bakiye]=ISNULL((SELECT SUM(BORC-ALACAK) FROM TBLCAHAR WHERE CARI_KOD=C.CARI_KOD AND TARIH<=@bit),0)" +
                    " FROM TBLCASABIT C WHERE 1=1");
                KodKosulu(komut, "C.CARI_KOD", rowCariHesap, "cari");
                KodKosulu(komut, "C.PLASIYER_KODU", rowPlasiyerKodAraligi, "pla");
                komut.CommandText += " ORDER BY C.CARI_KOD";
            }
            RaporuAc(komut);
        }

        /// <summary>Tarih aralığındaki satınalma (ve iade) faturası satırları.</summary>
        void SatinalmaHareketleriRaporla()
        {
            string ambar = Secilenler(rowAmbarlar), turler = Secilenler(rowFaturaTuru);
            SqlCommand komut;
            if (Logo)
            {
                string f = "LG_" + FormMenu.SirketNo + "_";
                // The receipt number comes from a per-row subquery. The LEFT JOINs keep lines
                // whose item or account row is absent, and leave those columns NULL.
                komut = TarihliKomut("SELECT [Tarih]=T1.DATE_,[Fiş No]=(SELECT FICHENO FROM " + f + FormMenu.BolumNo + "_STFICHE WHERE LOGICALREF=T1.STFICHEREF)," +
                    "[Tür]=CASE T1.TRCODE WHEN 1 THEN 'Satınalma' WHEN 6 THEN 'Satınalma İade' END,[Cari Kodu]=CL.CODE,[Cari Ünvanı]=CL.DEFINITION_," +
                    "[Malzeme Kodu]=IT.CODE,[Malzeme Adı]=IT.NAME,[Miktar]=T1.AMOUNT,[Birim Fiyat]=T1.PRICE,[Tutar]=T1.LINENET,[Ambar]=T1.SOURCEINDEX" +
                    " FROM " + f + FormMenu.BolumNo + "_STLINE T1 LEFT JOIN " + f + "ITEMS IT ON IT.LOGICALREF=T1.STOCKREF LEFT JOIN " + f + "CLCARD CL ON CL.LOGICALREF=T1.CLIENTREF" +
                    " WHERE T1.CANCELLED=0 AND T1.LINETYPE=0 AND T1.TRCODE IN(" + (turler == "" ? "1,6" : turler) + ") AND T1.DATE_>=@bas AND T1.DATE_<=@bit");
                if (ambar != "") komut.CommandText += " AND T1.SOURCEINDEX IN(" + ambar + ")";
                KodKosulu(komut, "IT.CODE", rowMalzemeKodAraligi, "kod");
                KodKosulu(komut, "CL.CODE", rowCariHesap, "cari");
                EsitKosulu(komut, "IT.SPECODE", rowMalzemeOzelKodu, "ozel");
                komut.CommandText += " ORDER BY T1.DATE_";
            }
            else
            {
                // The account code is read from STHAR_ACIKLAMA, and Tutar is computed as quantity
                // times net price. Rows are chosen by STHAR_FTIRSIP='2', and the Fatura Türü
                // selection is not applied in this branch.
                komut = TarihliKomut("SELECT [Tarih]=H.STHAR_TARIH,[Fiş No]=H.FISNO,[Tür]=CASE H.STHAR_GCKOD WHEN 'G' THEN 'Satınalma' ELSE 'Satınalma İade' END,[Cari Kodu]=H.STHAR_ACIKLAMA," +
                    "[Cari Ünvanı]=(SELECT DBO.TRK(CARI_ISIM) FROM TBLCASABIT WHERE CARI_KOD=H.STHAR_ACIKLAMA),[Malzeme Kodu]=H.STOK_KODU,[Malzeme Adı]=(SELECT DBO.TRK(STOK_ADI) FROM TBLSTSABIT WHERE STOK_KODU=H.STOK_KODU)," +
                    "[Miktar]=H.STHAR_GCMIK,[Birim Fiyat]=H.STHAR_NF,[Tutar]=H.STHAR_GCMIK*H.STHAR_NF,[Depo]=H.DEPO_KODU" +
                    " FROM TBLSTHAR H WHERE H.STHAR_FTIRSIP='2' AND H.STHAR_TARIH>=@bas AND H.STHAR_TARIH<=@bit");
                if (ambar != "") komut.CommandText += " AND H.DEPO_KODU IN(" + ambar + ")";
                KodKosulu(komut, "H.STOK_KODU", rowMalzemeKodAraligi, "kod");
                KodKosulu(komut, "H.STHAR_ACIKLAMA", rowCariHesap, "cari");
                komut.CommandText += " ORDER BY H.STHAR_TARIH";
            }
            RaporuAc(komut);
        }
    }
}
