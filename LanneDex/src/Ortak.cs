#region

using System;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using SeltaNo;
#if DERLENMEZ
using LanneDex.Butce_Takip_Sistemi;
using LanneDex.BankaAktarim;
#endif
using LanneDex.DepoIsleyisSistemi;
using LanneDex.DepoOtomasyonSistemi;
using LanneDex.DisTicaret;
using LanneDex.DisTicaret.Yeni;
using LanneDex.ExceldenSiparisAktarim;
using LanneDex.ExcelReportEngine;
#if DERLENMEZ
using LanneDex.Firma_Kredi_Kartı;
using LanneDex.FinansYonetimi;
#endif
using LanneDex.GiderTakipleriFirmaKonsolu;
using LanneDex.MailEngine;
using LanneDex.ModulErp;
using LanneDex.MalzemeYonetimi;
using LanneDex.MobilRaporSistemi;
using LanneDex.OnlineMutabakat;
using LanneDex.OzelRaporGelistirme;
using LanneDex.Perakende;
using LanneDex.Raporlama_Sistemi;
using LanneDex.Raporlama_Sistemi.Allenor;
using LanneDex.Raporlama_Sistemi.Konsollar;
#if DERLENMEZ
using LanneDex.Raporlama_Sistemi.JalderioOzel;
using LanneDex.Raporlama_Sistemi.Sera;
using LanneDex.Raporlama_Sistemi.Yonetici_Raporlari;
#endif
using LanneDex.Satinalma;
using LanneDex.SatisOtomasyonSistemi;
using LanneDex.SatisOtomasyonSistemi.PrimSistemi;
using LanneDex.Tools;
using LanneDex.Uretim;
using static Kutuphanem.messageboxlarım;
using static Kutuphanem.sqlsorgularım;
using System.Data.SqlClient;
using Microsoft.VisualBasic.CompilerServices;
using System.Drawing;
using FormMesaj = Kutuphanem.detaylimesaj.FormMesaj;

#endregion

