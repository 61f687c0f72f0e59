/*
 * Wraps one shared NetOpenX kernel and company in static methods that write ERP records: orders,
 * invoices, returns, delivery notes, warehouse slips, customer and stock cards, cheques, notes,
 * cash movements, exchange rates and dekont entries. SirketAc fills the kernel and sirket fields
 * that the NetOpenX methods pass to kernel.yeniX calls, and SirketKapat releases them. Grid
 * methods read a DataTable by column position (0 stock code, 1 quantity, 4 unit index, 5 price, 6
 * to 11 discounts, 12 payment days, 13 warehouse), fill a header, add one line per row and call
 * kayitYeni. Several methods then change tables with SQL, and errors surface as message boxes,
 * static text fields and a "" or false result.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NetOpenX50;
using System.Runtime.InteropServices;
using System.Data.SqlClient;

namespace Netsis_Kutuphanesi  
{
    /// <summary>
    /// Static facade over one shared NetOpenX session. SirketAc must succeed before any other
    /// method runs, because every method reads the static kernel and sirket fields.
    /// </summary>
    public class NetOpenIslemleri
    {
        /// <summary>
        /// Connection settings are static and process-wide. Set them before calling SirketAc;
        /// changing them later does not affect an already open company.
        /// </summary>
        public static string netsiskulad;
        /// <summary>
        /// Passed together with netsiskulad as the user name and password arguments of
        /// kernel.yeniSirket in SirketAc. It is read only at that moment, so a later change matters
        /// only for the next SirketAc call.
        /// </summary>
        public static string netsissifre;
        public static string netsissirket;
        /// <summary>
        /// Name of the company database handed to yeniSirket. SirketAc always opens it with
        /// TVTTipi.vtMSSQL, so this must name a database on the MSSQL server that NetOpenX is set
        /// up for.
        /// </summary>
        public static string netsisVeritabani;
        public static string netsissqladi;
        public static string netsissqlkullanici;
        public static string netsissqlsifre;
        public static int netsisSube;
        /// <summary>
        /// Created by SirketAc and released by SirketKapat. All methods on this class share this
        /// COM instance.
        /// </summary>
        public static Kernel kernel;
        /// <summary>
        /// Company handle that each NetOpenX method passes to kernel.yeniFatura, yeniCari,
        /// yeniKasa, yeniStok and the like. SirketAc sets it to null before it tries to open, so
        /// after a failed open this field is null and no longer points at the company from an
        /// earlier open.
        /// </summary>
        public static Sirket sirket;
        /// <summary>
        /// Each *Rapor / *LastError field holds the error text from the last call of the matching
        /// method. Most methods clear it on entry, so read it right after the call returns.
        /// </summary>
        public static string SiparisIrsaliyeKaydetRapor;
        public static string faturaKaydetRapor;
        /// <summary>
        /// faturaKaydetSolvatiaOzelrapor and faturaAlisKaydetSolvatiaOzelrapor behave differently
        /// from the fields that clear on entry. Their methods never empty them and write them with
        /// = only inside a catch, so after a successful call they still hold the text of the last
        /// failure, and each new failure replaces the old text rather than adding to it.
        /// </summary>
        public static string faturaKaydetSolvatiaOzelrapor;
        public static string faturaAlisKaydetRapor;
        public static string faturaSatistanIadeRapor;
        public static string faturaSatistanIadeIrsaliyesiRapor;
        /// <summary>
        /// faturaAlimIrsaliyesi empties this field on entry, but faturaSatisIrsaliyesiTekSatir also
        /// appends to it and never empties it. A run of failing single-line calls therefore leaves
        /// several messages one after another, until the next faturaAlimIrsaliyesi call clears
        /// them.
        /// </summary>
        public static string faturaAlimIrsaliyesiRapor;
        public static string faturaAlisKaydetSolvatiaOzelrapor;
        /// <summary>
        /// Emptied on entry and extended with +=. When the inner catch has appended its text and
        /// the release in the finally then throws as well, the outer catch appends a second text,
        /// so a single call can leave two messages here.
        /// </summary>
        public static string CariHesapTahsilatKaydetLastError;
        public static string CariHesapOdemeKaydetLastError;
        /// <summary>
        /// Written with = only by the inner catch of MuplanKaydet and not emptied at the start of
        /// that method, so it keeps whatever text it last received.
        /// </summary>
        public static string MuplanLastError;
        public static string CariDevirKaydetLastError;
        public static string EntegreKaydiOlusturLastError;
        public static string OzelHesapKapatmaLastError;
        /// <summary>
        /// BankaVirmanOlustur empties this field only after its connection check, and that check
        /// sits outside its try. An error while opening the connection therefore reaches the caller
        /// as an exception and leaves this field as it was after the previous call.
        /// </summary>
        public static string BankaVirmanOlusturLastError;

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' SQL literal, for example O'Neil
        /// becomes O''Neil. Null becomes an empty string.
        /// </summary>
        private static string SqlMetin(string deger)
        {
            // Used wherever this class builds a filter by string concatenation: customer codes,
            // stock codes, note and voucher numbers and cash desk codes. Statements built with
            // SqlCommand parameters send their values as they are and do not pass through this
            // method.
            return deger == null ? "" : deger.Replace("'", "''");
        }

        /// <summary>
        /// Creates the NetOpenX kernel and opens the company in the MSSQL
        /// database, using the static credentials and branch. Returns false and sets MyType.Hata /
        /// Hata_Mesaj on failure, and shows a message box only when mesajgoster is true.
        /// </summary>
        public static bool SirketAc(bool mesajgoster)
        {          
            // Cleared first so that a failure flag left by an earlier SirketAc or SirketKapat does
            // not stay set after this open succeeds. Hata_Mesaj is not cleared, so it keeps the
            // old text until the next failure overwrites it.
            MyType.Hata = false;
            try
            {
                // The host's COM class (CLSID 65EB3876-89FF-459F-BF24-02E8DD7F2DB2) can't be created
                // under Mono, so the kernel is the NetOpenX50 stand-in's class.
                kernel = new Kernel();
                // Cleared before yeniSirket so that a thrown error leaves sirket null. A caller
                // can therefore check this field as well as the boolean result after SirketAc
                // returns false.
                sirket = null;           
                // TEMELSET is the fixed name passed here for the base-settings database.
                sirket = kernel.yeniSirket(TVTTipi.vtMSSQL, netsisVeritabani, "TEMELSET", "", netsiskulad, netsissifre, netsisSube);               
                // Success is reported as soon as yeniSirket returns without throwing; the returned
                // company object is not probed any further before true is returned.
                return true;                     
            }
            catch (Exception ex)
            {
                MyType.Hata = true;
                // Hata_Mesaj receives ex.ToString(), which carries the exception type and the
                // stack trace as well as the message. It is set on every failure, whether or not
                // the message box is shown.
                MyType.Hata_Mesaj = "Şirket'e Bağlanılırken Aşağıdaki Hatayı Verdi\n " + ex.ToString();
                if (mesajgoster) MessageBox.Show(ex.ToString(), "Şirket Açma Hatası.Dikkat!");
                return false;
            }
        }
        /// <summary>
        /// Releases the company first and then the kernel, because the company was created from the
        /// kernel. Pass Kernelfree true only when no further SirketAc is expected in this process.
        /// </summary>
        public static void SirketKapat(bool Kernelfree)
        {
            MyType.Hata = false;
            try
            {
               // When SirketAc failed, sirket is null and this call throws. The outer catch then
               // records the error, so neither FreeNetsisLibrary nor the release of the kernel
               // runs on that path.
               Marshal.ReleaseComObject(sirket);
               // With Kernelfree false only FreeNetsisLibrary is skipped; the kernel reference is
               // still released just below. The next SirketAc creates a new Kernel in every case,
               // so it never depends on the one released here.
               if (Kernelfree)
               {
                    // FreeNetsisLibrary runs before the kernel's COM reference is released, so the
                    // kernel is still valid when it is called.
                    kernel.FreeNetsisLibrary();
               }
               // A failure while releasing the kernel is swallowed, so it cannot overwrite the
               // Hata state of the release sequence above.
               try
               {
                   Marshal.ReleaseComObject(kernel);
               }catch { }                          
            }
            catch (Exception ex)
            {
                MyType.Hata = true;
                // Only ex.Message is stored here, while SirketAc stores the full ex.ToString(); a
                // caller reading Hata_Mesaj after a close sees no stack trace.
                MyType.Hata_Mesaj = "Şirket Kapatılırken Aşağıdaki Hatayı Verdi\n " + ex.Message;                             
            }
        }

        /// <summary>
        /// Writes one customer order with a fixed customer, product, warehouse and price. It has no
        /// catch, so COM errors propagate to the caller.
        /// </summary>
        public static void MusteriSiparisiKaydet()
        {
            // All three start as null so the finally block can run even when creation stops part
            // way, for example when Ust() throws after yeniFatura has already succeeded.
            Fatura fatura = null;
            FatUst FaUst = null;
            FatKalem FaKalem = null;

            try
            {
                // ftSSip is the customer order type, the same type that siparisKaydet,
                // siparisKaydetUrunDepo and siparisKaydetTekSatirli use and that
                // SiparisIrsaliyeKaydet reads back by number.
                fatura = kernel.yeniFatura(sirket, TFaturaTip.ftSSip);
                FaUst = fatura.Ust();
                // The number comes from series "A" here, while the grid-based methods fall back to
                // series "AK" when no series is given.
                FaUst.FATIRS_NO = fatura.YeniNumara("A");
                // The customer "00002", salesperson code "02" and project "033" are fixed in code,
                // so every call writes the same order apart from its new number and the current
                // time.
                FaUst.CariKod = "00002";
                // DateTime.Now keeps the time of day in the header date, unlike the grid methods,
                // which take the date from the caller.
                FaUst.Tarih = DateTime.Now;
                FaUst.TIPI = TFaturaTipi.ft_YurtIci;
                FaUst.PLA_KODU = "02";
                FaUst.Proje_Kodu = "033";
                // KDV_DAHILMI is true here, while siparisKaydet sets it to false and
                // siparisKaydetUrunDepo takes it from its kdvdahil parameter.
                FaUst.KDV_DAHILMI = true;              
                // The single line is for stock "SOS41053" in warehouse 1, with quantity 5, STra_NF
                // and STra_BF both 12 and STra_SatIsk 1. Isk_Flag is never set in this method, so
                // the line keeps whatever discount type kalemYeni gave it.
                FaKalem = fatura.kalemYeni("SOS41053");
                FaKalem.DEPO_KODU = 1;
                FaKalem.STra_GCMIK = 5;
                FaKalem.STra_NF = 12;
                FaKalem.STra_BF = 12;
                FaKalem.STra_SatIsk = 1;
                // Saves the header and the line in one call. If it throws, the exception leaves
                // the method once the finally has released the three objects, because there is no
                // catch here.
                fatura.kayitYeni();
            }
            finally
            {
                // Released in reverse order of creation: the line, then the header, then the
                // document that produced both.
                Marshal.ReleaseComObject(FaKalem);
                Marshal.ReleaseComObject(FaUst);
                Marshal.ReleaseComObject(fatura);
            }
        }

        /// <summary>
        /// Writes a customer order (ftSSip) from a grid and returns the saved document number, or
        /// "" on error.
        /// </summary>
        public static string siparisKaydet(string carikod, DateTime tarih, DateTime teslimtarih, string teslimcari, string fatno, string serino, string plasiyerkod, string aciklama, int depokod, DataTable tablo, string Aciklama1, bool kosulhesapla)
        {
            // Left unassigned until just before the save. Every path that reaches the final return
            // goes through that assignment, because the inner catch returns on its own.
            string kaydedilenfisno;
            Fatura fatura;
            FatUst FaUst;
            FatKalem FaKalem;
            int hatasayisi;
            string hatalar;
          
            // The outer try catches what escapes the inner finally, such as a failing release, and
            // reports it with the same box and an empty result, so the caller always gets a string
            // back.
            try
            {
                fatura = null;
                FaUst = null;
                FaKalem = null;
                try
                {
                    fatura = kernel.yeniFatura(sirket, TFaturaTip.ftSSip);
                    // KosulluHesapla is set on the document before the header is filled, so the
                    // condition mode is already in place when KosullariHazirla and KosulUstHesapla
                    // run further down.
                    fatura.KosulluHesapla = kosulhesapla;
                    FaUst = fatura.Ust();
                    // Numbering rule: an explicit fatno wins. Otherwise the next number is taken
                    // from serino, or from series "AK" when serino is empty.
                    if (fatno == "")
                    {
                        if (serino == "")
                        {
                            // Example: fatno "" with serino "" takes the next number of series
                            // "AK", fatno "" with serino "B" takes the next number of series "B",
                            // and any other fatno is written as typed, with no check that it is
                            // still free.
                            FaUst.FATIRS_NO = fatura.YeniNumara("AK");
                        }
                        else
                        {
                            FaUst.FATIRS_NO = fatura.YeniNumara(serino);
                        }
                    }
                    else
                    {
                        FaUst.FATIRS_NO = fatno;
                    }
                    // The condition code is read from the customer card only when condition
                    // pricing is requested.
                    if (kosulhesapla)
                    {
                        // The customer code passes through SqlMetin, so a code such as AB'1
                        // becomes AB''1 inside the literal and the WHERE still compares with the
                        // stored value AB'1.
                        FaUst.KOSULKODU = sqlsorgularım.sqloku_sorgu("SELECT KOSULKODU FROM TBLCASABIT WHERE CARI_KOD='"+SqlMetin(carikod)+"' ",true);
                    }else FaUst.KOSULKODU = "";

                    FaUst.CariKod = carikod;
                    FaUst.CARI_KOD2 = teslimcari;
                    FaUst.Tarih = tarih;
                    // The integration date follows the document date tarih, while the delivery,
                    // actual, condition, price, export actual and customs dates below all follow
                    // teslimtarih.
                    FaUst.ENTEGRE_TRH = tarih;
                    // teslimtarih is written here with its time of day; siparisKaydetTekSatirli
                    // and the invoice methods cut the same kind of date to midnight with .Date.
                    FaUst.SIPARIS_TEST = teslimtarih;
                    FaUst.FiiliTarih = teslimtarih;
                    FaUst.KOSULTARIHI = teslimtarih;
                    FaUst.FIYATTARIHI = teslimtarih;
                    FaUst.Aciklama = aciklama;
                    FaUst.EKACK1 = Aciklama1;
                    FaUst.EXFIILITARIH = teslimtarih;
                    FaUst.EXGUMTARIH = teslimtarih;
                    // ft_Acik is the header type used by every order method and by most invoice
                    // and note methods in this class; the return methods use ft_Iade and the
                    // warehouse slips use ft_Bos.
                    FaUst.TIPI = TFaturaTipi.ft_Acik;
                    FaUst.PLA_KODU = plasiyerkod;
                    FaUst.KDV_DAHILMI = false;
                    // The branch comes from the static netsisSube, which must already hold the
                    // right value because it was also used to open the company.
                    FaUst.Sube_Kodu = netsisSube;
                    FaUst.KS_KODU = "";
                    // The error counter and the error list start empty on each call; the loop
                    // appends one message for each row it rejects.
                    hatasayisi = 0;
                    hatalar = "";
                    // The conditions must be prepared and the header computed before lines are
                    // added, because KosulKalemHesapla below relies on that state.
                    if (kosulhesapla)
                    {
                        fatura.KosullariHazirla();
                        fatura.KosulUstHesapla();
                    }
                    // Columns read for each row: 0 stock code, 1 quantity, 4 unit index, 5 price,
                    // 6 to 11 the six discount rates and 12 payment days. Columns 2 and 3 are not
                    // read by this method.
                    for (int i = 0; i < tablo.Rows.Count; i++)
                    {
                        // Rows with an empty stock code are skipped without creating a line.
                        if (tablo.Rows[i][0].ToString() != "")
                        {
                            // The line is added to the document as soon as kalemYeni returns,
                            // before any of its other values are checked.
                            FaKalem = fatura.kalemYeni(tablo.Rows[i][0].ToString());
                            // Every line takes the same warehouse depokod; this method reads no
                            // per-row warehouse column.
                            FaKalem.DEPO_KODU = depokod;
                            try
                            {
                                // If the unit, quantity or price does not parse, the row is counted
                                // as an error and the loop moves to the next row. The line was
                                // already created by kalemYeni, so it
                                // stays with whatever fields were set so far.
                                FaKalem.Olcubr = Convert.ToInt32(tablo.Rows[i][4].ToString());
                            }
                            catch { hatasayisi++; hatalar += (i + 1).ToString() + ".Satırda Birimi Hatalı! \n "; continue; }

                            try
                            {
                                FaKalem.STra_GCMIK = Convert.ToDouble(tablo.Rows[i][1].ToString());
                            }
                            catch { hatasayisi++; hatalar += (i + 1).ToString() + ".Satırda Miktarı Hatalı! \n "; continue; }
                            try
                            {
                                // The column 5 price goes to STra_BF only; STra_NF is not set by
                                // this method.
                                FaKalem.STra_BF = Convert.ToDouble(tablo.Rows[i][5].ToString());
                            }
                            catch { hatasayisi++; hatalar += (i + 1).ToString() + ".Satırda Fiyatı Hatalı! \n "; continue; }
                            // Discounts are rates (percentages), not amounts. An unparsable
                            // discount becomes 0.
                            FaKalem.Isk_Flag = TFatKalemIskTipi.fkitOran;
                            try { 
                                // Discount levels 1 to 6 come from columns 6 to 11, each parsed on
                                // its own, so one empty cell zeroes only its own level. Example:
                                // cells "10", "" and "5" give rates 10, 0 and 5 for the first
                                // three levels.
                                FaKalem.STra_SatIsk = Convert.ToDouble(tablo.Rows[i][6].ToString()); 
                            }
                            catch { FaKalem.STra_SatIsk = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk2 = Convert.ToDouble(tablo.Rows[i][7].ToString());
                            }
                            catch { FaKalem.STra_SatIsk2 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk3 = Convert.ToDouble(tablo.Rows[i][8].ToString());
                            }
                            catch { FaKalem.STra_SatIsk3 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk4 = Convert.ToDouble(tablo.Rows[i][9].ToString());
                            }
                            catch { FaKalem.STra_SatIsk4 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk5 = Convert.ToDouble(tablo.Rows[i][10].ToString());
                            }
                            catch { FaKalem.STra_SatIsk5 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk6 = Convert.ToDouble(tablo.Rows[i][11].ToString());
                            }
                            catch { FaKalem.STra_SatIsk6 = 0; }
                            try {
                                // Payment days come from column 12. An empty cell, and a DBNull
                                // cell whose ToString is "", make Convert.ToInt32 throw, so the
                                // line gets 1 day.
                                FaKalem.STra_ODEGUN = Convert.ToInt32(tablo.Rows[i][12].ToString());
                            }
                            catch { FaKalem.STra_ODEGUN = 1; }
                            // Both line dates take the document date tarih, not the delivery date
                            // teslimtarih.
                            FaKalem.Stra_FiiliTar = tarih;
                            FaKalem.D_YEDEK10 = tarih;                        
                        }
                    }
                    if (kosulhesapla)
                    {
                        // The line index counts only rows with a stock code, so it matches the
                        // lines actually created.
                        int kalemsira = 0;
                        for (int i = 0; i < tablo.Rows.Count; i++)
                        {
                            // Example: stock codes "A", "" and "B" in rows 0 to 2 lead to
                            // KosulKalemHesapla(0) and KosulKalemHesapla(1); row 1 is passed over
                            // here just as it was when the lines were created.
                            if (tablo.Rows[i][0].ToString() != "") fatura.KosulKalemHesapla(kalemsira++);
                        }
                    }
                    // The number is captured before saving, so the early return below can still
                    // report it.
                    kaydedilenfisno = FaUst.FATIRS_NO;
                    if (hatasayisi > 0)
                    {
                        // Button1, Yes, is the default, so pressing Enter continues and saves with
                        // the rejected rows kept as partly filled lines. The list holds one entry
                        // per rejected row, numbered from 1.
                        if (MessageBox.Show("Bazı Satırlarda Hatalar Oluştu ! \n  Aşağıdaki Hataları Yoksayip Devam Etmek İstiyormusunuz! \n" + hatalar, "Bazı Satılar Hatalı !", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                        {
                            // Returning here skips kayitYeni, so nothing is saved even though a
                            // number is returned.
                            return kaydedilenfisno;
                        }
                    }
                    // The condition code is cleared again just before saving.
                    if (!kosulhesapla) FaUst.KOSULKODU = "";
                    // kayitYeni writes the header together with every created line in one call;
                    // the number captured just above is the one the method returns.
                    fatura.kayitYeni();
                    // After saving without conditions, KOSULKODU is set to NULL directly in
                    // TBLSIPAMAS for this customer and document number, because the COM save would
                    // otherwise store an empty string.
                    if (!kosulhesapla)
                    {
                        SqlCommand Cmd = new SqlCommand();
                        // The values go in as the parameters @P1 and @P2 instead of being
                        // concatenated, so this statement does not need SqlMetin.
                        Cmd.CommandText = "update TBLSIPAMAS set KOSULKODU=NULL WHERE CARI_KODU=@P1 AND FATIRS_NO=@P2 ";
                        // A null customer code is sent as an empty string; the number gets the
                        // same treatment just below.
                        Cmd.Parameters.Add("@P1", SqlDbType.VarChar).Value = carikod ?? "";
                        Cmd.Parameters.Add("@P2", SqlDbType.VarChar).Value = kaydedilenfisno ?? "";
                        sqlsorgularım.sqlkomutcalistir_komut_nesne(Cmd,false);
                    }
                }
                catch (Exception er)
                {
                    // An error after kayitYeni, such as one raised by the KOSULKODU update, also
                    // ends here, so "" can come back for an order that kayitYeni had already
                    // written.
                    MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
                finally
                {
                    // The finally block runs on every path, including the early returns in the try
                    // and catch.
                    Marshal.ReleaseComObject(FaKalem);
                    Marshal.ReleaseComObject(FaUst);
                    Marshal.ReleaseComObject(fatura);
                }
                return kaydedilenfisno;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }
        /// <summary>
        /// Same order flow as siparisKaydet, but without condition pricing. The warehouse per line
        /// can come from the stock card, and the grid quantity and price are converted by the unit
        /// factor.
        /// </summary>
        public static string siparisKaydetUrunDepo(string carikod, DateTime tarih, DateTime teslimtarih, string teslimcari, string fatno, string serino, string plasiyerkod, string aciklama, DataTable tablo, int Anadepokodu, bool UrunKayitlideposundanOku, bool kdvdahil, string AciklamaGenel1, string Ozelkod2, string AciklamaGenel2, string AciklamaGenel3, string Projekodu)
        {
            string kaydedilenfisno;
            Fatura fatura;
            FatUst FaUst;
            FatKalem FaKalem;
            int hatasayisi;
            string hatalar;

            try
            {
                fatura = null;
                FaUst = null;
                FaKalem = null;
                try
                {
                    // No condition or discount flags are set before the lines; KosulluHesapla and
                    // OtoIskontoGetir are switched off only after the loop, just before saving.
                    fatura = kernel.yeniFatura(sirket, TFaturaTip.ftSSip);                    
                    FaUst = fatura.Ust();
                    if (fatno == "")
                    {
                        if (serino == "")
                        {
                            FaUst.FATIRS_NO = fatura.YeniNumara("AK");
                        }
                        else
                        {
                            FaUst.FATIRS_NO = fatura.YeniNumara(serino);
                        }
                    }
                    else
                    {
                        FaUst.FATIRS_NO = fatno;
                    }
                    // KDV_DAHILMI, KOD2, the three extra descriptions and Proje_Kodu all come from
                    // parameters in this variant, unlike siparisKaydet.
                    FaUst.KDV_DAHILMI = kdvdahil;
                    FaUst.KOD2 = Ozelkod2;
                    FaUst.CariKod = carikod;
                    FaUst.CARI_KOD2 = teslimcari;
                    FaUst.Tarih = tarih;
                    FaUst.ENTEGRE_TRH = tarih;
                    // The delivery-related header dates are cut to midnight with .Date, while
                    // Tarih and ENTEGRE_TRH keep the time of day that tarih carries.
                    FaUst.SIPARIS_TEST = teslimtarih.Date;
                    FaUst.FiiliTarih = teslimtarih.Date;
                    // The price date follows the document date here, whereas siparisKaydet uses
                    // the delivery date for FIYATTARIHI.
                    FaUst.FIYATTARIHI = tarih;                   
                    FaUst.Aciklama = aciklama;
                    FaUst.TIPI = TFaturaTipi.ft_Acik;
                    FaUst.PLA_KODU = plasiyerkod;
                    FaUst.Sube_Kodu = netsisSube;
                    FaUst.KS_KODU = "";
                    // KOSULKODU is blanked; this method does no condition lookup and runs no NULL
                    // update on TBLSIPAMAS after saving.
                    FaUst.KOSULKODU = "";                  
                    FaUst.EKACK1 = AciklamaGenel1;
                    FaUst.EKACK2 = AciklamaGenel2;
                    FaUst.EKACK3 = AciklamaGenel3;
                    FaUst.Proje_Kodu = Projekodu;
                    // TopDepo is the header warehouse. It is also the per-line fallback below.
                    FaUst.TopDepo = Anadepokodu;
                    hatasayisi = 0;
                    hatalar = "";

                    // Columns read for each row: 0 stock code, 1 quantity, 3 unit factor, 4 unit
                    // index, 5 price, 6 to 11 discounts and 12 payment days.
                    for (int i = 0; i < tablo.Rows.Count; i++)
                    {
                        if (tablo.Rows[i][0].ToString() != "")
                        {
                            // kalemYeni runs before the warehouse lookup, so the line exists even
                            // when the lookup fails.
                            FaKalem = fatura.kalemYeni(tablo.Rows[i][0].ToString());

                            // Starts at the header warehouse and changes only when the stock-card
                            // lookup below succeeds.
                            int kalemdepokodu = Anadepokodu;
                            // The warehouse is read from TBLSTSABIT. If the query returns nothing
                            // or a non-number, Anadepokodu is kept.
                            if (UrunKayitlideposundanOku)
                            {
                                try
                                {
                                    // LIKE with no wildcard behaves as an equality match, except
                                    // where the stock code itself contains % or _.
                                    kalemdepokodu = Convert.ToInt32(sqlsorgularım.sqloku_sorgu("SELECT DEPO_KODU FROM TBLSTSABIT WHERE STOK_KODU LIKE'" + SqlMetin(tablo.Rows[i][0].ToString())+"'", true));
                                }
                                catch { kalemdepokodu = Anadepokodu; }
                            }                            
                            // Example: with Anadepokodu 1 and a stock card whose DEPO_KODU is 4,
                            // the line goes to warehouse 4; when the lookup throws, the line stays
                            // in warehouse 1.
                            FaKalem.DEPO_KODU = kalemdepokodu;
                            // Errors from setting the line project code are ignored, so a line is
                            // still written when that property is rejected.
                            try
                            {
                                FaKalem.ProjeKodu = Projekodu;
                            }
                            catch {}
                            double miktar = 1;
                            try
                            {
                                // The unit index comes from column 4. A failure skips the rest of
                                // the row but leaves the line in the document with its warehouse
                                // and project code already set.
                                FaKalem.Olcubr = Convert.ToInt32(tablo.Rows[i][4].ToString());
                                miktar = Convert.ToInt32(tablo.Rows[i][4].ToString());
                            }
                            catch { continue; }

                            try
                            {
                                // Example: 3 in column 1 with a factor of 12 in column 3 gives
                                // STra_GCMIK 36. An unreadable factor makes this line throw, so
                                // the row is skipped before any price is written.
                                FaKalem.STra_GCMIK = Convert.ToDouble(tablo.Rows[i][1].ToString()) *Convert.ToDouble(tablo.Rows[i][3].ToString());
                            }
                            catch { continue; }
                            try
                            {
                                // A multiplier of 0 makes the double division yield infinity or
                                // NaN rather than throwing, so that price is written as it stands.
                                FaKalem.STra_BF = Convert.ToDouble(tablo.Rows[i][5].ToString())/ Convert.ToDouble(tablo.Rows[i][3].ToString()); 
                            }
                            catch { continue; }
                            // The discount rates below use the same columns and zero fallbacks as
                            // siparisKaydet.
                            FaKalem.Isk_Flag = TFatKalemIskTipi.fkitOran;
                            try
                            {
                                FaKalem.STra_SatIsk = Convert.ToDouble(tablo.Rows[i][6].ToString());
                            }
                            catch { FaKalem.STra_SatIsk = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk2 = Convert.ToDouble(tablo.Rows[i][7].ToString());
                            }
                            catch { FaKalem.STra_SatIsk2 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk3 = Convert.ToDouble(tablo.Rows[i][8].ToString());
                            }
                            catch { FaKalem.STra_SatIsk3 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk4 = Convert.ToDouble(tablo.Rows[i][9].ToString());
                            }
                            catch { FaKalem.STra_SatIsk4 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk5 = Convert.ToDouble(tablo.Rows[i][10].ToString());
                            }
                            catch { FaKalem.STra_SatIsk5 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk6 = Convert.ToDouble(tablo.Rows[i][11].ToString());
                            }
                            catch { FaKalem.STra_SatIsk6 = 0; }
                            try
                            {
                                // Payment days fall back to 1 when column 12 is empty or not a
                                // number.
                                FaKalem.STra_ODEGUN = Convert.ToInt32(tablo.Rows[i][12].ToString());
                            }
                            catch { FaKalem.STra_ODEGUN = 1; }
                            FaKalem.Stra_FiiliTar = tarih;
                            FaKalem.D_YEDEK10 = tarih;
                        }
                    }
                    // These flags are turned off after the lines are built and before kayitYeni.
                    fatura.KosulluHesapla = false;
                    fatura.OtoIskontoGetir = false;
                    kaydedilenfisno = FaUst.FATIRS_NO;
                    if (hatasayisi > 0)
                    {
                        if (MessageBox.Show("Bazı Satırlarda Hatalar Oluştu ! \n  Aşağıdaki Hataları Yoksayip Devam Etmek İstiyormusunuz! \n" + hatalar, "Bazı Satılar Hatalı !", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                        {
                            return kaydedilenfisno;
                        }
                    }
                    // No SQL touches TBLSIPAMAS after this save, unlike siparisKaydet and
                    // siparisKaydetTekSatirli.
                    fatura.kayitYeni();
                }
                catch (Exception er)
                {
                    MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
                finally
                {
                    Marshal.ReleaseComObject(FaKalem);
                    Marshal.ReleaseComObject(FaUst);
                    Marshal.ReleaseComObject(fatura);
                }
                return kaydedilenfisno;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }

        /// <summary>
        /// Single-line customer order. It takes its values from parameters instead of a grid and
        /// always writes all six discounts as 0.
        /// </summary>
        public static string siparisKaydetTekSatirli(string carikod, DateTime tarih, DateTime teslimtarih, string teslimcari, string fatno, string serino, string plasiyerkod, string aciklama, int depokod, string Aciklama1, bool kosulhesapla, string malzemekod, double miktar, string brm, double brmcarpan, int brmsira, double brmfiyat,int vade)
        {
            // The locals are declared inside the outer try, so only the inner catch and finally
            // can see them; the outer catch only reports.
            try
            {
                string kaydedilenfisno;
                Fatura fatura = null;
                FatUst FaUst = null;
                FatKalem FaKalem = null;

                try
                {
                    fatura = kernel.yeniFatura(sirket, TFaturaTip.ftSSip);
                    // Condition pricing follows kosulhesapla as in siparisKaydet: KOSULKODU is
                    // read from TBLCASABIT, KosullariHazirla and KosulUstHesapla run before the
                    // line, and KosulKalemHesapla runs after it.
                    fatura.KosulluHesapla = kosulhesapla;
                    FaUst = fatura.Ust();
                    if (fatno == "")
                    {
                        if (serino == "")
                        {
                            FaUst.FATIRS_NO = fatura.YeniNumara("AK");
                        }
                        else
                        {
                            FaUst.FATIRS_NO = fatura.YeniNumara(serino);
                        }
                    }
                    else
                    {
                        FaUst.FATIRS_NO = fatno;
                    }
                    if (kosulhesapla)
                    {
                        FaUst.KOSULKODU = sqlsorgularım.sqloku_sorgu("SELECT KOSULKODU FROM TBLCASABIT WHERE CARI_KOD='" + SqlMetin(carikod) + "' ", true);
                    }
                    else FaUst.KOSULKODU = "";

                    FaUst.CariKod = carikod;
                    FaUst.CARI_KOD2 = teslimcari;
                    FaUst.Tarih = tarih;
                    FaUst.ENTEGRE_TRH = tarih;
                    // Every delivery, condition and price date is cut to midnight with .Date in
                    // this variant.
                    FaUst.SIPARIS_TEST = teslimtarih.Date;
                    FaUst.FiiliTarih = teslimtarih.Date;
                    FaUst.KOSULTARIHI = teslimtarih.Date;
                    FaUst.FIYATTARIHI = teslimtarih.Date;
                    FaUst.Aciklama = aciklama;
                    FaUst.EKACK1 = Aciklama1;
                    FaUst.EXFIILITARIH = teslimtarih.Date;
                    FaUst.EXGUMTARIH = teslimtarih.Date;
                    FaUst.TIPI = TFaturaTipi.ft_Acik;
                    FaUst.PLA_KODU = plasiyerkod;
                    FaUst.KDV_DAHILMI = false;
                    FaUst.Sube_Kodu = netsisSube;
                    FaUst.KS_KODU = "";
                    int hatasayisi = 0;
                    string hatalar = "";
                    if (kosulhesapla)
                    {
                        fatura.KosullariHazirla();
                        fatura.KosulUstHesapla();
                    }

                    // The only line uses malzemekod and warehouse depokod directly, with no
                    // lookup.
                    FaKalem = fatura.kalemYeni(malzemekod);
                    FaKalem.DEPO_KODU = depokod;
                    try
                    {
                        // brmsira is written as the unit index; any error while setting it is
                        // swallowed and the method carries on.
                        FaKalem.Olcubr = brmsira;
                    }
                    catch { }

                    try
                    {
                        // Quantity and unit price are written as given, with no conversion by a
                        // unit factor, and errors while setting them are swallowed as well.
                        FaKalem.STra_GCMIK = miktar;
                    }
                    catch { }
                    try
                    {
                        FaKalem.STra_BF =brmfiyat;
                    }
                    catch { }
                    // All six discount levels are set to 0 as rates, so the line has no discount
                    // whatever kosulhesapla is.
                    FaKalem.Isk_Flag = TFatKalemIskTipi.fkitOran;
                    try
                    {
                        FaKalem.STra_SatIsk = 0;
                    }
                    catch { FaKalem.STra_SatIsk = 0; }
                    try
                    {
                        FaKalem.STra_SatIsk2 = 0;
                    }
                    catch { FaKalem.STra_SatIsk2 = 0; }
                    try
                    {
                        FaKalem.STra_SatIsk3 = 0;
                    }
                    catch { FaKalem.STra_SatIsk3 = 0; }
                    try
                    {
                        FaKalem.STra_SatIsk4 = 0;
                    }
                    catch { FaKalem.STra_SatIsk4 = 0; }
                    try
                    {
                        FaKalem.STra_SatIsk5 = 0;
                    }
                    catch { FaKalem.STra_SatIsk5 = 0; }
                    try
                    {
                        FaKalem.STra_SatIsk6 = 0;
                    }
                    catch { FaKalem.STra_SatIsk6 = 0; }
                    try
                    {
                        // vade becomes the payment days; 1 is used only when the setter itself
                        // throws.
                        FaKalem.STra_ODEGUN = vade;
                    }
                    
                    catch { FaKalem.STra_ODEGUN = 1; }
                    FaKalem.Stra_FiiliTar = tarih;
                    FaKalem.D_YEDEK10 = tarih;
                    // With condition pricing the only line, index 0, is recomputed.
                    if (kosulhesapla) fatura.KosulKalemHesapla(0);
                    
              
                    kaydedilenfisno = FaUst.FATIRS_NO;
                    if (hatasayisi > 0)
                    {
                        if (MessageBox.Show("Bazı Satırlarda Hatalar Oluştu ! \n  Aşağıdaki Hataları Yoksayip Devam Etmek İstiyormusunuz! \n" + hatalar, "Bazı Satılar Hatalı !", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                        {
                            return kaydedilenfisno;
                        }
                    }
                    // Same post-save step as siparisKaydet: without conditions, KOSULKODU is set
                    // to NULL in TBLSIPAMAS for this customer and number.
                    if (!kosulhesapla) FaUst.KOSULKODU = "";
                    fatura.kayitYeni();
                    if (!kosulhesapla)
                    {
                        SqlCommand Cmd = new SqlCommand();
                        Cmd.CommandText = "update TBLSIPAMAS set KOSULKODU=NULL WHERE CARI_KODU=@P1 AND FATIRS_NO=@P2 ";
                        Cmd.Parameters.Add("@P1", SqlDbType.VarChar).Value = carikod ?? "";
                        Cmd.Parameters.Add("@P2", SqlDbType.VarChar).Value = kaydedilenfisno ?? "";
                        sqlsorgularım.sqlkomutcalistir_komut_nesne(Cmd, false);
                    }
                }
                catch (Exception er)
                {
                    MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
                finally
                {
                    Marshal.ReleaseComObject(FaKalem);
                    Marshal.ReleaseComObject(FaUst);
                    Marshal.ReleaseComObject(fatura);
                }
                return kaydedilenfisno;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }
     

        /// <summary>
        /// Converts an existing order into a delivery note via Siparis2IrsFat. It then adjusts the
        /// note's stock movements in TBLSTHAR to match the grid, and sets the delivery date on the
        /// header.
        /// </summary>
        public static string SiparisIrsaliyeKaydet(string carikod,string siparisno, DataTable tablo, string irsaliyenumarasi,DateTime sevktarihi,bool mesajgoster)
        {
            // Emptied first and then appended to in either catch, so after one call it holds at
            // most the text of that call.
            SiparisIrsaliyeKaydetRapor = "";
            // Starts empty so that the method has a value to return on every path, even before a
            // number is known.
            string kaydedilenirsaliyeno="";
            try
            {
                Fatura siparis=null;
                Fatura irsaliye=null;
                FatUst FaUst = null;
                FatKalem FaKalem = null;

                // The order is opened by number and customer, header first and then its lines;
                // Siparis2IrsFat is then called on this loaded order with the new note as its
                // argument.
                siparis = kernel.yeniFatura(sirket, TFaturaTip.ftSSip);
                siparis.OkuUst(siparisno,carikod);
                siparis.OkuKalem();
                // The new note has type ftSIrs and is empty apart from the number set on its
                // header.
                irsaliye = kernel.yeniFatura(sirket, TFaturaTip.ftSIrs);
                FaUst = irsaliye.Ust();
                if (irsaliyenumarasi == "")
                {
                    // An empty irsaliyenumarasi draws the next number from series "0".
                    kaydedilenirsaliyeno = irsaliye.YeniNumara("0");

                }
                else
                {
                    kaydedilenirsaliyeno = irsaliyenumarasi;
                }
                FaUst.FATIRS_NO = kaydedilenirsaliyeno;
                // No kayitYeni follows. The SQL step below expects the note's movements to be in
                // TBLSTHAR right after this conversion.
                siparis.Siparis2IrsFat(irsaliye);
                // The number is read back after conversion, because Siparis2IrsFat may assign it.
                kaydedilenirsaliyeno = FaUst.FATIRS_NO;
                try
                {
                    // FaKalem is never assigned in this method, so releasing it can throw; the
                    // empty catch absorbs that.
                    Marshal.ReleaseComObject(FaKalem);
                    Marshal.ReleaseComObject(FaUst);
                    Marshal.ReleaseComObject(irsaliye);
                    Marshal.ReleaseComObject(siparis);
                }
                catch { }
            }
            catch (Exception er)
            {
                // Any error in the conversion stops the method before the SQL step and returns "",
                // so a failed conversion never touches TBLSTHAR.
                SiparisIrsaliyeKaydetRapor += "Hata Oluştu Netsis Openx Hata Detayı : " + er.Message + "  Hata Kaynağı :" + er.StackTrace;
                if (mesajgoster)  MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
            try
            {
                // dttablo holds three columns for each movement of the new note: 0 stock code, 1
                // quantity and 2 order key.
                DataTable dttablo = new DataTable();
                // Loads the movements of the new note. FTIRSIP 3 selects this document type, and
                // the customer code is matched against STHAR_ACIKLAMA.
                Datatable_islem.data_tablo_doldur_sql_d_source_met(dttablo, " SELECT STOK_KODU,STHAR_GCMIK,STRA_SIPKONT FROM TBLSTHAR  WHERE FISNO='" + SqlMetin(kaydedilenirsaliyeno) + "' AND STHAR_FTIRSIP=3 AND  STHAR_ACIKLAMA='" + SqlMetin(carikod) + "' ");
                int hatasayisi = 0;
                string hatalar = "";
                // Every movement is compared with every grid row. Example: 3 movements and 4 grid
                // rows give 12 comparisons.
                for (int i = 0; i < dttablo.Rows.Count; i++)
                {
                    bool bul = false;
                    for (int a = 0; a < tablo.Rows.Count; a++)
                    {
                        // Grid rows with an empty stock code never match, so they cannot keep a
                        // movement from being deleted.
                        if (tablo.Rows[a][0].ToString() != "")
                        {

                                // A movement matches a grid row when both the stock code and the
                                // order key are equal.
                                if (dttablo.Rows[i][2].ToString() == tablo.Rows[a][2].ToString() && dttablo.Rows[i][0].ToString() == tablo.Rows[a][0].ToString())
                                {
                                    double miktar = 0;
                                    double miktarnetsis = 0;
                                    try
                                    {
                                        // Grid column 1 is the wanted quantity. Example: a grid
                                        // value of 5 against a stored 8 runs the UPDATE and stores
                                        // 5, while a grid value of 8 leaves the row as it is.
                                        miktar = Convert.ToDouble(tablo.Rows[a][1].ToString());
                                    }
                                    catch { }
                                    try
                                    {
                                        miktarnetsis = Convert.ToDouble(dttablo.Rows[i][1].ToString());
                                    }
                                    catch {}
                                    // Quantities that fail to parse compare as 0. Equal values
                                    // skip the UPDATE.
                                    if (miktar != miktarnetsis)
                                        {
                                        try
                                        {
                                            SqlCommand Cmd = new SqlCommand();
                                            // The WHERE repeats the document filter of the load
                                            // query, so only this note's movements for this
                                            // customer can change.
                                            Cmd.CommandText = "UPDATE TBLSTHAR SET STHAR_GCMIK=@P1 WHERE  STOK_KODU=@P2  AND STRA_SIPKONT=@P3 AND FISNO=@P4 AND STHAR_FTIRSIP=3 AND  STHAR_ACIKLAMA=@P5";
                                            Cmd.Parameters.Add("@P1", SqlDbType.Float).Value = miktar;
                                            Cmd.Parameters.Add("@P2", SqlDbType.VarChar).Value = dttablo.Rows[i][0].ToString();
                                            // The order key keeps the type it had in dttablo,
                                            // because AddWithValue takes the parameter type from
                                            // the object it is given.
                                            Cmd.Parameters.AddWithValue("@P3", dttablo.Rows[i][2]);
                                            Cmd.Parameters.Add("@P4", SqlDbType.VarChar).Value = kaydedilenirsaliyeno ?? "";
                                            Cmd.Parameters.Add("@P5", SqlDbType.VarChar).Value = carikod ?? "";
                                            sqlsorgularım.sqlkomutcalistir_komut_nesne(Cmd, true);
                                        }
                                        catch
                                        {
                                            hatasayisi++;
                                            // The error list numbers movements by their position
                                            // in dttablo, not by grid row.
                                            hatalar += (i + 1).ToString() + ".Satırda Miktarı Hatalı! \n ";
                                        }
                                    }
                                    // bul is set even when the UPDATE failed, so a failed update
                                    // never becomes a delete. When two grid rows match one
                                    // movement, both compare against the quantity loaded at the
                                    // start and both run their UPDATE, so the later row wins.
                                    // Example: rows with 3 and 4 against a stored 8 leave 4.
                                    bul = true;
                                }
                        }
                    }
                    // A movement with no matching grid row is deleted from the note.
                    if (!bul)
                        {
                        try
                        {
                            SqlCommand Cmd = new SqlCommand();
                            // The DELETE keys on stock code and order key, so every movement of
                            // this note that shares both values is removed together.
                            Cmd.CommandText = "DELETE FROM TBLSTHAR  WHERE  STOK_KODU=@P1  AND STRA_SIPKONT=@P2 AND FISNO=@P3 AND STHAR_FTIRSIP=3 AND  STHAR_ACIKLAMA=@P4";
                            Cmd.Parameters.Add("@P1", SqlDbType.VarChar).Value = dttablo.Rows[i][0].ToString();
                            Cmd.Parameters.AddWithValue("@P2", dttablo.Rows[i][2]);
                            Cmd.Parameters.Add("@P3", SqlDbType.VarChar).Value = kaydedilenirsaliyeno ?? "";
                            Cmd.Parameters.Add("@P4", SqlDbType.VarChar).Value = carikod ?? "";
                            sqlsorgularım.sqlkomutcalistir_komut_nesne(Cmd, true);
                        }
                        catch
                        {
                            hatasayisi++;
                            hatalar += (i + 1).ToString() + ".Satırda SİLME Hatalı! \n ";
                        }
                    }
                    // This header update sits inside the loop, so it runs once per movement and
                    // never runs when the note has no movements.
                    SqlCommand Cmd2 = new SqlCommand();
                    // Each execution writes the same date to the same header, so running it once
                    // per movement gives the same result as running it once. The time of
                    // sevktarihi is dropped with .Date.
                    Cmd2.CommandText = "UPDATE TBLFATUIRS SET D_YEDEK10=@P1 WHERE  FATIRS_NO=@P2 AND FTIRSIP=3 AND  CARI_KODU=@P3";
                    Cmd2.Parameters.Add("@P1", SqlDbType.DateTime).Value = sevktarihi.Date;
                    Cmd2.Parameters.Add("@P2", SqlDbType.VarChar).Value = kaydedilenirsaliyeno ?? "";
                    Cmd2.Parameters.Add("@P3", SqlDbType.VarChar).Value = carikod ?? "";
                    sqlsorgularım.sqlkomutcalistir_komut_nesne(Cmd2, true);

                   
                }
                if (hatasayisi > 0)
                {
                    // This prompt comes after all SQL changes, so it only decides which return
                    // statement runs, and both of them return the same note number.
                    if (MessageBox.Show("Bazı Satırlarda Hatalar Oluştu ! \n  Aşağıdaki Hataları Yoksayip Devam Etmek İstiyormusunuz! \n" + hatalar, "Bazı Satılar Hatalı !", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        // Answering No only returns early; the SQL changes already made stay in
                        // place.
                        return kaydedilenirsaliyeno;
                    }
                }                
            }
            catch (Exception er)
            {
                SiparisIrsaliyeKaydetRapor += "Hata Oluştu Netsis Openx Hata Detayı : " + er.Message + "  Hata Kaynağı :" + er.StackTrace;
                if (mesajgoster) MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
            finally
            {

            }
            return kaydedilenirsaliyeno;
        }
        /// <summary>
        /// Single-product variant of SiparisIrsaliyeKaydet. A movement is kept when its order key
        /// equals siparisno, and it is set to miktar.
        /// </summary>
        public static string SiparisIrsaliyeKaydetTeksatir(string carikod, string siparisno, string irsaliyenumarasi, DateTime sevktarihi, bool mesajgoster,double miktar,string urunkod)
        {
            // Shares SiparisIrsaliyeKaydetRapor with SiparisIrsaliyeKaydet and empties it in the
            // same way on entry.
            SiparisIrsaliyeKaydetRapor = "";
            string kaydedilenirsaliyeno = "";
            try
            {
                Fatura siparis = null;
                Fatura irsaliye = null;
                FatUst FaUst = null;
                FatKalem FaKalem = null;

                siparis = kernel.yeniFatura(sirket, TFaturaTip.ftSSip);
                siparis.OkuUst(siparisno, carikod);
                siparis.OkuKalem();
                irsaliye = kernel.yeniFatura(sirket, TFaturaTip.ftSIrs);
                FaUst = irsaliye.Ust();
                if (irsaliyenumarasi == "")
                {
                    kaydedilenirsaliyeno = irsaliye.YeniNumara("0");

                }
                else
                {
                    kaydedilenirsaliyeno = irsaliyenumarasi;
                }
                FaUst.FATIRS_NO = kaydedilenirsaliyeno;
                // Conversion works as in SiparisIrsaliyeKaydet; the note is not saved separately,
                // and the number is read back from the header afterwards.
                siparis.Siparis2IrsFat(irsaliye);
                kaydedilenirsaliyeno = FaUst.FATIRS_NO;
                try
                {
                    Marshal.ReleaseComObject(FaKalem);
                    Marshal.ReleaseComObject(FaUst);
                    Marshal.ReleaseComObject(irsaliye);
                    Marshal.ReleaseComObject(siparis);
                }
                catch { }
            }
            catch (Exception er)
            {
                SiparisIrsaliyeKaydetRapor += "Hata Oluştu Netsis Openx Hata Detayı : " + er.Message + "  Hata Kaynağı :" + er.StackTrace; 
                if (mesajgoster) MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
            try
            {
                DataTable dttablo = new DataTable();
                Datatable_islem.data_tablo_doldur_sql_d_source_met(dttablo, " SELECT STOK_KODU,STHAR_GCMIK,STRA_SIPKONT FROM TBLSTHAR  WHERE FISNO='" + SqlMetin(kaydedilenirsaliyeno) + "' AND STHAR_FTIRSIP=3 AND  STHAR_ACIKLAMA='" + SqlMetin(carikod) + "' ");
                int hatasayisi = 0;
                string hatalar = "";
                for (int i = 0; i < dttablo.Rows.Count; i++)
                {
                    bool bul = false;
                        // No grid is involved: a movement whose order key equals siparisno is
                        // updated, and every other movement of the note is deleted. Example: two
                        // products carrying that key with miktar 5 both end with quantity 5.
                        if (dttablo.Rows[i][2].ToString() == siparisno)
                        {
                            double miktartop = 0;
                            double miktarnetsis = 0;
                            try
                            {
                                miktartop = miktar;
                            }
                            catch { }
                            try
                            {
                                miktarnetsis = Convert.ToDouble(dttablo.Rows[i][1].ToString());
                            }
                            catch { }
                            // Example: a stored 5 with miktar 5 skips the UPDATE, while a stored 7
                            // is set to 5.
                            if (miktartop != miktarnetsis)
                            {
                                try
                                {
                                    SqlCommand Cmd = new SqlCommand();
                                    Cmd.CommandText = "UPDATE TBLSTHAR SET STHAR_GCMIK=@P1 WHERE  STOK_KODU=@P2  AND STRA_SIPKONT=@P3 AND FISNO=@P4 AND STHAR_FTIRSIP=3 AND  STHAR_ACIKLAMA=@P5";
                                    Cmd.Parameters.Add("@P1", SqlDbType.Float).Value = miktartop;
                                    Cmd.Parameters.Add("@P2", SqlDbType.VarChar).Value = dttablo.Rows[i][0].ToString();
                                    Cmd.Parameters.AddWithValue("@P3", dttablo.Rows[i][2]);
                                    Cmd.Parameters.Add("@P4", SqlDbType.VarChar).Value = kaydedilenirsaliyeno ?? "";
                                    Cmd.Parameters.Add("@P5", SqlDbType.VarChar).Value = carikod ?? "";
                                    sqlsorgularım.sqlkomutcalistir_komut_nesne(Cmd, true);
                                }
                                catch
                                {
                                    hatasayisi++;
                                    hatalar += (i + 1).ToString() + ".Satırda Miktarı Hatalı! \n ";
                                }
                            }
                            bul = true;
                        }
                    // Movements whose order key differs from siparisno are deleted by their stock
                    // code and key.
                    if (!bul)
                    {
                        try
                        {
                            SqlCommand Cmd = new SqlCommand();
                            Cmd.CommandText = "DELETE FROM TBLSTHAR  WHERE  STOK_KODU=@P1  AND STRA_SIPKONT=@P2 AND FISNO=@P3 AND STHAR_FTIRSIP=3 AND  STHAR_ACIKLAMA=@P4";
                            Cmd.Parameters.Add("@P1", SqlDbType.VarChar).Value = dttablo.Rows[i][0].ToString();
                            Cmd.Parameters.AddWithValue("@P2", dttablo.Rows[i][2]);
                            Cmd.Parameters.Add("@P3", SqlDbType.VarChar).Value = kaydedilenirsaliyeno ?? "";
                            Cmd.Parameters.Add("@P4", SqlDbType.VarChar).Value = carikod ?? "";
                            sqlsorgularım.sqlkomutcalistir_komut_nesne(Cmd, true);
                        }
                        catch
                        {
                            hatasayisi++;
                            hatalar += (i + 1).ToString() + ".Satırda SİLME Hatalı! \n ";
                        }
                    }
                    // The header delivery date is written once per movement, as in
                    // SiparisIrsaliyeKaydet, and is skipped when the note has no movements.
                    SqlCommand Cmd2 = new SqlCommand();
                    Cmd2.CommandText = "UPDATE TBLFATUIRS SET D_YEDEK10=@P1 WHERE  FATIRS_NO=@P2 AND FTIRSIP=3 AND  CARI_KODU=@P3";
                    Cmd2.Parameters.Add("@P1", SqlDbType.DateTime).Value = sevktarihi.Date;
                    Cmd2.Parameters.Add("@P2", SqlDbType.VarChar).Value = kaydedilenirsaliyeno ?? "";
                    Cmd2.Parameters.Add("@P3", SqlDbType.VarChar).Value = carikod ?? "";
                    sqlsorgularım.sqlkomutcalistir_komut_nesne(Cmd2, true);


                }
                if (hatasayisi > 0)
                {
                    if (MessageBox.Show("Bazı Satırlarda Hatalar Oluştu ! \n  Aşağıdaki Hataları Yoksayip Devam Etmek İstiyormusunuz! \n" + hatalar, "Bazı Satılar Hatalı !", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        return kaydedilenirsaliyeno;
                    }
                }
            }
            catch (Exception er)
            {
                SiparisIrsaliyeKaydetRapor += "Hata Oluştu Netsis Openx Hata Detayı : " + er.Message + "  Hata Kaynağı :" + er.StackTrace;
                if (mesajgoster) MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
            finally
            {

            }
            return kaydedilenirsaliyeno;
        }

        /// <summary>
        /// Writes a sales invoice (ftSFat). Column 13 gives the warehouse per line unless
        /// kalemambarkullanma is true.
        /// </summary>
        public static string faturaKaydet(string carikod, DateTime tarih, DateTime teslimtarih, string teslimcari, string fatno, string serino, string plasiyerkod, string aciklama, int depokod, DataTable tablo, double genisk1, double genisk2, double genisk3, string ozelkod1, string ozelkod2, bool kalemambarkullanma, bool mesajgoster,bool KdvDahil,bool hesaplamayap)
        {
            // Emptied at entry; both catches append to it, so a failing call followed by a failing
            // release leaves two texts.
            faturaKaydetRapor = "";
            string kaydedilenfisno;
            Fatura fatura;
            FatUst FaUst;
            FatKalem FaKalem;
            int hatasayisi;
            string hatalar;

            try
            {
                fatura = null;
                FaUst = null;
                FaKalem = null;
                try
                {
                    // ftSFat is the sales invoice type; SatisfaturaSilme opens the same type to
                    // delete an invoice by number and customer.
                    fatura = kernel.yeniFatura(sirket, TFaturaTip.ftSFat);
                    FaUst = fatura.Ust();
                    if (fatno == "")
                    {
                        if (serino == "")
                        {
                            FaUst.FATIRS_NO = fatura.YeniNumara("AK");
                        }
                        else
                        {
                            FaUst.FATIRS_NO = fatura.YeniNumara(serino);
                        }
                    }
                    else
                    {
                        FaUst.FATIRS_NO = fatno;
                    }
                    FaUst.CariKod = carikod;
                    FaUst.CARI_KOD2 = teslimcari;
                    FaUst.Tarih = tarih;
                    FaUst.ENTEGRE_TRH = tarih;
                    // The order test date and the actual date take teslimtarih without its time;
                    // tarih keeps its time in Tarih and ENTEGRE_TRH.
                    FaUst.SIPARIS_TEST = teslimtarih.Date;
                    FaUst.FiiliTarih = teslimtarih.Date;
                    FaUst.Aciklama = aciklama;
                    FaUst.TIPI = TFaturaTipi.ft_Acik;
                    FaUst.PLA_KODU = plasiyerkod;
                    FaUst.KDV_DAHILMI = KdvDahil;
                    FaUst.Sube_Kodu = netsisSube;
                    FaUst.KS_KODU = "";
                    FaUst.KOSULKODU = "";
                    // Three header-level discount rates come from the parameters, while the line
                    // discounts come from grid columns 6 to 11.
                    FaUst.GEN_ISK1O = genisk1;
                    FaUst.GEN_ISK2O = genisk2;
                    FaUst.GEN_ISK3O = genisk3;
                    // Special codes 1 and 2 come from ozelkod1 and ozelkod2 as given.
                    FaUst.KOD1 = ozelkod1;
                    FaUst.KOD2 = ozelkod2;
                    hatasayisi = 0;
                    hatalar = "";
                    // Automatic price, condition, discount and due-day lookups are turned off
                    // before the lines are added, so the grid values are kept.
                    fatura.FiyatSistemineGoreHesapla = false; 
                    fatura.KosulluHesapla = false;
                    fatura.OtoIskontoGetir = false;
                    fatura.OtoVadeGunGetir = false;

                    for (int i = 0; i < tablo.Rows.Count; i++)
                    {
                        if (tablo.Rows[i][0].ToString() != "")
                        {
                            FaKalem = fatura.kalemYeni(tablo.Rows[i][0].ToString());
                            // depokod is the starting warehouse for each line; column 13 can
                            // replace it further down.
                            FaKalem.DEPO_KODU = depokod;
                            try
                            {
                                // A bad unit, quantity or price skips the rest of the row with
                                // continue; the line already created stays in the document with
                                // what was set so far.
                                FaKalem.Olcubr = Convert.ToInt32(tablo.Rows[i][4].ToString());
                            }
                            catch { continue; }

                            try
                            {
                                FaKalem.STra_GCMIK = Convert.ToDouble(tablo.Rows[i][1].ToString());
                            }
                            catch { continue; }
                            try
                            {
                                FaKalem.STra_BF = Convert.ToDouble(tablo.Rows[i][5].ToString());
                            }
                            catch { continue; }
                            FaKalem.Isk_Flag = TFatKalemIskTipi.fkitOran;
                            try
                            {
                                FaKalem.STra_SatIsk = Convert.ToDouble(tablo.Rows[i][6].ToString());
                            }
                            catch { FaKalem.STra_SatIsk = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk2 = Convert.ToDouble(tablo.Rows[i][7].ToString());
                            }
                            catch { FaKalem.STra_SatIsk2 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk3 = Convert.ToDouble(tablo.Rows[i][8].ToString());
                            }
                            catch { FaKalem.STra_SatIsk3 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk4 = Convert.ToDouble(tablo.Rows[i][9].ToString());
                            }
                            catch { FaKalem.STra_SatIsk4 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk5 = Convert.ToDouble(tablo.Rows[i][10].ToString());
                            }
                            catch { FaKalem.STra_SatIsk5 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk6 = Convert.ToDouble(tablo.Rows[i][11].ToString());
                            }
                            catch { FaKalem.STra_SatIsk6 = 0; }
                            try
                            {
                                FaKalem.STra_ODEGUN = Convert.ToInt32(tablo.Rows[i][12].ToString());
                            }
                            catch { FaKalem.STra_ODEGUN = 1; }
                            // With kalemambarkullanma false the warehouse comes from column 13,
                            // and a bad cell gives 0, not depokod. Example: depokod 2 with an
                            // empty column 13 gives warehouse 0, while kalemambarkullanma true
                            // keeps 2.
                            if (!kalemambarkullanma)
                            {
                                try
                                {
                                    FaKalem.DEPO_KODU = Convert.ToInt32(tablo.Rows[i][13].ToString());
                                }
                                catch { FaKalem.DEPO_KODU = 0; }
                            }
                            FaKalem.Stra_FiiliTar = tarih;
                            FaKalem.D_YEDEK10 = tarih;
                           
                        }
                    }
                    // Captured before HesaplamalariYap and kayitYeni, so the value returned is the
                    // number the header held before saving.
                    kaydedilenfisno = FaUst.FATIRS_NO;
                    if (hatasayisi > 0)
                    {
                        if (MessageBox.Show("Bazı Satırlarda Hatalar Oluştu ! \n  Aşağıdaki Hataları Yoksayip Devam Etmek İstiyormusunuz! \n" + hatalar, "Bazı Satılar Hatalı !", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                        {
                            return kaydedilenfisno;
                        }
                    }
                    // HesaplamalariYap runs only on request, and only after all lines exist.
                    if (hesaplamayap) fatura.HesaplamalariYap();
                    fatura.kayitYeni();                   
                }
                catch (Exception er)
                {                    
                    // Inner errors are appended to faturaKaydetRapor; when the release in the
                    // finally then throws as well, the outer catch appends a second text.
                    faturaKaydetRapor += "Hata Oluştu Netsis Openx Hata Detayı : " + er.Message + "  Hata Kaynağı :" + er.StackTrace;
                    if(mesajgoster)  MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                    
                }
                finally
                {
                    Marshal.ReleaseComObject(FaKalem);
                    Marshal.ReleaseComObject(FaUst);
                    Marshal.ReleaseComObject(fatura);
                }
                return kaydedilenfisno;
            }
            catch (Exception ex)
            {
                if (mesajgoster) MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                faturaKaydetRapor += "Hata Oluştu Netsis Openx Hata Detayı : " + ex.Message + "  Hata Kaynağı :" + ex.StackTrace;
                return "";
            }
        }
        /// <summary>
        /// Sales invoice variant that splits an extra tax out of each grid price and adds it as a
        /// separate line.
        /// </summary>
        public static string faturaKaydetSolvatiaOzel(string carikod, DateTime tarih, DateTime teslimtarih, string teslimcari, string fatno, string serino, string plasiyerkod, string aciklama, int depokod, DataTable tablo, double genisk1, double genisk2, double genisk3, string ozelkod1, string ozelkod2, bool kalemambarkullanma, string ekkdvurunkodu, bool ekkdvvar, bool hatagoster,bool EntegredeEkkdvDuzenlemesiYap)
        {
            // faturaKaydetSolvatiaOzelrapor is not emptied here; it is overwritten only when one
            // of the catches runs.
            string kaydedilenfisno;
            Fatura fatura;
            FatUst FaUst;
            FatKalem FaKalem;
            int hatasayisi;
            string hatalar;

            try
            {
                fatura = null;
                FaUst = null;
                FaKalem = null;
                try
                {
                    fatura = kernel.yeniFatura(sirket, TFaturaTip.ftSFat);
                    FaUst = fatura.Ust();
                    if (fatno == "")
                    {
                        if (serino == "")
                        {
                            FaUst.FATIRS_NO = fatura.YeniNumara("AK");
                        }
                        else
                        {
                            FaUst.FATIRS_NO = fatura.YeniNumara(serino);
                        }
                    }
                    else
                    {
                        FaUst.FATIRS_NO = fatno;
                    }
                    FaUst.CariKod = carikod;
                    FaUst.CARI_KOD2 = teslimcari;
                    FaUst.Tarih = tarih;
                    FaUst.ENTEGRE_TRH = tarih;
                    FaUst.SIPARIS_TEST = teslimtarih.Date;
                    FaUst.FiiliTarih = teslimtarih.Date;
                    FaUst.Aciklama = aciklama;
                    FaUst.TIPI = TFaturaTipi.ft_Acik;
                    FaUst.PLA_KODU = plasiyerkod;
                    // KDV_DAHILMI is fixed to false in this variant, and there is no parameter to
                    // change it.
                    FaUst.KDV_DAHILMI = false;
                    FaUst.Sube_Kodu = netsisSube;
                    FaUst.KS_KODU = "";
                    FaUst.KOSULKODU = "";
                    FaUst.GEN_ISK1O = genisk1;
                    FaUst.GEN_ISK2O = genisk2;
                    FaUst.GEN_ISK3O = genisk3;
                    FaUst.KOD1 = ozelkod1;
                    FaUst.KOD2 = ozelkod2;
                    hatasayisi = 0;
                    hatalar = "";
                    
                    for (int i = 0; i < tablo.Rows.Count; i++)
                    {
                        // These three values are reset for every grid row, so a row without an
                        // extra amount never carries over the previous row's amount or quantity.
                        double ekkdvtutarimiz=0.0;
                        double ekkdveksizfiyatimiz=0;
                        double ekkdvmiktarimiz=0.0;
                        if (tablo.Rows[i][0].ToString() != "")
                        {                            
                            FaKalem = fatura.kalemYeni(tablo.Rows[i][0].ToString());
                            FaKalem.DEPO_KODU = depokod;
                            try
                            {
                                FaKalem.Olcubr = Convert.ToInt32(tablo.Rows[i][4].ToString());
                            }
                            catch { continue; }

                            try
                            {
                                FaKalem.STra_GCMIK = Convert.ToDouble(tablo.Rows[i][1].ToString());
                                // The quantity is kept as well so that the extra line below can be
                                // sized from it.
                                ekkdvmiktarimiz = Convert.ToDouble(tablo.Rows[i][1].ToString());
                            }
                            catch { continue; }
                      
                            try
                            {
                                // Column 14 is the extra amount per unit. An empty or bad cell
                                // leaves 0, so the price below is only divided by 1.18. Example: a
                                // price of 118 with no extra gives 100.
                                ekkdvtutarimiz = Convert.ToDouble(tablo.Rows[i][14].ToString());
                            }
                            catch { }
                            try
                            {
                                // Net price = (grid price - extra per unit) / 1.18. Example: price
                                // 130 with extra 12 gives (130 - 12) / 1.18 = 100.
                                ekkdveksizfiyatimiz = Convert.ToDouble(tablo.Rows[i][5].ToString());
                                ekkdveksizfiyatimiz = ekkdveksizfiyatimiz - ekkdvtutarimiz;
                                ekkdveksizfiyatimiz = ekkdveksizfiyatimiz / 1.18;
                            }
                            catch { continue; }
                            // Set outside any try, so a setter error here goes to the catch and
                            // abandons the whole invoice rather than just this row.
                            FaKalem.STra_BF = ekkdveksizfiyatimiz;

                            FaKalem.Isk_Flag = TFatKalemIskTipi.fkitOran;
                            try
                            {
                                FaKalem.STra_SatIsk = Convert.ToDouble(tablo.Rows[i][6].ToString());
                            }
                            catch { FaKalem.STra_SatIsk = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk2 = Convert.ToDouble(tablo.Rows[i][7].ToString());
                            }
                            catch { FaKalem.STra_SatIsk2 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk3 = Convert.ToDouble(tablo.Rows[i][8].ToString());
                            }
                            catch { FaKalem.STra_SatIsk3 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk4 = Convert.ToDouble(tablo.Rows[i][9].ToString());
                            }
                            catch { FaKalem.STra_SatIsk4 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk5 = Convert.ToDouble(tablo.Rows[i][10].ToString());
                            }
                            catch { FaKalem.STra_SatIsk5 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk6 = Convert.ToDouble(tablo.Rows[i][11].ToString());
                            }
                            catch { FaKalem.STra_SatIsk6 = 0; }
                            try
                            {
                                FaKalem.STra_ODEGUN = Convert.ToInt32(tablo.Rows[i][12].ToString());
                            }
                            catch { FaKalem.STra_ODEGUN = 1; }
                            if (!kalemambarkullanma)
                            {
                                try
                                {
                                    FaKalem.DEPO_KODU = Convert.ToInt32(tablo.Rows[i][13].ToString());
                                }
                                catch { FaKalem.DEPO_KODU = 0; }
                            }
                            FaKalem.Stra_FiiliTar = tarih;
                            FaKalem.D_YEDEK10 = tarih;
                            // The extra line has quantity 1 and price extra × quantity. Example:
                            // 12 × 5 = 60.
                            if (ekkdvvar)
                            {
                                // FaKalem is reassigned here, so the finally block releases only
                                // the last line object.
                                FaKalem = fatura.kalemYeni(ekkdvurunkodu);
                                // The extra line starts in depokod and follows the same column 13
                                // rule as the main line a few lines below.
                                FaKalem.DEPO_KODU = depokod;
                                try
                                {
                                    FaKalem.Olcubr = 1;
                                }
                                catch { }
                                try
                                {
                                    FaKalem.STra_GCMIK = 1;
                                }
                                catch { }
                                // Example: a row whose extra amount is 0 still gets this line when
                                // ekkdvvar is true, with STra_BF 0 × quantity = 0.
                                FaKalem.STra_BF = ekkdvtutarimiz * ekkdvmiktarimiz;
                                // No discounts are set on the extra line, only the rate flag, the
                                // payment days, the warehouse and the two dates.
                                FaKalem.Isk_Flag = TFatKalemIskTipi.fkitOran;
                                try
                                {
                                    FaKalem.STra_ODEGUN = Convert.ToInt32(tablo.Rows[i][12].ToString());
                                }
                                catch { FaKalem.STra_ODEGUN = 1; }
                                if (!kalemambarkullanma)
                                {
                                    try
                                    {
                                        FaKalem.DEPO_KODU = Convert.ToInt32(tablo.Rows[i][13].ToString());
                                    }
                                    catch { FaKalem.DEPO_KODU = 0; }
                                }
                                FaKalem.Stra_FiiliTar = tarih;
                                FaKalem.D_YEDEK10 = tarih;
                            }
                        }
                    }
                    // Here the flags are switched off after the lines are built, whereas
                    // faturaKaydet switches them off before adding any line.
                    fatura.KosulluHesapla = false;
                    fatura.OtoIskontoGetir = false;
                    kaydedilenfisno = FaUst.FATIRS_NO;
                    if (hatasayisi > 0)
                    {
                        if (MessageBox.Show("Bazı Satırlarda Hatalar Oluştu ! \n  Aşağıdaki Hataları Yoksayip Devam Etmek İstiyormusunuz! \n" + hatalar, "Bazı Satılar Hatalı !", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                        {
                            return kaydedilenfisno;
                        }
                    }                    
                    fatura.kayitYeni();                   
                }
                catch (Exception er)
                {
                    if (hatagoster) MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Written with =, so only the latest failure text is kept.
                    faturaKaydetSolvatiaOzelrapor="Hata Oluştu Netsis Openx Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace;
                    return "";
                }
                finally
                {
                    Marshal.ReleaseComObject(FaKalem);
                    Marshal.ReleaseComObject(FaUst);
                    Marshal.ReleaseComObject(fatura);
                }
                return kaydedilenfisno;
            }
            catch (Exception ex)
            {
                if (hatagoster) MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                faturaKaydetSolvatiaOzelrapor = "Hata Oluştu Netsis Openx Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace;
                return "";
            }
        }
        /// <summary>
        /// Writes a purchase invoice (ftAFat).
        /// </summary>
        public static string faturaAlisKaydet(string carikod, DateTime tarih, DateTime teslimtarih, string teslimcari, string fatno, string serino, string plasiyerkod, string aciklama, int depokod, DataTable tablo, double genisk1, double genisk2, double genisk3, string ozelkod1, string ozelkod2, bool KalemAmbarKullanma,bool mesajgoster,bool KdvDahil)
        {
            // Emptied at entry and appended to by both catches.
            faturaAlisKaydetRapor = "";
            string kaydedilenfisno;
            Fatura fatura;
            FatUst FaUst;
            FatKalem FaKalem;
            int hatasayisi;
            string hatalar;

            try
            {
                fatura = null;
                FaUst = null;
                FaKalem = null;
                try
                {
                    // ftAFat is the purchase invoice type; AlisfaturaSilme opens the same type to
                    // delete, and faturaSatistanIade reuses it for returns.
                    fatura = kernel.yeniFatura(sirket, TFaturaTip.ftAFat);
                    FaUst = fatura.Ust();
                    if (fatno == "")
                    {
                        if (serino == "")
                        {
                            FaUst.FATIRS_NO = fatura.YeniNumara("AK");
                        }
                        else
                        {
                            FaUst.FATIRS_NO = fatura.YeniNumara(serino);
                        }
                    }
                    else
                    {
                        FaUst.FATIRS_NO = fatno;
                    }
                    FaUst.CariKod = carikod;
                    FaUst.CARI_KOD2 = teslimcari;
                    FaUst.Tarih = tarih;
                    FaUst.ENTEGRE_TRH = tarih;
                    FaUst.SIPARIS_TEST = teslimtarih.Date;
                    FaUst.FiiliTarih = teslimtarih.Date;
                    FaUst.Aciklama = aciklama;
                    FaUst.TIPI = TFaturaTipi.ft_Acik;
                    FaUst.PLA_KODU = plasiyerkod;
                    // KdvDahil sets KDV_DAHILMI; the return methods below fix it to false instead.
                    FaUst.KDV_DAHILMI =KdvDahil;
                    FaUst.Sube_Kodu = netsisSube;
                    FaUst.KS_KODU = "";
                    FaUst.KOSULKODU = "";
                    FaUst.GEN_ISK1O = genisk1;
                    FaUst.GEN_ISK2O = genisk2;
                    FaUst.GEN_ISK3O = genisk3;
                    FaUst.KOD1 = ozelkod1;
                    FaUst.KOD2 = ozelkod2;
                    hatasayisi = 0;
                    hatalar = "";

                    for (int i = 0; i < tablo.Rows.Count; i++)
                    {
                        if (tablo.Rows[i][0].ToString() != "")
                        {
                            FaKalem = fatura.kalemYeni(tablo.Rows[i][0].ToString());
                            FaKalem.DEPO_KODU = depokod;
                            try
                            {
                                FaKalem.Olcubr = Convert.ToInt32(tablo.Rows[i][4].ToString());
                            }
                            catch { continue; }
                          
                            double malfazlasi = 0;
                            try
                            {
                                // Column 14 holds the free-goods quantity; an empty or bad cell
                                // counts as none.
                                malfazlasi = Convert.ToDouble(tablo.Rows[i][14].ToString());
                            }
                            catch { }
                             // The free quantity is recorded in STra_MALFISK and subtracted from
                             // the billed quantity just below.
                             FaKalem.STra_MALFISK = malfazlasi;
                                                          
                                try
                                {
                                    // Example: quantity 10 with 2 free gives STra_GCMIK 8.
                                    FaKalem.STra_GCMIK = Convert.ToDouble(tablo.Rows[i][1].ToString()) - malfazlasi;
                                }
                                catch { continue; }
                                try
                                {
                                    // The column 5 price goes to STra_BF only; STra_NF and
                                    // STra_IAF are not set in this method.
                                    FaKalem.STra_BF = Convert.ToDouble(tablo.Rows[i][5].ToString());
                                }
                                catch { continue; }                         
                            
                           
                            FaKalem.Isk_Flag = TFatKalemIskTipi.fkitOran;
                            try
                            {
                                FaKalem.STra_SatIsk = Convert.ToDouble(tablo.Rows[i][6].ToString());
                            }
                            catch { FaKalem.STra_SatIsk = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk2 = Convert.ToDouble(tablo.Rows[i][7].ToString());
                            }
                            catch { FaKalem.STra_SatIsk2 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk3 = Convert.ToDouble(tablo.Rows[i][8].ToString());
                            }
                            catch { FaKalem.STra_SatIsk3 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk4 = Convert.ToDouble(tablo.Rows[i][9].ToString());
                            }
                            catch { FaKalem.STra_SatIsk4 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk5 = Convert.ToDouble(tablo.Rows[i][10].ToString());
                            }
                            catch { FaKalem.STra_SatIsk5 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk6 = Convert.ToDouble(tablo.Rows[i][11].ToString());
                            }
                            catch { FaKalem.STra_SatIsk6 = 0; }
                            try
                            {
                                FaKalem.STra_ODEGUN = Convert.ToInt32(tablo.Rows[i][12].ToString());
                            }
                            catch { FaKalem.STra_ODEGUN = 1; }
                            // Column 13 replaces the warehouse unless KalemAmbarKullanma is true;
                            // a bad cell gives 0 rather than depokod.
                            if (!KalemAmbarKullanma)
                            {
                                try
                                {
                                    FaKalem.DEPO_KODU = Convert.ToInt32(tablo.Rows[i][13].ToString());
                                }
                                catch { FaKalem.DEPO_KODU = 0; }
                            }
                            FaKalem.Stra_FiiliTar = tarih;
                            FaKalem.D_YEDEK10 = tarih;

                        }
                    }
                    fatura.KosulluHesapla = false;
                    fatura.OtoIskontoGetir = false;
                    kaydedilenfisno = FaUst.FATIRS_NO;
                    if (hatasayisi > 0)
                    {
                        if (MessageBox.Show("Bazı Satırlarda Hatalar Oluştu ! \n  Aşağıdaki Hataları Yoksayip Devam Etmek İstiyormusunuz! \n" + hatalar, "Bazı Satılar Hatalı !", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                        {
                            return kaydedilenfisno;
                        }
                    }
                    fatura.kayitYeni();
                }
                catch (Exception er)
                {
                    if (mesajgoster) MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    faturaAlisKaydetRapor += "Hata Oluştu Netsis Openx Hata Detayı : " + er.Message + "  Hata Kaynağı :" + er.StackTrace;
                    return "";
                }
                finally
                {
                    Marshal.ReleaseComObject(FaKalem);
                    Marshal.ReleaseComObject(FaUst);
                    Marshal.ReleaseComObject(fatura);
                }
                return kaydedilenfisno;
            }
            catch (Exception ex)
            {
                if (mesajgoster) MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                faturaAlisKaydetRapor += "Hata Oluştu Netsis Openx Hata Detayı : " + ex.Message + "  Hata Kaynağı :" + ex.StackTrace;
                return "";
            }
        }

        /// <summary>
        /// Return invoice. It uses document type ftAFat with header type ft_Iade.
        /// </summary>
        public static string faturaSatistanIade(string carikod, DateTime tarih, DateTime teslimtarih, string teslimcari, string fatno, string serino, string plasiyerkod, string aciklama, int depokod, DataTable tablo, double genisk1, double genisk2, double genisk3, string ozelkod1, string ozelkod2, bool KalemAmbarKullanma, bool mesajgoster)
        {
            faturaSatistanIadeRapor = "";
            string kaydedilenfisno;
            Fatura fatura;
            FatUst FaUst;
            FatKalem FaKalem;
            int hatasayisi;
            string hatalar;

            try
            {
                fatura = null;
                FaUst = null;
                FaKalem = null;
                try
                {
                    // Returns reuse the purchase type ftAFat; what tells them apart is TIPI
                    // ft_Iade set on the header below.
                    fatura = kernel.yeniFatura(sirket, TFaturaTip.ftAFat);
                    FaUst = fatura.Ust();
                    if (fatno == "")
                    {
                        if (serino == "")
                        {
                            FaUst.FATIRS_NO = fatura.YeniNumara("AK");
                        }
                        else
                        {
                            FaUst.FATIRS_NO = fatura.YeniNumara(serino);
                        }
                    }
                    else
                    {
                        FaUst.FATIRS_NO = fatno;
                    }
                    FaUst.CariKod = carikod;
                    FaUst.CARI_KOD2 = teslimcari;
                    FaUst.Tarih = tarih;
                    FaUst.ENTEGRE_TRH = tarih;
                    FaUst.SIPARIS_TEST = teslimtarih.Date;
                    FaUst.FiiliTarih = teslimtarih.Date;
                    FaUst.Aciklama = aciklama;
                    FaUst.TIPI = TFaturaTipi.ft_Iade;
                    FaUst.PLA_KODU = plasiyerkod;
                    // KDV_DAHILMI is always false for returns; there is no parameter for it.
                    FaUst.KDV_DAHILMI = false;
                    FaUst.Sube_Kodu = netsisSube;
                    FaUst.KS_KODU = "";
                    FaUst.KOSULKODU = "";
                    FaUst.GEN_ISK1O = genisk1;
                    FaUst.GEN_ISK2O = genisk2;
                    FaUst.GEN_ISK3O = genisk3;
                    FaUst.KOD1 = ozelkod1;
                    FaUst.KOD2 = ozelkod2;
                    hatasayisi = 0;
                    hatalar = "";

                    for (int i = 0; i < tablo.Rows.Count; i++)
                    {
                        if (tablo.Rows[i][0].ToString() != "")
                        {
                            FaKalem = fatura.kalemYeni(tablo.Rows[i][0].ToString());
                            FaKalem.DEPO_KODU = depokod;
                            try
                            {
                                FaKalem.Olcubr = Convert.ToInt32(tablo.Rows[i][4].ToString());
                            }
                            catch { continue; }

                            double malfazlasi = 0;
                            try
                            {
                                malfazlasi = Convert.ToDouble(tablo.Rows[i][14].ToString());
                            }
                            catch { }
                            // Free goods come from column 14 and are taken off the quantity, as in
                            // faturaAlisKaydet.
                            FaKalem.STra_MALFISK = malfazlasi;
                                                          
                                try
                                {
                                    FaKalem.STra_GCMIK = Convert.ToDouble(tablo.Rows[i][1].ToString()) - malfazlasi;
                                }
                                catch { continue; }
                                try
                                {
                                    // Both price setters sit in one try, so when column 5 fails
                                    // neither value is written and the row is skipped.
                                    FaKalem.STra_BF = Convert.ToDouble(tablo.Rows[i][5].ToString());
                                    // The grid price is written both as the unit price and as
                                    // STra_IAF.
                                    FaKalem.STra_IAF = Convert.ToDouble(tablo.Rows[i][5].ToString());
                                }
                                catch { continue; }                       
                          
                            FaKalem.Isk_Flag = TFatKalemIskTipi.fkitOran;
                            try
                            {
                                FaKalem.STra_SatIsk = Convert.ToDouble(tablo.Rows[i][6].ToString());
                            }
                            catch { FaKalem.STra_SatIsk = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk2 = Convert.ToDouble(tablo.Rows[i][7].ToString());
                            }
                            catch { FaKalem.STra_SatIsk2 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk3 = Convert.ToDouble(tablo.Rows[i][8].ToString());
                            }
                            catch { FaKalem.STra_SatIsk3 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk4 = Convert.ToDouble(tablo.Rows[i][9].ToString());
                            }
                            catch { FaKalem.STra_SatIsk4 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk5 = Convert.ToDouble(tablo.Rows[i][10].ToString());
                            }
                            catch { FaKalem.STra_SatIsk5 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk6 = Convert.ToDouble(tablo.Rows[i][11].ToString());
                            }
                            catch { FaKalem.STra_SatIsk6 = 0; }
                            try
                            {
                                FaKalem.STra_ODEGUN = Convert.ToInt32(tablo.Rows[i][12].ToString());
                            }
                            catch { FaKalem.STra_ODEGUN = 1; }
                            if (!KalemAmbarKullanma)
                            {
                                try
                                {
                                    FaKalem.DEPO_KODU = Convert.ToInt32(tablo.Rows[i][13].ToString());
                                }
                                catch { FaKalem.DEPO_KODU = 0; }
                            }
                            FaKalem.Stra_FiiliTar = tarih;
                            FaKalem.D_YEDEK10 = tarih;

                        }
                    }
                    fatura.KosulluHesapla = false;
                    fatura.OtoIskontoGetir = false;
                    kaydedilenfisno = FaUst.FATIRS_NO;
                    if (hatasayisi > 0)
                    {
                        if (MessageBox.Show("Bazı Satırlarda Hatalar Oluştu ! \n  Aşağıdaki Hataları Yoksayip Devam Etmek İstiyormusunuz! \n" + hatalar, "Bazı Satılar Hatalı !", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                        {
                            return kaydedilenfisno;
                        }
                    }
                    fatura.kayitYeni();
                }
                catch (Exception er)
                {
                    if (mesajgoster) MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    faturaSatistanIadeRapor += "Hata Oluştu Netsis Openx Hata Detayı : " + er.Message + "  Hata Kaynağı :" + er.StackTrace;
                    return "";
                }
                finally
                {
                    Marshal.ReleaseComObject(FaKalem);
                    Marshal.ReleaseComObject(FaUst);
                    Marshal.ReleaseComObject(fatura);
                }
                return kaydedilenfisno;
            }
            catch (Exception ex)
            {
                if (mesajgoster) MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                faturaSatistanIadeRapor += "Hata Oluştu Netsis Openx Hata Detayı : " + ex.Message + "  Hata Kaynağı :" + ex.StackTrace;
                return "";
            }
        }


        /// <summary>
        /// Return delivery note (ftAIrs, ft_Iade). The warehouse is read from column 13 with
        /// depokod as the fallback, and it is then applied again below depending on
        /// KalemAmbarKullanma.
        /// </summary>
        public static string faturaSatistanIadeIrsaliyesi(string carikod, DateTime tarih, DateTime teslimtarih, string teslimcari, string fatno, string serino, string plasiyerkod, string aciklama, int depokod, DataTable tablo, double genisk1, double genisk2, double genisk3, string ozelkod1, string ozelkod2, bool KalemAmbarKullanma,bool mesajgoster)
        {
            faturaSatistanIadeIrsaliyesiRapor = "";
            string kaydedilenfisno;
            Fatura fatura;
            FatUst FaUst;
            FatKalem FaKalem;
            int hatasayisi;
            string hatalar;

            try
            {
                fatura = null;
                FaUst = null;
                FaKalem = null;
                try
                {
                    // ftAIrs with TIPI ft_Iade; faturaAlimIrsaliyesi uses the same document type
                    // with ft_Acik.
                    fatura = kernel.yeniFatura(sirket, TFaturaTip.ftAIrs);
                    FaUst = fatura.Ust();
                    if (fatno == "")
                    {
                        if (serino == "")
                        {
                            FaUst.FATIRS_NO = fatura.YeniNumara("AK");
                        }
                        else
                        {
                            FaUst.FATIRS_NO = fatura.YeniNumara(serino);
                        }
                    }
                    else
                    {
                        FaUst.FATIRS_NO = fatno;
                    }
                    FaUst.CariKod = carikod;
                    FaUst.CARI_KOD2 = teslimcari;
                    FaUst.Tarih = tarih;
                    FaUst.ENTEGRE_TRH = tarih;
                    FaUst.SIPARIS_TEST = teslimtarih.Date;
                    FaUst.FiiliTarih = teslimtarih.Date;
                    FaUst.Aciklama = aciklama;
                    FaUst.TIPI = TFaturaTipi.ft_Iade;
                    FaUst.PLA_KODU = plasiyerkod;
                    FaUst.KDV_DAHILMI = false;
                    FaUst.Sube_Kodu = netsisSube;
                    FaUst.KS_KODU = "";
                    FaUst.KOSULKODU = "";
                    FaUst.GEN_ISK1O = genisk1;
                    FaUst.GEN_ISK2O = genisk2;
                    FaUst.GEN_ISK3O = genisk3;
                    FaUst.KOD1 = ozelkod1;
                    FaUst.KOD2 = ozelkod2;
                    hatasayisi = 0;
                    hatalar = "";

                    for (int i = 0; i < tablo.Rows.Count; i++)
                    {
                        if (tablo.Rows[i][0].ToString() != "")
                        {
                            FaKalem = fatura.kalemYeni(tablo.Rows[i][0].ToString());

                            // Example: depokod 5 with an empty column 13 gives warehouse 5 here;
                            // if KalemAmbarKullanma is false, the later step turns it into 0. A
                            // column 13 value of 7 gives 7 either way.
                            int depokod2 = depokod;
                            try
                            {
                                depokod2 = Convert.ToInt32(tablo.Rows[i][13].ToString());
                            }
                            catch { }
                            FaKalem.DEPO_KODU = depokod2;
                            
                            try
                            {
                                FaKalem.Olcubr = Convert.ToInt32(tablo.Rows[i][4].ToString());
                            }
                            catch { continue; }
                            
                            double malfazlasi = 0;
                          
                            try
                            {
                                malfazlasi = Convert.ToDouble(tablo.Rows[i][14].ToString());
                            }
                            catch { }
                            FaKalem.STra_MALFISK = malfazlasi;
                            try
                            {
                                // Example: quantity 10 with 2 free in column 14 gives STra_GCMIK 8
                                // and STra_MALFISK 2.
                                FaKalem.STra_GCMIK = Convert.ToDouble(tablo.Rows[i][1].ToString()) - malfazlasi;
                            }
                            catch { continue; }
                            try
                            {
                                FaKalem.STra_BF = Convert.ToDouble(tablo.Rows[i][5].ToString());                               
                            }
                            catch { continue; }
                            try
                            {
                                // Column 5 has already parsed by this point, so these two catches
                                // run only when a setter itself throws; STra_NF then stays unset
                                // and STra_IAF falls back to 0.01.
                                FaKalem.STra_NF = Convert.ToDouble(tablo.Rows[i][5].ToString());
                            }
                            catch { }
                            try
                            {
                                FaKalem.STra_IAF = Convert.ToDouble(tablo.Rows[i][5].ToString());
                            }
                            catch { FaKalem.STra_IAF = 0.01; }                          
                            FaKalem.Isk_Flag = TFatKalemIskTipi.fkitOran;
                            try
                            {
                                FaKalem.STra_SatIsk = Convert.ToDouble(tablo.Rows[i][6].ToString());
                            }
                            catch { FaKalem.STra_SatIsk = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk2 = Convert.ToDouble(tablo.Rows[i][7].ToString());
                            }
                            catch { FaKalem.STra_SatIsk2 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk3 = Convert.ToDouble(tablo.Rows[i][8].ToString());
                            }
                            catch { FaKalem.STra_SatIsk3 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk4 = Convert.ToDouble(tablo.Rows[i][9].ToString());
                            }
                            catch { FaKalem.STra_SatIsk4 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk5 = Convert.ToDouble(tablo.Rows[i][10].ToString());
                            }
                            catch { FaKalem.STra_SatIsk5 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk6 = Convert.ToDouble(tablo.Rows[i][11].ToString());
                            }
                            catch { FaKalem.STra_SatIsk6 = 0; }
                            try
                            {
                                FaKalem.STra_ODEGUN = Convert.ToInt32(tablo.Rows[i][12].ToString());
                            }
                            catch { FaKalem.STra_ODEGUN = 1; }
                            if (!KalemAmbarKullanma)
                            {
                                try
                                {
                                    FaKalem.DEPO_KODU = Convert.ToInt32(tablo.Rows[i][13].ToString());
                                }
                                catch { FaKalem.DEPO_KODU = 0; }
                            }
                            FaKalem.Stra_FiiliTar = tarih;
                            FaKalem.D_YEDEK10 = tarih;

                        }
                    }
                    fatura.KosulluHesapla = false;
                    fatura.OtoIskontoGetir = false;
                    kaydedilenfisno = FaUst.FATIRS_NO;
                    if (hatasayisi > 0)
                    {
                        if (MessageBox.Show("Bazı Satırlarda Hatalar Oluştu ! \n  Aşağıdaki Hataları Yoksayip Devam Etmek İstiyormusunuz! \n" + hatalar, "Bazı Satılar Hatalı !", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                        {
                            return kaydedilenfisno;
                        }
                    }
                    fatura.kayitYeni();
                }
                catch (Exception er)
                {
                    if (mesajgoster) MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    faturaSatistanIadeIrsaliyesiRapor += "Hata Oluştu Netsis Openx Hata Detayı : " + er.Message + "  Hata Kaynağı :" + er.StackTrace;
                    return "";
                }
                finally
                {
                    Marshal.ReleaseComObject(FaKalem);
                    Marshal.ReleaseComObject(FaUst);
                    Marshal.ReleaseComObject(fatura);
                }
                return kaydedilenfisno;
            }
            catch (Exception ex)
            {
                if (mesajgoster) MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                faturaSatistanIadeIrsaliyesiRapor += "Hata Oluştu Netsis Openx Hata Detayı : " + ex.Message + "  Hata Kaynağı :" + ex.StackTrace;
                return "";
            }
        }

        /// <summary>
        /// Purchase delivery note (ftAIrs). sipariskapat and siparisgeritarihi do not affect the
        /// record.
        /// </summary>
        public static string faturaAlimIrsaliyesi(string carikod, DateTime tarih, DateTime teslimtarih, string teslimcari, string fatno, string serino, string plasiyerkod, string aciklama, int depokod, DataTable tablo, double genisk1, double genisk2, double genisk3, string ozelkod1, string ozelkod2, bool KalemAmbarKullanma, bool mesajgoster, bool sipariskapat, int siparisgeritarihi)
        {
            // Emptied here; faturaSatisIrsaliyesiTekSatir appends to the same field without
            // emptying it.
            faturaAlimIrsaliyesiRapor = "";
            string kaydedilenfisno;
            Fatura fatura;
            FatUst FaUst;
            FatKalem FaKalem;
            int hatasayisi;
            string hatalar;

            try
            {
                fatura = null;
                FaUst = null;
                FaKalem = null;
                try
                {
                    // The purchase note uses type ftAIrs with header type ft_Acik.
                    fatura = kernel.yeniFatura(sirket, TFaturaTip.ftAIrs);
                    FaUst = fatura.Ust();
                    if (fatno == "")
                    {
                        if (serino == "")
                        {
                            FaUst.FATIRS_NO = fatura.YeniNumara("AK");
                        }
                        else
                        {
                            FaUst.FATIRS_NO = fatura.YeniNumara(serino);
                        }
                    }
                    else
                    {
                        FaUst.FATIRS_NO = fatno;
                    }
                    FaUst.CariKod = carikod;
                    FaUst.CARI_KOD2 = teslimcari;
                    FaUst.Tarih = tarih;
                    FaUst.ENTEGRE_TRH = tarih;
                    FaUst.SIPARIS_TEST = teslimtarih.Date;
                    FaUst.FiiliTarih = teslimtarih.Date;
                    FaUst.Aciklama = aciklama;
                    FaUst.TIPI = TFaturaTipi.ft_Acik;
                    FaUst.PLA_KODU = plasiyerkod;
                    FaUst.KDV_DAHILMI = false;
                    FaUst.Sube_Kodu = netsisSube;
                    FaUst.KS_KODU = "";
                    FaUst.KOSULKODU = "";
                    FaUst.GEN_ISK1O = genisk1;
                    FaUst.GEN_ISK2O = genisk2;
                    FaUst.GEN_ISK3O = genisk3;
                    FaUst.KOD1 = ozelkod1;
                    FaUst.KOD2 = ozelkod2;
                    hatasayisi = 0;
                    hatalar = "";

                    for (int i = 0; i < tablo.Rows.Count; i++)
                    {
                        if (tablo.Rows[i][0].ToString() != "")
                        {
                            FaKalem = fatura.kalemYeni(tablo.Rows[i][0].ToString());
                            // Same two-step warehouse rule as faturaSatistanIadeIrsaliyesi: column
                            // 13 or depokod first, then column 13 or 0 when KalemAmbarKullanma is
                            // false.
                            int depokod2 = depokod;
                            try
                            {
                                depokod2 = Convert.ToInt32(tablo.Rows[i][13].ToString());
                            }
                            catch { }
                            FaKalem.DEPO_KODU = depokod2;
                            try
                            {
                                FaKalem.Olcubr = Convert.ToInt32(tablo.Rows[i][4].ToString());
                            }
                            catch { continue; }
                            double malfazlasi = 0;
                            try
                            {
                                malfazlasi = Convert.ToDouble(tablo.Rows[i][14].ToString());
                            }
                            catch { }
                            FaKalem.STra_MALFISK = malfazlasi;
                            try
                            {
                                FaKalem.STra_GCMIK = Convert.ToDouble(tablo.Rows[i][1].ToString()) - malfazlasi;
                            }
                            catch { continue; }
                            try
                            {
                                FaKalem.STra_BF = Convert.ToDouble(tablo.Rows[i][5].ToString());
                            }
                            catch { continue; }
                            // STra_NF and STra_IAF repeat the column 5 price; their catches run
                            // only when the setter fails, since the value already parsed for
                            // STra_BF.
                            try
                            {
                                FaKalem.STra_NF = Convert.ToDouble(tablo.Rows[i][5].ToString());
                            }
                            catch { }
                            try
                            {
                                FaKalem.STra_IAF = Convert.ToDouble(tablo.Rows[i][5].ToString());
                            }
                            catch { FaKalem.STra_IAF = 0.01; }
                            FaKalem.Isk_Flag = TFatKalemIskTipi.fkitOran;
                            try
                            {
                                FaKalem.STra_SatIsk = Convert.ToDouble(tablo.Rows[i][6].ToString());
                            }
                            catch { FaKalem.STra_SatIsk = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk2 = Convert.ToDouble(tablo.Rows[i][7].ToString());
                            }
                            catch { FaKalem.STra_SatIsk2 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk3 = Convert.ToDouble(tablo.Rows[i][8].ToString());
                            }
                            catch { FaKalem.STra_SatIsk3 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk4 = Convert.ToDouble(tablo.Rows[i][9].ToString());
                            }
                            catch { FaKalem.STra_SatIsk4 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk5 = Convert.ToDouble(tablo.Rows[i][10].ToString());
                            }
                            catch { FaKalem.STra_SatIsk5 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk6 = Convert.ToDouble(tablo.Rows[i][11].ToString());
                            }
                            catch { FaKalem.STra_SatIsk6 = 0; }
                            try
                            {
                                FaKalem.STra_ODEGUN = Convert.ToInt32(tablo.Rows[i][12].ToString());
                            }
                            catch { FaKalem.STra_ODEGUN = 1; }
                            if (!KalemAmbarKullanma)
                            {
                                try
                                {
                                    FaKalem.DEPO_KODU = Convert.ToInt32(tablo.Rows[i][13].ToString());
                                }
                                catch { FaKalem.DEPO_KODU = 0; }
                            }
                            FaKalem.Stra_FiiliTar = tarih;
                            FaKalem.D_YEDEK10 = tarih;

                        }
                    }
                    fatura.KosulluHesapla = false;
                    fatura.OtoIskontoGetir = false;
                    kaydedilenfisno = FaUst.FATIRS_NO;
                    if (hatasayisi > 0)
                    {
                        if (MessageBox.Show("Bazı Satırlarda Hatalar Oluştu ! \n  Aşağıdaki Hataları Yoksayip Devam Etmek İstiyormusunuz! \n" + hatalar, "Bazı Satılar Hatalı !", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                        {
                            return kaydedilenfisno;
                        }
                    }
                    fatura.kayitYeni();
                }
                catch (Exception er)
                {
                    if (mesajgoster) MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    faturaAlimIrsaliyesiRapor += "Hata Oluştu Netsis Openx Hata Detayı : " + er.Message + "  Hata Kaynağı :" + er.StackTrace;
                    return "";
                }
                finally
                {
                    Marshal.ReleaseComObject(FaKalem);
                    Marshal.ReleaseComObject(FaUst);
                    Marshal.ReleaseComObject(fatura);
                }
                return kaydedilenfisno;
            }
            catch (Exception ex)
            {
                if (mesajgoster) MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                faturaAlimIrsaliyesiRapor += "Hata Oluştu Netsis Openx Hata Detayı : " + ex.Message + "  Hata Kaynağı :" + ex.StackTrace;
                return "";
            }
        }

        /// <summary>
        /// Single-line delivery note with document type ftSIrs. The unit index is fixed at 1,
        /// payment days at 30 and all discounts at 0.
        /// </summary>
        public static string faturaSatisIrsaliyesiTekSatir(string carikod, DateTime tarih, DateTime teslimtarih, string teslimcari, string fatno, string serino, string plasiyerkod, string aciklama, int depokod, double genisk1, double genisk2, double genisk3, string ozelkod1, string ozelkod2, bool KalemAmbarKullanma, bool mesajgoster, bool sipariskapat, int siparisgeritarihi,string urunkodu,string brm,double brmcarpan,double brmfiyat,double miktar)
        {
            try
            {
                string kaydedilenfisno;
                Fatura fatura=null;
                FatUst FaUst=null;
                FatKalem FaKalem=null;

                try
                {
                    // ftSIrs is the same type SiparisIrsaliyeKaydet converts orders into; here the
                    // note is built from parameters, with no order behind it.
                    fatura = kernel.yeniFatura(sirket, TFaturaTip.ftSIrs);
                    FaUst = fatura.Ust();

                    if (fatno == "")
                    {
                        if (serino == "")
                        {
                            FaUst.FATIRS_NO = fatura.YeniNumara("AK");
                        }
                        else
                        {
                            FaUst.FATIRS_NO = fatura.YeniNumara(serino);
                        }
                    }
                    else
                    {
                        FaUst.FATIRS_NO = fatno;
                    }
                    FaUst.CariKod = carikod;
                    FaUst.CARI_KOD2 = teslimcari;
                    FaUst.Tarih = tarih;
                    FaUst.ENTEGRE_TRH = tarih;
                    FaUst.SIPARIS_TEST = teslimtarih.Date;
                    FaUst.FiiliTarih = teslimtarih.Date;
                    FaUst.Aciklama = aciklama;
                    FaUst.TIPI = TFaturaTipi.ft_Acik;
                    FaUst.PLA_KODU = plasiyerkod;
                    FaUst.KDV_DAHILMI = false;
                    FaUst.Sube_Kodu = netsisSube;
                    FaUst.KS_KODU = "";
                    FaUst.KOSULKODU = "";
                    FaUst.GEN_ISK1O = genisk1;
                    FaUst.GEN_ISK2O = genisk2;
                    FaUst.GEN_ISK3O = genisk3;
                    FaUst.KOD1 = ozelkod1;
                    FaUst.KOD2 = ozelkod2;
                    int hatasayisi = 0;
                    string hatalar = "";

                    FaKalem = fatura.kalemYeni(urunkodu);
                    int depokod2 = depokod;
                    // The line goes to depokod; no warehouse is read from anywhere else.
                    FaKalem.DEPO_KODU = depokod2;
                    try
                    {
                        FaKalem.Olcubr =1;
                    }
                    catch { }
                    double malfazlasi = 0;
                    FaKalem.STra_MALFISK =malfazlasi;
                    try
                    {
                        // miktar and brmfiyat are written as given; errors while setting them are
                        // swallowed and the method still saves.
                        FaKalem.STra_GCMIK =miktar;
                    }
                    catch { }
                    try
                    {
                        FaKalem.STra_BF = brmfiyat;
                    }
                    catch { }
                    // STra_NF and STra_IAF sit outside any try, so a setter error here goes to the
                    // catch and nothing is saved.
                    FaKalem.STra_NF = brmfiyat;
                    FaKalem.STra_IAF = brmfiyat;
                    FaKalem.Isk_Flag = TFatKalemIskTipi.fkitOran;
                    FaKalem.STra_SatIsk =0;
                    FaKalem.STra_SatIsk2 =0;
                    FaKalem.STra_SatIsk3=0;
                    FaKalem.STra_SatIsk4 = 0;
                    FaKalem.STra_SatIsk5 =0;
                    FaKalem.STra_SatIsk6 = 0;
                    try
                    {
                        // The payment days are fixed at 30; the catch sets 1 only when this setter
                        // throws.
                        FaKalem.STra_ODEGUN = 30;
                    }
                    catch { FaKalem.STra_ODEGUN = 1; }
                    FaKalem.Stra_FiiliTar = tarih;
                    FaKalem.D_YEDEK10 = tarih;
                  
                    fatura.KosulluHesapla = false;
                    fatura.OtoIskontoGetir = false;
                    kaydedilenfisno = FaUst.FATIRS_NO;
                    if (hatasayisi > 0)
                    {
                        if (MessageBox.Show("Bazı Satırlarda Hatalar Oluştu ! \n  Aşağıdaki Hataları Yoksayip Devam Etmek İstiyormusunuz! \n" + hatalar, "Bazı Satılar Hatalı !", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                        {
                            return kaydedilenfisno;
                        }
                    }
                    fatura.kayitYeni();
                }
                catch (Exception er)
                {
                    if (mesajgoster) MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Errors are reported through faturaAlimIrsaliyesiRapor, the same field the
                    // purchase note method uses.
                    faturaAlimIrsaliyesiRapor += "Hata Oluştu Netsis Openx Hata Detayı : " + er.Message + "  Hata Kaynağı :" + er.StackTrace;
                    return "";
                }
                finally
                {
                    Marshal.ReleaseComObject(FaKalem);
                    Marshal.ReleaseComObject(FaUst);
                    Marshal.ReleaseComObject(fatura);
                }
                return kaydedilenfisno;
            }
            catch (Exception ex)
            {
                if (mesajgoster) MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                faturaAlimIrsaliyesiRapor += "Hata Oluştu Netsis Openx Hata Detayı : " + ex.Message + "  Hata Kaynağı :" + ex.StackTrace;
                return "";
            }
        }
        /// <summary>
        /// Purchase invoice variant that reads free goods from column 15 instead of 14.
        /// </summary>
        public static string faturaAlisKaydetSolvatiaOzel(string carikod, DateTime tarih, DateTime teslimtarih, string teslimcari, string fatno, string serino, string plasiyerkod, string aciklama, int depokod, DataTable tablo, double genisk1, double genisk2, double genisk3, string ozelkod1, string ozelkod2, bool KalemAmbarKullanma,  bool hatagoster)
        {
            string kaydedilenfisno;
            Fatura fatura;
            FatUst FaUst;
            FatKalem FaKalem;
            int hatasayisi;
            string hatalar;

            try
            {
                fatura = null;
                FaUst = null;
                FaKalem = null;
                try
                {
                    fatura = kernel.yeniFatura(sirket, TFaturaTip.ftAFat);
                    FaUst = fatura.Ust();
                    if (fatno == "")
                    {
                        if (serino == "")
                        {
                            FaUst.FATIRS_NO = fatura.YeniNumara("AK");
                        }
                        else
                        {
                            FaUst.FATIRS_NO = fatura.YeniNumara(serino);
                        }
                    }
                    else
                    {
                        FaUst.FATIRS_NO = fatno;
                    }
                    FaUst.CariKod = carikod;
                    FaUst.CARI_KOD2 = teslimcari;
                    FaUst.Tarih = tarih;
                    FaUst.ENTEGRE_TRH = tarih;
                    FaUst.SIPARIS_TEST = teslimtarih.Date;
                    FaUst.FiiliTarih = teslimtarih.Date;
                    FaUst.Aciklama = aciklama;
                    FaUst.TIPI = TFaturaTipi.ft_Acik;
                    FaUst.PLA_KODU = plasiyerkod;
                    FaUst.KDV_DAHILMI = false;
                    FaUst.Sube_Kodu = netsisSube;
                    FaUst.KS_KODU = "";
                    FaUst.KOSULKODU = "";
                    FaUst.GEN_ISK1O = genisk1;
                    FaUst.GEN_ISK2O = genisk2;
                    FaUst.GEN_ISK3O = genisk3;
                    FaUst.KOD1 = ozelkod1;
                    FaUst.KOD2 = ozelkod2;
                    hatasayisi = 0;
                    hatalar = "";

                    for (int i = 0; i < tablo.Rows.Count; i++)
                    {
                        // Free goods and price are reset for every row, so an unreadable cell
                        // never carries over the previous row's value.
                        double malfazlasi = 0;
                        double nettutar = 0;
                        if (tablo.Rows[i][0].ToString() != "")
                        {
                            FaKalem = fatura.kalemYeni(tablo.Rows[i][0].ToString());
                            FaKalem.DEPO_KODU = depokod;
                            try
                            {
                                FaKalem.Olcubr = Convert.ToInt32(tablo.Rows[i][4].ToString());
                            }
                            catch { continue; }

                            

                            try
                            {
                                // This variant reads free goods from column 15; column 14 is not
                                // read.
                                malfazlasi = Convert.ToDouble(tablo.Rows[i][15].ToString());
                            }
                            catch { }
                            FaKalem.STra_MALFISK = malfazlasi;

                            try
                            {
                                // Example: quantity 12 with 2 free gives STra_GCMIK 10.
                                FaKalem.STra_GCMIK = Convert.ToDouble(tablo.Rows[i][1].ToString())-malfazlasi;
                            }
                            catch { continue; }
                            
                           
                            try
                            {
                                // The column 5 price is used as it is, with no division;
                                // faturaKaydetSolvatiaOzel instead removes an extra amount and
                                // divides by 1.18.
                                nettutar = Convert.ToDouble(tablo.Rows[i][5].ToString());
                            }
                            catch { continue; }
                            
                            FaKalem.STra_BF = nettutar;
                          

                            FaKalem.Isk_Flag = TFatKalemIskTipi.fkitOran;
                            try
                            {
                                FaKalem.STra_SatIsk = Convert.ToDouble(tablo.Rows[i][6].ToString());
                            }
                            catch { FaKalem.STra_SatIsk = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk2 = Convert.ToDouble(tablo.Rows[i][7].ToString());
                            }
                            catch { FaKalem.STra_SatIsk2 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk3 = Convert.ToDouble(tablo.Rows[i][8].ToString());
                            }
                            catch { FaKalem.STra_SatIsk3 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk4 = Convert.ToDouble(tablo.Rows[i][9].ToString());
                            }
                            catch { FaKalem.STra_SatIsk4 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk5 = Convert.ToDouble(tablo.Rows[i][10].ToString());
                            }
                            catch { FaKalem.STra_SatIsk5 = 0; }
                            try
                            {
                                FaKalem.STra_SatIsk6 = Convert.ToDouble(tablo.Rows[i][11].ToString());
                            }
                            catch { FaKalem.STra_SatIsk6 = 0; }
                            try
                            {
                                FaKalem.STra_ODEGUN = Convert.ToInt32(tablo.Rows[i][12].ToString());
                            }
                            catch { FaKalem.STra_ODEGUN = 1; }
                            if (!KalemAmbarKullanma)
                            {
                                try
                                {
                                    FaKalem.DEPO_KODU = Convert.ToInt32(tablo.Rows[i][13].ToString());
                                }
                                catch { FaKalem.DEPO_KODU = 0; }
                            }
                            FaKalem.Stra_FiiliTar = tarih;
                            FaKalem.D_YEDEK10 = tarih;
                        }
                    }
                    fatura.KosulluHesapla = false;
                    fatura.OtoIskontoGetir = false;
                 
                    kaydedilenfisno = FaUst.FATIRS_NO;
                    if (hatasayisi > 0)
                    {
                        if (MessageBox.Show("Bazı Satırlarda Hatalar Oluştu ! \n  Aşağıdaki Hataları Yoksayip Devam Etmek İstiyormusunuz! \n" + hatalar, "Bazı Satılar Hatalı !", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                        {
                            return kaydedilenfisno;
                        }
                    }
                    fatura.kayitYeni();
                }
                catch (Exception er)
                {
                    if (hatagoster) MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Overwritten with = by either catch and never emptied.
                    faturaAlisKaydetSolvatiaOzelrapor = "Hata Oluştu Netsis Openx Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace;
                    return "";
                }
                finally
                {
                    Marshal.ReleaseComObject(FaKalem);
                    Marshal.ReleaseComObject(FaUst);
                    Marshal.ReleaseComObject(fatura);
                }
                return kaydedilenfisno;
            }
            catch (Exception ex)
            {
                if (hatagoster) MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                faturaAlisKaydetSolvatiaOzelrapor = "Hata Oluştu Netsis Openx Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace;
                return "";
            }
        }

        /// <summary>
        /// Saves an exchange rate for one currency row and date, with the effective rates set to 0.
        /// It has no catch, so errors propagate.
        /// </summary>
        public static void KurKaydet(DateTime tarih, int dovizsirano, double alisfiyat, double satisfiyat)
        {
            Kur kur = null;
            try
            {
                // The rate object is created from the shared company; Sira selects which currency
                // row the rates belong to.
                kur = kernel.yeniKur(sirket);
                kur.Sira =dovizsirano;
                kur.Tarih = tarih;
                // Buying and selling rates are stored as given, while the effective pair is always
                // 0.
                kur.DOV_ALIS = alisfiyat;
                kur.DOV_SATIS = satisfiyat;
                kur.EFF_ALIS = 0;
                kur.EFF_SATIS = 0;
                // Exceptions from kayitYeni reach the caller once the finally has released the
                // object, because there is no catch.
                kur.kayitYeni();
            }
            finally
            {
                Marshal.ReleaseComObject(kur);
            }
        }
        /// <summary>
        /// Creates a customer card and returns _kod on success or "" on failure. _fax is not
        /// written.
        /// </summary>
        public static string CariHesapkaydet(string _tipi,string _kod, string _isim, string _adres, string _ilce, string _il, string _ulkekodu, string _tel, string _fax, string _tckno, string _vdaire, string _vno,string _email,string Kod1, string Plasiyerkod,bool mesajgoster)
        {
            try
            {
                Cari cari = null;
                CariTemelBilgi cariTanim = null;
                CariEkBilgi cariEkBilgi = null;
                try
                {
                    // TemelBilgi and EkBilgi both come from the same card object and are saved
                    // with it by cari.kayitYeni.
                    cari = kernel.yeniCari(sirket);
                    cariTanim = cari.TemelBilgi();
                    cariEkBilgi = cari.EkBilgi();

                    // The card key is the caller's _kod; no code is generated.
                    cariTanim.CARI_KOD = _kod;
                    cariTanim.CARI_ISIM = _isim;
                    cariTanim.CARI_ILCE = _ilce;
                    cariTanim.CARI_IL = _il;
                    cariTanim.CARI_ADRES = _adres;
                    cariTanim.CARI_TEL = _tel;
                    cariTanim.VERGI_DAIRESI = _vdaire;
                    cariTanim.VERGI_NUMARASI = _vno;
                    cariTanim.EMAIL = _email;
                    // C_Yedek1 is set to a fixed "A" on every card this method creates.
                    cariTanim.C_Yedek1 = "A";
                    cariTanim.ULKE_KODU = _ulkekodu;
                    // CARI_TIP takes _tipi as given; RAPOR_KODU1 and Plasiyer_Kodu come from Kod1
                    // and Plasiyerkod.
                    cariTanim.CARI_TIP = _tipi;
                    cariTanim.RAPOR_KODU1 = Kod1;
                    cariTanim.Plasiyer_Kodu = Plasiyerkod;
                    // The extra-info record takes its key from the main card, so the two stay
                    // linked.
                    cariEkBilgi.CARI_KOD = cariTanim.CARI_KOD;
                    // The identity number goes on the extra-info record, not on the main card.
                    cariEkBilgi.TcKimlikNo = _tckno;
                    cari.kayitYeni();
                   
                }
                catch (Exception er)
                {
                    if(mesajgoster) MessageBox.Show("Hata Oluştu Netsis Openx Cari Kaydet Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
                finally
                {
                    Marshal.ReleaseComObject(cariEkBilgi);
                    Marshal.ReleaseComObject(cariTanim);
                    Marshal.ReleaseComObject(cari);
                }
                // Returns the input _kod, not a value read back from the card after saving.
                return _kod;
            }
            catch (Exception ex)
            {
                if (mesajgoster) MessageBox.Show("Hata Oluştu Netsis Openx Cari Kaydet Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }

        /// <summary>
        /// Same as CariHesapkaydet, but it also sets the ledger account code M_KOD and always shows
        /// errors.
        /// </summary>
        public static string CariHesapkaydetJtiozel(string _tipi, string _kod, string _isim, string _adres, string _ilce, string _il, string _ulkekodu, string _tel, string _fax, string _tckno, string _vdaire, string _vno, string _email, string Kod1, string Plasiyerkod,string MuhasebeKodu)
        {
            try
            {
                Cari cari = null;
                CariTemelBilgi cariTanim = null;
                CariEkBilgi cariEkBilgi = null;
                try
                {
                    cari = kernel.yeniCari(sirket);
                    cariTanim = cari.TemelBilgi();
                    cariEkBilgi = cari.EkBilgi();

                    cariTanim.CARI_KOD = _kod;
                    cariTanim.CARI_ISIM = _isim;
                    cariTanim.CARI_ILCE = _ilce;
                    cariTanim.CARI_IL = _il;
                    cariTanim.CARI_ADRES = _adres;
                    cariTanim.CARI_TEL = _tel;
                    cariTanim.VERGI_DAIRESI = _vdaire;
                    cariTanim.VERGI_NUMARASI = _vno;
                    cariTanim.EMAIL = _email;
                    cariTanim.C_Yedek1 = "A";
                    cariTanim.ULKE_KODU = _ulkekodu;
                    cariTanim.CARI_TIP = _tipi;
                    cariTanim.RAPOR_KODU1 = Kod1;
                    // M_KOD takes MuhasebeKodu; it is the only field this variant writes beyond
                    // CariHesapkaydet.
                    cariTanim.M_KOD = MuhasebeKodu;
                    cariTanim.Plasiyer_Kodu = Plasiyerkod;
                    cariEkBilgi.CARI_KOD = cariTanim.CARI_KOD;
                    cariEkBilgi.TcKimlikNo = _tckno;
                    cari.kayitYeni();

                }
                catch (Exception er)
                {
                    // Errors always show a box here, because this variant has no flag to hide
                    // them.
                    MessageBox.Show("Hata Oluştu Netsis Openx Cari Kaydet Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
                finally
                {
                    Marshal.ReleaseComObject(cariEkBilgi);
                    Marshal.ReleaseComObject(cariTanim);
                    Marshal.ReleaseComObject(cari);
                }
                return _kod;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Hata Oluştu Netsis Openx Cari Kaydet Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }
    

        /// <summary>
        /// Creates a stock card and returns its code, or "" on error.
        /// </summary>
        public static string Stokkaydet(string _kod, string _isim, double _kdvoran, double _aliskdvoran, double _satisfiyat, double _alisfiyat,double _pay1,double _payda1,double _pay2,double _payda2, string _brm1, string _brm2, string _brm3,string _barkod1,string _barkod2,int muhasebedetaykod,int depokodu,string ureticiKodu)
        {
            try
            {
                Stok stok = null;
                StokTemelBilgi stokTanim = null;
                StokEkBilgi stokEkBilgi = null;
                try
                {
                    stok = kernel.yeniStok(sirket);                 
                    stokTanim = stok.TemelBilgi();
                    stokEkBilgi = stok.EkBilgi();                   
                    // The stock code and name are taken as given; the code is read back from the
                    // object and returned after saving.
                    stokTanim.Stok_Kodu = _kod;
                    stokTanim.Stok_Adi = _isim;
                    stokTanim.KDV_Orani = _kdvoran;
                    // The purchase VAT value is written to Alis_Kdv_Kodu as it stands.
                    stokTanim.Alis_Kdv_Kodu = _aliskdvoran;
                    stokTanim.Satis_Fiat1 = _satisfiyat;
                    stokTanim.Alis_Fiat1 = _alisfiyat;
                    // Pay_1/Payda_1 and Pay2/Payda2 take the pairs _pay1/_payda1 and _pay2/_payda2
                    // in that order.
                    stokTanim.Pay_1 = _pay1;
                    stokTanim.Payda_1 = _payda1;
                    stokTanim.Pay2 = _pay2;
                    stokTanim.Payda2 = _payda2;
                    stokTanim.Olcu_Br1 = _brm1;
                    stokTanim.Olcu_Br2 =_brm2;
                    stokTanim.Olcu_Br3 =_brm3;
                    stokTanim.Barkod1 =_barkod1;
                    stokTanim.Barkod2 =_barkod2; 
                    // Muh_DetayKodu and DEPO_KODU are written as the given integers.
                    stokTanim.Muh_DetayKodu = muhasebedetaykod;
                    stokTanim.DEPO_KODU =depokodu;
                    stokTanim.Uretici_Kodu =ureticiKodu;
                    stokEkBilgi.Stok_Kodu = stokTanim.Stok_Kodu;                  
                    stok.kayitYeni();
                    // Stok_Kodu is read before the finally releases stokTanim, because the return
                    // expression is evaluated before the finally block runs.
                    return stokTanim.Stok_Kodu;
                }
                catch (Exception er)
                {
                    MessageBox.Show("Hata Oluştu Netsis Openx Stok Kaydet Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
                finally
                {
                    Marshal.ReleaseComObject(stokEkBilgi);
                    Marshal.ReleaseComObject(stokTanim);
                    Marshal.ReleaseComObject(stok);
                }
               
            }
            catch (Exception ex)
            {
                MessageBox.Show("Hata Oluştu Netsis Openx Stok Kaydet Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }

        /// <summary>
        /// Registers customer cheques from a grid in a single save.
        /// </summary>
        public static string MusteriCekiKaydet(string Carikod, string PlasiyerKodu, DateTime Tarih, DataTable ceklertablosu, bool Ciro)
        {
            try
            {
                CekSenetAna cekSenetAna= null;
                CekSenet cek = null;
                try
                {
                    // csMCEK is the customer cheque type; one container collects every grid row
                    // and is saved once after the loop.
                    cekSenetAna = kernel.yeniCekSenAna(sirket, TCekSenType.csMCEK);
                    for (int i = 0; i < ceklertablosu.Rows.Count; i++)
                    {
                        // Grid columns: 0 due date, 1 amount, 2 CEK_ILCE, 3 YERI, 4 C_NUMARA and 5
                        // CEKSERI.
                        string BankaSubeAdi = ceklertablosu.Rows[i][3].ToString();
                        string IbanNo;
                        string ChekilKeside = ceklertablosu.Rows[i][2].ToString();
                        string CariHesapNoSeriNo = ceklertablosu.Rows[i][4].ToString();
                        IbanNo = ceklertablosu.Rows[i][5].ToString();

                        DateTime VadeTarihi;
                        double Tutar;
                        try
                        {
                            // An empty or unreadable due date becomes today. Example: "" makes
                            // Convert.ToDateTime throw, which gives DateTime.Today.
                            VadeTarihi = Convert.ToDateTime(ceklertablosu.Rows[i][0].ToString());
                        }
                        catch { VadeTarihi = DateTime.Today.Date; }

                        try
                        {
                            // An unreadable amount becomes 0, and the cheque is still added with
                            // that amount.
                            Tutar = Convert.ToDouble(ceklertablosu.Rows[i][1].ToString());
                        }
                        catch { Tutar = 0; }

                        // Each row adds a new document to the container; cek is overwritten each
                        // time and ends up pointing at the last one.
                        cek = cekSenetAna.EvrakYeni();
                        // Every cheque gets the same entry date Tarih, without its time.
                        cek.SC_GIRTRH = Tarih.Date;
                        cek.SC_VERENK = Carikod;
                        cek.Plasiyer_Kodu = PlasiyerKodu;
                        // Ciro marks the cheque as endorsed ("C"); otherwise it is recorded as
                        // "A".
                        if (Ciro) cek.AS_C = "C";
                        else cek.AS_C = "A";
                        // SC_YERI is fixed to "P" for every cheque.
                        cek.SC_YERI = "P";
                        cek.VADETRH = VadeTarihi.Date;
                        // The payment date is always equal to the due date.
                        cek.SC_ODETRH = cek.VADETRH;
                        cek.Tutar = Tutar;
                        cek.CEK_ILCE = ChekilKeside;
                        cek.YERI = BankaSubeAdi;
                        cek.C_NUMARA = CariHesapNoSeriNo;
                        cek.CEKSERI = IbanNo;

                    }
                    // ektCekSenAlma saves all documents added above in one call.
                    cekSenetAna.EvraklariKaydet(TCekSenetEvrakKaydetmeTipi.ektCekSenAlma);
                    // Returns the receipt number read from the last cheque. An empty grid leaves
                    // cek null, which makes this line throw.
                    return cek.SC_ALB_NO;
                }
                catch (Exception er)
                {
                    MessageBox.Show("Hata Oluştu Netsis Openx Müşteri Çeki Kaydet Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
                finally
                {
                    // cek refers to the last document only, so this releases that one together
                    // with the container.
                    Marshal.ReleaseComObject(cek);
                    Marshal.ReleaseComObject(cekSenetAna);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Hata Oluştu Netsis Openx Müşteri Çeki Kaydet Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }

        /// <summary>
        /// Registers customer promissory notes from a grid. Columns: 0 due, 1 amount, 2
        /// bank/branch, 3 city, 4 district.
        /// </summary>
        public static string MusteriSenediKaydet(string Carikod, string PlasiyerKodu, DateTime Tarih, DataTable senetlertablosu,string aciklama)
        {
            try
            {
                CekSenetAna cekSenetAna = null;
                CekSenet senet = null;
                try
                {
                    // csMSEN is the customer note type, also used by SenetTahsilatKaydet and
                    // SenedeIstParcaliTahsilatKaydet.
                    cekSenetAna = kernel.yeniCekSenAna(sirket, TCekSenType.csMSEN);
                    for (int i = 0; i < senetlertablosu.Rows.Count; i++)
                    {
                        string BankaSubeAdi = senetlertablosu.Rows[i][2].ToString();
                        DateTime VadeTarihi;
                       
                        try
                        {
                            // Empty due dates become today and bad amounts become 0, as for
                            // cheques.
                            VadeTarihi = Convert.ToDateTime(senetlertablosu.Rows[i][0].ToString());
                        }
                        catch { VadeTarihi = DateTime.Today.Date; }
                        double Tutar;
                        try
                        {
                            Tutar = Convert.ToDouble(senetlertablosu.Rows[i][1].ToString());
                        }
                        catch { Tutar = 0; }
                        string AlacakBankaIlSehir = senetlertablosu.Rows[i][3].ToString();
                        string AlacakBankailCesidi = senetlertablosu.Rows[i][4].ToString();
                        senet = cekSenetAna.EvrakYeni();
                        senet.SC_GIRTRH = Tarih.Date;
                        senet.SC_VERENK = Carikod;
                        // AS_C is always "A" here; unlike cheques, notes have no endorsed option.
                        senet.AS_C = "A";
                        senet.SC_YERI = "P";
                        senet.VADETRH = VadeTarihi.Date;
                        senet.SC_ODETRH = senet.VADETRH;
                        senet.Plasiyer_Kodu = PlasiyerKodu;
                        senet.YERI = BankaSubeAdi;
                        senet.CEK_IL = AlacakBankaIlSehir;
                        senet.CEK_ILCE = AlacakBankailCesidi;
                        // The location stays "P"; the bank/branch text is kept in YERI.
                        senet.SC_YERI = "P";
                        senet.Tutar = Tutar;
                    }
                    cekSenetAna.EvraklariKaydet(TCekSenetEvrakKaydetmeTipi.ektCekSenAlma);
                    // The number returned is the one read from the last note added.
                    return senet.SC_ALB_NO;
                }
                catch (Exception er)
                {
                    MessageBox.Show("Hata Oluştu Netsis Openx Müşteri Senedi Kaydet Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
                finally
                {
                    Marshal.ReleaseComObject(senet);
                    Marshal.ReleaseComObject(cekSenetAna);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Hata Oluştu Netsis Openx Müşteri Senedi Kaydet Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }
     

        /// <summary>
        /// Cash receipt from a customer (IO "G", type "C") through tkCariOdeme. Returns the voucher
        /// number, or "" on error.
        /// </summary>
        public static string CariHesapTahsilatKaydet(string Carikod, string Cariad, string KasaKodu, string PlasiyerKodu, double tutar, string fisno, DateTime Tarih,bool mesajgoster)
        {
            CariHesapTahsilatKaydetLastError = "";
            try
            {
                Kasa kasa = null;
                try
                {
                    // A fresh cash object is created for each call and released in the finally
                    // whether or not the save works.
                    kasa = kernel.yeniKasa(sirket);
                    kasa.KsMas_Kod = KasaKodu;
                    // IO "G" with Tip "C" is the pair this method uses; CariHesapOdemeKaydet
                    // changes only IO, to "C".
                    kasa.IO = "G";
                    kasa.Tip = "C";
                    kasa.Kod = Carikod;
                    try
                    {
                        // The customer movement text is the cash desk name plus a suffix (just the
                        // suffix for an unknown desk). If the lookup throws, the text falls back to
                        // the desk code.
                        kasa.CariHareketAciklama = sqlsorgularım.sqloku_sorgu("SELECT DBO.TRK(KSMAS_NAME) FROM TBLKASAMAS WHERE KSMAS_KOD='" + SqlMetin(KasaKodu) + "'",false) + " TAHSİLATI ";
                    }
                    catch
                    {
                        // Example: desk code "K01" gives "TAHSİLAT (K01)" when the name lookup
                        // throws. This text is not SQL, so the code goes in without escaping.
                        kasa.CariHareketAciklama = "TAHSİLAT ("+KasaKodu+")";
                    }
                    // An empty fisno lets the cash module assign the number.
                    if (fisno != "") kasa.Fisno = fisno;
                    // The description is "Akt.:" followed by the customer name, with no length
                    // limit here, unlike SenetTahsilatKaydet.
                    kasa.Aciklama = "Akt.:" + Cariad;
                    kasa.Plasiyer_Kodu = PlasiyerKodu;
                    // The amount is sent as given; its sign is not checked.
                    kasa.Tutar = tutar;
                    kasa.Tarih = Tarih;
                    // tkCariOdeme performs the posting, and the voucher number is read back
                    // afterwards.
                    kasa.Islem(TKasaIslem.tkCariOdeme);
                    return kasa.Fisno;                    
                }
                catch (Exception er)
                {
                    if (mesajgoster) MessageBox.Show("Hata Oluştu Netsis Openx Cari Tahsilat Kaydet Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    CariHesapTahsilatKaydetLastError += "Hata Oluştu Netsis Openx Cari Tahsilat Kaydet Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace;
                    return "";
                }
                finally
                {
                    Marshal.ReleaseComObject(kasa);
                }
               
            }
            catch (Exception ex)
            {
                if (mesajgoster) MessageBox.Show("Hata Oluştu Netsis Openx Cari Tahsilat Kaydet Kaydet Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CariHesapTahsilatKaydetLastError += "Hata Oluştu Netsis Openx Cari Tahsilat Kaydet Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace;
                return "";
            }
        }

        /// <summary>
        /// Cash payment to a customer. It differs from the receipt only by IO "C", and it uses the
        /// same description texts.
        /// </summary>
        public static string CariHesapOdemeKaydet(string Carikod, string Cariad, string KasaKodu, string PlasiyerKodu, double tutar, string fisno, DateTime Tarih, bool mesajgoster)
        {
            CariHesapOdemeKaydetLastError = "";
            try
            {
                Kasa kasa = null;
                try
                {
                    kasa = kernel.yeniKasa(sirket);
                    kasa.KsMas_Kod = KasaKodu;
                    // Only IO differs from CariHesapTahsilatKaydet; everything else is the same,
                    // including the texts.
                    kasa.IO = "C";
                    kasa.Tip = "C";
                    kasa.Kod = Carikod;
                    try
                    {
                        kasa.CariHareketAciklama = sqlsorgularım.sqloku_sorgu("SELECT DBO.TRK(KSMAS_NAME) FROM TBLKASAMAS WHERE KSMAS_KOD='" + SqlMetin(KasaKodu) + "'", false) + " TAHSİLATI ";
                    }
                    catch
                    {
                        kasa.CariHareketAciklama = "TAHSİLAT (" + KasaKodu + ")";
                    }
                    if (fisno != "") kasa.Fisno = fisno;
                    kasa.Aciklama = "Akt.:" + Cariad;
                    kasa.Plasiyer_Kodu = PlasiyerKodu;
                    kasa.Tutar = tutar;
                    kasa.Tarih = Tarih;
                    kasa.Islem(TKasaIslem.tkCariOdeme);
                    return kasa.Fisno;
                }
                catch (Exception er)
                {
                    if (mesajgoster) MessageBox.Show("Hata Oluştu Netsis Openx Cari Tahsilat Kaydet Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Errors go to CariHesapOdemeKaydetLastError, not to the receipt's field.
                    CariHesapOdemeKaydetLastError += "Hata Oluştu Netsis Openx Cari Tahsilat Kaydet Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace;
                    return "";
                }
                finally
                {
                    Marshal.ReleaseComObject(kasa);
                }

            }
            catch (Exception ex)
            {
                if (mesajgoster) MessageBox.Show("Hata Oluştu Netsis Openx Cari Tahsilat Kaydet Kaydet Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CariHesapOdemeKaydetLastError += "Hata Oluştu Netsis Openx Cari Tahsilat Kaydet Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace;
                return "";
            }
        }

        /// <summary>
        /// Records a cash collection against a customer note through CSKOdeme.
        /// </summary>
        public static string SenetTahsilatKaydet(string Carikod, string Cariad, string KasaKodu, string PlasiyerKodu, double tutar, string senetno, DateTime Tarih)
        {
            try
            {
                Kasa kasa = null;
                try
                {
                    kasa = kernel.yeniKasa(sirket);
                    kasa.KsMas_Kod = KasaKodu;
                    kasa.IO = "G";
                    // Tip "S" with IO "G"; the posting runs through CSKOdeme for customer notes
                    // rather than Islem.
                    kasa.Tip = "S";
                    kasa.Kod = Carikod;
                    // senetno also serves as the voucher number when it is given.
                    if (senetno != "") kasa.Fisno = senetno ;
                    // The name is cut to 17 characters and the whole text to 48. Example: a
                    // 30-character name gives "Akt.:" + 17 characters, followed by the code and
                    // the note number.
                    string _aciklama = "Akt.:" + (Cariad != null && Cariad.Length > 17 ? Cariad.Substring(0,17) : Cariad) + "KOD:" + Carikod + "SenNo:" + senetno;
                    // Example: "Akt.:" (5) + 17 name characters + "KOD:" (4) + a 10-character code
                    // + "SenNo:" (6) + a 10-character note number is 52 characters, so the last 4
                    // are cut off. A null Cariad adds nothing to the text.
                    kasa.Aciklama = _aciklama.Length > 48 ? _aciklama.Substring(0, 48) : _aciklama;
                    kasa.Plasiyer_Kodu = PlasiyerKodu;
                    kasa.Tutar = tutar;
                    kasa.Tarih = Tarih;
                    kasa.CSKOdeme(TCekSenType.csMSEN);
                    return kasa.Fisno;
                }
                catch (Exception er)
                {
                    // This method always shows its error box and keeps no error text field.
                    MessageBox.Show("Hata Oluştu Netsis Openx Cari Tahsilat Kaydet Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
                finally
                {
                    Marshal.ReleaseComObject(kasa);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Hata Oluştu Netsis Openx Cari Tahsilat Kaydet Kaydet Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }
        /// <summary>
        /// Partial collection against a note. After saving, the date and "given to" fields of the
        /// note are reset by SQL.
        /// </summary>
        public static string SenedeIstParcaliTahsilatKaydet(string Carikod, string Cariad, string KasaKodu, string PlasiyerKodu, double tutar, string senetno, DateTime Tarih)
        {
            try
            {
                CekSenetAna cekSenetAna = null;
                CekSenet Senet = null;
                try
                {
                    cekSenetAna = kernel.yeniCekSenAna(sirket, TCekSenType.csMSEN);
                    // A new note document is built to carry the partial collection, and SC_NO
                    // names the existing note it refers to.
                    Senet = cekSenetAna.EvrakYeni();
                    Senet.SC_NO = senetno;
                    Senet.SC_VERENK = Carikod;
                    Senet.SC_VERILENK = Carikod;
                    Senet.Tutar = tutar;
                    // KasaKodu and Plasiyer_Kodu go on the note document itself, and the amount is
                    // the part being collected.
                    Senet.KasaKodu = KasaKodu;
                    Senet.SC_CIKTRH =Tarih;
                    Senet.KayitTarihi = Tarih;
                    Senet.Plasiyer_Kodu = PlasiyerKodu;
                    // ektParcaliTahsilat is the save mode for a partial collection; no other
                    // method in this class uses it.
                    cekSenetAna.EvraklariKaydet(TCekSenetEvrakKaydetmeTipi.ektParcaliTahsilat);
                    SqlCommand Cmd = new SqlCommand();
                    // Aligns TARIH with EVRAKTARIHI for the 121-prefixed entries that differ and
                    // whose document date is this collection's date.
                    Cmd.CommandText = "UPDATE TBLMUHAGEC SET TARIH=EVRAKTARIHI WHERE KOD LIKE '121%'  AND TARIH<>EVRAKTARIHI AND EVRAKTARIHI=@P1 ";
                    // The filter compares EVRAKTARIHI with midnight of Tarih.
                    Cmd.Parameters.Add("@P1", SqlDbType.DateTime).Value = Tarih.Date;
                    sqlsorgularım.sqlkomutcalistir_komut_nesne(Cmd, true);

                    SqlCommand Cmd2 = new SqlCommand();
                    // Clears SC_VERILENK and SC_CIKTRH, which were set above only so the partial
                    // collection could be saved.
                    Cmd2.CommandText = "UPDATE TBLMSEN SET SC_VERILENK=NULL,SC_CIKTRH=NULL WHERE SC_NO=@P1  AND SC_VERENK=@P2 ";
                    Cmd2.Parameters.Add("@P1", SqlDbType.VarChar).Value = senetno ?? "";
                    Cmd2.Parameters.Add("@P2", SqlDbType.VarChar).Value = Carikod ?? "";
                    sqlsorgularım.sqlkomutcalistir_komut_nesne(Cmd2, true);
                    // Returns the note number set on the document, which is senetno.
                    return Senet.SC_NO;
                }
                catch (Exception er)
                {
                    MessageBox.Show("Hata Oluştu Netsis Openx Müşteri Senedine İstinaden Tahsilat Kaydet Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
                finally
                {
                    Marshal.ReleaseComObject(Senet);
                    Marshal.ReleaseComObject(cekSenetAna);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Hata Oluştu Netsis Openx Müşteri Senedine İstinaden Tahsilat Kaydet Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }

        /// <summary>
        /// Warehouse entry (ftAmbarG) of a miscellaneous type. Lines take only the unit, quantity
        /// and price.
        /// </summary>
        public static string AmbarGirisKaydet(string carikod, DateTime tarih, string fatno, string serino, string plasiyerkod, string aciklama, int depokod, DataTable tablo, string ozelkod1, string ozelkod2)
        {
            string kaydedilenfisno;
            Fatura fatura;
            FatUst FaUst;
            FatKalem FaKalem;
            int hatasayisi;
            string hatalar;

            try
            {
                fatura = null;
                FaUst = null;
                FaKalem = null;
                try
                {
                    // ftAmbarG warehouse entry; no delivery customer, delivery dates or discounts
                    // are set.
                    fatura = kernel.yeniFatura(sirket, TFaturaTip.ftAmbarG);
                    FaUst = fatura.Ust();
                    if (fatno == "")
                    {
                        if (serino == "")
                        {
                            FaUst.FATIRS_NO = fatura.YeniNumara("AK");
                        }
                        else
                        {
                            FaUst.FATIRS_NO = fatura.YeniNumara(serino);
                        }
                    }
                    else
                    {
                        FaUst.FATIRS_NO = fatno;
                    }
                    FaUst.CariKod = carikod;
                    FaUst.Tarih = tarih;
                    FaUst.ENTEGRE_TRH = tarih;
                    FaUst.FiiliTarih = tarih;
                    FaUst.Aciklama = aciklama;
                    // Header type ft_Bos with AMBHARTUR htMuhtelif and CikisYeri cySerbest is the
                    // same trio AmbarCikisKaydet uses.
                    FaUst.TIPI = TFaturaTipi.ft_Bos;
                    FaUst.AMBHARTUR = TAmbarHarTur.htMuhtelif;
                    FaUst.CikisYeri = TCikisYeri.cySerbest;
                    FaUst.PLA_KODU = plasiyerkod;
                    FaUst.KDV_DAHILMI = false;
                    FaUst.Sube_Kodu = netsisSube;
                    FaUst.KS_KODU = "";
                    FaUst.KOSULKODU = "";
                    FaUst.KOD1 = ozelkod1;
                    FaUst.KOD2 = ozelkod2;
                    hatasayisi = 0;
                    hatalar = "";

                    for (int i = 0; i < tablo.Rows.Count; i++)
                    {
                        if (tablo.Rows[i][0].ToString() != "")
                        {
                            FaKalem = fatura.kalemYeni(tablo.Rows[i][0].ToString());
                            // Every line uses depokod, with no column 13 override.
                            FaKalem.DEPO_KODU = depokod;
                            try
                            {
                                FaKalem.Olcubr = Convert.ToInt32(tablo.Rows[i][4].ToString());
                            }
                            catch { continue; }

                            try
                            {
                                FaKalem.STra_GCMIK = Convert.ToDouble(tablo.Rows[i][1].ToString());
                            }
                            catch { continue; }
                            try
                            {
                                FaKalem.STra_BF = Convert.ToDouble(tablo.Rows[i][5].ToString());
                            }
                            catch { continue; }
                            // Only the rate flag is set; discount columns 6 to 11 are not read.
                            FaKalem.Isk_Flag = TFatKalemIskTipi.fkitOran;
                            FaKalem.Stra_FiiliTar = tarih;
                            FaKalem.D_YEDEK10 = tarih;

                        }
                    }
                    fatura.KosulluHesapla = false;
                    fatura.OtoIskontoGetir = false;
                    kaydedilenfisno = FaUst.FATIRS_NO;
                    if (hatasayisi > 0)
                    {
                        if (MessageBox.Show("Bazı Satırlarda Hatalar Oluştu ! \n  Aşağıdaki Hataları Yoksayip Devam Etmek İstiyormusunuz! \n" + hatalar, "Bazı Satılar Hatalı !", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                        {
                            return kaydedilenfisno;
                        }
                    }
                    fatura.kayitYeni();
                }
                catch (Exception er)
                {
                    MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
                finally
                {
                    Marshal.ReleaseComObject(FaKalem);
                    Marshal.ReleaseComObject(FaUst);
                    Marshal.ReleaseComObject(fatura);
                }
                return kaydedilenfisno;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }

        /// <summary>
        /// Warehouse exit (ftAmbarC). Its structure mirrors AmbarGirisKaydet.
        /// </summary>
        public static string AmbarCikisKaydet(string carikod, DateTime tarih, string fatno, string serino, string plasiyerkod, string aciklama, int depokod, DataTable tablo, string ozelkod1, string ozelkod2)
        {
            string kaydedilenfisno;
            Fatura fatura;
            FatUst FaUst;
            FatKalem FaKalem;
            int hatasayisi;
            string hatalar;

            try
            {
                fatura = null;
                FaUst = null;
                FaKalem = null;
                try
                {
                    // Mirrors the entry slip; only the document type ftAmbarC differs.
                    fatura = kernel.yeniFatura(sirket, TFaturaTip.ftAmbarC);
                    FaUst = fatura.Ust();
                    if (fatno == "")
                    {
                        if (serino == "")
                        {
                            FaUst.FATIRS_NO = fatura.YeniNumara("AK");
                        }
                        else
                        {
                            FaUst.FATIRS_NO = fatura.YeniNumara(serino);
                        }
                    }
                    else
                    {
                        FaUst.FATIRS_NO = fatno;
                    }
                    FaUst.CariKod = carikod;
                    FaUst.Tarih = tarih;
                    FaUst.ENTEGRE_TRH = tarih;
                    FaUst.FiiliTarih = tarih;
                    FaUst.Aciklama = aciklama;
                    FaUst.TIPI = TFaturaTipi.ft_Bos;
                    FaUst.AMBHARTUR = TAmbarHarTur.htMuhtelif;
                    FaUst.CikisYeri = TCikisYeri.cySerbest;
                    FaUst.PLA_KODU = plasiyerkod;
                    FaUst.KDV_DAHILMI = false;
                    FaUst.Sube_Kodu = netsisSube;
                    FaUst.KS_KODU = "";
                    FaUst.KOSULKODU = "";
                    FaUst.KOD1 = ozelkod1;
                    FaUst.KOD2 = ozelkod2;
                    hatasayisi = 0;
                    hatalar = "";

                    for (int i = 0; i < tablo.Rows.Count; i++)
                    {
                        if (tablo.Rows[i][0].ToString() != "")
                        {
                            FaKalem = fatura.kalemYeni(tablo.Rows[i][0].ToString());
                            FaKalem.DEPO_KODU = depokod;
                            try
                            {
                                FaKalem.Olcubr = Convert.ToInt32(tablo.Rows[i][4].ToString());
                            }
                            catch { continue; }

                            try
                            {
                                FaKalem.STra_GCMIK = Convert.ToDouble(tablo.Rows[i][1].ToString());
                            }
                            catch { continue; }
                            try
                            {
                                FaKalem.STra_BF = Convert.ToDouble(tablo.Rows[i][5].ToString());
                            }
                            catch { continue; }
                            FaKalem.Isk_Flag = TFatKalemIskTipi.fkitOran;
                            FaKalem.Stra_FiiliTar = tarih;
                            FaKalem.D_YEDEK10 = tarih;

                        }
                    }
                    fatura.KosulluHesapla = false;
                    fatura.OtoIskontoGetir = false;
                    kaydedilenfisno = FaUst.FATIRS_NO;
                    if (hatasayisi > 0)
                    {
                        if (MessageBox.Show("Bazı Satırlarda Hatalar Oluştu ! \n  Aşağıdaki Hataları Yoksayip Devam Etmek İstiyormusunuz! \n" + hatalar, "Bazı Satılar Hatalı !", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                        {
                            return kaydedilenfisno;
                        }
                    }
                    fatura.kayitYeni();
                }
                catch (Exception er)
                {
                    MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
                finally
                {
                    Marshal.ReleaseComObject(FaKalem);
                    Marshal.ReleaseComObject(FaUst);
                    Marshal.ReleaseComObject(fatura);
                }
                return kaydedilenfisno;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }

        /// <summary>
        /// Transfer between warehouses (ftLokalDepo). On each line, Gir_Depo_Kodu is the receiving
        /// warehouse and DEPO_KODU is the issuing one.
        /// </summary>
        public static string AmbarTransferKaydet(string carikod, DateTime tarih, string fatno, string serino, string plasiyerkod, string aciklama, int girisdepokod,int cikisdepokod, DataTable tablo, string ozelkod1, string ozelkod2)
        {
            string kaydedilenfisno;
            Fatura fatura;
            FatUst FaUst;
            FatKalem FaKalem;
            int hatasayisi;
            string hatalar;

            try
            {
                fatura = null;
                FaUst = null;
                FaKalem = null;
                try
                {
                    // ftLokalDepo with AMBHARTUR htDepolar; unlike the entry and exit slips, no
                    // CikisYeri is set.
                    fatura = kernel.yeniFatura(sirket, TFaturaTip.ftLokalDepo);
                    FaUst = fatura.Ust();
                    if (fatno == "")
                    {
                        if (serino == "")
                        {
                            FaUst.FATIRS_NO = fatura.YeniNumara("AK");
                        }
                        else
                        {
                            FaUst.FATIRS_NO = fatura.YeniNumara(serino);
                        }
                    }
                    else
                    {
                        FaUst.FATIRS_NO = fatno;
                    }
                    FaUst.TIPI = TFaturaTipi.ft_Bos;
                    FaUst.AMBHARTUR = TAmbarHarTur.htDepolar;
                    FaUst.Tarih = tarih;
                    FaUst.FiiliTarih = tarih;
                    FaUst.ENTEGRE_TRH = tarih;
                    FaUst.PLA_KODU = plasiyerkod;                  
                    FaUst.KDV_DAHILMI = false;
                    FaUst.CariKod = carikod;
                    FaUst.Aciklama = aciklama;                 
                    FaUst.Sube_Kodu = netsisSube;
                    FaUst.KS_KODU = "";
                    FaUst.KOSULKODU = "";
                    FaUst.KOD1 = ozelkod1;
                    FaUst.KOD2 = ozelkod2;
                    
                   
                    // Price system, conditions and automatic discounts are switched off before any
                    // line is added.
                    fatura.KosulluHesapla = false;
                    fatura.OtoIskontoGetir = false;
                    fatura.FiyatSistemineGoreHesapla = false;
                    hatasayisi = 0;
                    hatalar = "";

                    for (int i = 0; i < tablo.Rows.Count; i++)
                    {
                        if (tablo.Rows[i][0].ToString() != "")
                        {
                            FaKalem = fatura.kalemYeni(tablo.Rows[i][0].ToString());
                            // Example: girisdepokod 3 and cikisdepokod 1 give every line
                            // Gir_Depo_Kodu 3 and DEPO_KODU 1; the grid cannot change either
                            // value.
                            FaKalem.Gir_Depo_Kodu = girisdepokod;
                            FaKalem.DEPO_KODU = cikisdepokod;
                            try
                            {
                                FaKalem.Olcubr = Convert.ToInt32(tablo.Rows[i][4].ToString());
                            }
                            catch { continue; }

                            try
                            {
                                FaKalem.STra_GCMIK = Convert.ToDouble(tablo.Rows[i][1].ToString());
                            }
                            catch { continue; }
                            try
                            {
                                FaKalem.STra_BF = Convert.ToDouble(tablo.Rows[i][5].ToString());
                                // STra_NF repeats the column 5 price; both setters share one try,
                                // so a bad price skips both.
                                FaKalem.STra_NF = Convert.ToDouble(tablo.Rows[i][5].ToString());
                            }
                            catch { continue; }
                            
                            FaKalem.Isk_Flag = TFatKalemIskTipi.fkitOran;
                            FaKalem.Stra_FiiliTar = tarih;
                            FaKalem.D_YEDEK10 = tarih;

                        }
                    }
                    kaydedilenfisno = FaUst.FATIRS_NO;
                    if (hatasayisi > 0)
                    {
                        if (MessageBox.Show("Bazı Satırlarda Hatalar Oluştu ! \n  Aşağıdaki Hataları Yoksayip Devam Etmek İstiyormusunuz! \n" + hatalar, "Bazı Satılar Hatalı !", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                        {
                            return kaydedilenfisno;
                        }
                    }
                    fatura.kayitYeni();
                    // Read again after saving, in case the number changed during the save.
                    kaydedilenfisno = FaUst.FATIRS_NO;
                }
                catch (Exception er)
                {
                    MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
                finally
                {
                    Marshal.ReleaseComObject(FaKalem);
                    Marshal.ReleaseComObject(FaUst);
                    Marshal.ReleaseComObject(fatura);
                }
                return kaydedilenfisno;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }

        /// <summary>
        /// Deletes a sales invoice by number and customer. The header and lines must be read before
        /// kayitSil.
        /// </summary>
        public static bool SatisfaturaSilme(string carikod,string fatno)
        {
            try
            {
                Fatura fatura = null;
                FatUst fatustbilgi = null;
             
                try
                {
                    fatura = kernel.yeniFatura(sirket, TFaturaTip.ftSFat);
                    // The header object is fetched before the read and released in the finally
                    // together with the document.
                    fatustbilgi  = fatura.Ust();
                    // The invoice is located by number first and customer second, the same
                    // argument order as OkuUst in SiparisIrsaliyeKaydet.
                    fatura.OkuUst(fatno, carikod);
                    fatura.OkuKalem();
                    // kayitSil deletes the invoice loaded above; any error becomes false with a
                    // message box.
                    fatura.kayitSil();
                   
                }
                catch (Exception er)
                {
                    MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                finally
                {
                    Marshal.ReleaseComObject(fatustbilgi);
                    Marshal.ReleaseComObject(fatura);
                }
                // True means kayitSil returned without throwing.
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Purchase invoice counterpart of SatisfaturaSilme.
        /// </summary>
        public static bool AlisfaturaSilme(string carikod, string fatno)
        {
            try
            {
                Fatura fatura = null;
                FatUst fatustbilgi = null;

                try
                {
                    // Only the type ftAFat differs from SatisfaturaSilme; a return written by
                    // faturaSatistanIade has the same type.
                    fatura = kernel.yeniFatura(sirket, TFaturaTip.ftAFat);
                    fatustbilgi = fatura.Ust();
                    fatura.OkuUst(fatno, carikod);
                    fatura.OkuKalem();                   
                    fatura.kayitSil();

                }
                catch (Exception er)
                {
                    MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                finally
                {
                    Marshal.ReleaseComObject(fatustbilgi);
                    Marshal.ReleaseComObject(fatura);
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Cancels a cash movement selected by voucher, customer and desk. It returns true even
        /// when no record matched.
        /// </summary>
        public static bool KasaTahsilatOdemeSilme(string carikod, string fisno,string kasakodu)
        {
            try
            {
                Kasa kasa = null;
                try
                {
                    kasa = kernel.yeniKasa(sirket);
                    // Example: fisno "A1", carikod "C1" and kasakodu "K1" produce FISNO='A1' AND
                    // KOD='C1' and KSMAS_KOD='K1'. The same filter string is built again for the
                    // second read.
                    if (kasa.kayitOku(TOkumaTipi.otAc, "FISNO='" + SqlMetin(fisno) + "' AND KOD='" + SqlMetin(carikod) + "' and KSMAS_KOD='"+SqlMetin(kasakodu)+"' "))
                    {
                        // The first call opens the filtered set; this call moves to the first
                        // record so the cancel targets it.
                        kasa.kayitOku(TOkumaTipi.otIlk, "FISNO='" + SqlMetin(fisno) + "' AND KOD='" + SqlMetin(carikod) + "' and KSMAS_KOD='" + SqlMetin(kasakodu) + "' ");
                        // tkKasaIptal runs on the record that the otIlk read positioned on.
                        kasa.Islem(TKasaIslem.tkKasaIptal);
                    }
                }
                catch (Exception er)
                {
                    MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                finally
                {
                    Marshal.ReleaseComObject(kasa);
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// The try body is empty, so no account is written. The finally block releases null
        /// references and the outer catch handles what that throws.
        /// </summary>
        public static bool MuplanKaydet(string HesapKodu, string HesapAdi, string AnaGrupMuavinTuru, string Calimatipi, string HesapTipi, string HesapGrupKodu, string CariBaglanti_HE,string EkalanKull1S,int subekodu,bool mesajgoster)
        {
            try
            {     
                 MuPlan muplan = null;
                 MuplanTemelBilgi muplantb = null;
                 MuplanEkBilgi muplanekbilgi = null;
                 try
                 {
                 }
                 catch (Exception er)
                 {
                     MuplanLastError = "Hata :" + er.Message + " Hata Detayı :" + er.StackTrace;
                     if (mesajgoster) MessageBox.Show("Hata Oluştu Netsis Openx Muplan  Kaydet Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                     return false;
                 }
                 finally
                 {
                     Marshal.ReleaseComObject(muplanekbilgi);
                     Marshal.ReleaseComObject(muplantb);
                     Marshal.ReleaseComObject(muplan);
                 }
                 return true;
            }
            catch (Exception ex)
            {
                // The outer catch shows a box when asked but does not set MuplanLastError.
                if (mesajgoster) MessageBox.Show("Hata Oluştu Netsis Openx Muplan Kaydet Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Writes an opening-balance customer movement. A positive tutar is a debit; zero or a
        /// negative value is a credit of its absolute value. Example: -250 gives Alacak 250.
        /// </summary>
        public static bool CariDevirKaydet(string carikod,DateTime tarih,string belgeno, double tutar,bool mesajgoster)
        { CariDevirKaydetLastError = "";            
            try
            {                
               
                CariHareket cr = null;
                try
                {
                    // A standalone customer movement rather than a document.
                    cr = kernel.yeniCariHareket(sirket);
                    // Movement type "A", Hka "A", approval type "A" and B_Yedek1 1 are fixed on
                    // every opening balance.
                    cr.Hareket_Turu = "A";
                    cr.Sube_Kodu = netsisSube;
                    cr.CARI_KOD = carikod;
                    cr.Tarih = tarih;
                    cr.Hka = "A";
                    // The due date is the same as the movement date.
                    cr.Vade_Tarihi = tarih;
                    // Quantity 1, currency type 0 and foreign amount 0 are fixed.
                    cr.Miktar = 1;
                    // The description is always "Mali Yıl Devri"; belgeno supplies the document
                    // number.
                    cr.Aciklama = "Mali Yıl Devri";
                    cr.Belge_No = belgeno;
                    cr.DOVIZ_TURU = 0;
                    cr.Doviz_Tutar = 0;
                    cr.OnayTipi = "A";
                    cr.OnayNum = 0;
                    cr.B_Yedek1 = 1;
                    // Example: 250 gives Borc 250. 0 takes the else branch and gives Alacak 0 ×
                    // -1, which is zero, and Borc 0.
                    if (tutar > 0)
                    {
                        cr.Borc = tutar;
                        cr.Alacak = 0;
                    }
                    else
                    {
                        cr.Alacak = (tutar*-1);
                        cr.Borc = 0;
                    }
                    cr.kayitYeni();
                }
                catch (Exception er)
                {
                    if (mesajgoster) MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    CariDevirKaydetLastError += "Hata Oluştu Netsis Openx Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace;
                    return false;
                }
                finally
                {
                    Marshal.ReleaseComObject(cr);
                }
                return true;
            }
            catch (Exception ex)
            {
                if (mesajgoster) MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CariDevirKaydetLastError += "Hata Oluştu Netsis Openx Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace;
                return false;
            }
        }
        /// <summary>
        /// Inserts one ledger integration row directly into TBLMUHAGEC on the shared connection.
        /// The fixed literals fill the columns listed in the trailing comments in order.
        /// </summary>
        public static bool EntegreKaydiOlustur(string mgecdk, string ks_kod, DateTime tarih,string HesapKod, string aciklama, double miktar, double tutar,string entegrefkey,string modulchoice,bool mesajgoster)
        {
            // The shared connection is opened only when it is Closed. Other states, such as
            // Broken, are left as they are.
            if(mytype.SqlBaglanti.State.ToString()=="Closed"){ mytype.SqlBaglanti.Open();}
            // Emptied after the connection check; each catch appends its text.
            EntegreKaydiOlusturLastError = "";
            try
            {
                try
                {
                    SqlCommand Cmd = new SqlCommand();
                    // Runs directly on mytype.SqlBaglanti with ExecuteNonQuery, not through the
                    // sqlsorgularım helpers the other methods use.
                    Cmd.Connection = mytype.SqlBaglanti;
                    // 39 columns in four groups of 10, 9, 10 and 10, matched one to one by the
                    // VALUES groups below.
                    Cmd.CommandText = "INSERT INTO TBLMUHAGEC(SUBE_KODU,MGECDK,KS_KOD,TARIH,KOD,ACIKLAMA,MIKTAR,TUTAR,KULL_ID,EVRAKTARIHI";
                    Cmd.CommandText += ",MUHREFKOD,REFKOD,ENTEGREFKEY,KAYITTIPI,DOVIZ_TIPI,DOVTUT,UPDATE_KODU,MODULCHOICE,YONTEM ";
                    Cmd.CommandText += ",YEDEK1,YEDEK2,YEDEK3,YEDEK4,YEDEK5,YEDEK6,YEDEK7,YEDEK8,YEDEK9,YEDEK10";
                    Cmd.CommandText += ",PROJE_KODU,KAYITYAPANKUL,KAYITTARIHI,DUZELTMEYAPANKUL,DUZELTMETARIHI,ONAYTIPI,ONAYNUM,GUID,ISLEMSIRANO,KAYITSEKLI)";//PROJE KODU,KAYIT YAPAN KUL,DÜZELTME YAPAN KUL,ONAY TİPİ,ONAYNUM,GUID,İŞLEM SIRA NO KAYIT ŞEKLİ
                    // Parameter numbers follow column positions, so there is no @P9, @P11, @P12 or
                    // @P14 to @P17; those positions take literals. Example: KULL_ID, column 9, is
                    // the literal 1, while EVRAKTARIHI, column 10, is @P10.
                    Cmd.CommandText += "VALUES(@P1,@P2,@P3,@P4,@P5,@P6,@P7,@P8,1,@P10";//SUBEKODU,MGECDK,KS_KOD,TARIH,KOD,ACIKLAMA,MIKTAR,TUTAR,KULL_ID,EVRAKTARIHI
                    Cmd.CommandText += ",'','',@P13,1,1,0,'',@P18,'E' ";//MUHREFKOD,REFKOD,ENTEGREFKEY,KAYITTIPI,DOVIZ_TIPI,DOVTUT,UPDATE_KODU,MODULCHOICE,YONTEM VALUES
                    Cmd.CommandText += ",'','',0,0,'','',0,0,0,'1900-01-01 00:00:00.000'"; //YEDEK1,YEDEK2,YEDEK3,YEDEK4,YEDEK5,YEDEK6,YEDEK7,YEDEK8,YEDEK9,YEDEK10 VALUES
                    // KAYITTARIHI uses GETDATE() on the server, while TARIH and EVRAKTARIHI carry
                    // tarih without its time.
                    Cmd.CommandText += ",NULL,'NETSIS',GETDATE(),'',NULL,'A',0,'',0,'')";//PROJE_KODU,KAYITYAPANKUL,KAYITTARIHI,DUZELTMEYAPANKUL,DUZELTMETARIHI,ONAYTIPI,ONAYNUM,GUID,ISLEMSIRANO,KAYITSEKLI
                    Cmd.Parameters.Add("@P1", SqlDbType.SmallInt).Value = netsisSube;
                    Cmd.Parameters.Add("@P2", SqlDbType.VarChar).Value = mgecdk;
                    Cmd.Parameters.Add("@P3", SqlDbType.VarChar).Value = ks_kod;
                    // Example: a tarih at 14:30 is stored as midnight of the same day in both
                    // TARIH and EVRAKTARIHI.
                    Cmd.Parameters.Add("@P4", SqlDbType.DateTime).Value = tarih.Date;
                    Cmd.Parameters.Add("@P5", SqlDbType.VarChar).Value = HesapKod;
                    Cmd.Parameters.Add("@P6", SqlDbType.VarChar).Value = aciklama;
                    Cmd.Parameters.Add("@P7", SqlDbType.Float).Value = miktar;
                    Cmd.Parameters.Add("@P8", SqlDbType.Float).Value = tutar;
                    Cmd.Parameters.Add("@P10", SqlDbType.DateTime).Value = tarih.Date;
                    Cmd.Parameters.Add("@P13", SqlDbType.VarChar).Value = entegrefkey;
                    Cmd.Parameters.Add("@P18", SqlDbType.VarChar).Value = modulchoice;
                    // A single insert; the returned row count is not checked.
                    Cmd.ExecuteNonQuery();
                }
                catch (Exception er)
                {
                    if (mesajgoster) MessageBox.Show("Hata Oluştu Netsis EntegreKaydiOlustur Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    EntegreKaydiOlusturLastError += "Hata Oluştu  Netsis EntegreKaydiOlustur  Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace;
                    return false;
                }
                finally
                {
                   
                }
                return true;
            }
            catch (Exception ex)
            {
                if (mesajgoster) MessageBox.Show("Hata Oluştu Netsis EntegreKaydiOlustur Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                EntegreKaydiOlusturLastError += "Hata Oluştu Netsis EntegreKaydiOlustur Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace;
                return false;
            }
        }
        /// <summary>
        /// Adds tutar to the pair (borcno, alacakno) in TBLOZELHESAP. An existing row is replaced
        /// by delete plus insert with the summed amount. Example: 40 stored plus 60 gives a new row
        /// of 100.
        /// </summary>
        public static bool OzelHesapKapatma(string borcno, string alacakno,double tutar, bool mesajgoster)
        {
            OzelHesapKapatmaLastError = "";
            try
            {
                // Opened only when Closed, as in EntegreKaydiOlustur, but here the check sits
                // inside the try.
                if (mytype.SqlBaglanti.State.ToString() == "Closed") { mytype.SqlBaglanti.Open(); }
                SqlCommand Cmd = new SqlCommand();
                Cmd.Connection = mytype.SqlBaglanti;
                Cmd.CommandText = "SELECT BORCNO FROM  TBLOZELHESAP WHERE BORCNO=@P1 AND ALACAKNO=@P2";
                // The string numbers are sent as Int parameters, so text that is not a number
                // fails when the command runs.
                Cmd.Parameters.Add("@P1", SqlDbType.Int).Value = borcno;
                Cmd.Parameters.Add("@P2", SqlDbType.Int).Value = alacakno;
                // The existence check runs through kayıtkont_komut_nesne: the true branch merges
                // into the stored row, and the false branch inserts a new one.
                if (sqlsorgularım.kayıtkont_komut_nesne(Cmd, mesajgoster))
                {
                    SqlCommand Cmd2 = new SqlCommand();
                    Cmd2.Connection = mytype.SqlBaglanti;
                    Cmd2.CommandText = "SELECT TUTAR FROM   TBLOZELHESAP  WHERE  BORCNO=@P1 AND ALACAKNO=@P2 ";
                    Cmd2.Parameters.Add("@P1", SqlDbType.Int).Value = borcno;
                    Cmd2.Parameters.Add("@P2", SqlDbType.Int).Value = alacakno;
                    double tutarkayitli = 0;
                    try
                    {
                        // If the stored amount cannot be read, it counts as 0.
                        tutarkayitli = Convert.ToDouble(sqlsorgularım.sqloku_komut_nesne(Cmd2, mesajgoster));
                    }
                    catch { }

                    SqlCommand Cmd3 = new SqlCommand();
                    Cmd3.Connection = mytype.SqlBaglanti;
                    Cmd3.CommandText = "DELETE FROM   TBLOZELHESAP  WHERE  BORCNO=@P1 AND ALACAKNO=@P2 ";
                    Cmd3.Parameters.Add("@P1", SqlDbType.Int).Value = borcno;
                    Cmd3.Parameters.Add("@P2", SqlDbType.Int).Value = alacakno;
                    // The delete goes through the helper, while the insert below runs directly on
                    // the connection.
                    sqlsorgularım.sqlkomutcalistir_komut_nesne(Cmd3, mesajgoster);

                    

                    // Example: a stored 25.5 with tutar -10 gives 15.5, so a negative tutar lowers
                    // the total.
                    tutar = tutar + tutarkayitli;

                    SqlCommand Cmd4 = new SqlCommand();
                    Cmd4.Connection = mytype.SqlBaglanti;
                    Cmd4.CommandText = "INSERT INTO TBLOZELHESAP(BORCNO,ALACAKNO,TUTAR)";
                    Cmd4.CommandText += "VALUES(@P1,@P2,@P3)";
                    Cmd4.Parameters.Add("@P1", SqlDbType.Int).Value = borcno;
                    Cmd4.Parameters.Add("@P2", SqlDbType.Int).Value = alacakno;
                    // The double total is passed in a Decimal parameter.
                    Cmd4.Parameters.Add("@P3", SqlDbType.Decimal).Value = tutar;
                    Cmd4.ExecuteNonQuery();
                }
                else
                {
                    SqlCommand Cmd5 = new SqlCommand();
                    Cmd5.Connection = mytype.SqlBaglanti;
                    Cmd5.CommandText = "INSERT INTO TBLOZELHESAP(BORCNO,ALACAKNO,TUTAR)";
                    Cmd5.CommandText += "VALUES(@P1,@P2,@P3)";
                    Cmd5.Parameters.Add("@P1", SqlDbType.Int).Value = borcno;
                    Cmd5.Parameters.Add("@P2", SqlDbType.Int).Value = alacakno;
                    Cmd5.Parameters.Add("@P3", SqlDbType.Decimal).Value = tutar;
                    Cmd5.ExecuteNonQuery();                
                }
                // Returns true after either branch; any exception ends in the catch with false.
                return true;
            }
            catch (Exception ex)
            {
                if (mesajgoster) MessageBox.Show("Hata Oluştu Netsis OzelHesapKapatma Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                OzelHesapKapatmaLastError += "Hata Oluştu Netsis OzelHesapKapatma Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace;
                return false;
            }
        }

        /// <summary>
        /// Posts a dekont through BDekont and returns its number. Passing no = -1 lets the module
        /// assign the number.
        /// </summary>
        public static string DekontKaydet(string seriNo, DateTime tarih, DateTime valortarihi, int no, double Tutar, string kod, string cm, string ba, string fisno, string plasiyerkod,string aciklama)
        {
            try
            {
                string kaydedilenfisno;
                Dekont dekont=null;
                try
                {
                    dekont = kernel.yeniDekont(sirket);
                    // seriNo, and Dekont_No unless no is -1, identify the dekont.
                    dekont.Seri_No = seriNo;
                    if(no!=-1)dekont.Dekont_No = no;
                    dekont.Kod = kod;
                    dekont.Aciklama1 = aciklama;
                    // C_M, B_A and Kod come from cm, ba and kod as given.
                    dekont.C_M = cm;
                    dekont.Fisno = fisno;
                    dekont.Plasiyer = plasiyerkod;                    
                    dekont.B_A = ba;
                    //evrak tarihinden valör tarihini çıkar valor günü bul
                    TimeSpan degisenvalortarihi = valortarihi - tarih;
                    // Math.Round's default midpoint rule rounds halves to even. Example: 10.5 days
                    // gives 10, 11.5 gives 12, and a valortarihi before tarih gives a negative
                    // count.
                    dekont.ValorGun = Convert.ToInt32(Math.Round(degisenvalortarihi.TotalDays, 0));
                    dekont.ValorTrh = valortarihi;
                    // Currency type 0, DovTL "T" and DOVTUT 0 are fixed.
                    dekont.DOVTIP = 0;
                    dekont.DovTL = "T";
                    dekont.DOVTUT = 0;
                    dekont.Tutar = Tutar;
                    dekont.Tarih = tarih;
                    dekont.Proje_Kodu = "";
                    // doEkle adds the dekont; the number is read only after it returns.
                    dekont.BDekont(TDekOpr.doEkle);
                    kaydedilenfisno = dekont.Dekont_No.ToString();
                }
                catch (Exception er)
                {
                    // The inner catch shows ex.ToString() under the title "Hata", unlike the outer
                    // catch's layout of message and stack trace.
                    MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : " + er.ToString(), "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
                finally
                {
                    Marshal.ReleaseComObject(dekont);
                }
                return kaydedilenfisno;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Hata Oluştu Netsis Openx Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }
        /// <summary>
        /// The fields are private and have no accessors, so this type carries no data that outside
        /// code can read.
        /// </summary>
        public class DekontNesne
        {
             string _kod;
             string _cm;
             string _ba;
             string _fisno;
             string _plasiyerkod;
             string _aciklama;
             double _tutar;
        }

        /// <summary>
        /// Bank transfer as two raw TBLBNKHESTRA rows sharing one ENTEGREFKEY: the credit ("A") for
        /// alacakbankkod and the debit ("B") for borcbankkod.
        /// </summary>
        public static bool BankaVirmanOlustur(string borcbankkod, string alacakbankkod, DateTime tarih, string Belgeno, string aciklama, double tutar, string plasiyerkod,int Subekodu, bool mesajgoster)
        {
            // Outside the try, so an error while opening the connection reaches the caller as an
            // exception.
            if (mytype.SqlBaglanti.State.ToString() == "Closed") { mytype.SqlBaglanti.Open(); }
            BankaVirmanOlusturLastError = "";
            try
            {
                try
                {

                    SqlCommand Cmd = new SqlCommand();
                    Cmd.Connection = mytype.SqlBaglanti;
                    // 49 columns; the VALUES list has 35 parameters and 14 NULLs. PROJEKODU,
                    // YEDEK2 to YEDEK6 and YEDEK9 to YEDEK16 are the NULL ones.
                    Cmd.CommandText = "INSERT INTO TBLBNKHESTRA";
                    Cmd.CommandText += "(NETHESKODU,HARTIPI,TARIH,HARTURU,VADETARIH,";
                    Cmd.CommandText += "EFFEKTIFTARIH,FAIZORAN,BA,PLASIYERKODU,PROJEKODU,";
                    Cmd.CommandText += "ENTEGREFKEY,TUTAR,DOVIZTIPI,DOVIZTUTAR,ACIKLAMA,";
                    Cmd.CommandText += "BELGENO,KAYITYAPANKUL,KAYITTARIHI,SUBE_KODU,OTOINCKEYNO,";
                    Cmd.CommandText += "YEDEK1,YEDEK2,YEDEK3,YEDEK4,YEDEK5,";
                    Cmd.CommandText += "YEDEK6,YEDEK7,YEDEK8,YEDEK9,YEDEK10,";
                    Cmd.CommandText += "YEDEK11,YEDEK12,YEDEK13,YEDEK14,YEDEK15,";
                    Cmd.CommandText += "YEDEK16,ONAYTIPI,ONAYNUM,BNKKSTINCKEYNO,";
                    Cmd.CommandText += "LIBORORAN,SPREADORAN,IHRACAT,TAKSIT,DONEM,";
                    Cmd.CommandText += "TAKSITTUTAR,TAKSITDOVTUTAR,KALANTUTAR,KALANDOVTUTAR,HANGITAKSIT)";
                    Cmd.CommandText += "VALUES(@P1,@P2,@P3,@P4,@P5,@P6,@P7,@P8,@P9,NULL";//NETHESKODU,HARTIPI,TARIH,HARTURU,VADETARIH,EFFEKTIFTARIH,FAIZORAN,BA,PLASIYERKODU,PROJEKODU,
                    Cmd.CommandText += ",@P10,@P11,@P12,@P13,@P14,@P15,@P16,@P17,@P18,@P19 ";//ENTEGREFKEY,TUTAR,DOVIZTIPI,DOVIZTUTAR,ACIKLAMA,BELGENO,KAYITYAPANKUL,KAYITTARIHI,SUBE_KODU,OTOINCKEYNO,
                    Cmd.CommandText += ",@P20,NULL,NULL,NULL,NULL,NULL,@P21,@P22,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,@P23,@P24,@P25,@P26,@P27,@P28,@P29";//YEDEK1,YEDEK2,YEDEK3,YEDEK4,YEDEK5,YEDEK6,YEDEK7,YEDEK8,YEDEK9,YEDEK10,YEDEK11,YEDEK12,YEDEK13,YEDEK14,YEDEK15,YEDEK16,ONAYTIPI,ONAYNUM,BNKKSTINCKEYNO,
                    // These six parameters fill DONEM, TAKSITTUTAR, TAKSITDOVTUTAR, KALANTUTAR,
                    // KALANDOVTUTAR and HANGITAKSIT; @P23 to @P29 before them fill ONAYTIPI
                    // through TAKSIT.
                    Cmd.CommandText += ",@P30,@P31,@P32,@P33,@P34,@P35)";
                    // @P1 to @P9 fill NETHESKODU through PLASIYERKODU: bank code, HARTIPI 0, three
                    // dates, HARTURU 4, FAIZORAN 0, BA and salesperson.
                    Cmd.Parameters.Add("@P1", SqlDbType.VarChar).Value = alacakbankkod;
                    Cmd.Parameters.Add("@P2", SqlDbType.TinyInt).Value = 0;
                    Cmd.Parameters.Add("@P3", SqlDbType.DateTime).Value = tarih.Date;
                    Cmd.Parameters.Add("@P4", SqlDbType.TinyInt).Value = 4;
                    Cmd.Parameters.Add("@P5", SqlDbType.DateTime).Value = tarih.Date;
                    Cmd.Parameters.Add("@P6", SqlDbType.DateTime).Value = tarih.Date;
                    Cmd.Parameters.Add("@P7", SqlDbType.Float).Value = 0;
                    // This row is the "A" side and takes alacakbankkod; the second command writes
                    // the "B" side for borcbankkod.
                    Cmd.Parameters.Add("@P8", SqlDbType.Char).Value = "A";
                    Cmd.Parameters.Add("@P9", SqlDbType.VarChar).Value = plasiyerkod;
                    // Both rows get the same key, built from the fixed prefix plus Belgeno, so
                    // they link as one transfer.
                    Cmd.Parameters.Add("@P10", SqlDbType.VarChar).Value ="11$00004GD00000000" + Belgeno;
                    // Both rows carry the same tutar and differ only in bank code and BA.
                    Cmd.Parameters.Add("@P11", SqlDbType.Float).Value = tutar;
                    Cmd.Parameters.Add("@P12", SqlDbType.TinyInt).Value = 0;
                    Cmd.Parameters.Add("@P13", SqlDbType.Float).Value = 0;
                    Cmd.Parameters.Add("@P14", SqlDbType.VarChar).Value = aciklama;
                    Cmd.Parameters.Add("@P15", SqlDbType.VarChar).Value = Belgeno;
                    // KAYITYAPANKUL is fixed to "NETOPENX", and KAYITTARIHI is tarih.Date rather
                    // than the server time.
                    Cmd.Parameters.Add("@P16", SqlDbType.VarChar).Value = "NETOPENX";
                    Cmd.Parameters.Add("@P17", SqlDbType.DateTime).Value = tarih.Date;
                    // Subekodu is sent as TinyInt, which limits it to 0 to 255.
                    Cmd.Parameters.Add("@P18", SqlDbType.TinyInt).Value = Subekodu;
                    // @P19 fills OTOINCKEYNO with "E", and @P20 fills YEDEK1 with an empty string.
                    Cmd.Parameters.Add("@P19", SqlDbType.VarChar).Value = "E";
                    Cmd.Parameters.Add("@P20", SqlDbType.VarChar).Value = "";
                    Cmd.Parameters.Add("@P21", SqlDbType.Float).Value = 0;
                    Cmd.Parameters.Add("@P22", SqlDbType.Float).Value = 0;
                    Cmd.Parameters.Add("@P23", SqlDbType.VarChar).Value = "A";
                    Cmd.Parameters.Add("@P24", SqlDbType.Int).Value = 0;
                    Cmd.Parameters.Add("@P25", SqlDbType.Int).Value = 0;
                    Cmd.Parameters.Add("@P26", SqlDbType.Float).Value = 0;
                    Cmd.Parameters.Add("@P27", SqlDbType.Float).Value = 0;
                    Cmd.Parameters.Add("@P28", SqlDbType.VarChar).Value = "";
                    Cmd.Parameters.Add("@P29", SqlDbType.Int).Value = 0;
                    Cmd.Parameters.Add("@P30", SqlDbType.Int).Value = 0;
                    Cmd.Parameters.Add("@P31", SqlDbType.Float).Value = 0;
                    Cmd.Parameters.Add("@P32", SqlDbType.Float).Value = 0;
                    Cmd.Parameters.Add("@P33", SqlDbType.Float).Value = 0;
                    Cmd.Parameters.Add("@P34", SqlDbType.Float).Value = 0;
                    Cmd.Parameters.Add("@P35", SqlDbType.Int).Value = 0;
                    // A row is written only when its bank code is non-empty, so one side can be
                    // skipped while the other is still inserted.
                    if (alacakbankkod != "" && alacakbankkod != null) Cmd.ExecuteNonQuery();
                    // The first command is disposed before the second is built, and the shared
                    // connection stays open.
                    Cmd.Dispose();
                    Cmd = null;

                    SqlCommand Cmd2 = new SqlCommand();
                    Cmd2.Connection = mytype.SqlBaglanti;
                    Cmd2.CommandText = "INSERT INTO TBLBNKHESTRA";
                    Cmd2.CommandText += "(NETHESKODU,HARTIPI,TARIH,HARTURU,VADETARIH,";
                    Cmd2.CommandText += "EFFEKTIFTARIH,FAIZORAN,BA,PLASIYERKODU,PROJEKODU,";
                    Cmd2.CommandText += "ENTEGREFKEY,TUTAR,DOVIZTIPI,DOVIZTUTAR,ACIKLAMA,";
                    Cmd2.CommandText += "BELGENO,KAYITYAPANKUL,KAYITTARIHI,SUBE_KODU,OTOINCKEYNO,";
                    Cmd2.CommandText += "YEDEK1,YEDEK2,YEDEK3,YEDEK4,YEDEK5,";
                    Cmd2.CommandText += "YEDEK6,YEDEK7,YEDEK8,YEDEK9,YEDEK10,";
                    Cmd2.CommandText += "YEDEK11,YEDEK12,YEDEK13,YEDEK14,YEDEK15,";
                    Cmd2.CommandText += "YEDEK16,ONAYTIPI,ONAYNUM,BNKKSTINCKEYNO,";
                    Cmd2.CommandText += "LIBORORAN,SPREADORAN,IHRACAT,TAKSIT,DONEM,";
                    Cmd2.CommandText += "TAKSITTUTAR,TAKSITDOVTUTAR,KALANTUTAR,KALANDOVTUTAR,HANGITAKSIT)";
                    Cmd2.CommandText += "VALUES(@P1,@P2,@P3,@P4,@P5,@P6,@P7,@P8,@P9,NULL";//NETHESKODU,HARTIPI,TARIH,HARTURU,VADETARIH,EFFEKTIFTARIH,FAIZORAN,BA,PLASIYERKODU,PROJEKODU,
                    Cmd2.CommandText += ",@P10,@P11,@P12,@P13,@P14,@P15,@P16,@P17,@P18,@P19 ";//ENTEGREFKEY,TUTAR,DOVIZTIPI,DOVIZTUTAR,ACIKLAMA,BELGENO,KAYITYAPANKUL,KAYITTARIHI,SUBE_KODU,OTOINCKEYNO,
                    Cmd2.CommandText += ",@P20,NULL,NULL,NULL,NULL,NULL,@P21,@P22,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,@P23,@P24,@P25,@P26,@P27,@P28,@P29";//YEDEK1,YEDEK2,YEDEK3,YEDEK4,YEDEK5,YEDEK6,YEDEK7,YEDEK8,YEDEK9,YEDEK10,YEDEK11,YEDEK12,YEDEK13,YEDEK14,YEDEK15,YEDEK16,ONAYTIPI,ONAYNUM,BNKKSTINCKEYNO,
                    Cmd2.CommandText += ",@P30,@P31,@P32,@P33,@P34,@P35)";
                    Cmd2.Parameters.Add("@P1", SqlDbType.VarChar).Value = borcbankkod;
                    Cmd2.Parameters.Add("@P2", SqlDbType.TinyInt).Value = 0;
                    Cmd2.Parameters.Add("@P3", SqlDbType.DateTime).Value = tarih.Date;
                    Cmd2.Parameters.Add("@P4", SqlDbType.TinyInt).Value = 4;
                    Cmd2.Parameters.Add("@P5", SqlDbType.DateTime).Value = tarih.Date;
                    Cmd2.Parameters.Add("@P6", SqlDbType.DateTime).Value = tarih.Date;
                    Cmd2.Parameters.Add("@P7", SqlDbType.Float).Value = 0;
                    Cmd2.Parameters.Add("@P8", SqlDbType.Char).Value = "B";
                    Cmd2.Parameters.Add("@P9", SqlDbType.VarChar).Value = plasiyerkod;
                    Cmd2.Parameters.Add("@P10", SqlDbType.VarChar).Value = "11$00004GD00000000" + Belgeno;
                    Cmd2.Parameters.Add("@P11", SqlDbType.Float).Value = tutar;
                    Cmd2.Parameters.Add("@P12", SqlDbType.TinyInt).Value = 0;
                    Cmd2.Parameters.Add("@P13", SqlDbType.Float).Value = 0;
                    Cmd2.Parameters.Add("@P14", SqlDbType.VarChar).Value = aciklama;
                    Cmd2.Parameters.Add("@P15", SqlDbType.VarChar).Value = Belgeno;
                    Cmd2.Parameters.Add("@P16", SqlDbType.VarChar).Value = "NETOPENX";
                    Cmd2.Parameters.Add("@P17", SqlDbType.DateTime).Value = tarih.Date;
                    Cmd2.Parameters.Add("@P18", SqlDbType.TinyInt).Value = Subekodu;
                    Cmd2.Parameters.Add("@P19", SqlDbType.VarChar).Value = "E";
                    Cmd2.Parameters.Add("@P20", SqlDbType.VarChar).Value = "";
                    Cmd2.Parameters.Add("@P21", SqlDbType.Float).Value = 0;
                    Cmd2.Parameters.Add("@P22", SqlDbType.Float).Value = 0;
                    Cmd2.Parameters.Add("@P23", SqlDbType.VarChar).Value = "A";
                    Cmd2.Parameters.Add("@P24", SqlDbType.Int).Value = 0;
                    Cmd2.Parameters.Add("@P25", SqlDbType.Int).Value = 0;
                    Cmd2.Parameters.Add("@P26", SqlDbType.Float).Value = 0;
                    Cmd2.Parameters.Add("@P27", SqlDbType.Float).Value = 0;
                    Cmd2.Parameters.Add("@P28", SqlDbType.VarChar).Value = "";
                    Cmd2.Parameters.Add("@P29", SqlDbType.Int).Value = 0;
                    Cmd2.Parameters.Add("@P30", SqlDbType.Int).Value = 0;
                    Cmd2.Parameters.Add("@P31", SqlDbType.Float).Value = 0;
                    Cmd2.Parameters.Add("@P32", SqlDbType.Float).Value = 0;
                    Cmd2.Parameters.Add("@P33", SqlDbType.Float).Value = 0;
                    Cmd2.Parameters.Add("@P34", SqlDbType.Float).Value = 0;
                    Cmd2.Parameters.Add("@P35", SqlDbType.Int).Value = 0;
                    // Example: borcbankkod "" with alacakbankkod "B1" writes only the "A" row and
                    // still returns true; with both codes empty nothing is written and the result
                    // is true.
                    if (borcbankkod != "" && borcbankkod != null) Cmd2.ExecuteNonQuery();
                    Cmd2.Dispose();
                    Cmd2 = null;

                  
                   
                }
                catch (Exception er)
                {
                    if (mesajgoster) MessageBox.Show("Hata Oluştu Netsis Banka Virman Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    BankaVirmanOlusturLastError += "Hata Oluştu  Netsis Banka Virman  Hata Detayı : \n" + er.Message + "\n Hata Kaynağı :" + er.StackTrace;
                    return false;
                }
                finally
                {

                }
                return true;
            }
            catch (Exception ex)
            {
                if (mesajgoster) MessageBox.Show("Hata Oluştu Netsis Banka Virman Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace, "Hata Oluştu Netopenx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                BankaVirmanOlusturLastError += "Hata Oluştu Netsis Banka Virman Hata Detayı : \n" + ex.Message + "\n Hata Kaynağı :" + ex.StackTrace;
                return false;
            }
        }

        /// <summary>
        /// The host hands out COM objects; the NetOpenX50 stand-in hands out managed ones, which
        /// the runtime's ReleaseComObject refuses. Only COM objects are released; a null still fails.
        /// </summary>
        private static class Marshal
        {
            /// <summary>
            /// Every Marshal.ReleaseComObject call in this class binds to this nested class,
            /// because a nested type name takes precedence over the imported namespace.
            /// </summary>
            public static int ReleaseComObject(object o)
            {
                // Example: null goes to the runtime call and throws ArgumentNullException; a
                // managed object returns 0 without any call; a COM object is released and its
                // remaining count is returned.
                return o != null && !System.Runtime.InteropServices.Marshal.IsComObject(o) ? 0 : System.Runtime.InteropServices.Marshal.ReleaseComObject(o);
            }
        }
    }
}
