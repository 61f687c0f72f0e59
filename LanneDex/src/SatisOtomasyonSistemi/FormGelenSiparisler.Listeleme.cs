/*
 * Lists incoming orders and their lines from ST_TABLO_SIPARISFIS and ST_TABLO_SIPARISDETAY into
 * the two grids, and transfers chosen orders to the configured trading program. listele fills the
 * order grid and then refreshes the line grid through the focus handler. aktar reads one grid row
 * and dispatches on FormMenu.TicariProgramTuru. Secilenleriaktar walks every row whose selection
 * column is 1 and wraps the run in the Logo XML start and finish calls when needed. It reloads the
 * list at the end. Customer and item names come from the Logo or Netsis card tables, chosen by the
 * same program type.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Kutuphanem;

namespace LanneDex.SatisOtomasyonSistemi
{
    public partial class FormGelenSiparisler
    {
        /// <summary>Cari adı ticari programın kartından (Logo CLCARD, Netsis TBLCASABIT).</summary>
        static string CariAdiSql(string alan)
        {
            // Types 1 and 2 read the Logo client card and type 3 reads the Netsis one; any other
            // type gives an empty name. alan is pasted in as a column expression, so it must name
            // a column of the outer query.
            if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
                return "(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE=" + alan + ")";
            if (FormMenu.TicariProgramTuru == 3)
                return "(SELECT TOP 1 CARI_ISIM FROM TBLCASABIT WHERE CARI_KOD=" + alan + ")";
            return "''";
        }

        /// <summary>
        /// Plasiyerlerden gelen siparişleri tarih aralığında listeler; "Aktarılmayanları Listele" yalnız aktarılmamışları,
        /// "İptalleri de Listele" iptal edilenleri de getirir. filtre boş değilse ek koşul olarak eklenir.
        /// </summary>
        public void listele(string filtre, DateTime tarihbas, DateTime tarihbit)
        {
            SqlCommand komut = new SqlCommand();
            // Aktarilacak starts at 0 on every row and is the editable checkbox column, whose
            // editor stores 1 when ticked. AktarimDurumu is wrapped in ISNULL so an order never
            // transferred reads as 0, which aktar relies on.
            komut.CommandText = "SELECT [Aktarilacak]=0,[Id]=ID,[Tarih]=TARIH,[FisNo]=FISNO,[Plasiyer]=STKOD,[CariKod]=CARIKOD,[CariAdi]=" + CariAdiSql("FIS.CARIKOD") +
                ",[TeslimCari]=TESLIMCARI,[Brut]=BRUT,[Iskonto]=ISK,[Net]=NET,[Kdv]=KDV,[GenelToplam]=GENELTOP,[Aciklama]=ACIKLAMA,[OdemeTuru]=ODEMETURU," +
                "[GenIsk1]=GENISK1,[GenIsk2]=GENISK2,[OzelKodu]=OZELKODU,[MobilKayitZamani]=MOBILKAYITZAMAN," +
                "[Durumu]=CASE WHEN DURUMU=1 THEN 'Geçerli' ELSE 'İptal' END,[AktarimDurumu]=ISNULL(NETSISAKTARIM,0)," +
                "[AktarilanFisNo]=NETSISFISNO,[AktarimYapan]=NETSISAKTARIMYAPAN,[AktarimZamani]=NETSISAKTARIMZAMAN" +
                " FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS FIS WHERE TARIH>=@P1 AND TARIH<=@P2";
            if (checkEditaktarilmayanlarilistele.Checked) komut.CommandText += " AND ISNULL(NETSISAKTARIM,0)=0";
            // Unless the cancelled box is ticked, only DURUMU=1 orders are shown. The Durumu text
            // maps DURUMU=1 to Geçerli and every other value to İptal.
            if (!checkEditIptalleridelistele.Checked) komut.CommandText += " AND DURUMU=1";
            if (!string.IsNullOrEmpty(filtre)) komut.CommandText += " AND " + filtre;
            komut.CommandText += " ORDER BY ID";
            komut.Parameters.Add("@P1", SqlDbType.DateTime).Value = tarihbas;
            komut.Parameters.Add("@P2", SqlDbType.DateTime).Value = tarihbit;
            gridControlSiparisler.DataSource = Datatable_islem.data_tablo_doldur_sql_d_source_met(komut);
            // Called with null arguments so that the line grid follows the newly focused order
            // after the data source changes.
            gridViewSiparisler_FocusedRowChanged(null, null);
        }

        /// <summary>Seçili siparişin silinmemiş kalemlerini listeler.</summary>
        public void KalemListele(string fisid)
        {
            string malzemeAdi = FormMenu.TicariProgramTuru == 3 ? "(SELECT TOP 1 STOK_ADI FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD)"
                : FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2 ? "(SELECT TOP 1 NAME FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE CODE=DET.STOKKOD)" : "''";
            SqlCommand komut = new SqlCommand("SELECT [Id]=ID,[MalzemeKodu]=STOKKOD,[MalzemeAdi]=" + malzemeAdi + ",[Miktar]=MIKTAR,[Birim]=BRM,[Carpan]=CARPAN,[BirimFiyat]=BRMFIYAT," +
                "[Isk1]=ISK1,[Isk2]=ISK2,[Isk3]=ISK3,[Isk4]=ISK4,[Isk5]=ISK5,[Isk6]=ISK6,[Brut]=BRUT,[IskontoTutari]=ISKTUT,[Net]=NET,[Kdv]=KDV,[Toplam]=TOPLAM," +
                "[VadeGun]=VADEGUN,[EskiKod]=ESKIKOD,[Aciklama]=SATIRACIKLAMA FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY DET WHERE FISID=@P1 AND ISNULL(SILINDI,0)=0 ORDER BY ID");
            // Convert.ToInt32 turns a null id into 0, which matches no order, but it throws on an
            // empty or non-numeric string.
            komut.Parameters.Add("@P1", SqlDbType.Int).Value = Convert.ToInt32(fisid);
            gridControlKalemler.DataSource = Datatable_islem.data_tablo_doldur_sql_d_source_met(komut);
        }

        /// <summary>
        /// Satırdaki siparişi ticari programa aktarır: 1 Logo nesneleri, 2 Logo XML, 3 Netsis, 4 Logo SQL, 5 Vega.
        /// İptal ya da daha önce aktarılmış sipariş aktarılmaz; tekli aktarımda nedeni söylenir.
        /// </summary>
        private void aktar(int satir, bool tekli)
        {
            string fisid = Convert.ToString(gridViewSiparisler.GetRowCellValue(satir, "Id"));
            // Both checks compare text: Durumu must be exactly Geçerli and AktarimDurumu exactly
            // 0, as listele produces them. In bulk runs a rejected row is skipped without a
            // message.
            if (Convert.ToString(gridViewSiparisler.GetRowCellValue(satir, "Durumu")) != "Geçerli")
            {
                if (tekli) messageboxlarım.hata_mesaj("İptal Edilmiş Sipariş Aktarılamaz!", "Dikkat!");
                return;
            }
            if (Convert.ToString(gridViewSiparisler.GetRowCellValue(satir, "AktarimDurumu")) != "0")
            {
                if (tekli) messageboxlarım.hata_mesaj("Sipariş Daha Önce Aktarılmış!", "Dikkat!");
                return;
            }
            // When the special-date box is ticked, every transferred order takes
            // dateEditOzelTarih's date instead of its own.
            DateTime tarih = checkBoxTahsilatlarOzelTarihAktarilsin.Checked ? dateEditOzelTarih.DateTime : Convert.ToDateTime(gridViewSiparisler.GetRowCellValue(satir, "Tarih"));
            string carikod = Convert.ToString(gridViewSiparisler.GetRowCellValue(satir, "CariKod"));
            string teslimcari = Convert.ToString(gridViewSiparisler.GetRowCellValue(satir, "TeslimCari"));
            string plasiyerkod = Convert.ToString(gridViewSiparisler.GetRowCellValue(satir, "Plasiyer"));
            string aciklama = Convert.ToString(gridViewSiparisler.GetRowCellValue(satir, "Aciklama"));
            string odemesekli = Convert.ToString(gridViewSiparisler.GetRowCellValue(satir, "OdemeTuru"));
            double genelisk1 = Convert.ToDouble(gridViewSiparisler.GetRowCellValue(satir, "GenIsk1") is DBNull ? 0 : gridViewSiparisler.GetRowCellValue(satir, "GenIsk1"));
            double genelisk2 = Convert.ToDouble(gridViewSiparisler.GetRowCellValue(satir, "GenIsk2") is DBNull ? 0 : gridViewSiparisler.GetRowCellValue(satir, "GenIsk2"));
            // Program types outside 1 to 5 match no case and transfer nothing. Only the type 1
            // path gets the general discounts, and only type 2 gets the order number.
            switch (FormMenu.TicariProgramTuru)
            {
                case 1: LogoAktar(fisid, tarih, carikod, teslimcari, plasiyerkod, aciklama, genelisk1, genelisk2); break;
                case 2: LogoAktarXmlEkle(fisid, tarih, carikod, teslimcari, plasiyerkod, aciklama, Convert.ToString(gridViewSiparisler.GetRowCellValue(satir, "FisNo"))); break;
                case 3: NetsisAktar(fisid, tarih, carikod, teslimcari, plasiyerkod, odemesekli, aciklama); break;
                case 4: LogoAktarSqlKdvDahil(fisid, tarih, carikod, teslimcari, plasiyerkod, aciklama); break;
                case 5: VegaAktar(fisid, tarih, carikod, teslimcari, plasiyerkod, odemesekli, aciklama); break;
            }
        }

        /// <summary>Seçim sütunu işaretli siparişleri sırayla aktarır (ayrı iş parçacığında çalışır).</summary>
        private void Secilenleriaktar()
        {
            try
            {
                // The early return still passes through finally, so the menu item is re-enabled
                // and the list is reloaded even when permission is missing.
                if (FormMenu.AktifKullanici.SiparisAktarimYetkisi == false)
                {
                    FormMesaj.ShowBox("Aktarım Yetkiniz Bulunmamaktadır.", "Yetki Hatası!", 999, FormMesaj.MesajTuru.Hata);
                    return;
                }
                // For Logo XML, the start and finish calls enclose the whole loop, so all selected
                // orders are handled between one LogoXmlBasla and one LogoXmlBitir.
                if (FormMenu.TicariProgramTuru == 2) LogoXmlBasla();
                int satirSayisi = gridViewSiparisler.DataRowCount;
                progressBarControl1.Properties.Maximum = satirSayisi;
                // Progress counts every row, not just the ticked ones: with 5 rows and 2 ticked,
                // the bar still moves through 5 steps.
                for (int i = 0; i < satirSayisi; i++)
                {
                    if (Convert.ToString(gridViewSiparisler.GetRowCellValue(i, "Aktarilacak")) == "1") aktar(i, false);
                    progressBarControl1.EditValue = i + 1;
                }
                if (FormMenu.TicariProgramTuru == 2) LogoXmlBitir();
            }
            finally
            {
                navBarItemSecilerekAktar.Enabled = true;
                // When the form has a handle, the reload goes through BeginInvoke so that it runs
                // on the UI thread. It reloads with no extra filter, which resets every
                // Aktarilacak to 0.
                MethodInvoker yenile = () => listele("", dateEditTarihbas.DateTime, dateEditTarihBit.DateTime);
                if (IsHandleCreated) BeginInvoke(yenile); else yenile();
            }
        }
    }
}
