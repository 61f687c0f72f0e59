/*
 * Builds and posts cheque rolls and promissory-note rolls for one current account through a
 * UnityObjects doCQPnRoll data object. Each public method first resets the shared error strings.
 * It then looks up the account's GL code and definition with SQL that embeds the escaped account
 * code, fills the roll header, appends one transaction line per DataTable row and calls Post. The
 * note methods set TYPE 2, and the cheque methods set TYPE 1 and also copy the bank title, account
 * number and serial number from extra columns. The _retkont variants return whether Post succeeded
 * and store the posted roll number in a shared field, while all four report problems to the user
 * through message boxes instead of throwing.
 */
using System;
using System.Data;
using System.Windows.Forms;

using UnityObjects;
using SellaRix;
using Microsoft.CSharp.RuntimeBinder;

namespace SellaRix
{
    public partial class lobjectsdll
    {
        /// <summary>
        /// Prepares a value for use inside a single-quoted SQL literal. Null becomes an empty
        /// string and each single quote is doubled, so carikod "AB'C" becomes "AB''C" and the
        /// literal ends where the query text intends. Only quotes are changed; every other
        /// character passes through as is.
        /// </summary>
        private static string SorguMetni(string deger)
        {
            return (deger ?? "").Replace("'", "''");
        }

