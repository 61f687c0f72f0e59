/*
 * Gives the program one Entity Framework 6 DbContext for reading and writing its database, with
 * one DbSet property per mapped entity type. A new instance finds its connection through the
 * configuration entry named in the constructor. The mapping must come from model metadata that
 * this entry references, because the Code First hook refuses to build a model. EF fills every
 * DbSet property when the context is constructed, so callers query a set with LINQ, add, change or
 * remove entities through it, and then call SaveChanges on the same instance to write all pending
 * changes. An instance holds tracked entities and database resources, so it should be short-lived,
 * disposed after use and used from one thread at a time.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace SeltaNo
{
    /// <summary>
    /// Acts as a unit of work over the whole schema. One instance tracks every entity it loads or
    /// is given, across all of the sets below, and SaveChanges writes the tracked changes of all
    /// sets in one transaction. Because all sets share that tracker, an entity loaded through one
    /// set and then changed is saved by any later SaveChanges on the instance, whichever set the
    /// caller was working with at the time.
    /// </summary>
    public class OtomasyonSistemleriEntities : DbContext
    {
        /// <summary>
        /// The name= prefix makes EF look the string up only as a connection string key in the
        /// application configuration file. If no entry of that name exists, the context throws when
        /// it first initializes instead of falling back to a database named by convention. The
        /// entry must be an EntityClient string whose metadata part points at the mapping model,
        /// since this class cannot build the model from code (see OnModelCreating).
        /// </summary>
        public OtomasyonSistemleriEntities()
            : base("name=OtomasyonSistemleriEntities")
        {
        }
    
        /// <summary>
        /// EF calls this only when it is about to derive the model from the entity classes by Code
        /// First conventions, which happens when the connection string carries no model metadata.
        /// When a model is built and cached, that happens once per context type per application
        /// domain, not on every construction.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here turns a misconfigured connection string into an immediate, explicit
            // failure on first use of any set, instead of letting EF derive a schema from the
            // classes. For example, pointing the configuration entry at a plain SQL Server
            // provider string makes the first query fail with this exception.
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// Every DbSet property here needs a public setter, because at construction EF finds each
        /// such property by its type and assigns it a set bound to this context, so none is null
        /// when a caller reads it. The property type must be an entity type in the mapping model; a
        /// set whose type the model lacks throws when it is first used.
        /// </summary>
        public DbSet<AdetBasiDonusTakibi> AdetBasiDonusTakibi { get; set; }
        /// <summary>
        /// Find on any set, such as this one, looks up an entity by primary key among the entities
        /// this context already tracks before it queries the database. Repeated Find calls for the
        /// same key on one instance therefore return the same object without another round trip.
        /// </summary>
        public DbSet<Appointments> Appointments { get; set; }
        public DbSet<BankaIslemTanimlayici> BankaIslemTanimlayici { get; set; }
        public DbSet<ButceAlinanHizmetFaturalari> ButceAlinanHizmetFaturalari { get; set; }
        /// <summary>
        /// For header and line sets such as this pair, a query through one set does not load the
        /// other. Related rows come only through navigation properties, if the model defines them,
        /// loaded by Include, lazy loading or a separate query.
        /// </summary>
        public DbSet<ButceAlinanHizmetFaturaSatirlari> ButceAlinanHizmetFaturaSatirlari { get; set; }
        /// <summary>
        /// Read-only queries can call AsNoTracking on a set. The returned entities are not tracked,
        /// so changing them has no effect on SaveChanges, and they do not enter the cache that Find
        /// checks first.
        /// </summary>
        public DbSet<DashBoardLayout> DashBoardLayout { get; set; }
        public DbSet<DashboardVeriSorgulari> DashboardVeriSorgulari { get; set; }
        public DbSet<DashboardVeriSorguParametreleri> DashboardVeriSorguParametreleri { get; set; }
        public DbSet<DesktopLayout> DesktopLayout { get; set; }
        public DbSet<DigerOdemeVeAlacaklar> DigerOdemeVeAlacaklar { get; set; }
        public DbSet<DinamikHesapSorgusu> DinamikHesapSorgusu { get; set; }
        public DbSet<DinamikKonsolDetay> DinamikKonsolDetay { get; set; }
        public DbSet<DinamikKonsolMain> DinamikKonsolMain { get; set; }
        public DbSet<DinamikKonsolMainEtiketler> DinamikKonsolMainEtiketler { get; set; }
        public DbSet<DinamikKonsolMainList> DinamikKonsolMainList { get; set; }
        public DbSet<DinamikKonsolMainSorguParametre> DinamikKonsolMainSorguParametre { get; set; }
        public DbSet<DisTicaretDibBelgeDetaylari> DisTicaretDibBelgeDetaylari { get; set; }
        public DbSet<DisTicaretDibBelgeGirdileri> DisTicaretDibBelgeGirdileri { get; set; }
        public DbSet<DisTicaretDibBelgeleri> DisTicaretDibBelgeleri { get; set; }
        /// <summary>
        /// Queries on a set are deferred: building a LINQ expression on it sends nothing until
        /// enumeration, ToList, First, Count or a similar call, and each new enumeration runs the
        /// SQL again.
        /// </summary>
        public DbSet<DovizKurlari> DovizKurlari { get; set; }
        public DbSet<Dovizturleri> Dovizturleri { get; set; }
        /// <summary>
        /// Add on a set marks the entity as Added. Nothing reaches the database until SaveChanges,
        /// and values the database generates, such as identity keys if the model declares them, are
        /// written back onto the object only after that call.
        /// </summary>
        public DbSet<EmailEngine> EmailEngine { get; set; }
        public DbSet<EmailEngineEvent> EmailEngineEvent { get; set; }
        public DbSet<EmailEngineEventIndexTakip> EmailEngineEventIndexTakip { get; set; }
        public DbSet<EmailEngineEventSorguParametre> EmailEngineEventSorguParametre { get; set; }
        public DbSet<EmailEngineSorguParametre> EmailEngineSorguParametre { get; set; }
        public DbSet<EmailEngineTimer> EmailEngineTimer { get; set; }
        public DbSet<EmailHesaplari> EmailHesaplari { get; set; }
        public DbSet<EmailParametre> EmailParametre { get; set; }
        public DbSet<EmailRaporSorgu> EmailRaporSorgu { get; set; }
        public DbSet<EmailRaporSorguOzelFonksiyon> EmailRaporSorguOzelFonksiyon { get; set; }
        public DbSet<EmailRaporSorguParametre> EmailRaporSorguParametre { get; set; }
        public DbSet<EmanetFaturaDetaylari> EmanetFaturaDetaylari { get; set; }
        public DbSet<EmanetFaturalari> EmanetFaturalari { get; set; }
        public DbSet<EmanetSevk> EmanetSevk { get; set; }
        public DbSet<EmanetSevkDetaylari> EmanetSevkDetaylari { get; set; }
        public DbSet<ExcelReportEngineOzelFonksiyonlar> ExcelReportEngineOzelFonksiyonlar { get; set; }
        public DbSet<ExcelReportEngineOzelFonksiyonParametre> ExcelReportEngineOzelFonksiyonParametre { get; set; }
        public DbSet<ExcelSiparisAktarimHavuzDetayi> ExcelSiparisAktarimHavuzDetayi { get; set; }
        public DbSet<ExcelSiparisAktarimHavuzKaydi> ExcelSiparisAktarimHavuzKaydi { get; set; }
        public DbSet<FavoriDashboards> FavoriDashboards { get; set; }
        /// <summary>
        /// Remove works only on an entity this context tracks; an object built by hand must first
        /// be attached to this set, or Remove throws.
        /// </summary>
        public DbSet<FifoMaliyet> FifoMaliyet { get; set; }
        public DbSet<FinansYonetimiBankaHesaplari> FinansYonetimiBankaHesaplari { get; set; }
        public DbSet<FinansYonetimiBankaParametreleri> FinansYonetimiBankaParametreleri { get; set; }
        public DbSet<FinansYonetimiNakitVeEvrakKontrolu> FinansYonetimiNakitVeEvrakKontrolu { get; set; }
        public DbSet<FinansYonetimKasa> FinansYonetimKasa { get; set; }
        public DbSet<FirmaKarlilikTablosu> FirmaKarlilikTablosu { get; set; }
        public DbSet<FirmaKonsolDetay> FirmaKonsolDetay { get; set; }
        public DbSet<FirmaKonsolMainEtiketler> FirmaKonsolMainEtiketler { get; set; }
        public DbSet<FirmaKonsolMainSorguParametre> FirmaKonsolMainSorguParametre { get; set; }
        /// <summary>
        /// Entities are tracked per context instance, so two contexts that load the same row hold
        /// separate objects. A change saved through one context is not seen by the other until the
        /// other queries again.
        /// </summary>
        public DbSet<Firmalar> Firmalar { get; set; }
        public DbSet<FiyatFarkiFaturalari> FiyatFarkiFaturalari { get; set; }
        public DbSet<FiyatFarkiFaturaSatirlari> FiyatFarkiFaturaSatirlari { get; set; }
        public DbSet<FiyatListesi> FiyatListesi { get; set; }
        public DbSet<GiderAracTanimlari> GiderAracTanimlari { get; set; }
        public DbSet<GiderBirimTanimlari> GiderBirimTanimlari { get; set; }
        public DbSet<GiderKalemleri> GiderKalemleri { get; set; }
        public DbSet<GiderKayitDetaylari> GiderKayitDetaylari { get; set; }
        public DbSet<GiderKayitlari> GiderKayitlari { get; set; }
        public DbSet<GiderPersonelTanimlari> GiderPersonelTanimlari { get; set; }
        public DbSet<HizliUretim> HizliUretim { get; set; }
        public DbSet<HizliUretimDetaylari> HizliUretimDetaylari { get; set; }
        public DbSet<KullaniciBolumYetki> KullaniciBolumYetki { get; set; }
        public DbSet<KullaniciDashboardYetkisi> KullaniciDashboardYetkisi { get; set; }
        public DbSet<KullaniciExcelReportYetkisi> KullaniciExcelReportYetkisi { get; set; }
        /// <summary>
        /// Local on a set returns the entities this context currently tracks for that type, without
        /// querying the database. It includes entities added but not yet saved and excludes those
        /// marked for deletion.
        /// </summary>
        public DbSet<Kullanicilar> Kullanicilar { get; set; }
        public DbSet<LogoHizliSatisTempAktarilamayan> LogoHizliSatisTempAktarilamayan { get; set; }
        public DbSet<LogoHizliTahsilatTempAktarilamayan> LogoHizliTahsilatTempAktarilamayan { get; set; }
        public DbSet<Makineler> Makineler { get; set; }
        public DbSet<MasrafDagilimTablosu> MasrafDagilimTablosu { get; set; }
        public DbSet<MasrafDagitilanHizmetFaturalari> MasrafDagitilanHizmetFaturalari { get; set; }
        public DbSet<MasrafDagitma> MasrafDagitma { get; set; }
        public DbSet<OnlineBaBsMutabakati> OnlineBaBsMutabakati { get; set; }
        public DbSet<OnlineButceHesapMutabakati> OnlineButceHesapMutabakati { get; set; }
        public DbSet<OnlineButceHesapMutabakatiDetay> OnlineButceHesapMutabakatiDetay { get; set; }
        public DbSet<OnlineCariHesapMutabakati> OnlineCariHesapMutabakati { get; set; }
        public DbSet<OnlineMutabakatParametreleri> OnlineMutabakatParametreleri { get; set; }
        public DbSet<PerakendeEtiketBasim> PerakendeEtiketBasim { get; set; }
        public DbSet<PerakendeFiyatFarkiParametre> PerakendeFiyatFarkiParametre { get; set; }
        public DbSet<PerakendeFiyatFarklari> PerakendeFiyatFarklari { get; set; }
        public DbSet<PerakendeFiyatFarklariDetaylari> PerakendeFiyatFarklariDetaylari { get; set; }
        public DbSet<PerakendeGrupOturumlari> PerakendeGrupOturumlari { get; set; }
        public DbSet<PerakendeGrupTanimlari> PerakendeGrupTanimlari { get; set; }
        public DbSet<PerakendeKasalar> PerakendeKasalar { get; set; }
        public DbSet<PerakendeKasiyerler> PerakendeKasiyerler { get; set; }
        public DbSet<PerakendeLokasyonlar> PerakendeLokasyonlar { get; set; }
        public DbSet<PerakendeParametre> PerakendeParametre { get; set; }
        public DbSet<PerakendePosDetaylari> PerakendePosDetaylari { get; set; }
        public DbSet<PerakendePosFisleri> PerakendePosFisleri { get; set; }
        public DbSet<PerakendeSatinalmaFormDetaylari> PerakendeSatinalmaFormDetaylari { get; set; }
        public DbSet<PerakendeSatinalmaFormlari> PerakendeSatinalmaFormlari { get; set; }
        public DbSet<PerakendeSayimDetaylari> PerakendeSayimDetaylari { get; set; }
        public DbSet<PerakendeSayimFisleri> PerakendeSayimFisleri { get; set; }
        /// <summary>
        /// Attach puts an entity into a set in the Unchanged state. Edits made to the object before
        /// attaching are not detected, so setting Entry(entity).State to Modified is needed for
        /// SaveChanges to write them.
        /// </summary>
        public DbSet<Personeller> Personeller { get; set; }
        public DbSet<PivotGridLayouts> PivotGridLayouts { get; set; }
        public DbSet<RaporCariHesapOzelUrunSecimi> RaporCariHesapOzelUrunSecimi { get; set; }
        public DbSet<REPORT_HARITAILESLESTIRME> REPORT_HARITAILESLESTIRME { get; set; }
        public DbSet<REPORT_TBL_KULLANICI> REPORT_TBL_KULLANICI { get; set; }
        /// <summary>
        /// DbSet.SqlQuery runs raw SQL and turns the results into tracked entities of the set's
        /// type, so the columns returned must cover the type's mapped properties.
        /// </summary>
        public DbSet<REPORT_TBL_KULLANICI1Set> REPORT_TBL_KULLANICI1Set { get; set; }
        public DbSet<REPORT_TBL_KULLANICIYETKI> REPORT_TBL_KULLANICIYETKI { get; set; }
        public DbSet<REPORT_TBL_RAPORHEDEF> REPORT_TBL_RAPORHEDEF { get; set; }
        public DbSet<REPORT_TBL_RAPORHEDEFDETAY> REPORT_TBL_RAPORHEDEFDETAY { get; set; }
        public DbSet<ReportsPivotLayout> ReportsPivotLayout { get; set; }
        public DbSet<Resources> Resources { get; set; }
        public DbSet<SamsungSegmentTanim> SamsungSegmentTanim { get; set; }
        public DbSet<SatinalmaFormDetaylari> SatinalmaFormDetaylari { get; set; }
        public DbSet<SatinalmaFormlari> SatinalmaFormlari { get; set; }
        public DbSet<SatisFormDetaylari> SatisFormDetaylari { get; set; }
        public DbSet<SatisFormlari> SatisFormlari { get; set; }
        public DbSet<SeraEntegreSiparisOnay> SeraEntegreSiparisOnay { get; set; }
        public DbSet<SozlesmeDonusTakibi> SozlesmeDonusTakibi { get; set; }
        public DbSet<SozlesmeDonusTakipDetaylari> SozlesmeDonusTakipDetaylari { get; set; }
        public DbSet<Sozlesmeler> Sozlesmeler { get; set; }
        public DbSet<SozlesmeTanimliSahaEtiket> SozlesmeTanimliSahaEtiket { get; set; }
        /// <summary>
        /// Create on a set returns a new instance of its type, as a change-tracking or lazy-loading
        /// proxy when the type allows it. Constructing the class directly gives a plain object that
        /// still works with Add but lacks those proxy features.
        /// </summary>
        public DbSet<ST_TABLO_AKTARIMNOSABLON> ST_TABLO_AKTARIMNOSABLON { get; set; }
        public DbSet<ST_TABLO_BANKA> ST_TABLO_BANKA { get; set; }
        public DbSet<ST_TABLO_BELGE> ST_TABLO_BELGE { get; set; }
        public DbSet<ST_TABLO_BELGE1Set> ST_TABLO_BELGE1Set { get; set; }
        public DbSet<ST_TABLO_BELGEDETAY> ST_TABLO_BELGEDETAY { get; set; }
        public DbSet<ST_TABLO_BELGEDETAY1Set> ST_TABLO_BELGEDETAY1Set { get; set; }
        public DbSet<ST_TABLO_BORCTAKIP> ST_TABLO_BORCTAKIP { get; set; }
        public DbSet<ST_TABLO_CARIEK> ST_TABLO_CARIEK { get; set; }
        public DbSet<ST_TABLO_EMAILADDR> ST_TABLO_EMAILADDR { get; set; }
        public DbSet<ST_TABLO_GENELPARAMETRE> ST_TABLO_GENELPARAMETRE { get; set; }
        public DbSet<ST_TABLO_KAMPANYA> ST_TABLO_KAMPANYA { get; set; }
        public DbSet<ST_TABLO_KAMPANYAALTERNATIFKALEM> ST_TABLO_KAMPANYAALTERNATIFKALEM { get; set; }
        public DbSet<ST_TABLO_KAMPANYACARILER> ST_TABLO_KAMPANYACARILER { get; set; }
        public DbSet<ST_TABLO_KAMPANYADETAY> ST_TABLO_KAMPANYADETAY { get; set; }
        public DbSet<ST_TABLO_KAMPANYAPLASIYERKOTA> ST_TABLO_KAMPANYAPLASIYERKOTA { get; set; }
        public DbSet<ST_TABLO_KULLANICI> ST_TABLO_KULLANICI { get; set; }
        /// <summary>
        /// Writes through several sets in one SaveChanges succeed or fail together. If any row
        /// fails, for example on a constraint violation, SaveChanges throws DbUpdateException and
        /// none of that call's changes are committed, while the entities keep their pending states
        /// in the context.
        /// </summary>
        public DbSet<ST_TABLO_LOGLAR> ST_TABLO_LOGLAR { get; set; }
        public DbSet<ST_TABLO_LOGLARHATA> ST_TABLO_LOGLARHATA { get; set; }
        public DbSet<ST_TABLO_MALZEMEFIS> ST_TABLO_MALZEMEFIS { get; set; }
        public DbSet<ST_TABLO_MALZEMEFISDETAY> ST_TABLO_MALZEMEFISDETAY { get; set; }
        public DbSet<ST_TABLO_MESAJ> ST_TABLO_MESAJ { get; set; }
        public DbSet<ST_TABLO_MESAJALICILAR> ST_TABLO_MESAJALICILAR { get; set; }
        public DbSet<ST_TABLO_MOBILVERITABANGUNCELLEME> ST_TABLO_MOBILVERITABANGUNCELLEME { get; set; }
        public DbSet<ST_TABLO_ODEMESEKLI> ST_TABLO_ODEMESEKLI { get; set; }
        public DbSet<ST_TABLO_PARCALICEKSENET> ST_TABLO_PARCALICEKSENET { get; set; }
        public DbSet<ST_TABLO_PRIM> ST_TABLO_PRIM { get; set; }
        public DbSet<ST_TABLO_PRIMDETAY> ST_TABLO_PRIMDETAY { get; set; }
        public DbSet<ST_TABLO_RAPOR_URUNGRUP> ST_TABLO_RAPOR_URUNGRUP { get; set; }
        public DbSet<ST_TABLO_RUT> ST_TABLO_RUT { get; set; }
        public DbSet<ST_TABLO_SATISKOSUL> ST_TABLO_SATISKOSUL { get; set; }
        public DbSet<ST_TABLO_SATISKOSULCARILER> ST_TABLO_SATISKOSULCARILER { get; set; }
        public DbSet<ST_TABLO_SATISKOSULDETAY> ST_TABLO_SATISKOSULDETAY { get; set; }
        public DbSet<ST_TABLO_SATISKOSULHARICCARILER> ST_TABLO_SATISKOSULHARICCARILER { get; set; }
        public DbSet<ST_TABLO_SIPARISALAMAMANEDEN> ST_TABLO_SIPARISALAMAMANEDEN { get; set; }
        /// <summary>
        /// Large batches added to a set slow down as the tracker grows, because by default each Add
        /// triggers DetectChanges across all tracked entities. Calling AddRange on the set, or
        /// using a fresh context per batch, keeps that cost down.
        /// </summary>
        public DbSet<ST_TABLO_SIPARISDETAY> ST_TABLO_SIPARISDETAY { get; set; }
        public DbSet<ST_TABLO_SIPARISFIS> ST_TABLO_SIPARISFIS { get; set; }
        public DbSet<ST_TABLO_SOHBET> ST_TABLO_SOHBET { get; set; }
        public DbSet<ST_TABLO_TAHSILATDETAY> ST_TABLO_TAHSILATDETAY { get; set; }
        public DbSet<ST_TABLO_TAHSILATFIS> ST_TABLO_TAHSILATFIS { get; set; }
        public DbSet<ST_TABLO_TAPDKSONUC> ST_TABLO_TAPDKSONUC { get; set; }
        public DbSet<ST_TABLO_TAPDKTALEP> ST_TABLO_TAPDKTALEP { get; set; }
        public DbSet<ST_TABLO_TESLIMSEKLI> ST_TABLO_TESLIMSEKLI { get; set; }
        public DbSet<ST_TABLO_TURKATEGORILERI> ST_TABLO_TURKATEGORILERI { get; set; }
        public DbSet<ST_TABLO_URUNMARKARESIMLERI> ST_TABLO_URUNMARKARESIMLERI { get; set; }
        public DbSet<ST_TABLO_URUNRESIMLERI> ST_TABLO_URUNRESIMLERI { get; set; }
        public DbSet<ST_TABLO_UYARILAR> ST_TABLO_UYARILAR { get; set; }
        public DbSet<ST_TABLO_YENICARITALEP> ST_TABLO_YENICARITALEP { get; set; }
        public DbSet<ST_TABLO_YONETICIKULLANICI> ST_TABLO_YONETICIKULLANICI { get; set; }
        public DbSet<ST_TABLO_YUKLEMEBOLGELERI> ST_TABLO_YUKLEMEBOLGELERI { get; set; }
        public DbSet<ST_TABLO_YUKLEMEYAPILMAYACAK> ST_TABLO_YUKLEMEYAPILMAYACAK { get; set; }
        public DbSet<ST_TABLO_ZIYARET> ST_TABLO_ZIYARET { get; set; }
        public DbSet<SubeKonsolDetay> SubeKonsolDetay { get; set; }
        public DbSet<SubeKonsolMainEtiketler> SubeKonsolMainEtiketler { get; set; }
        public DbSet<SubeKonsolMainSorguParametre> SubeKonsolMainSorguParametre { get; set; }
        public DbSet<Subeler> Subeler { get; set; }
        /// <summary>
        /// Concurrent callers must not share one instance, because DbContext and its sets are not
        /// thread-safe. Two overlapping queries on the same instance throw, including async calls
        /// that were not awaited before the next call.
        /// </summary>
        public DbSet<TBL_BILGI_GONDERME> TBL_BILGI_GONDERME { get; set; }
        public DbSet<TBL_DATAKOD_AKTARIM_DEPO> TBL_DATAKOD_AKTARIM_DEPO { get; set; }
        public DbSet<TBL_DATAKOD_AKTARIM_STES> TBL_DATAKOD_AKTARIM_STES { get; set; }
        public DbSet<TBL_DEPO_BEKLEYENLOT> TBL_DEPO_BEKLEYENLOT { get; set; }
        public DbSet<TBL_DEPO_CARIROTA> TBL_DEPO_CARIROTA { get; set; }
        public DbSet<TBL_DEPO_CARIROTABOLGESI> TBL_DEPO_CARIROTABOLGESI { get; set; }
        public DbSet<TBL_DEPO_DONENFATURALAR> TBL_DEPO_DONENFATURALAR { get; set; }
        public DbSet<TBL_DEPO_GELENARACLAR> TBL_DEPO_GELENARACLAR { get; set; }
        public DbSet<TBL_DEPO_IADEYEURUNAYIRMA> TBL_DEPO_IADEYEURUNAYIRMA { get; set; }
        public DbSet<TBL_DEPO_LOTHAREKET> TBL_DEPO_LOTHAREKET { get; set; }
        public DbSet<TBL_DEPO_LOTURETIMLERI> TBL_DEPO_LOTURETIMLERI { get; set; }
        public DbSet<TBL_DEPO_LOTURUNYERI> TBL_DEPO_LOTURUNYERI { get; set; }
        public DbSet<TBL_DEPO_LOTYERLERI> TBL_DEPO_LOTYERLERI { get; set; }
        public DbSet<TBL_DEPO_NUMARASABLON> TBL_DEPO_NUMARASABLON { get; set; }
        public DbSet<TBL_DEPO_PALET> TBL_DEPO_PALET { get; set; }
        public DbSet<TBL_DEPO_PALETTAKIP> TBL_DEPO_PALETTAKIP { get; set; }
        public DbSet<TBL_DEPO_PROFORMATAKIP> TBL_DEPO_PROFORMATAKIP { get; set; }
        public DbSet<TBL_DEPO_SEVKIYATLARDETAY> TBL_DEPO_SEVKIYATLARDETAY { get; set; }
        public DbSet<TBL_DEPO_SEVKIYATLARFIS> TBL_DEPO_SEVKIYATLARFIS { get; set; }
        public DbSet<TBL_DEPO_SEVKIYATURUNFAZLASI> TBL_DEPO_SEVKIYATURUNFAZLASI { get; set; }
        public DbSet<TBL_DEPO_SOFORCARIHAREKETLERI> TBL_DEPO_SOFORCARIHAREKETLERI { get; set; }
        public DbSet<TBL_DEPO_URUNALACAKLARI> TBL_DEPO_URUNALACAKLARI { get; set; }
        public DbSet<TBL_DEPO_URUNBORCLARI> TBL_DEPO_URUNBORCLARI { get; set; }
        public DbSet<TBL_FIRMATAKIP_ALIM_SARTLARI> TBL_FIRMATAKIP_ALIM_SARTLARI { get; set; }
        /// <summary>
        /// SaveChanges checks entities against the model's facets, such as required properties and
        /// maximum string lengths, before sending any SQL. A failure throws
        /// DbEntityValidationException and nothing is sent.
        /// </summary>
        public DbSet<TBL_LOGO_RAPOR_FATURA_DETAY> TBL_LOGO_RAPOR_FATURA_DETAY { get; set; }
        public DbSet<TBL_MOBIL_ADRES> TBL_MOBIL_ADRES { get; set; }
        public DbSet<TBL_MOBIL_ADRESURUN> TBL_MOBIL_ADRESURUN { get; set; }
        public DbSet<TBL_MOBIL_AMBAR> TBL_MOBIL_AMBAR { get; set; }
        public DbSet<TBL_MOBIL_ARACLAR> TBL_MOBIL_ARACLAR { get; set; }
        public DbSet<TBL_MOBIL_BORCLANMA> TBL_MOBIL_BORCLANMA { get; set; }
        public DbSet<TBL_MOBIL_CARIROTA> TBL_MOBIL_CARIROTA { get; set; }
        public DbSet<TBL_MOBIL_DONEMSONUSAYIMDETAY> TBL_MOBIL_DONEMSONUSAYIMDETAY { get; set; }
        public DbSet<TBL_MOBIL_DONEMSONUSAYIMDETAYLOTLAR> TBL_MOBIL_DONEMSONUSAYIMDETAYLOTLAR { get; set; }
        public DbSet<TBL_MOBIL_DONEMSONUSAYIMDUZELT> TBL_MOBIL_DONEMSONUSAYIMDUZELT { get; set; }
        public DbSet<TBL_MOBIL_DONEMSONUSAYIMFIS> TBL_MOBIL_DONEMSONUSAYIMFIS { get; set; }
        public DbSet<TBL_MOBIL_DONEMSONUSAYIMSTOKLARI> TBL_MOBIL_DONEMSONUSAYIMSTOKLARI { get; set; }
        public DbSet<TBL_MOBIL_DONEMSONUSAYIMYENIDENSAYILACAK> TBL_MOBIL_DONEMSONUSAYIMYENIDENSAYILACAK { get; set; }
        public DbSet<TBL_MOBIL_GENELPARAMETRE> TBL_MOBIL_GENELPARAMETRE { get; set; }
        public DbSet<TBL_MOBIL_HARCIILILCE> TBL_MOBIL_HARCIILILCE { get; set; }
        public DbSet<TBL_MOBIL_ILILCESIRANO> TBL_MOBIL_ILILCESIRANO { get; set; }
        public DbSet<TBL_MOBIL_IPTALKONTROL> TBL_MOBIL_IPTALKONTROL { get; set; }
        public DbSet<TBL_MOBIL_KULLANICI> TBL_MOBIL_KULLANICI { get; set; }
        public DbSet<TBL_MOBIL_MAILBOLGERAPORU> TBL_MOBIL_MAILBOLGERAPORU { get; set; }
        public DbSet<TBL_MOBIL_MALKABUL> TBL_MOBIL_MALKABUL { get; set; }
        public DbSet<TBL_MOBIL_MALKABULDENAKTIFEDILENLER> TBL_MOBIL_MALKABULDENAKTIFEDILENLER { get; set; }
        public DbSet<TBL_MOBIL_PALETSAYIM> TBL_MOBIL_PALETSAYIM { get; set; }
        public DbSet<TBL_MOBIL_PALETSAYIMDETAY> TBL_MOBIL_PALETSAYIMDETAY { get; set; }
        public DbSet<TBL_MOBIL_ROTA> TBL_MOBIL_ROTA { get; set; }
        public DbSet<TBL_MOBIL_SEVKDENDONEN> TBL_MOBIL_SEVKDENDONEN { get; set; }
        public DbSet<TBL_MOBIL_SOFORLER> TBL_MOBIL_SOFORLER { get; set; }
        public DbSet<TBL_MOBIL_TAKIPKOD> TBL_MOBIL_TAKIPKOD { get; set; }
        public DbSet<TBL_MOBIL_TERMINALLOG> TBL_MOBIL_TERMINALLOG { get; set; }
        /// <summary>
        /// Include on a set, given the name or a lambda of a navigation property, loads related
        /// rows in the same query. A string path with a misspelled name fails at run time rather
        /// than at compile time.
        /// </summary>
        public DbSet<TBL_MOBIL_URUN_GUNCELLEME> TBL_MOBIL_URUN_GUNCELLEME { get; set; }
        public DbSet<TBL_MOBIL_URUN_KABUL_SIPARISI_OLMAYAN> TBL_MOBIL_URUN_KABUL_SIPARISI_OLMAYAN { get; set; }
        public DbSet<TBL_MOBIL_VERSIYON> TBL_MOBIL_VERSIYON { get; set; }
        public DbSet<TBL_MOBIL_YENIURUN> TBL_MOBIL_YENIURUN { get; set; }
        public DbSet<TBL_MOBIL_YONETICIKULLANICI> TBL_MOBIL_YONETICIKULLANICI { get; set; }
        public DbSet<TBL_MOBIL_YUKLEMEBOLGE> TBL_MOBIL_YUKLEMEBOLGE { get; set; }
        public DbSet<TBL_MOBIL_YUKLEMEEMIRLERI> TBL_MOBIL_YUKLEMEEMIRLERI { get; set; }
        public DbSet<TBL_MOBIL_YUKLEMELER> TBL_MOBIL_YUKLEMELER { get; set; }
        public DbSet<TBL_MOBIL_YUKLEMEOTURUM> TBL_MOBIL_YUKLEMEOTURUM { get; set; }
        public DbSet<TBL_MOBILDEPO_SAYIM> TBL_MOBILDEPO_SAYIM { get; set; }
        public DbSet<TBL_NETSISVERIAKTARIMSIGARAEKKDV> TBL_NETSISVERIAKTARIMSIGARAEKKDV { get; set; }
        public DbSet<TBL_RAPOR_ALTKATEGORI> TBL_RAPOR_ALTKATEGORI { get; set; }
        public DbSet<TBL_RAPOR_BABS> TBL_RAPOR_BABS { get; set; }
        public DbSet<TBL_RAPOR_CARI_ALTBOLGE> TBL_RAPOR_CARI_ALTBOLGE { get; set; }
        public DbSet<TBL_RAPOR_CARI_BOLGE> TBL_RAPOR_CARI_BOLGE { get; set; }
        public DbSet<TBL_RAPOR_CARIILISKI> TBL_RAPOR_CARIILISKI { get; set; }
        public DbSet<TBL_RAPOR_FIFOTEMP> TBL_RAPOR_FIFOTEMP { get; set; }
        public DbSet<TBL_RAPOR_KATEGORI> TBL_RAPOR_KATEGORI { get; set; }
        public DbSet<TBL_RAPOR_KULLANICI> TBL_RAPOR_KULLANICI { get; set; }
        public DbSet<TBL_WEB_BANKAONAYLITUTAR> TBL_WEB_BANKAONAYLITUTAR { get; set; }
        public DbSet<TBL_WEB_DBSCARILERI> TBL_WEB_DBSCARILERI { get; set; }
        public DbSet<TBL_WEB_DONUSTAKIP> TBL_WEB_DONUSTAKIP { get; set; }
        public DbSet<TBL_WEB_DONUSTAKIPSONUCU> TBL_WEB_DONUSTAKIPSONUCU { get; set; }
        public DbSet<TBL_WEB_EMANETONAY> TBL_WEB_EMANETONAY { get; set; }
        public DbSet<TBL_WEB_FATURAONAY> TBL_WEB_FATURAONAY { get; set; }
        public DbSet<TBL_WEB_FIRMAKREDIKARTFISI> TBL_WEB_FIRMAKREDIKARTFISI { get; set; }
        public DbSet<TBL_WEB_FIRMAKREDIKARTFISIDETAY> TBL_WEB_FIRMAKREDIKARTFISIDETAY { get; set; }
        public DbSet<TBL_WEB_FIRMAKREDIKARTLARI> TBL_WEB_FIRMAKREDIKARTLARI { get; set; }
        public DbSet<TBL_WEB_IRSALIYEONAY> TBL_WEB_IRSALIYEONAY { get; set; }
        public DbSet<TBL_WEB_KASAONAY> TBL_WEB_KASAONAY { get; set; }
        public DbSet<TBL_WEB_KASAONAYBANKA> TBL_WEB_KASAONAYBANKA { get; set; }
        public DbSet<TBL_WEB_KASAONAYCARI> TBL_WEB_KASAONAYCARI { get; set; }
        public DbSet<TBL_WEB_KASAONAYDBS> TBL_WEB_KASAONAYDBS { get; set; }
        public DbSet<TBL_WEB_KASAONAYDIGER> TBL_WEB_KASAONAYDIGER { get; set; }
        public DbSet<TBL_WEB_KASAONAYLITUTAR> TBL_WEB_KASAONAYLITUTAR { get; set; }
        public DbSet<TBL_YAZARKASALAR> TBL_YAZARKASALAR { get; set; }
        /// <summary>
        /// Disposing the context, for example with a using block, releases its resources and drops
        /// its tracker. Entities loaded earlier stay usable as plain objects, but lazy loading of
        /// their navigation properties then throws ObjectDisposedException.
        /// </summary>
        public DbSet<TblPaletTerminalLoglar> TblPaletTerminalLoglar { get; set; }
        public DbSet<ToolsPanoFaturaAktarimCariEslestirme> ToolsPanoFaturaAktarimCariEslestirme { get; set; }
        public DbSet<ToolsPanoFaturaAktarimMalzemeEslestirme> ToolsPanoFaturaAktarimMalzemeEslestirme { get; set; }
        public DbSet<UretimHattiAsamalari> UretimHattiAsamalari { get; set; }
        public DbSet<UretimSiparisDetaylari> UretimSiparisDetaylari { get; set; }
        public DbSet<UretimSiparisi> UretimSiparisi { get; set; }
        /// <summary>
        /// The sets declared from here on are not in alphabetical order but behave no differently,
        /// because their order in this class has no effect on the model or the schema.
        /// </summary>
        public DbSet<DisTicaretIhracatFisDetaylari> DisTicaretIhracatFisDetaylari { get; set; }
        public DbSet<DisTicaretIhracatFisleri> DisTicaretIhracatFisleri { get; set; }
        public DbSet<DisTicaretihracatFisBelgeleri> DisTicaretihracatFisBelgeleri { get; set; }
        public DbSet<Kisayollar> Kisayollar { get; set; }
        public DbSet<MalzemelerCokluDiller> MalzemelerCokluDiller { get; set; }
        public DbSet<ReportsLayout> ReportsLayout { get; set; }
        public DbSet<KullaniciDizaynOndegerleri> KullaniciDizaynOndegerleri { get; set; }
        public DbSet<DisTicaretIhracatFisleriMasrafDagilimi> DisTicaretIhracatFisleriMasrafDagilimi { get; set; }
        public DbSet<ProjeKoduTanimlari> ProjeKoduTanimlari { get; set; }
        public DbSet<ProjeBazliCariHesapRiskLimitleri> ProjeBazliCariHesapRiskLimitleri { get; set; }
        public DbSet<Uretimler> Uretimler { get; set; }
        public DbSet<BorcKapatma> BorcKapatma { get; set; }
        public DbSet<BorcKapamaEslestirme> BorcKapamaEslestirme { get; set; }
        public DbSet<NakitAkisIthalatSiparis> NakitAkisIthalatSiparis { get; set; }
        public DbSet<ProjeKoduEslemesi> ProjeKoduEslemesi { get; set; }
        public DbSet<LotSevkiyatlari> LotSevkiyatlari { get; set; }
        public DbSet<Gorevler> Gorevler { get; set; }
        public DbSet<ExcelReportEngineListeFonksiyonlar> ExcelReportEngineListeFonksiyonlar { get; set; }
        public DbSet<ExcelReportEngineListeFonksiyonParametre> ExcelReportEngineListeFonksiyonParametre { get; set; }
        public DbSet<ST_TABLO_FATURAYAZDIR> ST_TABLO_FATURAYAZDIR { get; set; }
        public DbSet<MalzemeGruplari> MalzemeGruplari { get; set; }
        public DbSet<MalzemeKategorileri> MalzemeKategorileri { get; set; }
        /// <summary>
        /// Count, Any and Sum on a set run in the database and return scalars without building
        /// entities, which costs less than loading a set with ToList and counting in memory.
        /// </summary>
        public DbSet<Malzemeler> Malzemeler { get; set; }
        public DbSet<MalzemeOzellik> MalzemeOzellik { get; set; }
        public DbSet<MalzemeRenk> MalzemeRenk { get; set; }
        public DbSet<MalzemeRenkiliski> MalzemeRenkiliski { get; set; }
        public DbSet<MalzemeResimleri> MalzemeResimleri { get; set; }
        public DbSet<UretimReceteAmbalaj> UretimReceteAmbalaj { get; set; }
        public DbSet<UretimReceteDetaylariTemel> UretimReceteDetaylariTemel { get; set; }
        public DbSet<UretimRecetesiTemel> UretimRecetesiTemel { get; set; }
        public DbSet<MalzemeAltKategoriler> MalzemeAltKategoriler { get; set; }
        public DbSet<UretimReceteDetaylari> UretimReceteDetaylari { get; set; }
        public DbSet<UretimReceteGiderleri> UretimReceteGiderleri { get; set; }
        public DbSet<UretimReceteleri> UretimReceteleri { get; set; }
        /// <summary>
        /// A Where clause that calls methods EF cannot translate to SQL, such as most custom C#
        /// methods, throws NotSupportedException when the query runs. To avoid this, filter in
        /// translatable terms first and finish in memory after AsEnumerable.
        /// </summary>
        public DbSet<Fiyatlar> Fiyatlar { get; set; }
        public DbSet<MalzemeBarkodlari> MalzemeBarkodlari { get; set; }
        public DbSet<NumaraSablonu> NumaraSablonu { get; set; }
        public DbSet<Sehirler> Sehirler { get; set; }
        public DbSet<Ulkeler> Ulkeler { get; set; }
        public DbSet<KullaniciRehberGorunum> KullaniciRehberGorunum { get; set; }
        public DbSet<MalzemeAmbarlari> MalzemeAmbarlari { get; set; }
        public DbSet<CrmMusteriGorusme> CrmMusteriGorusme { get; set; }
        public DbSet<DokumanYonetimBelgeleri> DokumanYonetimBelgeleri { get; set; }
        public DbSet<DokumanYonetimKlasorler> DokumanYonetimKlasorler { get; set; }
        public DbSet<DisTicaretOdemeTakibi> DisTicaretOdemeTakibi { get; set; }
        public DbSet<MobilRaporlar> MobilRaporlar { get; set; }
        public DbSet<MobilRaporParametre> MobilRaporParametre { get; set; }
        public DbSet<MobilRaporSorgu> MobilRaporSorgu { get; set; }
        public DbSet<MobilRaporSorguOzelFonksiyon> MobilRaporSorguOzelFonksiyon { get; set; }
        public DbSet<MobilRaporSorguParametre> MobilRaporSorguParametre { get; set; }
        public DbSet<DisTicaretOnayAkisi> DisTicaretOnayAkisi { get; set; }
        public DbSet<DisTicaretUretimAnalizSertifikalari> DisTicaretUretimAnalizSertifikalari { get; set; }
        public DbSet<DisTicaretBankaBilgileri> DisTicaretBankaBilgileri { get; set; }
        public DbSet<DisTicaretOdemeTipi> DisTicaretOdemeTipi { get; set; }
        public DbSet<DisTicaretTasimaTipi> DisTicaretTasimaTipi { get; set; }
        public DbSet<DisTicaretTeslimSekli> DisTicaretTeslimSekli { get; set; }
        public DbSet<MobilRaporYetkileri> MobilRaporYetkileri { get; set; }
        public DbSet<DisTicaretSevkGiderKalemleri> DisTicaretSevkGiderKalemleri { get; set; }
        public DbSet<DisTicaretSevkGiderTakibi> DisTicaretSevkGiderTakibi { get; set; }
        public DbSet<DisTicaretCariHesapOzelBakiyeTakibi> DisTicaretCariHesapOzelBakiyeTakibi { get; set; }
        public DbSet<DisTicaretCariHesapOzelBakiyeTakipEdilecekListesi> DisTicaretCariHesapOzelBakiyeTakipEdilecekListesi { get; set; }
        public DbSet<UretimSiparisiIstenilenEvraklar> UretimSiparisiIstenilenEvraklar { get; set; }
        public DbSet<DisTicaretIhracatFisFaturalari> DisTicaretIhracatFisFaturalari { get; set; }
        /// <summary>
        /// Entry(entity).Reload on the context refreshes one tracked entity from the database and
        /// discards its unsaved changes. This helps when another process may have updated the row
        /// since it was loaded.
        /// </summary>
        public DbSet<BildirimMerkezi> BildirimMerkezi { get; set; }
        public DbSet<KullaniciDepertmanlari> KullaniciDepertmanlari { get; set; }
        public DbSet<BildirimKullaniciOkumaDurumu> BildirimKullaniciOkumaDurumu { get; set; }
        public DbSet<OnlineCariHesapExtreGonderim> OnlineCariHesapExtreGonderim { get; set; }
        public DbSet<LotSevkiyatAraclari> LotSevkiyatAraclari { get; set; }
        public DbSet<MakineCiktiTuru> MakineCiktiTuru { get; set; }
        public DbSet<StokYaslandirmaForwardKuru> StokYaslandirmaForwardKuru { get; set; }
        public DbSet<ST_TABLO_CARIURUNYASAK> ST_TABLO_CARIURUNYASAK { get; set; }
        public DbSet<MakineGrubu> MakineGrubu { get; set; }
        public DbSet<MakineGrubuMalzemeleri> MakineGrubuMalzemeleri { get; set; }
        public DbSet<MakineGrupdaFazlaSiparisDetayEsleme> MakineGrupdaFazlaSiparisDetayEsleme { get; set; }
        public DbSet<MakineGunlukHamUretimler> MakineGunlukHamUretimler { get; set; }
        public DbSet<DisTicaretPackingDetails> DisTicaretPackingDetails { get; set; }
        public DbSet<UretimIsEmri> UretimIsEmri { get; set; }
        public DbSet<UretimIsEmriDetaylari> UretimIsEmriDetaylari { get; set; }
        public DbSet<KaliteKontrolAlimlar> KaliteKontrolAlimlar { get; set; }
        public DbSet<HizliUretimIsEmirleri> HizliUretimIsEmirleri { get; set; }
        public DbSet<OzelRaporSorgu> OzelRaporSorgu { get; set; }
        public DbSet<OzelRaporSorguOzelFonksiyon> OzelRaporSorguOzelFonksiyon { get; set; }
        /// <summary>
        /// This class exposes only entity sets, so code that needs other SQL goes through
        /// Database.SqlQuery or Database.ExecuteSqlCommand on the same instance. Results of
        /// Database.SqlQuery are not tracked, even when their type is an entity type.
        /// </summary>
        public DbSet<OzelRaporSorguParametre> OzelRaporSorguParametre { get; set; }
    }
}
