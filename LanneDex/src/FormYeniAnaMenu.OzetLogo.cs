/*
 * Fills the main menu's summary panels from Logo invoice and current-account line tables, and from
 * the app's own order, collection and notification tables. DonemTarihleri turns the period combo's
 * index into a date range. LogoDonemSorgu runs one aggregate query with that range bound as
 * @P1/@P2 and returns its single row. Sayi turns each cell into a double, with 0 for anything
 * unreadable, and OlcekliDeger scales a total for a gauge by the size combo. BilgileriGuncelleLogo
 * chains these for sales, purchases and cash flows, each block in its own try so one failing query
 * still leaves the other panels updated.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Kutuphanem;
using SeltaNo;

namespace LanneDex
{
    public partial class FormYeniAnaMenu : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Seçilen dönemin başlangıç ve bitiş tarihi; BilgileriGuncelleNetsis ile aynı kurallar.
        /// </summary>
        void DonemTarihleri(out DateTime BaslangicTarihi, out DateTime BitisTarihi)
        {
            // Both bounds start at today, so index 0, and any index not handled below, yields a
            // one-day range; the queries compare DATE_ inclusively at both ends.
            BaslangicTarihi = DateTime.Today.Date;
            BitisTarihi = DateTime.Today.Date;
            if (this.comboBoxEditZaman.SelectedIndex == 1)
            {
                BaslangicTarihi = tarihsaatisle.belirli_tarihin_haftabasi_ptesi_tarihi(DateTime.Today.Date);
                BitisTarihi = tarihsaatisle.belirli_tarihin_haftasonu_pazar_tarihi(DateTime.Today.Date);
            }
            else if (this.comboBoxEditZaman.SelectedIndex == 2)
            {
                BaslangicTarihi = tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today.Date);
                BitisTarihi = tarihsaatisle.belirli_tarihin_aybitis_tarihi(DateTime.Today.Date);
            }
            else if (this.comboBoxEditZaman.SelectedIndex == 3)
            {
                BaslangicTarihi = tarihsaatisle.belirli_tarihin_quarter_bas_tarihi(DateTime.Today.Date);
                BitisTarihi = tarihsaatisle.belirli_tarihin_quarter_bitis_tarihi(DateTime.Today.Date);
            }
            else if (this.comboBoxEditZaman.SelectedIndex == 4)
            {
                // Index 4 spans from the value returned for year 2000 to the one returned for
                // 2050, which serves as an all-time range.
                BaslangicTarihi = tarihsaatisle.belirli_YilinYilBasi_tarihi(2000);
                BitisTarihi = tarihsaatisle.belirli_YilinYilBasi_tarihi(2050);
            }
        }

        /// <summary>Toplamı göstergenin ölçeğine böler; ölçek sayı değilse 1000 alınır.</summary>
        float OlcekliDeger(double tutar)
        {
            // Divides by the size combo's text parsed as an integer; for example, a total of
            // 2,500,000 with size 1000 gives 2500. Text that fails to parse throws and falls back
            // to the fixed divisor of 1000.
            try { return (float)tutar / Convert.ToInt32(this.comboBoxEditBuyukluk.Text); }
            catch { return (float)tutar / 1000; }
        }

        /// <summary>Tarih aralığı parametreli bir Logo sorgusunun ilk satırını döndürür.</summary>
        DataRow LogoDonemSorgu(string komut, DateTime BaslangicTarihi, DateTime BitisTarihi)
        {
            DataTable d = new DataTable();
            SqlCommand cmd = new SqlCommand(komut);
            // The dates go in as typed DateTime parameters, so the range is never formatted into
            // the SQL text.
            cmd.Parameters.Add("@P1", SqlDbType.DateTime).Value = BaslangicTarihi;
            cmd.Parameters.Add("@P2", SqlDbType.DateTime).Value = BitisTarihi;
            Datatable_islem.data_tablo_doldur_sql_d_source_met_Command_Nesne(d, cmd, false);
            // The queries passed in are aggregates without GROUP BY, so SQL Server returns exactly
            // one row even when no invoice matches; its sums are then NULL.
            return d.Rows[0];
        }

        static double Sayi(object deger)
        {
            try { return Convert.ToDouble(deger.ToString()); } catch { return 0; }
        }

        /// <summary>
        /// Logo için satış, alış, tahsilat ve ödeme özetini seçilen dönem için doldurur. Her adım
        /// kendi hatasını yutar; okunamayan değer 0 kalır.
        /// </summary>
        void BilgileriGuncelleLogo()
        {
            try
            {
                DateTime BaslangicTarihi, BitisTarihi;
                // Computed once so all three queries cover the same range, even if the combo
                // changes while they run.
                DonemTarihleri(out BaslangicTarihi, out BitisTarihi);
                // Shared tail for both invoice queries: non-cancelled invoices of the current
                // company and period whose DATE_ lies in the range, both ends included.
                string fatura = " FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE CANCELLED=0 AND DATE_>=@P1 AND DATE_<=@P2 ";
                // İade faturaları (satışta 2,3; alışta 6) eksi yönde toplanır.
                try
                {
                    // Columns are read by position: 0 is net of VAT, 1 is with VAT and 2 is
                    // distinct customers. For example, a sale of 1,180 with 180 VAT and a return
                    // of 118 with 18 VAT give Net 1,000-100=900 and GenelTut 1,062. The return's
                    // customer still counts in Nokta.
                    DataRow r = LogoDonemSorgu("SELECT [Net]=SUM(CASE WHEN TRCODE IN(2,3) THEN -1 ELSE 1 END*(NETTOTAL-TOTALVAT)),[GenelTut]=SUM(CASE WHEN TRCODE IN(2,3) THEN -1 ELSE 1 END*NETTOTAL),[Nokta]=COUNT(DISTINCT CLIENTREF)" + fatura + "AND TRCODE IN(2,3,7,8)", BaslangicTarihi, BitisTarihi);
                    double NetTutar = Sayi(r[0]);
                    this.labelControlToplamsatis.Text = "Kdv Hariç: " + NetTutar.ToString("N0");
                    this.labelComponentSatis.Text = NetTutar.ToString("N0");
                    // The label shows the full amount, while the gauge gets the scaled value.
                    this.arcScaleComponentSatis.Value = OlcekliDeger(NetTutar);
                    this.labelControlSatisKdvDahil.Text = "Kdv Dahil: " + Sayi(r[1]).ToString("N0");
                    this.labelControlSatisNokta.Text = "Nokta : " + Sayi(r[2]).ToString("N0");
                }
                catch { }
                try
                {
                    // Same layout without a customer count; code 6 rows count negative against
                    // codes 1 and 4.
                    DataRow r = LogoDonemSorgu("SELECT [Net]=SUM(CASE WHEN TRCODE=6 THEN -1 ELSE 1 END*(NETTOTAL-TOTALVAT)),[GenelTut]=SUM(CASE WHEN TRCODE=6 THEN -1 ELSE 1 END*NETTOTAL)" + fatura + "AND TRCODE IN(1,4,6)", BaslangicTarihi, BitisTarihi);
                    double NetTutar = Sayi(r[0]);
                    this.labelControlAlisKdvHaric.Text = "Kdv Hariç: " + NetTutar.ToString("N0");
                    this.labelComponentAlis.Text = NetTutar.ToString("N0");
                    this.arcScaleComponentAlis.Value = OlcekliDeger(NetTutar);
                    this.labelControlAlisKdvdahil.Text = "Kdv Dahil: " + Sayi(r[1]).ToString("N0");
                }
                catch { }
                try
                {
                    // Cari hareketler: SIGN 1 alacak (tahsilat), 0 borç (ödeme); modül 10 kasa,
                    // 5 cari fiş (70 kredi kartı, 72 firma kredi kartı), 6 çek/senet, 7 banka.
                    string komut = "SELECT [TNakit]=SUM(CASE WHEN MODULENR=10 AND SIGN=1 THEN AMOUNT ELSE 0 END),";
                    komut += "[TKart]=SUM(CASE WHEN MODULENR=5 AND TRCODE=70 THEN AMOUNT ELSE 0 END),";
                    komut += "[TCek]=SUM(CASE WHEN MODULENR=6 AND SIGN=1 THEN AMOUNT ELSE 0 END),";
                    komut += "[TBanka]=SUM(CASE WHEN MODULENR=7 AND SIGN=1 THEN AMOUNT ELSE 0 END),";
                    komut += "[ONakit]=SUM(CASE WHEN MODULENR=10 AND SIGN=0 THEN AMOUNT ELSE 0 END),";
                    komut += "[OKart]=SUM(CASE WHEN MODULENR=5 AND TRCODE=72 THEN AMOUNT ELSE 0 END),";
                    komut += "[OCek]=SUM(CASE WHEN MODULENR=6 AND SIGN=0 THEN AMOUNT ELSE 0 END),";
                    komut += "[OBanka]=SUM(CASE WHEN MODULENR=7 AND SIGN=0 THEN AMOUNT ELSE 0 END)";
                    komut += " FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CLFLINE WITH (NOLOCK) WHERE CANCELLED=0 AND DATE_>=@P1 AND DATE_<=@P2";
                    // All eight sums come from one pass over CLFLINE in the same range, so both
                    // gauges reflect the same snapshot.
                    DataRow r = LogoDonemSorgu(komut, BaslangicTarihi, BitisTarihi);
                    // Each part goes through Sayi, so a category with no rows adds 0 instead of
                    // making the whole total unreadable.
                    double tahsilat = Sayi(r[0]) + Sayi(r[1]) + Sayi(r[2]) + Sayi(r[3]);
                    double odeme = Sayi(r[4]) + Sayi(r[5]) + Sayi(r[6]) + Sayi(r[7]);
                    this.labelControlGelenTahsilatNakit.Text = "Nakit: " + Sayi(r[0]).ToString("N0");
                    this.labelControlGelenTahsilatKart.Text = "Kredi Kartı: " + Sayi(r[1]).ToString("N0");
                    this.labelControlGelenTahsilatCek.Text = "Çek/Senet: " + Sayi(r[2]).ToString("N0");
                    this.labelControlGelenTahsilatBanka.Text = "Banka: " + Sayi(r[3]).ToString("N0");
                    this.labelControlOdemeNakit.Text = "Nakit: " + Sayi(r[4]).ToString("N0");
                    this.labelControlOdemeKrediKarti.Text = "Kredi Kartı: " + Sayi(r[5]).ToString("N0");
                    this.labelControlOdemeCekSenet.Text = "Çek/Senet: " + Sayi(r[6]).ToString("N0");
                    this.labelControlOdemeBanka.Text = "Banka: " + Sayi(r[7]).ToString("N0");
                    this.labelComponentTahsilat.Text = tahsilat.ToString("N0");
                    this.arcScaleComponentTahsilat.Value = OlcekliDeger(tahsilat);
                    this.labelComponentOdeme.Text = odeme.ToString("N0");
                    this.arcScaleComponentOdeme.Value = OlcekliDeger(odeme);
                }
                catch { }
            }
            catch { }
        }

        /// <summary>
        /// Ticari paketten bağımsız özet: mobilden gelen ve aktarılmamış sipariş ve tahsilatlar,
        /// onay bekleyen siparişler ve kullanıcının okunmamış bildirimleri. Arka plan iş
        /// parçacığında çalışır; okunamayan değer 0 kalır.
        /// </summary>
        void BilgileriGuncelle()
        {
            // Shared filter for pending mobile records (status 1, not yet transferred), reused for
            // both tables so orders and collections use one definition.
            string bekleyen = "DURUMU=1 AND NETSISAKTARIM IS NULL";
            int SiparisAdet = 0;
            decimal SiparisToplam = 0;
            int OnayBekleyen = 0;
            // Each read has its own try, so a failing query leaves only its own value at 0.
            try { SiparisAdet = Convert.ToInt32(sqlsorgularım.sqloku_hata_dondermeyen("COUNT(ID)", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS", bekleyen)); } catch { }
            try { SiparisToplam = Convert.ToDecimal(sqlsorgularım.sqloku_hata_dondermeyen("SUM(GENELTOP)", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS", bekleyen)); } catch { }
            // Pending orders whose ONAY is NULL or 0, which makes this a subset of SiparisAdet.
            try { OnayBekleyen = Convert.ToInt32(sqlsorgularım.sqloku_hata_dondermeyen("COUNT(ID)", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS", bekleyen + " AND ISNULL(ONAY,0)=0")); } catch { }
            this.labelControlGelenSiparis.Text = "Gelen Sipariş: " + SiparisAdet.ToString();
            this.labelControlOnayBekleen.Text = "Onay Bekleyen: " + OnayBekleyen.ToString();
            this.labelComponent1.Text = SiparisToplam.ToString("N0");
            // Uses a fixed divisor of 1000 here, unlike the Logo gauges, which follow the size
            // combo.
            this.arcScaleComponent1.Value = (float)SiparisToplam / 1000;

            int TahsilatAdet = 0;
            decimal TahsilatToplam = 0;
            try { TahsilatAdet = Convert.ToInt32(sqlsorgularım.sqloku_hata_dondermeyen("COUNT(ID)", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_TAHSILATFIS", bekleyen)); } catch { }
            try { TahsilatToplam = Convert.ToDecimal(sqlsorgularım.sqloku_hata_dondermeyen("SUM(TOPLAM)", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_TAHSILATFIS", bekleyen)); } catch { }
            this.labelControlGelenTahsilat.Text = "Gelen Tahsilat: " + TahsilatAdet.ToString();
            this.labelComponent2.Text = TahsilatToplam.ToString("N0");
            this.arcScaleComponent2.Value = (float)TahsilatToplam / 1000;

            int Okunmayan = 0;
            try
            {
                using (OtomasyonSistemleriEntities entity = new OtomasyonSistemleriEntities())
                {
                    // Read once into a local, so the query compares against a plain value.
                    int kullaniciId = FormMenu.AktifKullanici.ID;
                    // Counts this user's rows whose Okundu is anything other than true.
                    Okunmayan = entity.BildirimKullaniciOkumaDurumu.Count(b => b.KullaniciId == kullaniciId && b.Okundu != true);
                }
            }
            catch { }
            this.labelControlOkunmayanMesaj.Text = "Okunmayan Mesaj: " + Okunmayan.ToString();
        }
    }
}