namespace LanneDex
{
    /// <summary>
    /// Shared helper for the main menu. The static method answers report-permission questions from
    /// the database. The instance method opens a module window chosen by its menu caption.
    /// </summary>
    internal class Ortak
    {
        /// <summary>
        /// Returns true only when the current user has a row in REPORT_TBL_KULLANICIYETKI for this
        /// report number and that row's YETKIVAR is true. A missing row counts as no permission.
        /// FormMenu.AktifKullanici must be set before calling, because its KullaniciAdi is read
        /// while the query is built.
        /// </summary>
        public static bool YetkiVarYok(string raporno)
        {
            var durum = false;
            // Each call creates and disposes its own context, so nothing is cached. A permission
            // change in the table shows up on the next call.
            using (var conn = new OtomasyonSistemleriEntities())
            {
                // The user is looked up again by name on every call, rather than by an ID held in
                // memory. User names are expected to identify one row; FirstOrDefault has no
                // ordering, so with several matches any one of them may be taken.
                var krdm = conn.Kullanicilar.Where(kul => kul.KullaniciAdi == FormMenu.AktifKullanici.KullaniciAdi)
                    .FirstOrDefault();
                // Matches on both the user ID and the exact report number string. With several
                // matching rows, FirstOrDefault without ordering takes whichever one the database
                // returns first.
                var yetki = conn.REPORT_TBL_KULLANICIYETKI.Where(yet => yet.KULID == krdm.ID && yet.RAPORNO == raporno)
                    .FirstOrDefault();
                if (yetki != null)
                {
                    // Compared with true, so only an explicit true grants access.
                    durum = yetki.YETKIVAR == true;
                }
                else
                {
                    durum = false;
                }
            }
            return durum;
        }
        /// <summary>
        /// Looked up by form name once, when this object is created, so an Ortak built before the
        /// main menu is open holds no menu. The main form must keep the Name "FormMenu" for the
        /// lookup to find it.
        /// </summary>
        private readonly FormMenu menu = (FormMenu)System.Windows.Forms.Application.OpenForms["FormMenu"];
        /// <summary>
        /// Opens the window that belongs to a menu caption. Each call creates a new, non-modal
        /// instance and does not check for an open one, so repeated clicks open several copies.
        /// </summary>
        public void MenuyeGit(string Aciklama)
        {
            // Under program type 3 captions can arrive with plain ASCII letters where Turkish ones
            // belong. These replacements restore them so the caption equals a case label. Example:
            // "Dinamik Satis-Alim Raporu" becomes "Dinamik Satış-Alım Raporu" and then matches
            // that case. The rewritten string is what the switch compares, so under type 3 a label
            // must be spelled the way the caption reads after all of these replacements.
            if (FormMenu.TicariProgramTuru == 3)
            {
                // string.Replace is ordinal and case-sensitive, and it replaces every occurrence
                // inside the whole caption. Only these exact fragments are converted; "satis" in
                // lower case or any word not listed is left as it came.
                Aciklama = Aciklama.Replace("Satis", "Satış");
                Aciklama = Aciklama.Replace("Mutabakatlari", "Mutabakatları");
                Aciklama = Aciklama.Replace("Karlilik", "Karlılık");
                Aciklama = Aciklama.Replace("Hesaplari", "Hesapları");
                Aciklama = Aciklama.Replace("Ayrintili", "Ayrıntılı");
                // Matches only with a capital A, so lower-case "alim" inside other words is
                // untouched.
                Aciklama = Aciklama.Replace("Alim", "Alım");
                Aciklama = Aciklama.Replace("Hizi", "Hızı");
                Aciklama = Aciklama.Replace("Siparis", "Sipariş");
                Aciklama = Aciklama.Replace("Akis", "Akış");
                Aciklama = Aciklama.Replace("Yaslandirma", "Yaşlandırma");
                Aciklama = Aciklama.Replace("Raporlari", "Raporları");
                Aciklama = Aciklama.Replace("Gelistirme", "Geliştirme");
                Aciklama = Aciklama.Replace("Fonksiyonlari", "Fonksiyonları");
                Aciklama = Aciklama.Replace("Aktarim","Aktarım");
                Aciklama = Aciklama.Replace("Fisi", "Fişi");
                Aciklama = Aciklama.Replace("Aciklama", "Açıklama");
                Aciklama = Aciklama.Replace("Diger", "Diğer");
                Aciklama = Aciklama.Replace("Islemler", "İşlemler");
                Aciklama = Aciklama.Replace("Kayitli", "Kayıtlı");
                Aciklama = Aciklama.Replace("Bazli", "Bazlı");
                Aciklama = Aciklama.Replace("Tanimlari", "Tanımları");
                Aciklama = Aciklama.Replace("Satici", "Satıcı");
                Aciklama = Aciklama.Replace("Eslemesi", "Eşlemesi");
                Aciklama = Aciklama.Replace("Detayli", "Detaylı");
                Aciklama = Aciklama.Replace("Kosullari", "Koşulları");
                Aciklama = Aciklama.Replace("Satis", "Satış");
                Aciklama = Aciklama.Replace("Yasaklari", "Yasakları");
                Aciklama = Aciklama.Replace("Gruplari", "Grupları");
                Aciklama = Aciklama.Replace("Esleme", "Eşleme");
                Aciklama = Aciklama.Replace("Dagilim", "Dağılım");
                Aciklama = Aciklama.Replace("Hizli", "Hızlı");
                Aciklama = Aciklama.Replace("Recetesi", "Reçetesi");
                Aciklama = Aciklama.Replace("Tanimlama", "Tanımlama");

            }

            // The comparison is exact and ordinal. A caption that matches no label opens nothing
            // and shows no message. All case sections of one switch share a single declaration
            // space, so every local below needs a name not used in any other case. That is why
            // keyword names carry an @ prefix, such as @as, @do, @if, @in, @is and @or.
            switch (Aciklama)
            {
#if DERLENMEZ
                case "Kredi Kartı Kayıtları":
                    // Cases that use the menu field attach the window to the main menu captured at
                    // construction, whichever form is active at the moment.
                    var f = new FormFirmaKrediKartlari {MdiParent = menu};
                    f.Show();
                    break;
                case "Kredi Kartı Fişleri":
                    var g = new FormFirmaKrediKartiFisleri {MdiParent = menu};
                    g.Show();
                    break;
                case "Kredi Kartı Hareketleri":
                    var i = new FormFirmaKrediKartiHareketleri {MdiParent = menu};
                    i.Show();
                    break;
#endif
                case "Dinamik Satış-Alım Raporu":
                    var m = new FormRaporlamaDinamikReport {MdiParent = menu};
                    m.Show();
                    break;
                case "Dinamik Satış Raporu":
                    var o = new FormRaporlamaDinamikReportSatis {MdiParent = menu};
                    o.Show();
                    break;
                case "Dinamik Alım Raporu":
                    var p = new FormRaporlamaDinamikReportAlis {MdiParent = menu};
                    p.Show();
                    break;
                case "Stok Durum Raporu":
                    // Cases that use Form.ActiveForm take the top-level form active at the moment
                    // of the call, which is not necessarily the main menu. That form has to be an
                    // MDI container, because WinForms rejects a parent that is not one.
                    // GelenRaporTuru picks the report shown by the shared filter form: 1 is used
                    // for this caption, and 2 to 6 for the other filter-form captions below.
                    var q = new FormRaporlamaFiltre
                    {
                        MdiParent = Form.ActiveForm,
                        GelenRaporTuru = 1
                    };
                    q.Show();
                    break;
                case "Satış Hareketleri Dökümü":
                    var s = new FormRaporlamaFiltre
                    {
                        MdiParent = Form.ActiveForm,
                        GelenRaporTuru = 2
                    };
                    s.Show();
                    break;
#if DERLENMEZ
                case "Cari Risk Raporu":
                    var x = new FormRaporlamaSatisRiskRaporu {MdiParent = menu};
                    x.Show();
                    break;
#endif
                case "Finans Yönetici Konsolu":
                    var ad = new FormRaporlamaYoneticiKonsoluFinans {MdiParent = menu};
                    ad.Show();
                    break;
                case "Satış Yönetici Konsolu":
                    // @ lets the keyword "as" be used as a local name.
                    var @as = new FormRaporlamaYoneticiKonsoluSatis { MdiParent = menu };
                    @as.Show();
                    break;
                case "Yönetici Konsolu Cari Hesap Bakiye":
                    var ay = new FormRaporlamaFinansBakiyeKonsolu {MdiParent = menu};
                    ay.Show();
                    break;
                case "Hareket Görmeyen Stok Listesi":
                    var by = new FormRaporlamaFiltre
                    {
                        MdiParent = Form.ActiveForm,
                        GelenRaporTuru = 3
                    };
                    by.Show();
                    break;
                case "Cari Hesap Durum Raporu":
                    var cr = new FormRaporlamaFiltre
                    {
                        MdiParent = Form.ActiveForm,
                        GelenRaporTuru = 4
                    };
                    cr.Show();
                    break;
                case "Satınalma Hareaketleri Raporu":
                    var @do = new FormRaporlamaFiltre
                    {
                        MdiParent = Form.ActiveForm,
                        GelenRaporTuru = 5
                    };
                    @do.Show();
                    break;
                case "Yönetici Konsolu Banka Durum Raporu":
                    var ex = new FormRaporlamaYoneticiFinansBankaKonsolu {MdiParent = menu};
                    ex.Show();
                    break;
#if DERLENMEZ
                case "Yönetici Konsolu Kasa Durum Raporu":
                    var id = new FormRaporlamaYoneticiFinansKasaKonsolu {MdiParent = menu};
                    id.Show();
                    break;
                case "Ba-Bs Mutabakat Raporu":
                    var @if = new FormRaporlamaBaBs {MdiParent = menu};
                    @if.Show();
                    break;
#endif
                case "Henkel Özel İskonto Dönüş Raporu":
                    var ih = new FormOzelRaporOzelHenkelIade {MdiParent = menu};
                    ih.Show();
                    break;
#if DERLENMEZ
                case "Girişim Özel İskoto Dönüş Raporu":
                    var il = new FormOzelRaporGirisimDonus {MdiParent = menu};
                    il.Show();
                    break;
                case "Colgate Özel İskoto Dönüş Raporu":
                    var im = new FormOzelRaporColgateDonus {MdiParent = menu};
                    im.Show();
                    break;
                case "Nivea Özel İskoto Dönüş Raporu":
                    var @in = new FormOzelRaporNiveaDonus {MdiParent = menu};
                    @in.Show();
                    break;
                case "Dashboard Görüntüleyici":
                    var @is = new FormDashBoardlar {MdiParent = menu};
                    @is.Show();
                    break;
                case "DashBoard Dizayn Edici":
                    var kg = new FormDashboardDesinger {MdiParent = menu};
                    kg.Show();
                    break;
#endif
                case "Yönetici Konsolu Stok Durum Raporu":
                    var no = new FormRaporlamaYoneticiKonsoluStokLogo { MdiParent = menu };
                    no.Show();
                    break;
#if DERLENMEZ
                case "Alınan Hizmet Faturaları":
                    var on = new FormAlinanHizmetFaturalari {MdiParent = menu};
                    on.Show();
                    break;
                case "Satınalma Ve Fiyat Formu":
                    var @or = new FormSatinalmaFormlari {MdiParent = menu};
                    @or.Show();
                    break;
#endif
                case "Malzeme Hızlı Kayıt Güncelleme":
                    var pt = new FormMalzemeHizliKayitGuncelleme {MdiParent = menu};
                    pt.Show();
                    break;
                case "Ambarlara Göre Stok Durum Raporu":
                    var rb = new FormRaporlamaFiltre
                    {
                        MdiParent = menu,
                        GelenRaporTuru = 6
                    };
                    rb.Show();
                    break;
                case "Gelen Siparişler":
                    var rd = new FormGelenSiparisler {MdiParent = menu};
                    rd.Show();
                    break;
#if DERLENMEZ
                case "Gelen Tahsilatlar":
                    var sp = new FormGelenTahsilat {MdiParent = menu};
                    sp.Show();
                    break;
                case "Gelen Faturalar":
                    var vd = new FormGelenFatura {MdiParent = menu};
                    vd.Show();
                    break;
#endif
                case "Müşteri İnceleme":
                    var xs = new FormMusteriIncele {MdiParent = menu};
                    xs.Show();
                    break;
#if DERLENMEZ
                case "Satıcı Rut Tanımları":
                    var add = new FormSaticiRutTanimlari {MdiParent = menu};
                    add.Show();
                    break;
                case "Marka Resim Yönetimi":
                    var adi = new FormUrunMarkaYonetimi {MdiParent = menu};
                    adi.Show();
                    break;
                case "Malzeme Resim Yönetimi":
                    var ana = new FormUrunYonetimi {MdiParent = menu};
                    ana.Show();
                    break;
                case "Satış Kampanyaları":
                    var and = new FormKampanyaKayitlari {MdiParent = menu};
                    and.Show();
                    break;
#endif
                case "Satış Koşulları":
                    var apt = new FormKosulKayitlari {MdiParent = menu};
                    apt.Show();
                    break;
#if DERLENMEZ
                case "Satış Hedefleri":
                    var arg = new FormHedefler {MdiParent = menu};
                    arg.Show();
                    break;
                case "Mesajlar":
                    var brm = new FormMesajlar {MdiParent = menu};
                    brm.Show();
                    break;
#endif
                case "Hedef Raporları":
                    var btn = new FormHedefRaporFiltresi {MdiParent = menu};
                    btn.Show();
                    break;
#if DERLENMEZ
                case "Sipariş Onaylama":
                    var cek = new FormGelenSiparisOnayi {MdiParent = menu};
                    cek.Show();
                    break;
                case "Yönetici Konsolu Tahsilat":
                    var cmd = new FormYoneticiKonsoluTahsilat {MdiParent = menu};
                    cmd.Show();
                    break;
#endif
                case "Yönetici Konsolu Sipariş":
                    var crm = new FormYoneticiKonsolu {MdiParent = menu};
                    crm.Show();
                    break;
#if DERLENMEZ
                case "Cari Hesap Yönetimi":
                    var day = new FormCariHesapYonetimi {MdiParent = menu};
                    day.Show();
                    break;
                case "Hızlı Sipariş Fişleri":
                    // Qualified with its namespace so the class name cannot be confused with a
                    // same-named type from the imported namespaces.
                    var det = new Satis.FormSatisFormlari {MdiParent = menu};
                    det.Show();
                    break;
                case "Mobil Veritabanı Güncelleme":
                    var dev = new FormMobilVeritabaniGuncelleme {MdiParent = menu};
                    dev.Show();
                    break;
                case "Kasalar":
                    var eni = new FormKasalar {MdiParent = menu};
                    eni.Show();
                    break;
#endif
                case "Wincor Kasa Aktarım":
                    var enj = new FormWincorAktarim {MdiParent = menu};
                    enj.Show();
                    break;
#if DERLENMEZ
                case "Kasiyerler":
                    var enk = new FormKasiyerler {MdiParent = menu};
                    enk.Show();
                    break;
                case "Lokasyonlar":
                    var enl = new FormLokasyonlar {MdiParent = menu};
                    enl.Show();
                    break;
                case "Parçalı Senet Takibi":
                    var enm = new FormParcaliSenetler {MdiParent = menu};
                    enm.Show();
                    break;
                case "Perakende Satınalma Formları":
                    var enn = new FormPerakendeSatinalmaFormlari {MdiParent = menu};
                    enn.Show();
                    break;
                case "Etiket Basım":
                    var eno = new FormMalzemeOtoEtiketBasim {MdiParent = menu};
                    eno.Show();
                    break;
                case "Fiyat Farkı Kontrolü Ve Eşleştirme":
                    var enp = new FormPerakendeFiyatFarkiTakibi {MdiParent = menu};
                    enp.Show();
                    break;
                case "Nakit Akış Raporu Kasa":
                    var enq = new FormNakitAkisiKasa {MdiParent = menu};
                    enq.Show();
                    break;
                case "Ayrıntılı Tahsil Edilecekler Raporu":
                    // Program types 1 and 2 open the ...Logo form. Every other type, including 3,
                    // opens the generic report.
                    if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
                    {
                        var evb = new FormCariHesapTahsilEdileceklerRaporuLogo { MdiParent = menu };
                        evb.Show();
                    }
                    else
                    {
                        var evc = new FormRaporlamaCariTahsilatDokumu {MdiParent = menu};
                        evc.Show();
                    }
                    break;
                case "Cari Hesap Extresi":
                    // Same split as the receivables report: types 1 and 2 get FormLogoCariExtre,
                    // all others get FormRaporlamaCariExtre.
                    if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
                    {
                        var eve = new FormLogoCariExtre { MdiParent = menu };
                        eve.Show();
                    }
                    else
                    {
                        var evf = new FormRaporlamaCariExtre { MdiParent = menu };
                        evf.Show();
                    }

                    break;
                case "Stok Yönetici Konsolu":
                    var enr = new FormRaporlamaYoneticiKonsoluStokNetsis {MdiParent = menu};
                    enr.Show();
                    break;
                case "Hesap Mutabakat Raporu":
                    var ens = new FormRaporlamaCariMutaBakat {MdiParent = menu};
                    ens.Show();
                    break;
                case "Perakende Mağaza Sayım Oturumları":
                    var ent = new FormPerakendeSayimFisleri {MdiParent = menu};
                    ent.Show();
                    break;
#endif
                case "Alım İade Faturası Miktar Fifo Girisleri":
                    var enu = new FormOzelRaporOzelHenkelIade {MdiParent = menu};
                    enu.Show();
                    break;
#if DERLENMEZ
                case "Malzeme Yönetimi":
                    var env = new FormPerakendeMalzemeler {MdiParent = menu};
                    env.Show();
                    break;
                case "Sözleşmeler":
                    var enw = new FormSozlesmeler {MdiParent = menu};
                    enw.Show();
                    break;
                case "Hedef Ürün Grup Yönetimi":
                    var enx = new FormUrunGrupYonetimi {MdiParent = menu};
                    enx.Show();
                    break;
                case "Satış Otomasyon Sistemi":
                    // "Satış Otomasyon Sistemi" and "Konsolu Görüntüle" open the same console
                    // form.
                    var eny = new FormSatisOtomasyonKonsolu {MdiParent = menu};
                    eny.Show();
                    break;
                case "Konsolu Görüntüle":
                    var enz = new FormSatisOtomasyonKonsolu {MdiParent = menu};
                    enz.Show();
                    break;
#endif
                case "Satıcı Bilgi Ekranı":
                    var eoa = new FormSaticiIncele {MdiParent = menu};
                    eoa.Show();
                    break;
                case "Müşteri Bilgi Ekranı":
                    // Same form as "Müşteri İnceleme"; both captions lead here.
                    var eob = new FormMusteriIncele {MdiParent = menu};
                    eob.Show();
                    break;
                case "Logo Cari Hesap Risk Onarımı":
                    var eoc = new FormLogoRiskOnarim {MdiParent = menu};
                    eoc.Show();
                    break;
#if DERLENMEZ
                case "Netsis Excelden Veri Aktarım":
                    var eod = new FormAktarimExcel {MdiParent = menu};
                    eod.Show();
                    break;
#endif
                case "Sevkiyat Raporlar":
                    // IsMdiContainer is cleared before MdiParent is assigned. Object initializer
                    // assignments run in the order written, so each of these forms is made a plain
                    // window before it is attached as a child. Keep that order in the cases below
                    // that do the same.
                    var eoe = new FormSevkiyatRaporlari {IsMdiContainer = false, MdiParent = menu};
                    eoe.Show();
                    break;
#if DERLENMEZ
                case "Şöför Hesapları":
                    var eof = new FormSoforHesaplari {IsMdiContainer = false, MdiParent = menu};
                    eof.Show();
                    break;
#endif
                case "Dönen Satış Faturaları":
                    var eog = new FormDonenFaturalar {IsMdiContainer = false, MdiParent = menu};
                    eog.Show();
                    break;
#if DERLENMEZ
                case "İlgili Sevkiyat Satış Faturası Kaynaklı İade Faturaları":
                    var eoh = new FormSevkiyattanDonenIadeFaturalar {IsMdiContainer = false, MdiParent = menu};
                    eoh.Show();
                    break;
#endif
                case "Araçta Eksik Çıkan Ürün Tutanakları":
                    var eoi = new FormAracEksikCikanUrunler {IsMdiContainer = false, MdiParent = menu};
                    eoi.Show();
                    break;
#if DERLENMEZ
                case "Araçta Fazla Çıkan Ürün Tutanakları":
                    var eoj = new FormAracFazlaCikanUrunler {IsMdiContainer = false, MdiParent = menu};
                    eoj.Show();
                    break;
                case "Palet Takip Sistemi":
                    var eok = new FormPaletTakip {IsMdiContainer = false, MdiParent = menu};
                    eok.Show();
                    break;
                case "Müşteriye Borçlanma Tutanakları":
                    var eol = new FormMusteriBorclarimizUrunler {IsMdiContainer = false, MdiParent = menu};
                    eol.Show();
                    break;
                case "Müşteriden Alacak Ürün Tutanakları":
                    var eom = new FormMusteridenAlacagimizUrunler {IsMdiContainer = false, MdiParent = menu};
                    eom.Show();
                    break;
                case "Firma Namına Sevkler":
                    var eon = new FormFirmaNamaSevkFaturalari {IsMdiContainer = false, MdiParent = menu};
                    eon.Show();
                    break;
                case "Proforma Takip":
                    var eoo = new FormProformaTakip {IsMdiContainer = false, MdiParent = menu};
                    eoo.Show();
                    break;
                case "Depoya Gelen Mal Alım Araçları":
                    var eop = new FormGelenAraclar {IsMdiContainer = false, MdiParent = menu};
                    eop.Show();
                    break;
                case "Performans Raporu":
                    var eoq = new FormPerformansRaporu {IsMdiContainer = false, MdiParent = menu};
                    eoq.Show();
                    break;
                case "Numara Şablonları":
                    // Both DepoIsleyisSistemi and SatisOtomasyonSistemi define a FormNumaraSablon
                    // and both namespaces are imported. The namespace prefix chooses which one
                    // opens; without it the name would be ambiguous.
                    var eor = new DepoIsleyisSistemi.FormNumaraSablon {IsMdiContainer = false, MdiParent = menu};
                    eor.Show();
                    break;
                case "Dinamik Sevkiyat Raporu":
                    var eos = new FormDinamikSevkiyatRaporu {IsMdiContainer = false, MdiParent = menu};
                    eos.Show();
                    break;
                case "Sipariş Aktarım Numara Şablonu":
                    // The FormNumaraSablon from SatisOtomasyonSistemi, distinct from the warehouse
                    // one above.
                    var eot = new SatisOtomasyonSistemi.FormNumaraSablon {IsMdiContainer = false, MdiParent = menu};
                    eot.Show();
                    break;
                case "Satıcı Günlük Rut Performansı":
                    var eou = new FormCariHesapRut {IsMdiContainer = false, MdiParent = menu};
                    eou.Show();
                    break;
                case "Logo Malzeme Fişi Fiyatları Ortalama Değerleri Atama":
                    var eov = new FormLogoMalzemeFisiMaliyetAtamasi { MdiParent = menu };
                    eov.Show();
                    break;
#endif
                case "Karlılık Analizi":
                    var eow = new FormKarlilikAnalizi { MdiParent = menu };
                    eow.Show();
                    break;
#if DERLENMEZ
                case "Dinamik Alınan Hizmet Raporu":
                    var eox = new FormRaporlamaDinamikReportAlinanHizmet { MdiParent = Form.ActiveForm };
                    eox.Show();
                    break;
#endif
                case "Dinamik Satış Raporu 2 Firma Birleştirme":
                    var eoy = new FormRaporlamaDinamikReport2Firma { MdiParent = Form.ActiveForm };
                    eoy.Show();
                    break;
#if DERLENMEZ
                case "Gelen Malzeme Fişleri":
                    var eoz = new FormGelenMalzemeFis { MdiParent = Form.ActiveForm };
                    eoz.Show();
                    break;
                case "Plasiyer Haftalık Rut Ciro Değerlendirme":
                    var epa = new FormHaftalikZiyaretAnalizi { MdiParent = Form.ActiveForm };
                    epa.Show();
                    break;
                case "Plasiyer Günlük Rut Değerlendirme":
                    var epb = new FormGunlukZiyaretAnalizi { MdiParent = Form.ActiveForm };
                    epb.Show();
                    break;
#endif
                case "Cari Hesap Yaşlandırma Analizi":
                    var epc = new FormYaslandirmaAnalizi { MdiParent = Form.ActiveForm };
                    epc.Show();
                    break;
#if DERLENMEZ
                case "Cari Hesap Mutabakatları Online":
                    var epd = new FormOnlineCariHesapMutabakatlari { MdiParent = Form.ActiveForm };
                    epd.Show();
                    break;
                case "Fiyat Farkı Alınan Hizmet Bütçe Mutabakatları":
                    var epe = new FormOnlineFiyatFarkiMutabakatlari { MdiParent = Form.ActiveForm };
                    epe.Show();
                    break;
                case "Nakit Ve Evrak Giriş Kontrolü":
                    var epf = new FormNakitVeEvrakGirisi { MdiParent = Form.ActiveForm };
                    epf.Show();
                    break;
                case "Dinamik Verilen Hizmet Raporu":
                    var epg = new FormRaporlamaDinamikReportVerilenHizmet { MdiParent = Form.ActiveForm };
                    epg.Show();
                    break;
                case "Banka Hesapları Kontrolü":
                    var eph = new FormBankaHesaplari { MdiParent = Form.ActiveForm };
                    eph.Show();
                    break;
#endif
                case "Email Rapor Görev Listesi":
                    var epi = new FormMailGorevleri { MdiParent = Form.ActiveForm };
                    epi.Show();
                    break;
#if DERLENMEZ
                case "Kasa Bakiye Girişleri Ve Çıkışları":
                    var epj = new FormKasaKontrol { MdiParent = Form.ActiveForm };
                    epj.Show();
                    break;
#endif
                case "Yükleme Emirleri":
                    var epk = new FormYuklemeEmirleri { MdiParent = Form.ActiveForm };
                    epk.Show();
                    break;
#if DERLENMEZ
                case "Lot Hareketleri":
                    var epl = new FormLotHareketleri { MdiParent = Form.ActiveForm };
                    epl.Show();
                    break;
                case "Lotlar":
                    var epm = new FormLotlar { MdiParent = Form.ActiveForm };
                    epm.Show();
                    break;
                case "Stok Analiz,Devir Hızı Ve Öneri Sipariş Raporu":
                    var epn = new FormSatinalmaOtomatikAlimSiparis { MdiParent = Form.ActiveForm };
                    epn.Show();
                    break;
                case "Lotlu Hızlı Üretim":
                    var epo = new FormHizliLotUretimleri { MdiParent = Form.ActiveForm };
                    epo.Show();
                    break;
                case "Hammadde Lotları":
                    var epp = new FormLotlarHammadde { MdiParent = Form.ActiveForm };
                    epp.Show();
                    break;
                case "Cari Rotası":
                    var epq = new FormGenelCariRota { MdiParent = Form.ActiveForm };
                    epq.Show();
                    break;
                case "İl Ve İlçelere Göre Bekleyen Sevk Edilecek Siparişler":
                    var epr = new FormililceBekleyen { MdiParent = Form.ActiveForm };
                    epr.Show();
                    break;
                case "Adresleme Bölümleri":
                    var eps = new FormAdreslemeBolumleri { MdiParent = Form.ActiveForm };
                    eps.Show();
                    break;
                case "Sevkiyat Bölgeleri":
                    var ept = new FormBolge { MdiParent = Form.ActiveForm };
                    ept.Show();
                    break;
                case "Sayım - Dönem Sonu":
                    var epu = new FormDonemSonSayimFis { MdiParent = Form.ActiveForm };
                    epu.Show();
                    break;
                case "Sayım - Stoklu":
                    var epv = new FormSayimStokluIsle { MdiParent = Form.ActiveForm };
                    epv.Show();
                    break;
                case "Malzeme Güncellemelerini İşle":
                    var epw = new FormUrunGuncellemeIsle { MdiParent = Form.ActiveForm };
                    epw.Show();
                    break;
                case "Ürün Barkod Yazdırma":
                    var epx = new FormBarkodYazdirma { MdiParent = Form.ActiveForm };
                    epx.Show();
                    break;
                case "Toplama Durumları":
                    var epy = new FormAracToplamaDurumlari { MdiParent = Form.ActiveForm };
                    epy.Show();
                    break;
                case "Yükleme Durumları":
                    var epz = new FormAracYuklemeDurumlari { MdiParent = Form.ActiveForm };
                    epz.Show();
                    break;
                case "Satış İrsaliyeleri":
                    var eqa = new FormSatisIrsaliyeleri { MdiParent = Form.ActiveForm };
                    eqa.Show();
                    break;
                case "Satış Faturaları":
                    var eqb = new FormSatisFaturalari { MdiParent = Form.ActiveForm };
                    eqb.Show();
                    break;
                case "Raf Yönetimi":
                    var eqc = new FormDepoRafDurumu { MdiParent = Form.ActiveForm };
                    eqc.Show();
                    break;
#endif
                case "Mail Engine Servis Kurulumu":
                    var eqd = new FormMailServiceSetup { MdiParent = Form.ActiveForm };
                    eqd.Show();
                    break;
#if DERLENMEZ
                case "Malzeme Alımlarından Hammede Lotu Oluşturma":
                    var eqe = new FormLotAlimdanYeniOlustur { MdiParent = Form.ActiveForm };
                    eqe.Show();
                    break;
                case "Lot Hareketleri Hammadde":
                    var eqf = new FormLotHareketleriHammadde { MdiParent = Form.ActiveForm };
                    eqf.Show();
                    break;
                case "Cari Hesap Konsolu":
                    var eqg = new FormCariHesapAnalizi { MdiParent = Form.ActiveForm };
                    eqg.Show();
                    break;
#endif
                case "Tetiklemeli Email Rapor Görev Listesi":
                    var eqh = new FormMailTetiklemeliGorevleri { MdiParent = Form.ActiveForm };
                    eqh.Show();
                    break;
#if DERLENMEZ
                case "Email Parametreleri":
                    var eqi = new FormEmailParametresi { MdiParent = Form.ActiveForm };
                    eqi.Show();
                    break;
#endif
                case "Ncr Kasa Aktarım":
                    var eqj = new FormNcrAktarim { MdiParent = Form.ActiveForm };
                    eqj.Show();
                    break;
#if DERLENMEZ
                case "Logo Panodan Fatura Aktarım-1":
                    var eqk = new FormFaturaAktarimPano { MdiParent = Form.ActiveForm };
                    eqk.Show();
                    break;
                case "Mal Alım Faturalarının Masraf Yansıtması":
                    var eql = new FormSatinalmaMasrafYansitmasi { MdiParent = Form.ActiveForm };
                    eql.Show();
                    break;
                case "Hızlı Üretim":
                    var eqm = new FormHizliUretim { MdiParent = Form.ActiveForm, gelenid = 0, uretimasamasindan = true };
                    eqm.Show();
                    break;
                case "Hizli Üretim Fişleri":
                case "Hızlı Üretim Fişleri":
                    var eqn = new FormHizliUretimler { MdiParent = Form.ActiveForm };
                    eqn.Show();
                    break;
#endif
                case "Yönetici Raporları":

                    break;
#if DERLENMEZ
                case "Netsis Kasa Muhasebe Fişi Açıklama Revize Etme":
                    var eqo = new FormNetsisKasaAciklamasiRevize { MdiParent = Form.ActiveForm };
                    eqo.Show();
                    break;
#endif
                case "Samsung Sellin-SellOut-Inventory Raporu":
                    var eqp = new FormAllenorOzelSamsungHaftalikCikisGirisStokRaporu { MdiParent = Form.ActiveForm };
                    eqp.Show();
                    break;
#if DERLENMEZ
                case "Logo Panodan Tahsilat Aktarım-1":
                    var eqq = new FormTahsilatAktarimPano { MdiParent = Form.ActiveForm };
                    eqq.Show();
                    break;
#endif
                case "Excel Rapor Geliştirme":
                    var eqr = new FormExcelReportEngine { MdiParent = Form.ActiveForm };
                    eqr.Show();
                    break;
#if DERLENMEZ
                case "Excel Raporları":
                    var eqs = new FormExcelEngineReports { MdiParent = Form.ActiveForm };
                    eqs.Show();
                    break;
                case "Mal Alım Kabul (Ürün Kabul)":
                    // One form serves both goods-receipt captions. gelen_malalim is true here and
                    // false for the return receipt below.
                    var eqt = new FormMalKabul { MdiParent = Form.ActiveForm, gelen_malalim = true };
                    eqt.Show();
                    break;
                case "İade Alım Kabul (Ürün Kabul)":
                    // Same form as the goods receipt above, opened with gelen_malalim false.
                    var equ = new FormMalKabul { MdiParent = Form.ActiveForm, gelen_malalim = false };
                    equ.Show();
                    break;
#endif
                case "Tüm Yüklenmemiş Durumda Olan Yüklemeleri Temizle":
                    // The delete runs only after the user answers Yes. Any other answer leaves the
                    // table untouched.
                    if (System.Windows.Forms.MessageBox.Show("Dikkat Tüm Yüklenmemiş  Durumda Olan Yüklemeler Silinecek!", "Dikkat",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        var komut = new SqlCommand();
                        // The table is addressed with a three-part name, using the database name
                        // held in FormMenu.DepoOtomasyonSistemiSqlDatabase. Only rows whose
                        // YUKLEME_DURUM is 0 are removed; rows with any other status stay.
                        komut.CommandText =
                            " DELETE FROM " + FormMenu.DepoOtomasyonSistemiSqlDatabase +
                            ".DBO.TBL_MOBIL_YUKLEMELER WHERE YUKLEME_DURUM=0 ";
                        // The completion message appears only when the helper reports success. Any
                        // other result adds no message here.
                        if (sqlkomutcalistir_komut_nesne_islem_durumu(komut, true))
                        {
                            bilgi_mesaj("İşlem Tamamlandı.", "Tamam.");
                        }
                    }

                    break;
                case "Satış Geçen Yıl Mukayese Konsolu":
                    var eqv = new FormRaporlamaYoneticiKonsoluSatisMukayese { MdiParent = Form.ActiveForm };
                    eqv.Show();
                    break;
#if DERLENMEZ
                case "Hedef Belirleme Raporu":
                    var eqw = new FormHedefTanimlamaFiltresi { MdiParent = Form.ActiveForm };
                    eqw.Show();
                    break;
                case "Malzeme Üretim Reçetesi Takibi":
                    var eqx = new FormMalzemeReceteTakip { MdiParent = Form.ActiveForm };
                    eqx.Show();
                    break;
                case "Mal Alım Faturalarının Masraf Yansıtması Geri Alma":
                    var eqy = new FormMasrafYansitmaSil { MdiParent = Form.ActiveForm };
                    eqy.Show();
                    break;
                case "Samsung Stok Yaşlandırma Analizi":
                    var eqz = new FormStokYaslandirma { MdiParent = Form.ActiveForm };
                    eqz.Show();
                    break;
                case "Panodan Hızlı Lot Hareket Aktarımı":
                    var era = new FormLotExcelSayim { MdiParent = Form.ActiveForm };
                    era.Show();
                    break;
                case "Dinamik Konsollar":
                    var erb = new FormDinamikKonsolList { MdiParent = Form.ActiveForm };
                    erb.Show();
                    break;
                case "Cari Hesaplar Hesap Kapatma Tarihi Analizi":
                    var erc = new FormCariHesapBorcKapatmaTarihAnalizi { MdiParent = Form.ActiveForm };
                    erc.Show();
                    break;
                case "Sayım-Paletli":
                    var erd = new FormPaletliSayimlar { MdiParent = Form.ActiveForm };
                    erd.Show();
                    break;
#endif
                case "Otomatik Özel Hesap Kapatma":
                    var ere = new FormOtoOzelHesapKapatmaLogo { MdiParent = Form.ActiveForm };
                    ere.Show();
                    break;
#if DERLENMEZ
                case "Kayıtlı Email Hesapları":
                    var erf = new FormEmailHesaplari { MdiParent = Form.ActiveForm };
                    erf.Show();
                    break;
                case "Samsung Maliyet Raporu":
                    var erg = new FormSamsungMaliyet { MdiParent = Form.ActiveForm };
                    erg.Show();
                    break;
                case "Samsung Ürün Bazlı Satıştan Dönüş Takibi":
                    var erh = new FormSamsungAdetBasiDonus { MdiParent = Form.ActiveForm };
                    erh.Show();
                    break;
                case "Samsung Segment Hedef Ve Oran Tanımları":
                    var eri = new FormSegmentTanimlari { MdiParent = Form.ActiveForm };
                    eri.Show();
                    break;
                case "Satış İşlemi":
                    var erj = new FormHizliSatisBarkod { MdiParent = Form.ActiveForm };
                    erj.Show();
                    break;
                case "Hızlı Satış (POS)":
                    var erk = new FormPosAnaMenu { MdiParent = Form.ActiveForm };
                    erk.Show();
                    break;
#endif
                case "Firma Konsolu":
                    var erl = new FormFirmalarMain { MdiParent = Form.ActiveForm };
                    erl.Show();
                    break;
#if DERLENMEZ
                case "Gider Kayıtları-Araç Tanımları":
                    var erm = new FormAracTanimlari { MdiParent = Form.ActiveForm };
                    erm.Show();
                    break;
                case "Gider Kayıtları-Personel Tanımları":
                    var ern = new FormPersonelTanimlari { MdiParent = Form.ActiveForm };
                    ern.Show();
                    break;
                case "Gider Kayıtları":
                    var ero = new FormGiderKalemleri { MdiParent = Form.ActiveForm };
                    ero.Show();
                    break;
                case "Ticari Paket Bağımsız Gider Girişi":
                    var erp = new FormGiderKayitlari { MdiParent = Form.ActiveForm };
                    erp.Show();
                    break;
                case "Fiyat Farkı Faturaları":
                    var erq = new FormFiyatFarkiFaturalari { MdiParent = Form.ActiveForm };
                    erq.Show();
                    break;
                case "Firma Gider Raporları":
                    var err = new FormGiderRaporlari { MdiParent = Form.ActiveForm };
                    err.Show();
                    break;
                case "Ticari Paket Gider Eşleştirme":
                    var ers = new FormGiderKaydiTicariPaketAl { MdiParent = Form.ActiveForm };
                    ers.Show();
                    break;
                case "Şube Konsolu":
                    var ert = new FormSubelerMain { MdiParent = Form.ActiveForm };
                    ert.Show();
                    break;
                case "Brüt Fiyat Listesi":
                    var eru = new FormFiyatListesi { MdiParent = Form.ActiveForm };
                    eru.Show();
                    break;
                case "Alınan Hizmet Fatura Hareketleri":
                    var erv = new FormAlinanHizmetFaturaDetaylari { MdiParent = Form.ActiveForm };
                    erv.Show();
                    break;
                case "Netsis Diğer İşlemler":
                    var erw = new FormNetsisTools { MdiParent = Form.ActiveForm };
                    erw.Show();
                    break;
                case "Logo Fatura Detay Takibi":
                    var erx = new FormFaturaDetay { MdiParent = Form.ActiveForm };
                    erx.Show();
                    break;
                case "Excel Siparis Aktarim Ayarları":
                case "Excel Sipariş Aktarım Ayarları":
                    var ery = new Frm_Diger_Ayar { MdiParent = Form.ActiveForm };
                    ery.Show();
                    break;
                case "Excel Sipariş Havuzu":
                    var erz = new FormSiparisHavuzu { MdiParent = Form.ActiveForm };
                    erz.Show();
                    break;
#endif
                case "Malzeme Eşleştirme 1- Sincap":
                    var esa = new Frm_malzeme_eslestirme { MdiParent = Form.ActiveForm };
                    esa.Show();
                    break;
#if DERLENMEZ
                case "Sipariş Aktarım 1- Sincap":
                    var esb = new Frm_aktarim { MdiParent = Form.ActiveForm };
                    esb.Show();
                    break;
                case "Malzeme Eşleştirme 2-Dorteria":
                    var esc = new Frm_malzeme_eslestirme2 { MdiParent = Form.ActiveForm };
                    esc.Show();
                    break;
#endif
                case "Sipariş Aktarım 2-Dorteria":
                    var esd = new Frm_aktarim2 { MdiParent = Form.ActiveForm };
                    esd.Show();
                    break;
#if DERLENMEZ
                case "Emanet Takibi (Parçalı Sevk)":
                    var ese = new FormEmanetTakibiFaturalar { MdiParent = Form.ActiveForm };
                    ese.Show();
                    break;
                case "Emanet Sevkiyatı":
                    var esf = new FormEmanetSevkiyati { MdiParent = Form.ActiveForm };
                    esf.Show();
                    break;
#endif
                case "Yönetici Konsolu Finans Denge Raporu":
                    var esg = new FormYoneticiKonsoluFinansDenge { MdiParent = Form.ActiveForm };
                    esg.Show();
                    break;
#if DERLENMEZ
                case "Yönetici Konsolu Hedef Raporu":
                    var esh = new FormYoneticiKonsoluHedef { MdiParent = Form.ActiveForm };
                    esh.Show();
                    break;
                case "Ticari Paket Fiyat Farkı Eşleştirme-Kesilen-Alınan":
                    var esi = new FormFiyatFarkiTicariPaketAl { MdiParent = Form.ActiveForm };
                    esi.Show();
                    break;
#endif
                case "Satış Temsilcisi Taımları Ve Parametreler":
                    var esj = new FormSatisTemsilcisiKayitlari { MdiParent = Form.ActiveForm };
                    esj.Show();
                    break;
                case "Prim Tanımları":
                    var esk = new FormPrimTanimlari { MdiParent = Form.ActiveForm };
                    esk.Show();
                    break;
                case "Dinamik Yükleme Raporu":
                    var esl = new FormDinamikYuklemeRaporu { MdiParent = Form.ActiveForm };
                    esl.Show();
                    break;
#if DERLENMEZ
                case "Logo Panodan Sipariş Aktarım":
                    var esm = new FormSiparisAktarimPano { MdiParent = Form.ActiveForm };
                    esm.Show();
                    break;
#endif
                case "Üretim Siparişleri":
                    var esn = new FormUretimSiparisleri { MdiParent = Form.ActiveForm };
                    esn.Show();
                    break;
                case "Makineler":
                    var eso = new FormMakineler { MdiParent = Form.ActiveForm };
                    eso.Show();
                    break;
#if DERLENMEZ
                case "Personeller":
                    var esp = new FormPersoneller { MdiParent = Form.ActiveForm };
                    esp.Show();
                    break;
#endif
                case "Üretim İzleme Ve Hareketler":
                    var esq = new FormUretimIsEmirleri { MdiParent = Form.ActiveForm };
                    esq.Show();
                    break;
#if DERLENMEZ
                case "Banka Aktarım":
                    var esr = new FormBankaAktarim { MdiParent = Form.ActiveForm };
                    esr.Show();
                    break;
                case "Banka Aktarım Eşleştirme Tanımları":
                    var ess = new FormBankaEslestirme { MdiParent = Form.ActiveForm };
                    ess.Show();
                    break;
#endif
                case "Prim Raporu":
                    var est = new FormPrimTanimYeni { MdiParent = Form.ActiveForm, gelenrapor = true };
                    est.Show();
                    break;
#if DERLENMEZ
                case "Ayrıntılı Tahsil Edilecekler Raporu Devir Öncesi":
                    var esu = new FormRaporlamaCariTahsilatDokumu2Firma { MdiParent = Form.ActiveForm };
                    esu.Show();
                    break;
                case "Malzeme Eşleştirme 3- Galrelia":
                    var esv = new Frm_malzeme_eslestirme3 { MdiParent = Form.ActiveForm };
                    esv.Show();
                    break;
                case "Sipariş Aktarım 3-Galrelia":
                    var esw = new Frm_aktarimGalrelia { MdiParent = Form.ActiveForm };
                    esw.Show();
                    break;
                case "Üretim Planlama":
                    var esx = new FormUretimPlani { MdiParent = Form.ActiveForm };
                    esx.Show();
                    break;
                case "Üretim Hattı Ve Aşamaları":
                    var esy = new FormUretimHattiAsamalari { MdiParent = Form.ActiveForm };
                    esy.Show();
                    break;
                case "Ba Bs Mutabakatları Online":
                    var esz = new FormOnlineBaBsMutabakatlari { MdiParent = Form.ActiveForm };
                    esz.Show();
                    break;
                case "Entegre Sipariş Risk Analizi":
                    var eta = new FormEntegreSiparisRiskAnalizi { MdiParent = Form.ActiveForm };
                    eta.Show();
                    break;
                case "Stok Durum Konsolu Depo Dokunmatik":
                    var etb = new FormStokDurumuDokunmatik { MdiParent = Form.ActiveForm };
                    etb.Show();
                    break;
                case "Üretim Teklifleri (Proforma Fatura)":
                    var etc = new FormUretimTeklifleri { MdiParent = Form.ActiveForm };
                    etc.Show();
                    break;
                case "Excel Rapor Özel Fonksiyonları":
                    var etd = new FormExcelEngineOzelFonksiyonListesi { MdiParent = Form.ActiveForm };
                    etd.Show();
                    break;
                case "Sevkiyat Araçları":
                    var ete = new FormAraclar { MdiParent = Form.ActiveForm };
                    ete.Show();
                    break;
                case "Cari Hesaplar":
                    var etf = new FormCariHesaplarKonsoluLogo { MdiParent = Form.ActiveForm };
                    etf.Show();
                    break;
                case "Dib Belgeleri":
                    var etg = new FormDibBelgeleri { MdiParent = Form.ActiveForm };
                    etg.Show();
                    break;
                case "Dib Belge Detayları":
                    var eth = new FormDibBelgeDetaylari { MdiParent = Form.ActiveForm };
                    eth.Show();
                    break;
                case "Logo Efatura Durum Değişiklik Güncelleme":
                    var eti = new FormLogoEfaturaDurumu { MdiParent = Form.ActiveForm };
                    eti.Show();
                    break;
                case "İhracat Fişleri":
                    var etj = new FormihracatFisleri { GelenDurumKapali = -1, MdiParent = Form.ActiveForm };
                    etj.Show();
                    break;
#endif
                case "İhracat Üretim Siparişleri":
                    // Opens the same production-orders form as "Üretim Siparişleri", under the
                    // export menu caption.
                    var etk = new FormUretimSiparisleri { MdiParent = Form.ActiveForm };
                    etk.Show();
                    break;
#if DERLENMEZ
                case "Malzeme Yabancı Dil":
                    var etl = new FormMalzemelerCokluDil { MdiParent = Form.ActiveForm };
                    etl.Show();
                    break;
#endif
                case "Satış Yönetici Konsolu 2":
                    var etm = new FormRaporlamaYoneticiKonsoluSatis2 { MdiParent = Form.ActiveForm };
                    etm.Show();
                    break;
#if DERLENMEZ
                case "Stok Konsolu":
                    var etn = new FormMalzemelerKonsolu { MdiParent = Form.ActiveForm };
                    etn.Show();
                    break;
                case "Cari Hesaplar Konsolu":
                    var eto = new FormCariHesaplarKonsoluNetsis { MdiParent = Form.ActiveForm };
                    eto.Show();
                    break;
                case "Nakit Akış Raporu":
                    var etp = new FormNakitAkisRaporu { MdiParent = menu };
                    etp.Show();
                    break;
                case "Proje Bazlı Cari Hesap Risk Tanımları":
                    var etq = Microsoft.VisualBasic.Interaction.InputBox("Şifre giriniz.", "Şifre Gerekli.");
                    if (etq == "<PASSWORD_1>" || etq == "<PASSWORD_2>" || etq == "<PASSWORD_3>")
                    {
                        var evk = new FormCariHesapBazliRiskler { MdiParent = menu };
                        evk.Show();
                    }
                    break;
                case "Ayrıntılı Ödemeler Raporu":
                    var etr = new FormCariHesapOdemlerRaporuLogo { MdiParent = menu };
                    etr.Show();
                    break;
                case "Tahsilat Hedef Raporu":
                    var ets = new FormTahsilatHedefRaporu { MdiParent = menu };
                    ets.Show();
                    break;
#endif
                case "Otomatik Özel Hesap Kapatma Logo -Bağımsız":
                    var ett = new FormOtoOzelHesapKapatmaLogo { MdiParent = menu };
                    ett.Show();
                    break;
#if DERLENMEZ
                case "Proje Kodu Eşlemesi":
                    var etu= new FormProjeStokKodEsleme { MdiParent = menu };
                    etu.Show();
                    break;
                case "Stok Yaslandirma Konsolu":
                case "Stok Yaşlandırma Konsolu":
                    var etv = new FormYoneticiKonsoluStokYaslandirma { MdiParent = menu };
                    etv.Show();
                    break;
                case "İhracat Belge Kontrolü":
                    var etw = new FormIhracatBelgeKontrolu { MdiParent = menu };
                    etw.Show();
                    break;
                case "Logo Şirketler Arası Fatura Aktarımı":
                    var etx = new FormLogoSirketlerArasiFaturaAktarimi { MdiParent = menu };
                    etx.Show();
                    break;
                case "Gelen Fatura Yazdirmalari":
                    var ety = new FormGelenFaturaYadirmalar { MdiParent = menu };
                    ety.Show();
                    break;
                case "Malzeme Etiket Basım Takibi":
                    // Same form as "Etiket Basım", opened with Kalitekontrol set to true.
                    var etz = new FormMalzemeOtoEtiketBasim { Kalitekontrol = true, MdiParent = menu };
                    etz.Show();
                    break;
                case "Üretim Reçeteleri Temel":
                    var eua = new FormUretimReceteleriTemelReceteler { MdiParent = menu };
                    eua.Show();
                    break;
                case "Üretim Reçeteleri":
                    var eub = new FormUretimReceteleri { MdiParent = menu };
                    eub.Show();
                    break;
#endif
                case "Maliyet Reçeteleri":
                    var euc = new FormUretimReceteleriFiyat { MdiParent = menu };
                    euc.Show();
                    break;
#if DERLENMEZ
                case "Toplu Reçete Fiyat Güncelleme Üretim Reçeteleri":
                    // Only users whose AdminYetki is exactly true get this window. Everyone else
                    // sees an error box and no form opens.
                    if (FormMenu.AktifKullanici.AdminYetki == true)
                    {
                        // GelenReceteTuru 1 selects production recipes here and 2 selects cost
                        // recipes in the next case; GelenFiyatTuru is 1 in both. Text is set so
                        // the two windows can be told apart on screen.
                        var eud = new FormReceteTopluFiyat
                        {
                            GelenFiyatTuru = 1,
                            GelenReceteTuru = 1,
                            Text = "Toplu Reçete Fiyat Güncelleme (Üretim Reçete Fiyatları)",
                            MdiParent = menu
                        };
                        eud.Show();
                    }
                    else
                    {
                        var eue = FormMesaj.ShowBox("Hata Oluştu Yetkileriniz Yetersiz!.", "Hata Oluştu", 100, Color.Red,
                            FormMesaj.MesajTuru.Hata);
                    }
                    break;
                case "Toplu Reçete Fiyat Güncelleme Maliyet Reçeteleri":
                    if (FormMenu.AktifKullanici.AdminYetki == true)
                    {
                        // Same form and same admin check as the case above, with GelenReceteTuru 2
                        // and its own title.
                        var euf = new FormReceteTopluFiyat
                        {
                            GelenFiyatTuru = 1,
                            GelenReceteTuru = 2,
                            Text = "Toplu Reçete Fiyat Güncelleme (Maliyet Reçete Fiyatları)",
                            MdiParent = menu
                        };
                        euf.Show();
                    }
                    else
                    {
                        string eug = FormMesaj.ShowBox("Hata Oluştu Yetkileriniz Yetersiz!.", "Hata Oluştu", 100, Color.Red,
                            FormMesaj.MesajTuru.Hata);
                    }
                    break;
                case "Maliyet Reçetesi Fiyat Listesi":
                    var euh = new FormReceteFiyatListesi { MdiParent = menu };
                    euh.Show();
                    break;
#endif
                case "Malzemeler":
                    var eui = new FormMalzemeler { MdiParent = menu };
                    eui.Show();
                    break;
#if DERLENMEZ
                case "Malzeme Ambarları":
                    var euj = new FormMalzemeAmbarlari { MdiParent = menu };
                    euj.Show();
                    break;
                case "Dış Ticaret Yönetim Merkezi":
                    var euk = new FormIhracatTakipEkrani { MdiParent = menu };
                    euk.Show();
                    break;
#endif
                case "Görüşme Kayıtları":
                    var eul = new FormCrmGorusmeleri { MdiParent = menu };
                    eul.Show();
                    break;
                case "İhracat Ödeme Takibi":
                    var eum = new FormOdemeTakibi { MdiParent = menu };
                    eum.Show();
                    break;
#if DERLENMEZ
                case "İhracat Sevkiyat Planlama":
                    var eun = new FormSevkiyatPlani { MdiParent = menu };
                    eun.Show();
                    break;
#endif
                case "Mobil Raporlar":
                    var euo = new FormMobilRaporlar { MdiParent = menu };
                    euo.Show();
                    break;
#if DERLENMEZ
                case "Cari Hesap Özel Bakiye Takibi":
                    // Admin-only, like the bulk recipe price updates: any AdminYetki other than
                    // true shows the error box.
                    if (FormMenu.AktifKullanici.AdminYetki == true)
                    {
                        var eup = new FormCariOzelBakiyeTakipEdilecekListesi { MdiParent = menu };
                        eup.Show();
                    }
                    else
                    {
                        string euq = FormMesaj.ShowBox("Hata Oluştu Yetkileriniz Yetersiz!.", "Hata Oluştu", 100, Color.Red,
                            FormMesaj.MesajTuru.Hata);
                    }
                    break;
#endif
                case "Ihracat Nakliye Prim ve Genel Kontrol Onaylama":
                    if (FormMenu.AktifKullanici.AdminYetki == true)
                    {
                        var eur = new FormihracatFisleriPrimNakliye { MdiParent = menu };
                        eur.Show();
                    }
                    else
                    {
                        string eus = FormMesaj.ShowBox("Hata Oluştu Yetkileriniz Yetersiz!.", "Hata Oluştu", 100, Color.Red,
                            FormMesaj.MesajTuru.Hata);
                    }
                    break;
                case "Cari Hesap Detaylı Risk Raporu":
                    var eut = new FormCariHesapDetayliRiskAnalizi { MdiParent = menu };
                    eut.Show();
                    break;
                case "Uretim Makine İş Emirleri":
                    var euu = new FormUretimIsEmirleri { MdiParent = menu };
                    euu.Show();
                    break;
#if DERLENMEZ
                case "Alınan Hizmet Ihracat Gider Takibi":
                    var euv = new FormAlinanHizmetGiderTakibi { MdiParent = menu };
                    euv.Show();
                    break;
                case "Cari Ürün Yasakları":
                    var euw = new FormCariUrunYasakKayitlari { MdiParent = menu };
                    euw.Show();
                    break;
                case "Makine Grupları":
                    var eux = new FormMakineGrubu { MdiParent = menu };
                    eux.Show();
                    break;
                case "Makine Grup Ürün Eşleme":
                    var euy = new FormMakineGrubuUrunEsleme { MdiParent = menu };
                    euy.Show();
                    break;
#endif
                case "Üretim Kapasite Makine Dağılım Raporu":
                    var euz = new FormUretimKapasiteMakineDagilimRaporu { MdiParent = menu };
                    euz.Show();
                    break;
#if DERLENMEZ
                case "Hızlı Temel Üretim Reçetesi Tanımlama":
                    var eva = new FormHizliTemelReceteTanimi { MdiParent = menu };
                    eva.Show();
                    break;
#endif
                case "Makine Üretim İş Emri Takip Raporu":
                    var evi = new FormMakineUretimIsEmriTakip { MdiParent = menu };
                    evi.Show();
                    break;
                case "Hugin Yeni Nesil Araçlar":
                    var evj = new FormHuginOnlineEntegrasyon { MdiParent = menu };
                    evj.Show();
                    break;
#if DERLENMEZ
                case "Özet Karlılık Analizi (Faaliyet Karı)":
                    var evd = new FormOzetFaaliyetKariRaporu { MdiParent = menu };
                    evd.Show();
                    break;
                case "Sofor Ve Personeller":
                    var evl = new FormSoforler { MdiParent = menu };
                    evl.Show();
                    break;
                case "Cari Özel Bakiye Gider Ve Prim Takibi":
                    var evm = new FormCariOzelNakliyeGiderTakipListesi { MdiParent = menu };
                    evm.Show();
                    break;
                case "Logo Üretim Maliyet Ataması":
                    var evg = new FormLogoUretimFisleriMaliyetlendirme { MdiParent = menu };
                    evg.Show();
                    break;
#endif
                case "Özel Raporlar":
                    var evh = new FormOzelRaporlar { MdiParent = menu };
                    evh.Show();
                    break;
                case "Perakende Satış Fişleri":
                    var evn = new FormPerakendePosSatisFisleri { MdiParent = menu };
                    evn.Show();
                    break;
                case "Döküman Yönetim Sistemi":
                    var evo = new FormDokumanYonetimSistemi { MdiParent = menu };
                    evo.Show();
                    break;
                case "Brüt Karlılık Konsolu":
                    var evp = new FormBrutKarlilikRaporu { MdiParent = menu };
                    evp.Show();
                    break;
                case "Prim Raporu Nokta":
                    var evq = new FormPrimTanimYeniNokta { MdiParent = menu, gelenrapor = true };
                    evq.Show();
                    break;
                case "Online Mutabakat Parametreleri":
                    var evr = new FormOnlineMutabakatParametreleri { MdiParent = menu };
                    evr.Show();
                    break;
            }
        }
    }
}
