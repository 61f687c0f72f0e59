/*
 * Fills the shipment screen. SevkiyatGetir loads the pick lists and the header, and listele fills
 * every tab from TBL_DEPO_SEVKIYATLARDETAY by TUR code, plus the pallet moves and the documents
 * not yet in any shipment. All reads go through Tablo, which binds its arguments in order as @P1,
 * @P2 and so on. SevkiyatGetir must run first, because for a new shipment it sets gelenid to the
 * negative user ID that every detail query then filters on.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors;
using Kutuphanem;

namespace LanneDex.DepoIsleyisSistemi
{
    public partial class FormSevkiyatRaporu
    {
        static string Db => FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.";

        static DataTable Tablo(string sorgu, params object[] degerler)
        {
            SqlCommand komut = new SqlCommand(sorgu);
            // Arguments bind by position, and each one is added even if the SQL never names it:
            // FaturalariListeleSevkEdilmemis always passes the date as @P3, which only the TUR 1
            // query reads. AddWithValue takes the SQL type from the .NET value.
            for (int i = 0; i < degerler.Length; i++) komut.Parameters.AddWithValue("@P" + (i + 1), degerler[i] ?? DBNull.Value);
            return Datatable_islem.data_tablo_doldur_sql_d_source_met(komut);
        }

        static void Rehber(GridLookUpEdit kutu, string sorgu, string deger)
        {
            // Every list gets SirketNo as @P1; the pallet query has no @P1, so there it is simply
            // unused.
            kutu.Properties.DataSource = Tablo(sorgu, FormMenu.SirketNo);
            // Each lookup query must return an ADI column for the shown text. deger names the
            // stored column, which is ID everywhere except PLAKA for vehicles.
            kutu.Properties.DisplayMember = "ADI";
            kutu.Properties.ValueMember = deger;
        }

        /// <summary>Seçim listelerini doldurur; sevkiyat açılıyorsa başlığını, yeni ise yeni numarayı getirir (yeni kayıt -(kullanıcı kimliği) ile tutulur).</summary>
        void SevkiyatGetir()
        {
            Rehber(gridLookUpEditBolge, "SELECT ID,KODU,ADI FROM " + Db + "TBL_MOBIL_YUKLEMEBOLGE WHERE FIRMNR=@P1", "ID");
            Rehber(gridLookUpEditArac, "SELECT PLAKA,ADI FROM " + Db + "TBL_MOBIL_ARACLAR WHERE FIRMNR=@P1", "PLAKA");
            foreach (GridLookUpEdit k in new[] { gridLookUpEditSofor1, gridLookUpEditMuavin1, gridLookUpEditMuavin2, gridLookUpEditMuavin3, gridLookUpEditKontrolEden })
                Rehber(k, "SELECT ID,KODU,ADI FROM " + Db + "TBL_MOBIL_SOFORLER WHERE FIRMNR=@P1", "ID");
            Rehber(gridLookUpEditPaletTuru, "SELECT ID,ADI FROM " + Db + "TBL_DEPO_PALET", "ID");
            if (gelenid <= 0)
            {
                // A new shipment works under the negated user ID until it is saved. User 7 gets
                // -7, and listele then shows only detail rows stored with SEVKIYATID -7.
                gelenid = -FormMenu.AktifKullanici.ID;
                textBoxNo.Text = YeniKayitNumarasiGetir();
                return;
            }
            DataTable fis = Tablo("SELECT * FROM " + Db + "TBL_DEPO_SEVKIYATLARFIS WHERE ID=@P1", gelenid);
            // An ID with no header row leaves every field as it is, and listele still queries that
            // ID.
            if (fis.Rows.Count == 0) return;
            DataRow r = fis.Rows[0];
            if (r["TARIH"] != DBNull.Value) dateTimePicker1.Value = Convert.ToDateTime(r["TARIH"]);
            textBoxNo.Text = r["NO"].ToString();
            textBoxAciklama.Text = r["ACIKLAMA"].ToString();
            currencyBoxharcirah.Text = r["SEVKIYATHARCI"] == DBNull.Value ? "0" : r["SEVKIYATHARCI"].ToString();
            gridLookUpEditBolge.EditValue = r["BOLGEKODU"] == DBNull.Value ? null : r["BOLGEKODU"];
            gridLookUpEditArac.EditValue = r["ARAC"] == DBNull.Value ? null : r["ARAC"];
            gridLookUpEditSofor1.EditValue = r["SOFOR1"] == DBNull.Value ? null : r["SOFOR1"];
            gridLookUpEditMuavin1.EditValue = r["MUAVIN1"] == DBNull.Value ? null : r["MUAVIN1"];
            gridLookUpEditMuavin2.EditValue = r["MUAVIN2"] == DBNull.Value ? null : r["MUAVIN2"];
            gridLookUpEditMuavin3.EditValue = r["MUAVIN3"] == DBNull.Value ? null : r["MUAVIN3"];
            gridLookUpEditKontrolEden.EditValue = r["KONTROLEDEN1"] == DBNull.Value ? null : r["KONTROLEDEN1"];
        }

        /// <summary>Son sevkiyatın numarasının sayı kısmını bir artırır (ör. SVK0009 → SVK0010); ilk sevkiyat 00000001.</summary>
        string YeniKayitNumarasiGetir()
        {
            // Reads NO from the row with the highest positive ID, so the newest shipment decides
            // the next number.
            string son = sqlsorgularım.sqloku_hata_dondermeyen("TOP 1 NO", Db + "TBL_DEPO_SEVKIYATLARFIS", "ID>0 ORDER BY ID DESC");
            // The lazy prefix and the greedy digit run split off all the trailing digits, so
            // "SVK0009" gives "SVK" and "0009". A NO that is empty, NULL or does not end in a
            // digit fails the match.
            Match m = Regex.Match(son ?? "", @"^(.*?)(\d+)$");
            if (!m.Success) return "00000001";
            string sayi = (long.Parse(m.Groups[2].Value) + 1).ToString();
            // PadLeft keeps at least the old width but never shortens, so "SVK9999" becomes
            // "SVK10000".
            return m.Groups[1].Value + sayi.PadLeft(m.Groups[2].Value.Length, '0');
        }

        /// <summary>Numara son kaydedilen sevkiyattan türetildiğinden kaydetmek numarayı kullanılmış yapar; ayrı bir sayaç yoktur.</summary>
        void YeniKayitNumaraArtir() { }

        /// <summary>
        /// listele uses these TUR codes: 1 sales invoices, 2 debt reports, 3 credit reports, 4
        /// return invoices, 5 dispatch notes, 6 purchase returns. CARIAD is returned under the name
        /// CARIHESAP.
        /// </summary>
        string DetaySorgusu(int tur) => "SELECT ID,FISNO,TARIH,CARIKOD,[CARIHESAP]=CARIAD,TESLIMDURUMU,BORCTUTANAKID,ALACAKTUTANAKID FROM " + Db +
            "TBL_DEPO_SEVKIYATLARDETAY WHERE SEVKIYATID=@P1 AND TUR=" + tur + " ORDER BY ID";

        /// <summary>Sevkiyattaki belgeleri ve sevkiyata eklenebilecek (henüz sevk edilmemiş) belgeleri listeler.</summary>
        public void listele()
        {
            gridControlSatisFaturalari.DataSource = Tablo(DetaySorgusu(1), gelenid);
            gridControlSevkedilecekirsaliye.DataSource = Tablo(DetaySorgusu(5), gelenid);
            gridControl8.DataSource = Tablo(DetaySorgusu(6), gelenid);
            DataTable iade = Tablo("SELECT TARIH,FISNO,[CARIHESAP]=CARIKOD,[CARIAD]=CARIAD FROM " + Db + "TBL_DEPO_SEVKIYATLARDETAY WHERE SEVKIYATID=@P1 AND TUR=4 ORDER BY ID", gelenid);
            gridControlIadeFaturalari.DataSource = iade;
            // Clone copies only the columns. On the first call the nama-sevk grid gets an empty
            // table of the same shape, and on later calls it keeps its rows.
            if (gridControlNamaSevk.DataSource == null)
                gridControlNamaSevk.DataSource = iade.Clone();
            borctutanakListele();
            AlacaktutanakListele();
            paletlistele();
            FaturalariListeleSevkEdilmemis(1, "");
            FaturalariListeleSevkEdilmemis(5, "");
            FaturalariListeleSevkEdilmemis(6, "");
        }

        /// <summary>Sevkiyata eklenebilecek belgeler: 1 satış faturaları (dateEdit1 gününün), 5 satış irsaliyeleri, 6 alım iade faturaları; başka sevkiyata girmemiş olanlar.</summary>
        public void FaturalariListeleSevkEdilmemis(int tur, string filtre)
        {
            string tablo = tur == 5 ? "STFICHE" : "INVOICE";
            // A document is offered only if no detail row of the same TUR and firm refers to it,
            // in this shipment or any other, so adding it to one shipment removes it from every
            // candidate list.
            string sorgu = "SELECT [ID]=F.LOGICALREF,[FISNO]=F.FICHENO,[TARIH]=F.DATE_,[CARIKOD]=C.CODE,[CARIHESAP]=C.DEFINITION_,[TUTAR]=F.TRNET FROM LG_" + FormMenu.SirketNo + "_" +
                FormMenu.BolumNo + "_" + tablo + " F LEFT JOIN LG_" + FormMenu.SirketNo + "_CLCARD C ON C.LOGICALREF=F.CLIENTREF WHERE F.TRCODE=" + (tur == 6 ? 6 : 8) +
                " AND F.CANCELLED=0 AND F.LOGICALREF NOT IN (SELECT FATURALOGREF FROM " + Db + "TBL_DEPO_SEVKIYATLARDETAY WHERE TUR=@P1 AND FIRMNR=@P2 AND FATURALOGREF IS NOT NULL)";
            if (tur == 1) sorgu += " AND F.DATE_=@P3";
            // filtre is appended as raw SQL after AND, so it must be a predicate over the F and C
            // aliases.
            if (!string.IsNullOrEmpty(filtre)) sorgu += " AND " + filtre;
            DataTable dt = Tablo(sorgu + " ORDER BY F.FICHENO", tur, FormMenu.SirketNo, dateEdit1.DateTime.Date);
            (tur == 1 ? gridControlSevEdilmemisFaturalar : tur == 5 ? gridControlSevkEdilmemisIrsaliyeler : gridControlAlimIade).DataSource = dt;
        }

        /// <summary>Sevkiyata bağlanan müşteri borç tutanakları (TUR 2).</summary>
        public void borctutanakListele() => gridControlBorcTutanaklari.DataSource = Tablo(DetaySorgusu(2), gelenid);

        /// <summary>Sevkiyata bağlanan müşteri alacak tutanakları (TUR 3).</summary>
        public void AlacaktutanakListele() => gridControlalacaktutanaklari.DataSource = Tablo(DetaySorgusu(3), gelenid);

        /// <summary>Sevkiyatla çıkan paletler (ilk sütun kayıt kimliği).</summary>
        public void paletlistele() => dataGridViewPaletler.DataSource = Tablo("SELECT ID,TARIH,PALETID,[PALET]=(SELECT ADI FROM " + Db + "TBL_DEPO_PALET WHERE ID=P.PALETID),CIKAN,GIREN,ACIKLAMA FROM " +
            Db + "TBL_DEPO_PALETTAKIP P WHERE SEVKIYATID=@P1 ORDER BY ID", gelenid);

        /// <summary>Girilen cari kodunun adını satıra yazar.</summary>
        void CariAdiYaz(DevExpress.XtraGrid.Views.Grid.GridView gorunum, int satir)
        {
            string kod = Convert.ToString(gorunum.GetRowCellValue(satir, "CARIHESAP"));
            // The code is matched with LIKE after its quotes are doubled, so a % or _ in it still
            // acts as a wildcard. The result goes into the row's CARIAD cell.
            gorunum.SetRowCellValue(satir, "CARIAD", sqlsorgularım.sqloku_hata_dondermeyen("DEFINITION_", "LG_" + FormMenu.SirketNo + "_CLCARD", "CODE LIKE'" + kod.Replace("'", "''") + "'"));
        }

        /// <summary>
        /// The return-invoice and nama-sevk grids share one column shape, the second through Clone,
        /// so this helper serves both.
        /// </summary>
        void satirguncelleIadeFaturasi(int satir) => CariAdiYaz(gridViewIadeFaturalari, satir);

        void satirguncelleNamaSevk(int satir) => CariAdiYaz(gridViewNamaSevk, satir);
    }
}