        //bu fonksiyon senet bordrosu ekler
        public void senet_bordro_ekleme(DateTime tarih, string belgeno, string ozelkod, string carikod, string portfoydekisenet_muhesebehesabi, DataTable satirlar, string Aciklama, string SaticiKodu)
        {
            // An exception outside the per-row loop lands in the outer catch below. This includes
            // one thrown while creating the data object, running a lookup or filling the header.
            try
            {
                // These class-level fields are cleared at the start of each call. Nothing later in
                // this method sets them, so after the call they hold empty text.
                donen_bilgi_hata = "";
                donene_satir_hatasi = "";
                Data data = unity.NewDataObject(DataObjectType.doCQPnRoll);
                object packTime = 0;
                unity.PackTime(tarih.Hour, tarih.Minute, tarih.Second, ref packTime);

                string trcode = "5";
                // Resolves the GL account code linked to the current account in three steps.
                // CLCARD gives the card's LOGICALREF for CODE = carikod, CRDACREF maps that card
                // to an ACCOUNTREF with TRCODE 5 and TYP 1, and EMUHACC returns that account's
                // CODE. Table names carry the company number, so with Sirketno "001" the innermost
                // table is LG_001_CLCARD. The result becomes the header GL_CODE.
                string carihesap = " SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=" + trcode + " AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE = '" + SorguMetni(carikod) + "') AND TYP=1)";

                // These two queries read the card's trading group and its definition. They match
                // with LIKE rather than =, and SorguMetni changes only quotes, so a % or _ in
                // carikod is treated as a pattern character.
                string pazarlamakodu = "select TRADINGGRP FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + SorguMetni(carikod) + "'";
                string CariTanimi = "select DEFINITION_ FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + SorguMetni(carikod) + "'";

                // The lookups run before data.New(), so if one of them throws, the outer catch
                // handles it before any record is started.
                string cari_hesap = sqlsorgularım_logo.sqloku_sorgu(carihesap, false);

                string paz_grub = sqlsorgularım_logo.sqloku_sorgu(pazarlamakodu, false);

                // carititanimi is used only to build the NOTES1 text below.
                string carititanimi = sqlsorgularım_logo.sqloku_sorgu(CariTanimi, false);


                // New starts an empty record on a data object created fresh for this call, so no
                // field values carry over from an earlier roll. All header fields are filled after
                // it.
                data.New();

                data.DataFields.FieldByName("TYPE").Value = 2;//senet bordrosu
                data.DataFields.FieldByName("NUMBER").Value = "~";
                data.DataFields.FieldByName("MASTER_MODULE").Value = 5;
                data.DataFields.FieldByName("MASTER_CODE").Value = carikod;
                // tarih.Date keeps only the calendar day. The same day is also written to every
                // line's DATE below.
                data.DataFields.FieldByName("DATE").Value = tarih.Date;

                data.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod;
                data.DataFields.FieldByName("GL_CODE").Value = cari_hesap;
                // Joins the caller's description, the document number and the card definition. For
                // example, Aciklama "TAHSILAT", belgeno "15" and definition "KART A" give
                // "TAHSILAT 15 NOLU SENET T. CARİ: KART A".
                data.DataFields.FieldByName("NOTES1").Value = Aciklama + " " + belgeno + " NOLU SENET T. CARİ: " + carititanimi;
                data.DataFields.FieldByName("SALESMAN_CODE").Value = SaticiKodu;

                // Transaction lines live in the TRANSACTIONS field. After each append, the line is
                // addressed by the loop index, so row i of satirlar fills lines[i].
                Lines lines = data.DataFields.FieldByName("TRANSACTIONS").Lines;

                // satirlar is read by position: column 0 is the due date, 1 the amount, 2 the city
                // and 3 the owing text. An empty table skips the loop, and the roll goes to Post
                // with no lines.
                for (int i = 0; i < satirlar.Rows.Count; i++)
                {
                    try
                    {
                        // A line is filled only when AppendLine returns true. Otherwise that row
                        // is passed over without a message and the loop moves to the next row.
                        if (lines.AppendLine())
                        {
                            lines[i].FieldByName("TYPE").Value = 2; //senet
                            lines[i].FieldByName("NUMBER").Value = "~";

                            lines[i].FieldByName("CURRENT_STATUS").Value = 1;
                            // OWING and CITY take the cell text unchanged. A DBNull cell becomes
                            // an empty string through ToString.
                            lines[i].FieldByName("OWING").Value = satirlar.Rows[i][3].ToString();
                            lines[i].FieldByName("CITY").Value = satirlar.Rows[i][2].ToString();
                            lines[i].FieldByName("GL_CODE1").Value = portfoydekisenet_muhesebehesabi;
                            // The due date is parsed from the cell's string form using the current
                            // culture, so a cell that already holds a DateTime is converted to
                            // text and back. Text that cannot be parsed throws into the inner
                            // catch.
                            lines[i].FieldByName("DUE_DATE").Value = Convert.ToDateTime(satirlar.Rows[i][0].ToString());
                            lines[i].FieldByName("DATE").Value = tarih.Date;
                            lines[i].FieldByName("TRANS_STATUS").Value = 1;
                            lines[i].FieldByName("STATUS_ORDER").Value = 1;
                            lines[i].FieldByName("AUXIL_CODE").Value = ozelkod;
                            // The amount is also parsed with the current culture. Under a Turkish
                            // culture "1.250,50" yields 1250.5, while an empty or DBNull cell
                            // throws FormatException into the inner catch.
                            lines[i].FieldByName("AMOUNT").Value = Convert.ToDouble(satirlar.Rows[i][1].ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        // The first failing row stops the whole roll. The message names the
                        // account and the exception text, and the return skips Post, so this call
                        // saves none of the rows.
                        MessageBox.Show("Dikkat " + carikod + " Kodlu Carinin Senet Bordrosunda Hatalı Senet Var!!!" + ex.Message, "Hata!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                }

                // The validation error collection is taken from the data object here and is read
                // only when Post returns false.
                ValidateErrors validations = data.ValidateErrors;
                // Post saves the header and all appended lines together. Because this method
                // returns void, the caller gets no result either way.
                if (data.Post())
                {

                }
                else
                {
                    for (int index = 0; index < validations.Count; index++)
                    {
                        // Shows one message box per validation entry, with its Error text followed
                        // directly by its ID.
                        MessageBox.Show("Hata Oluştu Fatura Eklenemedi. Teknik Hata Datayı : " + validations[index].Error + validations[index].ID);
                    }
                }
            }
            catch (Exception Hata)
            {
                // Catch-all for this method: it shows the message and stack trace, then returns
                // normally, so the caller cannot tell that the roll was not saved.
                MessageBox.Show(Hata.Message + " :  " + Hata.StackTrace, "Lobjects Dll Aktarım Hatası.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

        }
        //bu fonksiyon senet bordrosu ekler ve kaydedilen bordro numarasını saklar
        public bool senet_bordro_ekleme_retkont(DateTime tarih, string belgeno, string ozelkod, string carikod, string portfoydekisenet_muhesebehesabi, DataTable satirlar, string Aciklama, string SaticiKodu)
        {
            // Follows the same steps as senet_bordro_ekleme, but returns true only when Post
            // succeeds. Callers can branch on the result and then read
            // SonKayitEdilenSenetBordroNo.
            try
            {
                donen_bilgi_hata = "";
                donene_satir_hatasi = "";
                Data data = unity.NewDataObject(DataObjectType.doCQPnRoll);
                object packTime = 0;
                unity.PackTime(tarih.Hour, tarih.Minute, tarih.Second, ref packTime);

                string trcode = "5";
                string carihesap = " SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=" + trcode + " AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE = '" + SorguMetni(carikod) + "') AND TYP=1)";

                string pazarlamakodu = "select TRADINGGRP FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + SorguMetni(carikod) + "'";
                string CariTanimi = "select DEFINITION_ FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + SorguMetni(carikod) + "'";

                string cari_hesap = sqlsorgularım_logo.sqloku_sorgu(carihesap, false);

                string paz_grub = sqlsorgularım_logo.sqloku_sorgu(pazarlamakodu, false);

                string carititanimi = sqlsorgularım_logo.sqloku_sorgu(CariTanimi, false);


                data.New();

                data.DataFields.FieldByName("TYPE").Value = 2;//senet bordrosu
                data.DataFields.FieldByName("NUMBER").Value = "~";
                data.DataFields.FieldByName("MASTER_MODULE").Value = 5;
                data.DataFields.FieldByName("MASTER_CODE").Value = carikod;
                data.DataFields.FieldByName("DATE").Value = tarih.Date;

                data.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod;
                data.DataFields.FieldByName("GL_CODE").Value = cari_hesap;
                data.DataFields.FieldByName("NOTES1").Value = Aciklama + " " + belgeno + " NOLU SENET T. CARİ: " + carititanimi;
                data.DataFields.FieldByName("SALESMAN_CODE").Value = SaticiKodu;

                Lines lines = data.DataFields.FieldByName("TRANSACTIONS").Lines;

                // Rows use the same column positions as in senet_bordro_ekleme. A failing row
                // returns false before Post, and this path leaves SonKayitEdilenSenetBordroNo as
                // it was before the call.
                for (int i = 0; i < satirlar.Rows.Count; i++)
                {
                    try
                    {
                        if (lines.AppendLine())
                        {
                            lines[i].FieldByName("TYPE").Value = 2; //senet
                            lines[i].FieldByName("NUMBER").Value = "~";

                            lines[i].FieldByName("CURRENT_STATUS").Value = 1;
                            lines[i].FieldByName("OWING").Value = satirlar.Rows[i][3].ToString();
                            lines[i].FieldByName("CITY").Value = satirlar.Rows[i][2].ToString();
                            lines[i].FieldByName("GL_CODE1").Value = portfoydekisenet_muhesebehesabi;
                            lines[i].FieldByName("DUE_DATE").Value = Convert.ToDateTime(satirlar.Rows[i][0].ToString());
                            lines[i].FieldByName("DATE").Value = tarih.Date;
                            lines[i].FieldByName("TRANS_STATUS").Value = 1;
                            lines[i].FieldByName("STATUS_ORDER").Value = 1;
                            lines[i].FieldByName("AUXIL_CODE").Value = ozelkod;
                            lines[i].FieldByName("AMOUNT").Value = Convert.ToDouble(satirlar.Rows[i][1].ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Dikkat " + carikod + " Kodlu Carinin Senet Bordrosunda Hatalı Senet Var!!!" + ex.Message, "Hata!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                }

                ValidateErrors validations = data.ValidateErrors;
                if (data.Post())
                {
                    // NUMBER was set to "~" before posting. Reading it back after a successful
                    // Post stores whatever value the data object then holds for the saved roll.
                    SonKayitEdilenSenetBordroNo = data.DataFields.FieldByName("NUMBER").Value.ToString();
                    return true;
                }
                else
                {
                    for (int index = 0; index < validations.Count; index++)
                    {
                        MessageBox.Show("Hata Oluştu Fatura Eklenemedi. Teknik Hata Datayı : " + validations[index].Error + validations[index].ID);
                    }
                    // Cleared on validation failure so that a number from an earlier successful
                    // call is not taken as this roll's number.
                    SonKayitEdilenSenetBordroNo = "";
                    return false;
                }
            }
            catch (Exception Hata)
            {
                MessageBox.Show(Hata.Message + " :  " + Hata.StackTrace, "Lobjects Dll Aktarım Hatası.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Also cleared when an unexpected exception occurs. The false result tells the
                // caller not to use the field.
                SonKayitEdilenSenetBordroNo = "";
                return false;
            }

        }
        ///bu fonksiyon çek bordrosu ekler
        public void cek_bordro_ekleme(DateTime tarih, string belgeno, string ozelkod, string carikod, string portfoydeki_cek_muhesebe_hesabi, DataTable satirlar, string Aciklama, string SaticiKodu)
        {
            // Cheque counterpart of senet_bordro_ekleme. It has the same lookups, error handling
            // and void result, but uses TYPE 1, a different note wording and three more columns
            // per row.
            try
            {
                donen_bilgi_hata = "";
                donene_satir_hatasi = "";
                Data data = unity.NewDataObject(DataObjectType.doCQPnRoll);
                object packTime = 0;
                unity.PackTime(tarih.Hour, tarih.Minute, tarih.Second, ref packTime);

                string trcode = "5";
                string carihesap = " SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=" + trcode + " AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE = '" + SorguMetni(carikod) + "') AND TYP=1)";

                string pazarlamakodu = "select TRADINGGRP FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + SorguMetni(carikod) + "'";
                string CariTanimi = "select DEFINITION_ FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + SorguMetni(carikod) + "'";

                string cari_hesap = sqlsorgularım_logo.sqloku_sorgu(carihesap, false);

                string paz_grub = sqlsorgularım_logo.sqloku_sorgu(pazarlamakodu, false);

                string carititanimi = sqlsorgularım_logo.sqloku_sorgu(CariTanimi, false);


                data.New();

                data.DataFields.FieldByName("TYPE").Value = 1;//çek bordrosu
                data.DataFields.FieldByName("NUMBER").Value = "~";
                data.DataFields.FieldByName("MASTER_MODULE").Value = 5;
                data.DataFields.FieldByName("MASTER_CODE").Value = carikod;
                data.DataFields.FieldByName("DATE").Value = tarih.Date;
                data.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod;
                data.DataFields.FieldByName("GL_CODE").Value = cari_hesap;
                // For example, Aciklama "TAHSILAT", belgeno "15" and definition "KART A" give
                // "TAHSILAT 15 NO.ÇEKT.CARİ: KART A".
                data.DataFields.FieldByName("NOTES1").Value = Aciklama + " " + belgeno + " NO.ÇEKT.CARİ: " + carititanimi;
                data.DataFields.FieldByName("SALESMAN_CODE").Value = SaticiKodu;
                Lines lines = data.DataFields.FieldByName("TRANSACTIONS").Lines;

                // Cheque rows need at least seven columns: 0 due date, 1 amount, 2 city, 3 owing,
                // 4 bank title, 5 account number and 6 serial number. A table with fewer columns
                // throws on column 4, and the inner catch abandons the roll.
                for (int i = 0; i < satirlar.Rows.Count; i++)
                {
                    try
                    {
                        if (lines.AppendLine())
                        {
                            lines[i].FieldByName("TYPE").Value = 1; //Çek
                            lines[i].FieldByName("NUMBER").Value = "~";

                            lines[i].FieldByName("CURRENT_STATUS").Value = 1;
                            lines[i].FieldByName("OWING").Value = satirlar.Rows[i][3].ToString();
                            lines[i].FieldByName("CITY").Value = satirlar.Rows[i][2].ToString();
                            lines[i].FieldByName("GL_CODE1").Value = portfoydeki_cek_muhesebe_hesabi;
                            lines[i].FieldByName("DUE_DATE").Value = Convert.ToDateTime(satirlar.Rows[i][0].ToString());
                            lines[i].FieldByName("DATE").Value = tarih.Date;
                            // Bank title, account number and serial number are copied as text with
                            // no parsing. Only the date and amount cells can fail on format.
                            lines[i].FieldByName("BANK_TITLE").Value = satirlar.Rows[i][4].ToString();
                            lines[i].FieldByName("ACCOUNT_NO").Value = satirlar.Rows[i][5].ToString();
                            lines[i].FieldByName("SERIAL_NR").Value = satirlar.Rows[i][6].ToString();
                            lines[i].FieldByName("TRANS_STATUS").Value = 1;
                            lines[i].FieldByName("STATUS_ORDER").Value = 1;
                            lines[i].FieldByName("AUXIL_CODE").Value = ozelkod;
                            lines[i].FieldByName("AMOUNT").Value = Convert.ToDouble(satirlar.Rows[i][1].ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        // As in the note version, the first failing row shows a message and
                        // returns before Post, so nothing from this call is saved.
                        MessageBox.Show("Dikkat " + carikod + " Kodlu Carinin Çek Bordrosunda Hatalı Senet Var!!!" + ex.Message, "Hata!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                }

                ValidateErrors validations = data.ValidateErrors;
                // Success and failure both return normally here. A failure is visible only through
                // the message boxes that follow.
                if (data.Post())
                {

                }
                else
                {
                    for (int index = 0; index < validations.Count; index++)
                    {
                        MessageBox.Show("Hata Oluştu Fatura Eklenemedi. Teknik Hata Datayı : " + validations[index].Error + validations[index].ID);
                    }
                }
            }
            catch (Exception Hata)
            {
                // Shows the exception and its stack trace, then returns normally, so the caller
                // cannot tell whether the roll was saved.
                MessageBox.Show(Hata.Message + " :  " + Hata.StackTrace, "Lobjects Dll Aktarım Hatası.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

        }
        //bu fonksiyon çek bordrosu ekler ve kaydedilen bordro numarasını saklar
        public bool cek_bordro_ekleme_retkont(DateTime tarih, string belgeno, string ozelkod, string carikod, string portfoydeki_cek_muhesebe_hesabi, DataTable satirlar, string Aciklama)
        {
            // Same as cek_bordro_ekleme except for two things. It takes no SaticiKodu, so no
            // SALESMAN_CODE is set, and it returns whether Post succeeded while storing the posted
            // number.
            try
            {
                donen_bilgi_hata = "";
                donene_satir_hatasi = "";
                Data data = unity.NewDataObject(DataObjectType.doCQPnRoll);
                object packTime = 0;
                unity.PackTime(tarih.Hour, tarih.Minute, tarih.Second, ref packTime);

                string trcode = "5";
                string carihesap = " SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=" + trcode + " AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE = '" + SorguMetni(carikod) + "') AND TYP=1)";

                string pazarlamakodu = "select TRADINGGRP FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + SorguMetni(carikod) + "'";
                string CariTanimi = "select DEFINITION_ FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + SorguMetni(carikod) + "'";

                string cari_hesap = sqlsorgularım_logo.sqloku_sorgu(carihesap, false);

                string paz_grub = sqlsorgularım_logo.sqloku_sorgu(pazarlamakodu, false);

                string carititanimi = sqlsorgularım_logo.sqloku_sorgu(CariTanimi, false);

                data.New();
                data.DataFields.FieldByName("TYPE").Value = 1;
                data.DataFields.FieldByName("NUMBER").Value = "~";
                data.DataFields.FieldByName("MASTER_MODULE").Value = 5;
                data.DataFields.FieldByName("MASTER_CODE").Value = carikod;
                data.DataFields.FieldByName("DATE").Value = tarih.Date;
                data.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod;
                data.DataFields.FieldByName("GL_CODE").Value = cari_hesap;
                data.DataFields.FieldByName("NOTES1").Value = Aciklama + " " + belgeno + " NO.ÇEKT.CARİ: " + carititanimi;
                Lines lines = data.DataFields.FieldByName("TRANSACTIONS").Lines;
                // Rows use the seven-column cheque layout. A failing row returns false without
                // changing SonKayitEdilenCekBordroNo.
                for (int i = 0; i < satirlar.Rows.Count; i++)
                {
                    try
                    {
                        if (lines.AppendLine())
                        {
                            lines[i].FieldByName("TYPE").Value = 1; //Çek
                            lines[i].FieldByName("NUMBER").Value = "~";
                            lines[i].FieldByName("CURRENT_STATUS").Value = 1;
                            lines[i].FieldByName("OWING").Value = satirlar.Rows[i][3].ToString();
                            lines[i].FieldByName("CITY").Value = satirlar.Rows[i][2].ToString();
                            lines[i].FieldByName("GL_CODE1").Value = portfoydeki_cek_muhesebe_hesabi;
                            lines[i].FieldByName("DUE_DATE").Value = Convert.ToDateTime(satirlar.Rows[i][0].ToString());
                            lines[i].FieldByName("DATE").Value = tarih.Date;
                            lines[i].FieldByName("BANK_TITLE").Value = satirlar.Rows[i][4].ToString();
                            lines[i].FieldByName("ACCOUNT_NO").Value = satirlar.Rows[i][5].ToString();
                            lines[i].FieldByName("SERIAL_NR").Value = satirlar.Rows[i][6].ToString();
                            lines[i].FieldByName("TRANS_STATUS").Value = 1;
                            lines[i].FieldByName("STATUS_ORDER").Value = 1;
                            lines[i].FieldByName("AUXIL_CODE").Value = ozelkod;
                            lines[i].FieldByName("AMOUNT").Value = Convert.ToDouble(satirlar.Rows[i][1].ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Dikkat " + carikod + " Kodlu Carinin Çek Bordrosunda Hatalı Senet Var!!!" + ex.Message, "Hata!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }

                ValidateErrors validations = data.ValidateErrors;
                if (data.Post())
                {
                    // Reads back the number after Post, as the note variant does, but into the
                    // cheque field, so the last note number and the last cheque number are kept
                    // apart.
                    SonKayitEdilenCekBordroNo = data.DataFields.FieldByName("NUMBER").Value.ToString();
                    return true;
                }
                else
                {
                    for (int index = 0; index < validations.Count; index++)
                    {
                        MessageBox.Show("Hata Oluştu Fatura Eklenemedi. Teknik Hata Datayı : " + validations[index].Error + validations[index].ID);
                    }
                    // Cleared on validation failure so that a number from an earlier successful
                    // call is not taken as this roll's number.
                    SonKayitEdilenCekBordroNo = "";
                    return false;
                }
            }
            catch (Exception Hata)
            {
                // On an unexpected exception the number is cleared and false is returned, so
                // callers check the result before reading SonKayitEdilenCekBordroNo.
                MessageBox.Show(Hata.Message + " :  " + Hata.StackTrace, "Lobjects Dll Aktarım Hatası.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SonKayitEdilenCekBordroNo = "";
                return false;
            }

        }
    }  //class
} //namespace
