/*
 * Converts in-memory records into import XML files for stock items, accounts, sales and purchase
 * prices, sales orders, sales invoices, account vouchers and cash-desk transactions. Callers fill
 * the eight lists through the Ekle_ methods or by assigning whole lists to the properties, set
 * Dosyayol, and then call the write methods they need. Each write method reads only its own list
 * and Dosyayol, and opens and closes its own XmlWriter. Amounts go through the "0.00" format and
 * then tutarLOGO. No method removes items, so a second write call emits the same records again.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using Microsoft.VisualBasic;

namespace SellaRix
{
    /// <summary>
    /// Collects records in memory and writes each kind to its own import XML file. Every list
    /// starts empty, and each Ekle_ method appends to one list. Every write method catches its own
    /// exceptions and shows them to the user instead of rethrowing, so the caller cannot tell from
    /// the call whether a file was produced.
    /// </summary>
    public class LogoXmlWriter
    {
        string dosyayol;
        /// <summary>
        /// One list per record kind, and each is read by exactly one write method. The two
        /// TXmlFiyat lists are kept apart so that sales and purchase prices go to different files
        /// under different roots.
        /// </summary>
        List<TXmlMalzeme> aktarilacakMalzemeler;
        List<TXmlCari> aktarilacakCariler;
        List<TXmlFiyat> aktarilacakSatisFiyatlari;
        List<TXmlFiyat> aktarilacakAlisFiyatlari;
        List<TXmlSiparis> aktarilacakSiparisler;
        List<TXmlFatura> aktarilacakFaturalar;
        List<TXmlCariHesapFis> aktarilacakCariHesapFisleri;
        List<TXmlKasaFisi> aktarilacakKasaFisleri;
        /// <summary>
        /// Gives each list an empty instance, so Ekle_ calls and the write loops work without the
        /// caller assigning any list first. dosyayol is left null. Concatenation treats null as
        /// empty, so until it is set, the stock, account and price paths begin with the bare
        /// backslash and the voucher and cash paths are just their suffix.
        /// </summary>
        public LogoXmlWriter()
        {
            aktarilacakMalzemeler = new List<TXmlMalzeme>();
            aktarilacakSatisFiyatlari = new List<TXmlFiyat>();
            aktarilacakAlisFiyatlari = new List<TXmlFiyat>();
            aktarilacakSiparisler = new List<TXmlSiparis>();
            aktarilacakFaturalar = new List<TXmlFatura>();
            aktarilacakCariHesapFisleri = new List<TXmlCariHesapFis>();
            aktarilacakKasaFisleri = new List<TXmlKasaFisi>();

            aktarilacakCariler = new List<TXmlCari>();
        }
        /// <summary>
        /// The folder or file prefix the write methods build their paths from. Stock, account and
        /// price files append a backslash and a fixed file name, so this must be a folder. Orders
        /// and invoices use it as the full file path. Account and cash vouchers append a suffix
        /// without a separator, so there it acts as a path prefix.
        /// </summary>
        public string Dosyayol
        {
            get { return dosyayol; }
            set { dosyayol = value; }
        }
        /// <summary>
        /// Turns a number formatted with the current culture's decimal comma into the dot form
        /// written to every amount element. For example, "12,50" under a Turkish culture becomes
        /// "12.50". Every comma is replaced, which works only because the "0.00" pattern used by
        /// the callers produces no group separators.
        /// </summary>
        private string tutarLOGO(string pTutar)
        {
            // Only commas are touched. A culture that already formats with a dot passes through
            // unchanged, so comma and dot cultures produce the same output.
            return pTutar.Replace(',', '.');
        }
        /// <summary>
        /// Writes every collected stock item to StokKart.xml under the dosyayol folder. The file is
        /// created even when the list is empty, giving a root element with no items.
        /// </summary>
        public void writeXmlMalzeme()
        {
            // Each write method builds a fresh settings object. Apart from CloseOutput and
            // Encoding it keeps the defaults, so Indent stays off and elements are written without
            // line breaks between them.
            XmlWriterSettings settings = new XmlWriterSettings();
            // With CloseOutput set, closing the writer in finally also releases the file handle,
            // so the file is not left locked after an error.
            settings.CloseOutput = true;
            // Encoding.Default is the machine's ANSI code page, so how Turkish characters are
            // encoded depends on the system running the export.
            settings.Encoding = Encoding.Default;
            // Stays null until Create succeeds, so the finally block closes only a writer that was
            // actually opened. If Create itself throws, there is nothing to close.
            XmlWriter writer = null;

            try
            {
                // Create overwrites any existing StokKart.xml. If an exception is thrown partway,
                // the file Create made stays on disk with whatever had been written up to the
                // failure, and the error is only shown.
                writer = XmlWriter.Create(dosyayol + @"\StokKart.xml", settings);

                writer.WriteStartElement("ITEMS"); // Starting Root Element (Master Table)

                foreach (TXmlMalzeme xMalzeme in aktarilacakMalzemeler)
                {
                    writer.WriteStartElement("ITEM"); // Starting Item
                    // Every record in every file of this class carries the same DBOP attribute
                    // value, and nothing here varies it.
                    writer.WriteAttributeString("DBOP", "INS");

                    writer.WriteElementString("CARD_TYPE", xMalzeme.Cardtype.ToString());
                    writer.WriteElementString("CODE", xMalzeme.Kodu);
                    writer.WriteElementString("NAME", xMalzeme.Adi);
                    writer.WriteElementString("AUXIL_CODE", xMalzeme.Ozelkodu);
                    writer.WriteElementString("AUXIL_CODE2", xMalzeme.Ozelkodu2);
                    writer.WriteElementString("AUXIL_CODE3", xMalzeme.Ozelkodu3);
                    writer.WriteElementString("GROUP_CODE", xMalzeme.GrupKodu);
                    // These three flags, along with AUTOINCSL, CREATED_BY and DATA_REFERENCE
                    // below, are constants written for every item regardless of the record's own
                    // values.
                    writer.WriteElementString("USEF_PURCHASING", "1");
                    writer.WriteElementString("USEF_SALES", "1");
                    writer.WriteElementString("USEF_MM", "1");
                    // Purchase VAT comes from Aliskdv and sales VAT from SatisKdv, while both
                    // return VAT elements reuse the single Kdv value. For example, a Kdv of 18
                    // writes 18.00 to RETURNVAT and RETURNPRVAT.
                    writer.WriteElementString("VAT", tutarLOGO(String.Format("{0:0.00}", xMalzeme.Aliskdv)));
                    writer.WriteElementString("SELVAT", tutarLOGO(String.Format("{0:0.00}", xMalzeme.SatisKdv)));
                    writer.WriteElementString("RETURNVAT", tutarLOGO(String.Format("{0:0.00}", xMalzeme.Kdv)));
                    writer.WriteElementString("RETURNPRVAT", tutarLOGO(String.Format("{0:0.00}", xMalzeme.Kdv)));
                    writer.WriteElementString("AUTOINCSL", "1");
                    writer.WriteElementString("CREATED_BY", "1");
                    writer.WriteElementString("DATA_REFERENCE", "~");

                    // The UNITS block is written only when the item has a unit set code. Each of
                    // the three units inside it is written only when its own code is non-empty.
                    if (xMalzeme.Birimsetikodu != "")
                    {
                        // UNITSET_CODE is written only inside this check, so an item with an empty
                        // set code has neither UNITSET_CODE nor UNITS. Because the test compares
                        // against "", a null code passes it.
                        writer.WriteElementString("UNITSET_CODE", xMalzeme.Birimsetikodu);


                        // If the set code is present but all three unit codes are empty, UNITS is
                        // still written, with no UNIT children.
                        writer.WriteStartElement("UNITS");

                        // 1. Birim Aktarılması
                        if (xMalzeme.Birim1_kodu != "")
                        {
                            writer.WriteStartElement("UNIT");

                            // Each unit block tests only its own code, so unit 2 can be written
                            // while unit 1 is skipped. UNIT elements always appear in the order 1,
                            // 2, 3, with empty ones left out.
                            writer.WriteElementString("UNIT_CODE", xMalzeme.Birim1_kodu);
                            writer.WriteElementString("USEF_MTRLCLASS", "1");
                            writer.WriteElementString("USEF_PURCHCLAS", "1");
                            writer.WriteElementString("USEF_SALESCLAS", "1");
                            // Measurements and conversion factors are rounded to two decimals by
                            // the pattern. A factor of one third, for example, is written as 0.33.
                            writer.WriteElementString("VOLUME", tutarLOGO(String.Format("{0:0.00}", xMalzeme.Birim1_hacim)));
                            writer.WriteElementString("WEIGHT", tutarLOGO(String.Format("{0:0.00}", xMalzeme.Birim1_agirlik)));
                            writer.WriteElementString("GROSS_VOLUME", tutarLOGO(String.Format("{0:0.00}", xMalzeme.Birim1_bruthacim)));
                            writer.WriteElementString("GROSS_WEIGHT", tutarLOGO(String.Format("{0:0.00}", xMalzeme.Birim1_brutagirlik)));
                            writer.WriteElementString("CONV_FACT1", tutarLOGO(String.Format("{0:0.00}", xMalzeme.Birim1_cevrim1)));
                            writer.WriteElementString("CONV_FACT2", tutarLOGO(String.Format("{0:0.00}", xMalzeme.Birim1_cevrim2)));
                            writer.WriteElementString("VOLUME_CODE", xMalzeme.Birim1_hacimkodu);
                            writer.WriteElementString("WEIGHT_CODE", xMalzeme.Birim1_agirlikkodu);
                            // The gross volume and gross weight codes reuse the net volume and
                            // weight codes, so each unit has a single pair of measurement codes
                            // for both net and gross values.
                            writer.WriteElementString("GROSS_VOL_CODE", xMalzeme.Birim1_hacimkodu);
                            writer.WriteElementString("GROSS_WGHT_CODE", xMalzeme.Birim1_agirlikkodu);
                            writer.WriteElementString("DATA_REFERENCE", "~");

                            // BARCODE_LIST is always written for a unit, and stays empty when the
                            // unit has no barcode.
                            writer.WriteStartElement("BARCODE_LIST");
                            // A unit has at most one barcode, so BARCODE_LIST holds zero or one
                            // BARCODE element.
                            if (xMalzeme.Birim1_barkodu != "")
                            {
                                writer.WriteStartElement("BARCODE");
                                writer.WriteElementString("BARCODE", xMalzeme.Birim1_barkodu);
                                writer.WriteElementString("XML_ATTRIBUTE", "1");
                                writer.WriteElementString("DATA_REFERENCE", "~");
                                writer.WriteEndElement(); // BARCODE tag
                            }
                            writer.WriteEndElement(); //BARCODE LIST Tag


                            writer.WriteEndElement(); // UNIT tag
                        }

                        // 2. Birim Aktarılması
                        if (xMalzeme.Birim2_kodu != "")
                        {
                            // Second unit, written with the same element sequence as the first,
                            // from the Birim2_ fields.
                            writer.WriteStartElement("UNIT");

                            writer.WriteElementString("UNIT_CODE", xMalzeme.Birim2_kodu);
                            writer.WriteElementString("USEF_MTRLCLASS", "1");
                            writer.WriteElementString("USEF_PURCHCLAS", "1");
                            writer.WriteElementString("USEF_SALESCLAS", "1");
                            writer.WriteElementString("VOLUME", tutarLOGO(String.Format("{0:0.00}", xMalzeme.Birim2_hacim)));
                            writer.WriteElementString("WEIGHT", tutarLOGO(String.Format("{0:0.00}", xMalzeme.Birim2_agirlik)));
                            writer.WriteElementString("GROSS_VOLUME", tutarLOGO(String.Format("{0:0.00}", xMalzeme.Birim2_bruthacim)));
                            writer.WriteElementString("GROSS_WEIGHT", tutarLOGO(String.Format("{0:0.00}", xMalzeme.Birim2_brutagirlik)));
                            writer.WriteElementString("CONV_FACT1", tutarLOGO(String.Format("{0:0.00}", xMalzeme.Birim2_cevrim1)));
                            writer.WriteElementString("CONV_FACT2", tutarLOGO(String.Format("{0:0.00}", xMalzeme.Birim2_cevrim2)));
                            writer.WriteElementString("VOLUME_CODE", xMalzeme.Birim2_hacimkodu);
                            writer.WriteElementString("WEIGHT_CODE", xMalzeme.Birim2_agirlikkodu);
                            writer.WriteElementString("GROSS_VOL_CODE", xMalzeme.Birim2_hacimkodu);
                            writer.WriteElementString("GROSS_WGHT_CODE", xMalzeme.Birim2_agirlikkodu);
                            writer.WriteElementString("DATA_REFERENCE", "~");

                            writer.WriteStartElement("BARCODE_LIST");
                            if (xMalzeme.Birim2_barkodu != "")
                            {
                                writer.WriteStartElement("BARCODE");
                                writer.WriteElementString("BARCODE", xMalzeme.Birim2_barkodu);
                                writer.WriteElementString("XML_ATTRIBUTE", "1");
                                writer.WriteElementString("DATA_REFERENCE", "~");
                                writer.WriteEndElement(); // BARCODE tag
                            }
                            writer.WriteEndElement(); //BARCODE LIST Tag

                            writer.WriteEndElement(); // UNIT tag
                        }

                        // Third unit, laid out the same way again from the Birim3_ fields. Like
                        // the other two, it is skipped when its own code is empty.
                        if (xMalzeme.Birim3_kodu != "")
                        {
                            writer.WriteStartElement("UNIT");

                            writer.WriteElementString("UNIT_CODE", xMalzeme.Birim3_kodu);
                            writer.WriteElementString("USEF_MTRLCLASS", "1");
                            writer.WriteElementString("USEF_PURCHCLAS", "1");
                            writer.WriteElementString("USEF_SALESCLAS", "1");
                            writer.WriteElementString("VOLUME", tutarLOGO(String.Format("{0:0.00}", xMalzeme.Birim3_hacim)));
                            writer.WriteElementString("WEIGHT", tutarLOGO(String.Format("{0:0.00}", xMalzeme.Birim3_agirlik)));
                            writer.WriteElementString("GROSS_VOLUME", tutarLOGO(String.Format("{0:0.00}", xMalzeme.Birim3_bruthacim)));
                            writer.WriteElementString("GROSS_WEIGHT", tutarLOGO(String.Format("{0:0.00}", xMalzeme.Birim3_brutagirlik)));
                            writer.WriteElementString("CONV_FACT1", tutarLOGO(String.Format("{0:0.00}", xMalzeme.Birim3_cevrim1)));
                            writer.WriteElementString("CONV_FACT2", tutarLOGO(String.Format("{0:0.00}", xMalzeme.Birim3_cevrim2)));
                            writer.WriteElementString("VOLUME_CODE", xMalzeme.Birim3_hacimkodu);
                            writer.WriteElementString("WEIGHT_CODE", xMalzeme.Birim3_agirlikkodu);
                            writer.WriteElementString("GROSS_VOL_CODE", xMalzeme.Birim3_hacimkodu);
                            writer.WriteElementString("GROSS_WGHT_CODE", xMalzeme.Birim3_agirlikkodu);
                            writer.WriteElementString("DATA_REFERENCE", "~");

                            writer.WriteStartElement("BARCODE_LIST");
                            if (xMalzeme.Birim3_barkodu != "")
                            {
                                writer.WriteStartElement("BARCODE");
                                writer.WriteElementString("BARCODE", xMalzeme.Birim3_barkodu);
                                writer.WriteElementString("XML_ATTRIBUTE", "1");
                                writer.WriteElementString("DATA_REFERENCE", "~");
                                writer.WriteEndElement(); // BARCODE tag
                            }
                            writer.WriteEndElement(); //BARCODE LIST Tag

                            writer.WriteEndElement(); // UNIT tag
                        }


                        // Closes UNITS. It must stay inside the unit set check so it pairs with
                        // the start element above.
                        writer.WriteEndElement();
                    }

                    writer.WriteEndElement(); // ITEM TAG
                }

                writer.WriteEndElement(); // root tag of master data

            }
            catch (Exception ex)
            {
                // Only ex.Message reaches the user here, without the stack trace. The order,
                // invoice, voucher and cash methods pass ex.ToString() instead. After showing the
                // message the method returns normally.
                messageboxlarım_logo.hata_mesaj(ex.Message, "Logo Xml Oluşturma Hatası");
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }

        }
        /// <summary>
        /// Writes every collected account to CariKart.xml under the dosyayol folder. The file is
        /// created even when the list is empty.
        /// </summary>
        public void writeXmlCari()
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.CloseOutput = true;
            settings.Encoding = Encoding.Default;
            XmlWriter writer = null;

            try
            {
                // Overwrites any existing CariKart.xml in the dosyayol folder.
                writer = XmlWriter.Create(dosyayol + @"\CariKart.xml", settings);

                writer.WriteStartElement("AR_APS"); // Starting Root Element (Master Table)

                foreach (TXmlCari xCari in aktarilacakCariler)
                {


                    // The upper-cased address is split at 49 characters. For example, a
                    // 60-character address becomes 49 characters in ADDRESS1 and 11 in ADDRESS2.
                    // Anything past 49 characters, however long, goes into ADDRESS2 as the
                    // remainder.
                    string adres = Strings.UCase(xCari.Adres);
                    int uzunluk = Strings.Len(adres);
                    string adres1 = "", adres2 = "";
                    // The bounds are strict. An address of exactly 49 characters falls into the
                    // next branch, which fills ADDRESS1 and leaves ADDRESS2 empty through a
                    // zero-length Substring.
                    if (uzunluk < 49)
                    {
                        adres1 = adres.Substring(0, uzunluk);
                    }
                    else if (uzunluk < 98)
                    {
                        adres1 = adres.Substring(0, 49);
                        adres2 = adres.Substring(49, uzunluk - 49);
                    }
                    else
                    {
                        adres1 = adres.Substring(0, 49);
                        adres2 = adres.Substring(49, uzunluk - 49);
                    }



                    writer.WriteStartElement("AR_AP"); // Starting Item
                    writer.WriteAttributeString("DBOP", "INS");
                    
                    writer.WriteElementString("ACCOUNT_TYPE", xCari.Cardtype.ToString());
                    writer.WriteElementString("CODE", xCari.Kodu);
                    writer.WriteElementString("TITLE", xCari.Adi);
                    // Only ADDRESS1 and ADDRESS2 carry upper-cased text. TITLE and the other text
                    // fields are written exactly as stored.
                    writer.WriteElementString("ADDRESS1", adres1);
                    writer.WriteElementString("ADDRESS2", adres2);
                    // DISTRICT is always written and always empty. TOWN and CITY come from Ilce
                    // and Il.
                    writer.WriteElementString("DISTRICT", "");
                    writer.WriteElementString("TOWN", xCari.Ilce);
                    writer.WriteElementString("CITY", xCari.Il);
                    writer.WriteElementString("COUNTRY", xCari.Ulke);
                    writer.WriteElementString("TELEPHONE1", xCari.Tel);
                    writer.WriteElementString("FAX", xCari.Fax);
                    writer.WriteElementString("TAX_ID", xCari.Vergino);
                    writer.WriteElementString("TAX_OFFICE", xCari.VergiDairesi);
                    writer.WriteElementString("AUTH_CODE", xCari.Yetkikodu);
                    writer.WriteElementString("AUXIL_CODE", xCari.Ozelkodu);
                    writer.WriteElementString("AUXIL_CODE2", xCari.Ozelkodu2);
                    writer.WriteElementString("AUXIL_CODE3", xCari.Ozelkodu3);
                    writer.WriteElementString("GROUP_CODE", xCari.GrupKodu);
                    // From here to the end of the record, every element is a constant written the
                    // same way for each account, independent of the TXmlCari values.
                    writer.WriteElementString("CORRESP_LANG", "1");
                    writer.WriteElementString("RISKFACT_CHQ", "1");
                    writer.WriteElementString("RISKFACT_PROMNT", "1");
                    writer.WriteElementString("ORD_DAY", "127");
                    writer.WriteElementString("PURCHBRWS", "1");
                    writer.WriteElementString("SALESBRWS", "1");
                    writer.WriteElementString("IMPBRWS", "1");
                    writer.WriteElementString("EXPBRWS", "1");
                    writer.WriteElementString("FINBRWS", "1");
                    writer.WriteElementString("RISK_TYPE1", "1");
                    writer.WriteElementString("RISK_TYPE3", "1");
                    writer.WriteElementString("RISK_TYPE4", "1");
                    writer.WriteElementString("RISK_TYPE5", "1");
                    writer.WriteElementString("RISK_TYPE7", "1");
                    writer.WriteElementString("RISK_TYPE8", "1");
                    writer.WriteElementString("RSKLIM_CNTRL", "1");
                    writer.WriteElementString("ACTION_CREDHOLD_DESP", "2");
                    writer.WriteElementString("ACTION_CREDHOLD_ACC", "2");
                    writer.WriteElementString("ACC_RISK_TOTAL", "2");
                    writer.WriteElementString("DESP_RISK_OVER_SUGG", "2");

                    writer.WriteEndElement(); // ITEM TAG
                }

                writer.WriteEndElement(); // AR_APS TAG

            }
            catch (Exception ex)
            {
                messageboxlarım_logo.hata_mesaj(ex.Message, "Logo Xml Oluşturma Hatası");
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }
        /// <summary>
        /// Writes collected sales prices to SatisFiyat.xml under the dosyayol folder. The file is
        /// created even when the list is empty.
        /// </summary>
        public void writeXmlSatisFiyat()
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.CloseOutput = true;
            settings.Encoding = Encoding.Default;
            XmlWriter writer = null;

            try
            {
                // Overwrites any existing SatisFiyat.xml in the dosyayol folder.
                writer = XmlWriter.Create(dosyayol + @"\SatisFiyat.xml", settings);

                writer.WriteStartElement("ITEM_SALES_PRICE"); // Starting Root Element (Master Table)

                foreach (TXmlFiyat xFiyat in aktarilacakSatisFiyatlari)
                {
                    writer.WriteStartElement("PRICE_RECORD"); // Starting Item
                    writer.WriteAttributeString("DBOP", "INS");
                    // CARD_CODE takes the price record's own Kodu, and OWNER_CODE takes the code
                    // of the item the price belongs to.
                    writer.WriteElementString("CARD_CODE", xFiyat.Kodu);
                    writer.WriteElementString("OWNER_CODE", xFiyat.MalzemeKodu);
                    writer.WriteElementString("PRICE", tutarLOGO(String.Format("{0:0.00}", xFiyat.Fiyat)));
                    writer.WriteElementString("UNIT_CODE", xFiyat.Birimkodu);
                    // CURRENCY, CREATED_BY and END_TIME are fixed for every price record, and no
                    // TXmlFiyat field changes them.
                    writer.WriteElementString("CURRENCY", "160");
                    // VAT_INCL is omitted entirely, not written as 0, when the price excludes VAT.
                    if (xFiyat.KdvDahil)
                    {
                        writer.WriteElementString("VAT_INCL", "1");
                    }
                    // Price dates put the month first, while orders, invoices, vouchers and cash
                    // transactions put the day first. For example, day 5 of month 3 is written
                    // here as 03.05 followed by the year, but there as 05.03. The dots are copied
                    // as written.
                    writer.WriteElementString("DATE_STARTED", String.Format("{0:MM.dd.yyyy}", xFiyat.Baslangictarihi));
                    writer.WriteElementString("DATE_ENDED", String.Format("{0:MM.dd.yyyy}", xFiyat.Bitistarihi));
                    writer.WriteElementString("CREATED_BY", "1");
                    writer.WriteElementString("END_TIME", "389757701");


                    writer.WriteEndElement(); // ITEM TAG
                }

                writer.WriteEndElement(); // root tag of master data

            }
            catch (Exception ex)
            {
                messageboxlarım_logo.hata_mesaj(ex.Message, "Logo Xml Oluşturma Hatası");
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }
        /// <summary>
        /// Writes collected purchase prices to AlisFiyat.xml. The layout is the same as for sales
        /// prices, but under the ITEM_PURCHASE_PRICE root.
        /// </summary>
        public void writeXmlAlisFiyat()
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.CloseOutput = true;
            settings.Encoding = Encoding.Default;
            XmlWriter writer = null;

            try
            {
                // Overwrites any existing AlisFiyat.xml. A failure here leaves SatisFiyat.xml
                // untouched, because each file has its own writer and its own try block.
                writer = XmlWriter.Create(dosyayol + @"\AlisFiyat.xml", settings);

                writer.WriteStartElement("ITEM_PURCHASE_PRICE"); // Starting Root Element (Master Table)

                foreach (TXmlFiyat xFiyat in aktarilacakAlisFiyatlari)
                {
                    writer.WriteStartElement("PRICE_RECORD"); // Starting Item
                    writer.WriteAttributeString("DBOP", "INS");
                    writer.WriteElementString("CARD_CODE", xFiyat.Kodu);
                    writer.WriteElementString("OWNER_CODE", xFiyat.MalzemeKodu);
                    writer.WriteElementString("PRICE", tutarLOGO(String.Format("{0:0.00}", xFiyat.Fiyat)));
                    writer.WriteElementString("UNIT_CODE", xFiyat.Birimkodu);
                    writer.WriteElementString("CURRENCY", "160");
                    if (xFiyat.KdvDahil)
                    {
                        writer.WriteElementString("VAT_INCL", "1");
                    }
                    writer.WriteElementString("DATE_STARTED", String.Format("{0:MM.dd.yyyy}", xFiyat.Baslangictarihi));
                    writer.WriteElementString("DATE_ENDED", String.Format("{0:MM.dd.yyyy}", xFiyat.Bitistarihi));
                    writer.WriteElementString("CREATED_BY", "1");
                    writer.WriteElementString("END_TIME", "389757701");


                    writer.WriteEndElement(); // ITEM TAG
                }

                writer.WriteEndElement(); // root tag of master data

            }
            catch (Exception ex)
            {
                messageboxlarım_logo.hata_mesaj(ex.Message, "Logo Xml Oluşturma Hatası");
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }
        /// <summary>
        /// Writes all collected sales orders to the file at dosyayol itself. When IskontolarSirali
        /// is true, each discount row carries its position, 1 to 6, in MASTER_CODE.
        /// </summary>
        public void writeXmlSatisSiparisi(bool IskontolarSirali)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.CloseOutput = true;
            settings.Encoding = Encoding.Default;
            XmlWriter writer = null;
            try
            {
                // With no orders, no file is created or overwritten. The return still passes
                // through finally, where writer is null.
                if (aktarilacakSiparisler.Count == 0)
                {
                    return;
                }
                // Unlike the stock and price methods, the path is dosyayol as given, so Dosyayol
                // must name the file itself. writeXmlFatura uses the same path, so writing
                // invoices with an unchanged Dosyayol overwrites this file.
                writer = XmlWriter.Create(dosyayol, settings);

                writer.WriteStartElement("SALES_ORDERS"); // Starting Root Element (Master Table)

                foreach (TXmlSiparis xSiparis in aktarilacakSiparisler)
                {
                    writer.WriteStartElement("ORDER_SLIP"); // Starting Item
                    writer.WriteAttributeString("DBOP", "INS");
                    writer.WriteElementString("NUMBER", xSiparis.SiparisNo);
                    // Day-first date. The same Tarih is also used as RESERVE_DATE on lines of
                    // reserving orders.
                    writer.WriteElementString("DATE", String.Format("{0:dd.MM.yyyy}", xSiparis.Tarih));
                    writer.WriteElementString("DOC_NUMBER", xSiparis.BelgeNo);
                    writer.WriteElementString("ARP_CODE", xSiparis.CariKodu);
                    writer.WriteElementString("ORDER_STATUS", xSiparis.Durum.ToString());
                    writer.WriteElementString("SALESMAN_CODE", xSiparis.StKodu);
                    writer.WriteElementString("GL_CODE", xSiparis.CariHesapMuhasebeKodu);
                    writer.WriteElementString("AUXIL_CODE", xSiparis.OzelKodu);
                    writer.WriteElementString("PAYMENT_CODE", xSiparis.OdemeKodu);
                    // TOTAL_NET is ToplamTutar exactly as supplied. It is not computed from the
                    // lines or the discounts below.
                    writer.WriteElementString("TOTAL_NET", tutarLOGO(String.Format("{0:0.00}", xSiparis.ToplamTutar)));
                    writer.WriteElementString("SOURCE_WH", xSiparis.Ambar.ToString());
                    


                    // A non-empty GenelVade adds another PAYMENT_CODE element after SOURCE_WH. The
                    // one from OdemeKodu above is still written, so the order then carries two
                    // PAYMENT_CODE elements.
                    if (xSiparis.GenelVade != "")
                    {
                        writer.WriteElementString("PAYMENT_CODE", xSiparis.GenelVade.ToString());
                    }

                    // The description is split into up to four NOTES fields of 49 characters each,
                    // and anything after 196 characters is dropped. For example, 120 characters
                    // split as 49, 49 and 22, with NOTES4 left empty.
                    string aciklama = Strings.UCase(xSiparis.Aciklama);
                    int length = Strings.Len(aciklama);
                    string acik1 = "", acik2 = "", acik3 = "", acik4 = "";
                    // The bounds are strict, as in the account address split. Exactly 49
                    // characters fill NOTES1 and leave NOTES2 empty, and exactly 98 fill NOTES1
                    // and NOTES2 and leave NOTES3 empty.
                    if (length < 49)
                    {
                        acik1 = aciklama.Substring(0, length);
                    }
                    else if (length < 98)
                    {
                        acik1 = aciklama.Substring(0, 49);
                        acik2 = aciklama.Substring(49, length - 49);
                    }
                    else if (length < 147)
                    {
                        acik1 = aciklama.Substring(0, 49);
                        acik2 = aciklama.Substring(49, 49);
                        acik3 = aciklama.Substring(98, length - 98);
                    }
                    else
                    {
                        acik1 = aciklama.Substring(0, 49);
                        acik2 = aciklama.Substring(49, 49);
                        acik3 = aciklama.Substring(98, 49);
                        acik4 = aciklama.Substring(147, length - 147);
                        // Caps the fourth field. With 200 characters the remainder after 147 is 53
                        // long, so NOTES4 keeps only characters 148 to 196 and the last four are
                        // lost.
                        if (acik4.Length>49)
                        {
                            acik4 = aciklama.Substring(147, 49);
                        }

                    }


                    // All four NOTES elements are written even when empty, so every order carries
                    // them.
                    writer.WriteElementString("NOTES1", acik1);
                    writer.WriteElementString("NOTES2", acik2);
                    writer.WriteElementString("NOTES3", acik3);
                    writer.WriteElementString("NOTES4", acik4);
                    
                    // Each item line is written as a TYPE 0 transaction followed directly by its
                    // own TYPE 2 discount transactions, so this emit order ties the discounts to
                    // the line they belong to.
                    writer.WriteStartElement("TRANSACTIONS");
                    // An order with no lines still gets an empty TRANSACTIONS element.
                    foreach (SiparisKalem xKalem in xSiparis.Kalemler)
                    {
                        writer.WriteStartElement("TRANSACTION");
                        writer.WriteElementString("TYPE", "0");
                        writer.WriteElementString("MASTER_CODE", xKalem.MalzemeKodu);
                        // Quantities go through the same two-decimal format as amounts, so 2.5 is
                        // written as 2.50 and any third decimal is rounded away.
                        writer.WriteElementString("QUANTITY", tutarLOGO(String.Format("{0:0.00}", xKalem.Miktar)));
                        writer.WriteElementString("PRICE", tutarLOGO(String.Format("{0:0.00}", xKalem.Fiyat)));
                        // PC_PRICE is the same value as PRICE.
                        writer.WriteElementString("PC_PRICE", tutarLOGO(String.Format("{0:0.00}", xKalem.Fiyat)));
                        // TOTAL and TOTAL_NET both take Brut, the amount before discounts. The
                        // reductions are carried by the TYPE 2 rows written after this line and
                        // are not subtracted here.
                        writer.WriteElementString("TOTAL", tutarLOGO(String.Format("{0:0.00}", xKalem.Brut)));
                        writer.WriteElementString("TOTAL_NET", tutarLOGO(String.Format("{0:0.00}", xKalem.Brut)));
                        // VAT_RATE uses the same format, so a rate of 18 is written as 18.00.
                        writer.WriteElementString("VAT_RATE", tutarLOGO(String.Format("{0:0.00}", xKalem.KdvOrani)));
                        writer.WriteElementString("UNIT_CONV1", tutarLOGO(String.Format("{0:0.00}", xKalem.Cevrim1)));
                        writer.WriteElementString("UNIT_CONV2", tutarLOGO(String.Format("{0:0.00}", xKalem.Cevrim2)));
                        writer.WriteElementString("UNIT_CODE", xKalem.Birimkodu);
                        // When the order reserves stock, every line gets the reservation flag and
                        // uses the order date as the reserve date.
                        if (xSiparis.Rezerver)
                        {
                            writer.WriteElementString("ORDER_RESERVE", "1");
                            writer.WriteElementString("RESERVE_DATE", String.Format("{0:dd.MM.yyyy}", xSiparis.Tarih));
                        }
                        // A line payment code is written only when it is non-empty. This has no
                        // effect on the order-level PAYMENT_CODE elements.
                        if (xKalem.SatirOdemeKodu != "")
                        {
                            writer.WriteElementString("PAYMENT_CODE", xKalem.SatirOdemeKodu);
                        }
                        writer.WriteElementString("SALESMAN_CODE", xKalem.Stkod);
                        // The line's warehouse number fills both SOURCE_WH and SOURCE_COST_GRP.
                        writer.WriteElementString("SOURCE_WH", xKalem.Ambar.ToString());
                        writer.WriteElementString("SOURCE_COST_GRP", xKalem.Ambar.ToString());
                        writer.WriteElementString("GL_CODE1", xKalem.MalzemeMuhasebeHesabi);
                        writer.WriteElementString("GL_CODE2", xKalem.MalzemeKdvHesabi);
                        // The item transaction is closed before the discount rows, because
                        // discounts are sibling TRANSACTION elements, not children of the line.
                        writer.WriteEndElement(); // TRANSACTION TAG

                        // The discount amounts start at zero for every line, so nothing carries
                        // over from the previous line, and a zero rate leaves its amount at zero.
                        double Iskk1 = 0;
                        double Iskk2 = 0;
                        double Iskk3 = 0;
                        double Iskk4 = 0;
                        double Iskk5 = 0;
                        double Iskk6 = 0;
                        double toplam = 0;
                        // The discounts cascade: each rate applies to what remains after the
                        // previous ones. For example, with Brut 1000, Isk1 10 gives 100 and leaves
                        // 900, and Isk2 5 then gives 45 and leaves 855. A rate of zero leaves the
                        // running amount unchanged and skips its step.
                        double tutar = xKalem.Brut;
                        if (xKalem.Isk1 != 0)
                        {
                            Iskk1 = tutar / 100 * xKalem.Isk1;
                            toplam += Iskk1;
                            tutar = tutar - Iskk1;
                        }
                        // A later rate applies to whatever the earlier nonzero rates left. With
                        // Isk1 at 0 and Isk2 at 5 on a Brut of 1000, Isk2 still applies to the
                        // full 1000 and gives 50.
                        if (xKalem.Isk2 != 0)
                        {
                            Iskk2 = tutar / 100 * xKalem.Isk2;
                            toplam += Iskk2;
                            tutar = tutar - Iskk2;
                        }
                        if (xKalem.Isk3 != 0)
                        {
                            Iskk3 = tutar / 100 * xKalem.Isk3;
                            toplam += Iskk3;
                            tutar = tutar - Iskk3;
                        }
                        if (xKalem.Isk4 != 0)
                        {
                            Iskk4 = tutar / 100 * xKalem.Isk4;
                            toplam += Iskk4;
                            tutar = tutar - Iskk4;
                        }
                        if (xKalem.Isk5 != 0)
                        {
                            Iskk5 = tutar / 100 * xKalem.Isk5;
                            toplam += Iskk5;
                            tutar = tutar - Iskk5;
                        }
                        if (xKalem.Isk6 != 0)
                        {
                            Iskk6 = tutar / 100 * xKalem.Isk6;
                            toplam += Iskk6;
                            tutar = tutar - Iskk6;
                        }

                        // Discount rows are written only for positive rates. A negative rate still
                        // changes the running amount above but produces no row.
                        if (xKalem.Isk1 > 0)
                        {
                            // A discount row has no item code of its own and is tied to the item
                            // line only by following it. TOTAL is the amount computed above, so a
                            // Brut of 333.33 at 10% gives 33.333, written as 33.33.
                            writer.WriteStartElement("TRANSACTION");
                            writer.WriteElementString("TYPE", "2");
                            // When IskontolarSirali is false, MASTER_CODE is left out. When it is
                            // true, the number follows the rate field, not the row count, so a
                            // line with only Isk2 set writes a single row with MASTER_CODE 2.
                            if (IskontolarSirali)
                            {
                                writer.WriteElementString("MASTER_CODE", "1");
                            }
                            writer.WriteElementString("DISCOUNT_RATE", tutarLOGO(String.Format("{0:0.00}", xKalem.Isk1)));
                            writer.WriteElementString("TOTAL", tutarLOGO(String.Format("{0:0.00}", Iskk1)));
                            // Each discount row repeats the salesman code of its item line.
                            writer.WriteElementString("SALESMAN_CODE", xKalem.Stkod);
                            writer.WriteEndElement();
                        }
                        if (xKalem.Isk2 > 0)
                        {
                            writer.WriteStartElement("TRANSACTION");
                            writer.WriteElementString("TYPE", "2");
                            if (IskontolarSirali)
                            {
                                writer.WriteElementString("MASTER_CODE", "2");
                            }
                            writer.WriteElementString("DISCOUNT_RATE", tutarLOGO(String.Format("{0:0.00}", xKalem.Isk2)));
                            writer.WriteElementString("TOTAL", tutarLOGO(String.Format("{0:0.00}", Iskk2)));
                            writer.WriteElementString("SALESMAN_CODE", xKalem.Stkod);
                            writer.WriteEndElement();
                        }
                        if (xKalem.Isk3 > 0)
                        {
                            writer.WriteStartElement("TRANSACTION");
                            writer.WriteElementString("TYPE", "2");
                            if (IskontolarSirali)
                            {
                                writer.WriteElementString("MASTER_CODE", "3");
                            }
                            writer.WriteElementString("DISCOUNT_RATE", tutarLOGO(String.Format("{0:0.00}", xKalem.Isk3)));
                            writer.WriteElementString("TOTAL", tutarLOGO(String.Format("{0:0.00}", Iskk3)));
                            writer.WriteElementString("SALESMAN_CODE", xKalem.Stkod);
                            writer.WriteEndElement();
                        }
                        if (xKalem.Isk4 > 0)
                        {
                            writer.WriteStartElement("TRANSACTION");
                            writer.WriteElementString("TYPE", "2");
                            if (IskontolarSirali)
                            {
                                writer.WriteElementString("MASTER_CODE", "4");
                            }
                            writer.WriteElementString("DISCOUNT_RATE", tutarLOGO(String.Format("{0:0.00}", xKalem.Isk4)));
                            writer.WriteElementString("TOTAL", tutarLOGO(String.Format("{0:0.00}", Iskk4)));
                            writer.WriteElementString("SALESMAN_CODE", xKalem.Stkod);
                            writer.WriteEndElement();
                        }
                        if (xKalem.Isk5 > 0)
                        {
                            writer.WriteStartElement("TRANSACTION");
                            writer.WriteElementString("TYPE", "2");
                            if (IskontolarSirali)
                            {
                                writer.WriteElementString("MASTER_CODE", "5");
                            }
                            writer.WriteElementString("DISCOUNT_RATE", tutarLOGO(String.Format("{0:0.00}", xKalem.Isk5)));
                            writer.WriteElementString("TOTAL", tutarLOGO(String.Format("{0:0.00}", Iskk5)));
                            writer.WriteElementString("SALESMAN_CODE", xKalem.Stkod);
                            writer.WriteEndElement();
                        }
                        if (xKalem.Isk6 > 0)
                        {
                            writer.WriteStartElement("TRANSACTION");
                            writer.WriteElementString("TYPE", "2");
                            if (IskontolarSirali)
                            {
                                writer.WriteElementString("MASTER_CODE", "6");
                            }
                            writer.WriteElementString("DISCOUNT_RATE", tutarLOGO(String.Format("{0:0.00}", xKalem.Isk6)));
                            writer.WriteElementString("TOTAL", tutarLOGO(String.Format("{0:0.00}", Iskk6)));
                            writer.WriteElementString("SALESMAN_CODE", xKalem.Stkod);
                            writer.WriteEndElement();
                        }

                    }
                    // Closes TRANSACTIONS. CREATED_BY follows it at the order level.
                    writer.WriteEndElement();
                    writer.WriteElementString("CREATED_BY", "1");
                    writer.WriteEndElement(); // ORDER_SLIP TAG
                }

                writer.WriteEndElement(); // SALES_ORDERS TAG

            }
            catch (Exception ex)
            {
                // The full exception text, including the stack trace, is shown. The method then
                // returns normally and leaves any partly written file in place.
                messageboxlarım_logo.hata_mesaj(ex.ToString(), "Logo Sipariş Xml Oluşturma Hatası");
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }
        /// <summary>
        /// Writes all collected sales invoices to the file at dosyayol itself. The discount
        /// handling is the same as for orders, including the meaning of IskontolarSirali.
        /// </summary>
        public void writeXmlFatura(bool IskontolarSirali)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.CloseOutput = true;
            settings.Encoding = Encoding.Default;
            XmlWriter writer = null;

            try
            {
                // With no invoices, no file is created or overwritten.
                if (aktarilacakFaturalar.Count == 0)
                {
                    return;
                }
                // Same path rule as for orders: Dosyayol must name the invoice file itself.
                writer = XmlWriter.Create(dosyayol, settings);

                writer.WriteStartElement("SALES_INVOICES"); // Starting Root Element (Master Table)

                foreach (TXmlFatura xFatura in aktarilacakFaturalar)
                {
                    writer.WriteStartElement("INVOICE"); // Starting Item
                    writer.WriteAttributeString("DBOP", "INS");
                    writer.WriteElementString("NUMBER", xFatura.No);
                    writer.WriteElementString("DATE", String.Format("{0:dd.MM.yyyy}", xFatura.Tarih));
                    // DOC_DATE repeats the invoice date, because the invoice has no separate
                    // document date.
                    writer.WriteElementString("DOC_DATE", String.Format("{0:dd.MM.yyyy}", xFatura.Tarih));
                    writer.WriteElementString("ARP_CODE", xFatura.CariKodu);
                    // Tur is written as the invoice TYPE here and again as the dispatch TYPE
                    // below, so the two always match.
                    writer.WriteElementString("TYPE", xFatura.Tur.ToString());
                    writer.WriteElementString("DOC_NUMBER", xFatura.BelgeNo);
                    writer.WriteElementString("SALESMAN_CODE", xFatura.StKodu);
                    writer.WriteElementString("GL_CODE", xFatura.CariHesapMuhasebeKodu);
                    writer.WriteElementString("AUXIL_CODE", xFatura.OzelKodu);
                    writer.WriteElementString("PAYMENT_CODE", xFatura.OdemeKodu);
                    writer.WriteElementString("TOTAL_NET", tutarLOGO(String.Format("{0:0.00}", xFatura.ToplamTutar)));
                    writer.WriteElementString("SOURCE_WH", xFatura.Ambar.ToString());

                    // As with orders, a non-empty GenelVade adds a second PAYMENT_CODE after
                    // SOURCE_WH.
                    if (xFatura.GenelVade != "")
                    {
                        writer.WriteElementString("PAYMENT_CODE", xFatura.GenelVade.ToString());
                    }

                    // Same four-field, 49-character note split as for orders, with text past 196
                    // characters dropped.
                    string aciklama = Strings.UCase(xFatura.Aciklama);
                    int length = Strings.Len(aciklama);
                    string acik1 = "", acik2 = "", acik3 = "", acik4 = "";
                    // Same strict bounds as the order notes. Exactly 147 characters, for example,
                    // reach the last branch, fill the first three fields and leave NOTES4 empty
                    // through a zero-length Substring.
                    if (length < 49)
                    {
                        acik1 = aciklama.Substring(0, length);
                    }
                    else if (length < 98)
                    {
                        acik1 = aciklama.Substring(0, 49);
                        acik2 = aciklama.Substring(49, length - 49);
                    }
                    else if (length < 147)
                    {
                        acik1 = aciklama.Substring(0, 49);
                        acik2 = aciklama.Substring(49, 49);
                        acik3 = aciklama.Substring(98, length - 98);
                    }
                    else
                    {
                        acik1 = aciklama.Substring(0, 49);
                        acik2 = aciklama.Substring(49, 49);
                        acik3 = aciklama.Substring(98, 49);
                        acik4 = aciklama.Substring(147, length - 147);
                        if (acik4.Length > 49)
                        {
                            acik4 = aciklama.Substring(147, 49);
                        }

                    }

                    writer.WriteElementString("NOTES1", acik1);
                    writer.WriteElementString("NOTES2", acik2);
                    writer.WriteElementString("NOTES3", acik3);
                    writer.WriteElementString("NOTES4", acik4);

                    // Each invoice carries exactly one dispatch, built from the invoice's own
                    // number, type, date, account and warehouse, and marked as invoiced.
                    writer.WriteStartElement("DISPATCHES");
                    writer.WriteStartElement("DISPATCH");
                    writer.WriteElementString("TYPE", xFatura.Tur.ToString());
                    writer.WriteElementString("NUMBER", xFatura.No);
                    // Both the dispatch NUMBER and INVOICE_NUMBER reuse the invoice's No.
                    writer.WriteElementString("INVOICE_NUMBER", xFatura.No);
                    writer.WriteElementString("AUXIL_CODE", xFatura.OzelKodu);
                    writer.WriteElementString("DATE", String.Format("{0:dd.MM.yyyy}", xFatura.Tarih));
                    writer.WriteElementString("DOC_NUMBER", xFatura.BelgeNo);
                    writer.WriteElementString("ARP_CODE", xFatura.CariKodu);
                    writer.WriteElementString("INVOICED", "1");
                    writer.WriteElementString("GL_CODE", xFatura.CariHesapMuhasebeKodu);
                    writer.WriteElementString("SOURCE_WH", xFatura.Ambar.ToString());
                    // The dispatch's salesman element is named SALESMANCODE, without the
                    // underscore that the invoice and its lines use.
                    writer.WriteElementString("SALESMANCODE", xFatura.StKodu);
                    // The first close ends DISPATCH and the second ends DISPATCHES. TRANSACTIONS
                    // then opens as their sibling inside INVOICE.
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    writer.WriteStartElement("TRANSACTIONS");
                    foreach (FaturaKalem xKalem in xFatura.Kalemler)
                    {
                        // Invoice lines are built like order lines, except that no reservation
                        // elements are written.
                        writer.WriteStartElement("TRANSACTION");
                        writer.WriteElementString("TYPE", "0");
                        writer.WriteElementString("MASTER_CODE", xKalem.MalzemeKodu);
                        writer.WriteElementString("QUANTITY", tutarLOGO(String.Format("{0:0.00}", xKalem.Miktar)));
                        writer.WriteElementString("PRICE", tutarLOGO(String.Format("{0:0.00}", xKalem.Fiyat)));
                        writer.WriteElementString("PC_PRICE", tutarLOGO(String.Format("{0:0.00}", xKalem.Fiyat)));
                        // As with orders, TOTAL and TOTAL_NET are the undiscounted Brut.
                        writer.WriteElementString("TOTAL", tutarLOGO(String.Format("{0:0.00}", xKalem.Brut)));
                        writer.WriteElementString("TOTAL_NET", tutarLOGO(String.Format("{0:0.00}", xKalem.Brut)));
                        writer.WriteElementString("VAT_RATE", tutarLOGO(String.Format("{0:0.00}", xKalem.KdvOrani)));
                        writer.WriteElementString("UNIT_CONV1", tutarLOGO(String.Format("{0:0.00}", xKalem.Cevrim1)));
                        writer.WriteElementString("UNIT_CONV2", tutarLOGO(String.Format("{0:0.00}", xKalem.Cevrim2)));
                        writer.WriteElementString("UNIT_CODE", xKalem.Birimkodu);
                        if (xKalem.SatirOdemeKodu != "")
                        {
                            writer.WriteElementString("PAYMENT_CODE", xKalem.SatirOdemeKodu);
                        }
                        writer.WriteElementString("SALESMAN_CODE", xKalem.Stkod);
                        writer.WriteElementString("SOURCE_WH", xKalem.Ambar.ToString());
                        writer.WriteElementString("SOURCE_COST_GRP", xKalem.Ambar.ToString());
                        writer.WriteElementString("GL_CODE1", xKalem.MalzemeMuhasebeHesabi);
                        writer.WriteElementString("GL_CODE2", xKalem.MalzemeKdvHesabi);
                        writer.WriteEndElement(); // TRANSACTION TAG

                        double Iskk1 = 0;
                        double Iskk2 = 0;
                        double Iskk3 = 0;
                        double Iskk4 = 0;
                        double Iskk5 = 0;
                        double Iskk6 = 0;
                        double toplam = 0;
                        // Cascading discount amounts, computed the same way as for order lines.
                        // For example, with 1000 at 10% and then 5%, the amounts are 100 and 45.
                        double tutar = xKalem.Brut;
                        if (xKalem.Isk1 != 0)
                        {
                            Iskk1 = tutar / 100 * xKalem.Isk1;
                            toplam += Iskk1;
                            tutar = tutar - Iskk1;
                        }
                        // Zero rates are skipped, so with Isk1 at 0 and Isk2 at 5 on a Brut of
                        // 200, Isk2 alone gives 10.
                        if (xKalem.Isk2 != 0)
                        {
                            Iskk2 = tutar / 100 * xKalem.Isk2;
                            toplam += Iskk2;
                            tutar = tutar - Iskk2;
                        }
                        if (xKalem.Isk3 != 0)
                        {
                            Iskk3 = tutar / 100 * xKalem.Isk3;
                            toplam += Iskk3;
                            tutar = tutar - Iskk3;
                        }
                        if (xKalem.Isk4 != 0)
                        {
                            Iskk4 = tutar / 100 * xKalem.Isk4;
                            toplam += Iskk4;
                            tutar = tutar - Iskk4;
                        }
                        if (xKalem.Isk5 != 0)
                        {
                            Iskk5 = tutar / 100 * xKalem.Isk5;
                            toplam += Iskk5;
                            tutar = tutar - Iskk5;
                        }
                        if (xKalem.Isk6 != 0)
                        {
                            Iskk6 = tutar / 100 * xKalem.Isk6;
                            toplam += Iskk6;
                            tutar = tutar - Iskk6;
                        }

                        // Only positive rates produce a discount row, and each row follows its
                        // item line directly.
                        if (xKalem.Isk1 > 0)
                        {
                            writer.WriteStartElement("TRANSACTION");
                            writer.WriteElementString("TYPE", "2");
                            if (IskontolarSirali)
                            {
                                writer.WriteElementString("MASTER_CODE", "1");
                            }
                            writer.WriteElementString("DISCOUNT_RATE", tutarLOGO(String.Format("{0:0.00}", xKalem.Isk1)));
                            // Rounding happens only in the written text, so later rates in the
                            // cascade work on the unrounded value. For example, a Brut of 333.33
                            // at 10% and then 10% gives 33.333, written as 33.33, and then
                            // 29.9997, written as 30.00.
                            writer.WriteElementString("TOTAL", tutarLOGO(String.Format("{0:0.00}", Iskk1)));
                            writer.WriteElementString("SALESMAN_CODE", xKalem.Stkod);
                            writer.WriteEndElement();
                        }
                        if (xKalem.Isk2 > 0)
                        {
                            writer.WriteStartElement("TRANSACTION");
                            writer.WriteElementString("TYPE", "2");
                            if (IskontolarSirali)
                            {
                                writer.WriteElementString("MASTER_CODE", "2");
                            }
                            writer.WriteElementString("DISCOUNT_RATE", tutarLOGO(String.Format("{0:0.00}", xKalem.Isk2)));
                            writer.WriteElementString("TOTAL", tutarLOGO(String.Format("{0:0.00}", Iskk2)));
                            writer.WriteElementString("SALESMAN_CODE", xKalem.Stkod);
                            writer.WriteEndElement();
                        }
                        if (xKalem.Isk3 > 0)
                        {
                            writer.WriteStartElement("TRANSACTION");
                            writer.WriteElementString("TYPE", "2");
                            if (IskontolarSirali)
                            {
                                writer.WriteElementString("MASTER_CODE", "3");
                            }
                            writer.WriteElementString("DISCOUNT_RATE", tutarLOGO(String.Format("{0:0.00}", xKalem.Isk3)));
                            writer.WriteElementString("TOTAL", tutarLOGO(String.Format("{0:0.00}", Iskk3)));
                            writer.WriteElementString("SALESMAN_CODE", xKalem.Stkod);
                            writer.WriteEndElement();
                        }
                        if (xKalem.Isk4 > 0)
                        {
                            writer.WriteStartElement("TRANSACTION");
                            writer.WriteElementString("TYPE", "2");
                            if (IskontolarSirali)
                            {
                                writer.WriteElementString("MASTER_CODE", "4");
                            }
                            writer.WriteElementString("DISCOUNT_RATE", tutarLOGO(String.Format("{0:0.00}", xKalem.Isk4)));
                            writer.WriteElementString("TOTAL", tutarLOGO(String.Format("{0:0.00}", Iskk4)));
                            writer.WriteElementString("SALESMAN_CODE", xKalem.Stkod);
                            writer.WriteEndElement();
                        }
                        if (xKalem.Isk5 > 0)
                        {
                            writer.WriteStartElement("TRANSACTION");
                            writer.WriteElementString("TYPE", "2");
                            if (IskontolarSirali)
                            {
                                writer.WriteElementString("MASTER_CODE", "5");
                            }
                            writer.WriteElementString("DISCOUNT_RATE", tutarLOGO(String.Format("{0:0.00}", xKalem.Isk5)));
                            writer.WriteElementString("TOTAL", tutarLOGO(String.Format("{0:0.00}", Iskk5)));
                            writer.WriteElementString("SALESMAN_CODE", xKalem.Stkod);
                            writer.WriteEndElement();
                        }
                        if (xKalem.Isk6 > 0)
                        {
                            writer.WriteStartElement("TRANSACTION");
                            writer.WriteElementString("TYPE", "2");
                            if (IskontolarSirali)
                            {
                                writer.WriteElementString("MASTER_CODE", "6");
                            }
                            writer.WriteElementString("DISCOUNT_RATE", tutarLOGO(String.Format("{0:0.00}", xKalem.Isk6)));
                            writer.WriteElementString("TOTAL", tutarLOGO(String.Format("{0:0.00}", Iskk6)));
                            writer.WriteElementString("SALESMAN_CODE", xKalem.Stkod);
                            writer.WriteEndElement();
                        }
                    }
                    // Closes TRANSACTIONS before the invoice-level CREATED_BY.
                    writer.WriteEndElement();
                    writer.WriteElementString("CREATED_BY", "1");
                    writer.WriteEndElement(); // INVOICE TAG
                }

                writer.WriteEndElement(); // SALES_INVOICES TAG

            }
            catch (Exception ex)
            {
                messageboxlarım_logo.hata_mesaj(ex.ToString(), "Logo Fatura Xml Oluşturma Hatası");
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }
        /// <summary>
        /// Writes account vouchers to dosyayol plus "_CariHesapFis.xml". No separator is added, so
        /// dosyayol acts here as a path prefix.
        /// </summary>
        public void writeXmlCariHesapFisi()
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.CloseOutput = true;
            settings.Encoding = Encoding.Default;
            XmlWriter writer = null;

            try
            {
                // With no vouchers, no file is created.
                if (aktarilacakCariHesapFisleri.Count == 0)
                {
                    return;
                }
                // The suffix is appended directly. A Dosyayol ending in a folder separator gives a
                // file named just _CariHesapFis.xml in that folder, while one ending in a name
                // gives that name followed by _CariHesapFis.xml.
                writer = XmlWriter.Create(dosyayol+"_CariHesapFis.xml", settings);

                writer.WriteStartElement("ARP_VOUCHERS"); // Starting Root Element (Master Table)

                // Vouchers are written in list order, each with its own TRANSACTIONS block, which
                // stays empty when the voucher has no lines.
                foreach (TXmlCariHesapFis xFis in aktarilacakCariHesapFisleri)
                {
                    writer.WriteStartElement("ARP_VOUCHER"); // Starting Item
                    writer.WriteAttributeString("DBOP", "INS");
                    writer.WriteElementString("NUMBER", xFis.No);
                    // NOTES1 takes Aciklama unchanged, without the upper-casing or 49-character
                    // split used for orders and invoices.
                    writer.WriteElementString("NOTES1", xFis.Aciklama);
                    writer.WriteElementString("DATE", String.Format("{0:dd.MM.yyyy}", xFis.Tarih));
                    writer.WriteElementString("TYPE", xFis.Type.ToString());
                    // AUXIL_CODE is filled from MakbuzNo.
                    writer.WriteElementString("AUXIL_CODE", xFis.MakbuzNo);
                    // The header salesman code is also repeated on every line below.
                    writer.WriteElementString("SALESMAN_CODE", xFis.PlasiyerKodu);

                    writer.WriteStartElement("TRANSACTIONS");
                    foreach (CariHesapFisKalemi xKalem in xFis.Kalemler)
                    {
                        writer.WriteStartElement("TRANSACTION");
                        // Only the account, bank account, amount, document number and payment plan
                        // code come from the line. The accounting codes and salesman code on each
                        // line are taken from the header.
                        writer.WriteElementString("ARP_CODE", xKalem.Carikodu);
                        writer.WriteElementString("BANKACC_CODE", xKalem.Bankakodu);
                        // The accounting codes on every line come from the voucher header, not
                        // from the line itself.
                        writer.WriteElementString("GL_CODE1", xFis.CariMuhasebeKodu);
                        writer.WriteElementString("GL_CODE2", xFis.BankaMuhasebekodu);
                        // GL_CODE2 and BANK_GL_CODE carry the same header bank accounting code.
                        writer.WriteElementString("BANK_GL_CODE", xFis.BankaMuhasebekodu);
                        // The CREDIT element is filled from the line's ToplamBorc value.
                        writer.WriteElementString("CREDIT", tutarLOGO(String.Format("{0:0.00}", xKalem.ToplamBorc)));
                        writer.WriteElementString("DOC_NUMBER", xKalem.BelgeNo);
                        writer.WriteElementString("PAYMENT_CODE", xKalem.OdemePlanKodu);
                        writer.WriteElementString("SALESMAN_CODE", xFis.PlasiyerKodu);
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();


                    // The header account and bank codes are written after the TRANSACTIONS block,
                    // inside ARP_VOUCHER.
                    writer.WriteElementString("ARP_CODE", xFis.CariKodu);
                    writer.WriteElementString("BANKACC_CODE", xFis.Bankakodu);
                    
                    // BNGL_CODE repeats the bank accounting code that each line already carries as
                    // GL_CODE2 and BANK_GL_CODE.
                    writer.WriteElementString("BNGL_CODE", xFis.BankaMuhasebekodu);

                    writer.WriteElementString("CREATED_BY", "1");
                   
                    writer.WriteEndElement(); // ARP_VOUCHER TAG
                }

                writer.WriteEndElement(); // ARP_VOUCHERS TAG

            }
            catch (Exception ex)
            {
                messageboxlarım_logo.hata_mesaj(ex.ToString(), "Logo Cari Hesap Fişi Xml Oluşturma Hatası");
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }
        /// <summary>
        /// Writes cash-desk transactions to dosyayol plus "_KasaIslemleri.xml", with dosyayol again
        /// acting as a path prefix.
        /// </summary>
        public void writeXmlKasaFisi()
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.CloseOutput = true;
            settings.Encoding = Encoding.Default;
            XmlWriter writer = null;

            try
            {
                // With no cash transactions, no file is created.
                if (aktarilacakKasaFisleri.Count == 0)
                {
                    return;
                }
                // Same prefix rule as for the account vouchers but with a different suffix, so
                // both files can be written from one Dosyayol without overwriting each other.
                writer = XmlWriter.Create(dosyayol + "_KasaIslemleri.xml", settings);

                writer.WriteStartElement("SD_TRANSACTIONS"); // Starting Root Element (Master Table)

                foreach (TXmlKasaFisi xFis in aktarilacakKasaFisleri)
                {
                    writer.WriteStartElement("SD_TRANSACTION"); // Starting Item
                    writer.WriteAttributeString("DBOP", "INS");
                    writer.WriteElementString("TYPE", xFis.Type.ToString());
                    writer.WriteElementString("SD_CODE", xFis.Kasakodu);
                    writer.WriteElementString("DATE", String.Format("{0:dd.MM.yyyy}", xFis.Tarih));
                    // The hour and minute are taken from the same Tarih value as the date, so its
                    // time part matters here.
                    writer.WriteElementString("HOUR", xFis.Tarih.Hour.ToString());
                    // Hour and minute are written without zero padding, so a time of 9:05 gives
                    // HOUR 9 and MINUTE 5. Seconds are not written.
                    writer.WriteElementString("MINUTE", xFis.Tarih.Minute.ToString());
                    writer.WriteElementString("NUMBER", xFis.No);
                    writer.WriteElementString("AMOUNT", tutarLOGO(String.Format("{0:0.00}", xFis.Tutar)));
                    // DESCRIPTION takes Aciklama as stored, with no case change or length split.
                    // The attached line gets SatirAciklamasi instead.
                    writer.WriteElementString("DESCRIPTION", xFis.Aciklama);
                    // MASTER_TITLE is filled with the account code, and the same CariKodu becomes
                    // ARP_CODE on the attached line.
                    writer.WriteElementString("MASTER_TITLE", xFis.CariKodu);
                    // AUXIL_CODE is always written empty.
                    writer.WriteElementString("AUXIL_CODE", "");
                    writer.WriteElementString("DATA_REFERENCE", "~");
                    // Each cash transaction carries exactly one attached account line, credited
                    // with the same amount as the cash transaction.
                    writer.WriteStartElement("ATTACHMENT_ARP");
                    writer.WriteStartElement("TRANSACTION");
                    writer.WriteElementString("SALESMAN_CODE", xFis.PlasiyerKodu);
                    writer.WriteElementString("ARP_CODE", xFis.CariKodu);
                    // GL_CODE1 is the account's accounting code and GL_CODE2 is the cash desk's,
                    // both taken from the cash record itself.
                    writer.WriteElementString("GL_CODE1", xFis.CariMuhasebeKodu);
                    writer.WriteElementString("GL_CODE2", xFis.Kasamuhasebekodu);
                    // DOC_NUMBER comes from Makbuzno, which is separate from the transaction
                    // NUMBER above.
                    writer.WriteElementString("DOC_NUMBER", xFis.Makbuzno);
                    writer.WriteElementString("DESCRIPTION", xFis.SatirAciklamasi);
                    writer.WriteElementString("CREDIT", tutarLOGO(String.Format("{0:0.00}", xFis.Tutar)));
                    writer.WriteEndElement(); // Transaction TAG
                    writer.WriteEndElement(); // Attachment_ARP TAG

                    writer.WriteEndElement(); // SD_TRANSACTION TAG
                }

                writer.WriteEndElement(); // SD_TRANSACTIONS TAG

            }
            catch (Exception ex)
            {
                messageboxlarım_logo.hata_mesaj(ex.ToString(), "Logo Kasa İşlem Fişi Xml Oluşturma Hatası");
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// The setters replace the list outright. A null list makes the matching write method fail,
        /// and that error is only shown to the user.
        /// </summary>
        public List<TXmlMalzeme> AktarilacakMalzemeler { get => aktarilacakMalzemeler; set => aktarilacakMalzemeler = value; }
        /// <summary>
        /// The getters hand out the live list, so items the caller adds to it directly are written
        /// just like those added through the Ekle_ methods.
        /// </summary>
        public List<TXmlCari> AktarilacakCariler { get => aktarilacakCariler; set => aktarilacakCariler = value; }
        public List<TXmlFiyat> AktarilacakSatisFiyatLari { get => aktarilacakSatisFiyatlari; set => aktarilacakSatisFiyatlari = value; }
        public List<TXmlFiyat> AktarilacakAlisFiyatLari { get => aktarilacakAlisFiyatlari; set => aktarilacakAlisFiyatlari = value; }
        public List<TXmlSiparis> AktarilacakSiparisler { get => aktarilacakSiparisler; set => aktarilacakSiparisler = value; }
        public List<TXmlFatura> AktarilacakFaturalar { get => aktarilacakFaturalar; set => aktarilacakFaturalar = value; }
        public List<TXmlCariHesapFis> AktarilacakCariHesapFisleri { get => aktarilacakCariHesapFisleri; set => aktarilacakCariHesapFisleri = value; }
        public List<TXmlKasaFisi> AktarilacakKasaFisleri { get => aktarilacakKasaFisleri; set => aktarilacakKasaFisleri = value; }

        /// <summary>
        /// Each Ekle_ method appends and returns the new item's index, which stays valid only until
        /// the list is replaced through its property.
        /// </summary>
        public int Ekle_AktarilacakMalzeme(TXmlMalzeme malzeme)
        {
            aktarilacakMalzemeler.Add(malzeme);
            return aktarilacakMalzemeler.Count - 1;
        }
        public int Ekle_AktarilacakCari(TXmlCari cari)
        {
            // Appends even when an equal record is already in the list, so a duplicate is written
            // twice.
            aktarilacakCariler.Add(cari);
            return aktarilacakCariler.Count - 1;
        }
        public int Ekle_AktarilacakSatisFiyati(TXmlFiyat fiyat)
        {
            // Sales and purchase prices share TXmlFiyat. Which file a record reaches depends only
            // on which of these two methods adds it.
            aktarilacakSatisFiyatlari.Add(fiyat);
            return aktarilacakSatisFiyatlari.Count - 1;

        }
        public int Ekle_AktarilacakAlisFiyati(TXmlFiyat fiyat)
        {
            aktarilacakAlisFiyatlari.Add(fiyat);
            return aktarilacakAlisFiyatlari.Count - 1;

        }
        public int Ekle_AktarilacakSatisSiparisi(TXmlSiparis Siparis)
        {
            // If AktarilacakSiparisler was set to null, this Add throws outside any try block. The
            // exception then reaches the caller, unlike errors inside the write methods, which are
            // only shown.
            aktarilacakSiparisler.Add(Siparis);
            return aktarilacakSiparisler.Count - 1;

        }
        public int Ekle_AktarilacakFatura(TXmlFatura Fatura)
        {
            // The returned index is 0 for the first invoice added on a fresh writer, 1 for the
            // next, and so on.
            aktarilacakFaturalar.Add(Fatura);
            return aktarilacakFaturalar.Count - 1;

        }
        public int Ekle_AktarilacakCariHesapFisi(TXmlCariHesapFis fis)
        {
            // A single call here is enough for writeXmlCariHesapFisi to create its file, since
            // that method skips only an empty list.
            aktarilacakCariHesapFisleri.Add(fis);
            return aktarilacakCariHesapFisleri.Count - 1;

        }
        public int Ekle_AktarilacakKasaFisi(TXmlKasaFisi fis)
        {
            // Likewise, one added cash record makes writeXmlKasaFisi write its file. Until then,
            // that method creates nothing.
            aktarilacakKasaFisleri.Add(fis);
            return aktarilacakKasaFisleri.Count - 1;
        }





    }
}
