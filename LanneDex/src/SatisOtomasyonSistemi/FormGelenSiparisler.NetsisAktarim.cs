/*
 * Sends one incoming sales order, given by its header id, from the local order tables to Netsis
 * through NetOpenIslemleri.siparisKaydetUrunDepo, then stamps the result on the order header. When
 * SatisSiparisiParcalanipAktarilsin is 0 the whole order goes as one Netsis order. Otherwise its
 * lines are grouped by the stock card's KOD_1 or KOD_2, and each group is sent as a separate
 * order. Both paths build the line query from three FormMenu switches and the chosen line order.
 * They also fetch a series number with siparisnogetir and a warehouse, settle the order and
 * delivery accounts, and advance the series with siparisnoartir. After a successful send, the
 * header receives the Netsis number or numbers, the Windows user and the time.
 */
using DevExpress.XtraEditors;
using Kutuphanem;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;

namespace LanneDex.SatisOtomasyonSistemi
{
    public partial class FormGelenSiparisler : XtraForm
    {
        /// <summary>
        /// Doubles every single quote so the value can be placed inside a '...' literal of the
        /// concatenated SQL below; for example a'b becomes a''b. A null value comes back as null.
        /// </summary>
        static string SqlMetniGuvenli(string deger)
        {
            return deger == null ? null : deger.Replace("'", "''");
        }

        /// <summary>
        /// fisid is matched against DET.FISID and is also passed to Convert.ToInt32 for the header
        /// update, so it has to be numeric text there. The method returns without sending anything
        /// if the salesperson's warehouse lookup throws.
        /// </summary>
        void NetsisAktar(string fisid, DateTime tarih, string carikod, string teslimcari, string plasiyerkod, string odemesekli, string genelAciklama)
        {
            String SqlSorgusu = "";
            // Only 0 takes the whole-order path. Any other value takes the split path, where only
            // 1 and 2 build a grouping query.
            if (FormMenu.SatisSiparisiParcalanipAktarilsin == 0)
            {

                // Every query variant below selects the same thirteen columns in the same order:
                // stock code, quantity, unit, multiplier, unit index, price, ISK1 to ISK6 and
                // VADEGUN. The table handed to siparisKaydetUrunDepo therefore has one shape
                // whatever the switches say.
                DataTable dtExcelKalemler = new DataTable();

                // In base-unit mode the line is restated in the stock card's first unit. Quantity
                // becomes MIKTAR*CARPAN, the unit comes from OLCU_BR1, the multiplier and unit
                // index are fixed at 1, and the order price is divided by CARPAN. For example, 3
                // boxes of 12 at 60 a box become 36 units at 5.
                if (FormMenu.AnaBrmUZerindenAktarim)
                {
                    // With VAT included, the chosen price is multiplied by (1 + KDV_ORANI/100),
                    // taken from the stock card's own VAT rate.
                    if (FormMenu.NetsisSiparisKdvDahilAktarilacak)
                    {
                        // The current-price option takes SATIS_FIAT1 from the stock card instead
                        // of the line's BRMFIYAT. In base-unit mode it is used as is, without
                        // dividing by CARPAN.
                        if (FormMenu.FiyatlarGunceFiyatIleAktarilsin)
                        {
                            SqlSorgusu += " SELECT STOKKOD,(MIKTAR*CARPAN),(SELECT DBO.TRK(OLCU_BR1) FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD),1,1,(  (SELECT SATIS_FIAT1 FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD)  * (1+((SELECT KDV_ORANI FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD )/100))),ISK1,ISK2,ISK3,ISK4,ISK5,ISK6, ";

                        }
                        else
                        {
                            SqlSorgusu += " SELECT STOKKOD,(MIKTAR*CARPAN),(SELECT DBO.TRK(OLCU_BR1) FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD),1,1,((BRMFIYAT/CARPAN) * (1+((SELECT KDV_ORANI FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD )/100))),ISK1,ISK2,ISK3,ISK4,ISK5,ISK6, ";
                        }


                    }
                    else
                    {
                        if (FormMenu.FiyatlarGunceFiyatIleAktarilsin)
                        {
                            SqlSorgusu += " SELECT STOKKOD,(MIKTAR*CARPAN),(SELECT DBO.TRK(OLCU_BR1) FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD),1,1, (SELECT SATIS_FIAT1 FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD) ,ISK1,ISK2,ISK3,ISK4,ISK5,ISK6, ";

                        }
                        else
                        {
                            SqlSorgusu += " SELECT STOKKOD,(MIKTAR*CARPAN),(SELECT DBO.TRK(OLCU_BR1) FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD),1,1,(BRMFIYAT/CARPAN),ISK1,ISK2,ISK3,ISK4,ISK5,ISK6, ";
                        }
                    }


                    // The FROM clause shared by all four base-unit variants. A line counts as
                    // deleted only when SILINDI is 1, so a NULL SILINDI is treated as not deleted.
                    SqlSorgusu += "VADEGUN FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY DET WHERE FISID LIKE'" + SqlMetniGuvenli(fisid) + "' AND  ISNULL([SILINDI],0)=0";

                }
                else
                {
                    // In order-unit mode the line's own unit, multiplier and unit index are kept.
                    // A current stock-card price is multiplied by CARPAN to give a price per order
                    // unit; for example, SATIS_FIAT1 5 with CARPAN 12 gives 60.
                    if (FormMenu.NetsisSiparisKdvDahilAktarilacak)
                    {
                        if (FormMenu.FiyatlarGunceFiyatIleAktarilsin)
                        {
                            SqlSorgusu += " SELECT STOKKOD,MIKTAR,BRM,CARPAN,BRMSIRA,(((SELECT SATIS_FIAT1 FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD) *CARPAN )* (1+((SELECT KDV_ORANI FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD )/100)) ),ISK1,ISK2,ISK3,ISK4,ISK5,ISK6, ";
                        }
                        else
                        {
                            SqlSorgusu += " SELECT STOKKOD,MIKTAR,BRM,CARPAN,BRMSIRA,(BRMFIYAT * (1+((SELECT KDV_ORANI FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD )/100)) ),ISK1,ISK2,ISK3,ISK4,ISK5,ISK6, ";
                        }


                    }
                    else
                    {
                        if (FormMenu.FiyatlarGunceFiyatIleAktarilsin)
                        {
                            SqlSorgusu += " SELECT STOKKOD,MIKTAR,BRM,CARPAN,BRMSIRA,(SELECT SATIS_FIAT1 FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD)*CARPAN,ISK1,ISK2,ISK3,ISK4,ISK5,ISK6, ";

                        }
                        else
                        {
                            SqlSorgusu += " SELECT STOKKOD,MIKTAR,BRM,CARPAN,BRMSIRA,BRMFIYAT,ISK1,ISK2,ISK3,ISK4,ISK5,ISK6, ";
                        }
                    }


                    SqlSorgusu += "VADEGUN FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY DET WHERE FISID LIKE'" + SqlMetniGuvenli(fisid) + "' AND  ISNULL([SILINDI],0)=0  ";

                }

                // Index 0 sorts by line ID, 1 by stock code then ID, and 2 by stock name then ID.
                // Any other index adds no ORDER BY.
                if (comboBoxEditKalemSiralama.SelectedIndex == 0)
                {
                    SqlSorgusu += " ORDER BY ID ";
                }
                else if (comboBoxEditKalemSiralama.SelectedIndex == 1)
                {
                    SqlSorgusu += " ORDER BY STOKKOD,ID ";
                }
                else if (comboBoxEditKalemSiralama.SelectedIndex == 2)
                {
                    SqlSorgusu += " ORDER BY (SELECT STOK_ADI FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD ),ID ";

                }



                Datatable_islem.data_tablo_doldur_sql_d_source_met(dtExcelKalemler, SqlSorgusu);


                // The series number is read for this salesperson now. On this path it is advanced
                // only after the header update succeeds.
                string sipFormSeri = siparisnogetir(plasiyerkod);
                int depo = 0;

                // The warehouse is either a fixed setting or the AKTARIMDEPO of the salesperson's
                // user row. If the lookup throws, a message is shown and the order is not sent.
                if (FormMenu.AktarimDepoSabit)
                {
                    // A fixed warehouse from settings takes precedence over the per-user
                    // AKTARIMDEPO lookup.
                    depo = Convert.ToInt32(FormMenu.AktarimDepo);
                }
                else
                {
                    try
                    {
                        depo = Convert.ToInt32(sqlsorgularım.sqloku_hata_dondermeyen(" TOP 1 AKTARIMDEPO", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_KULLANICI", "KODU LIKE '" + SqlMetniGuvenli(plasiyerkod) + "'"));
                    }
                    catch
                    {

                        messageboxlarım.hata_mesaj("Kullanıcı Aktarım Deposu Tanımlanmamış!", "Eksik Parametre Tanımı!");
                        return;

                    }
                }

                string siparisdurumu, siparisKorele;




                // With main-account mapping on, the order's own account becomes the delivery
                // account, replacing the teslimcari passed in. A non-empty S_YEDEK2 on that
                // account's TBLCASABITEK row then becomes the account the order is booked on. For
                // example, order account X with S_YEDEK2 Y is booked on Y and delivered to X.
                if (FormMenu.NetsisTeslimCarilerAnaCariyeAktarilsin)
                {
                    teslimcari = carikod;
                    string AnaCariKod = Netsis_Kutuphanesi.sqlsorgularım.sqloku_sorgu("SELECT S_YEDEK2 FROM TBLCASABITEK WHERE CARI_KOD='" + SqlMetniGuvenli(carikod) + "' ", false);
                    if (AnaCariKod != null)
                    {
                        if (AnaCariKod != "")
                        {
                            carikod = AnaCariKod;
                        }
                    }

                }

                // These three spellings of the delivery selector's prompt text mean that no
                // delivery account was picked.
                if (teslimcari == "Sevkiyat Hesabi Seçiniz" || teslimcari == "Sevkiyat Hesabı Seçiniz" || teslimcari == "Sevkiyat Hesabı Seciniz")
                {
                    teslimcari = "";
                }


                // Runs after the mapping above. When mapping is on, teslimcari is already the
                // order's account, so this fallback only matters when mapping is off.
                if (FormMenu.TeslimCariBosIseAnaKoduTeslimCariyeAta)
                {
                    if (teslimcari == "")
                    {
                        teslimcari = carikod;
                    }

                }

                siparisdurumu = "";
                // For this project code, two risk flags are set to '1' on the TBLCARISK row of the
                // account the order is booked on (after mapping). The status passed to Netsis
                // becomes "Y" when any undeleted line's stock has KOD_5 '339'.
                if (FormMenu.ProjeKodu == "welbevik")
                {
                    sqlsorgularım.sqlkomutcalistir("UPDATE  TBLCARISK SET FATRISKDAVRAN='1', SIPRISKDAVRAN='1'  WHERE CARIKOD='" + SqlMetniGuvenli(carikod) + "'");

                    DataTable dtWelbevikAltKasa = new DataTable();
                    string sqlSorgusu2 = " SELECT STOKKOD  FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY WHERE  FISID LIKE'" + SqlMetniGuvenli(fisid) + "' AND  ISNULL([SILINDI],0)=0  and  STOKKOD IN (SELECT STOK_KODU FROM TBLSTSABIT WHERE  KOD_5 ='339' )  ";
                    Datatable_islem.data_tablo_doldur_sql_d_source_met(dtWelbevikAltKasa, sqlSorgusu2);
                    if (dtWelbevikAltKasa.Rows.Count > 0)
                    {
                        siparisdurumu = "Y";
                    }

                }


                // The payment method reaches Netsis only when its checkbox is ticked. Otherwise it
                // is blanked for both the payment argument and the combined note below.
                if (checkEditOdemeSekliAciklamadaYaz.Checked == false)
                {
                    odemesekli = "";
                }

                // NetsisAciklamaNereye decides where genelAciklama goes. Value 2 passes it as the
                // 13th argument, 3 as the 15th and 4 as the 16th. Any other value appends it to
                // the payment text after a space. The 17th argument is always empty on this path.
                if (FormMenu.NetsisAciklamaNereye == 2)
                {
                    siparisKorele = Netsis_Kutuphanesi.NetOpenIslemleri.siparisKaydetUrunDepo(carikod, System.DateTime.Now, tarih, teslimcari, sipFormSeri, "AKTARIM", plasiyerkod, odemesekli, dtExcelKalemler, depo, false, FormMenu.NetsisSiparisKdvDahilAktarilacak, genelAciklama, siparisdurumu, "", "", "");
                }
                else if (FormMenu.NetsisAciklamaNereye == 3)
                {
                    siparisKorele = Netsis_Kutuphanesi.NetOpenIslemleri.siparisKaydetUrunDepo(carikod, System.DateTime.Now, tarih, teslimcari, sipFormSeri, "AKTARIM", plasiyerkod, odemesekli, dtExcelKalemler, depo, false, FormMenu.NetsisSiparisKdvDahilAktarilacak, "", siparisdurumu, genelAciklama, "", "");
                }
                else if (FormMenu.NetsisAciklamaNereye == 4)
                {
                    siparisKorele = Netsis_Kutuphanesi.NetOpenIslemleri.siparisKaydetUrunDepo(carikod, System.DateTime.Now, tarih, teslimcari, sipFormSeri, "AKTARIM", plasiyerkod, odemesekli, dtExcelKalemler, depo, false, FormMenu.NetsisSiparisKdvDahilAktarilacak, "", siparisdurumu, "", genelAciklama, "");
                }
                else
                {
                    siparisKorele = Netsis_Kutuphanesi.NetOpenIslemleri.siparisKaydetUrunDepo(carikod, System.DateTime.Now, tarih, teslimcari, sipFormSeri, "AKTARIM", plasiyerkod, odemesekli + " " + genelAciklama, dtExcelKalemler, depo, false, FormMenu.NetsisSiparisKdvDahilAktarilacak, "", siparisdurumu, "", "", "");
                }

                // A non-empty return is taken as the new Netsis order number. It is shown in the
                // list box and written to the header by ID with a parameterized command.
                if (siparisKorele != "")
                {
                    listBoxControl1.Items.Add(siparisKorele + " No lu Sipariş Aktarıldı.");

                    SqlCommand komut = new SqlCommand();
                    komut.CommandText = "UPDATE " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS SET NETSISFISNO=@P1,NETSISAKTARIMYAPAN=@P3,NETSISAKTARIMZAMAN=@P4,NETSISAKTARIM=1  WHERE ID=@P2  ";

                    komut.Parameters.Add("@P1", SqlDbType.VarChar).Value = siparisKorele;
                    komut.Parameters.Add("@P2", SqlDbType.Int).Value = Convert.ToInt32(fisid);
                    // Records the Windows account the program runs under, not the salesperson
                    // code.
                    komut.Parameters.Add("@P3", SqlDbType.VarChar).Value = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
                    komut.Parameters.Add("@P4", SqlDbType.DateTime).Value = DateTime.Now;
                    // siparisnoartir runs only when the header update reports success.
                    if (sqlsorgularım.sqlkomutcalistir_komut_nesne_islem_durumu(komut, true))
                    {
                        siparisnoartir(plasiyerkod);
                    }
                }


            }


            else // parçalayarak aktar
            {
                // The delivery account is settled as on the whole-order path: the main-account
                // mapping, the selector's prompt text turned into "" and the fallback to the
                // order's account.
                if (FormMenu.NetsisTeslimCarilerAnaCariyeAktarilsin)
                {
                    // Same account mapping as on the whole-order path. It is done once, before the
                    // loop, so every group is booked on the same accounts.
                    teslimcari = carikod;
                    string AnaCariKod = Netsis_Kutuphanesi.sqlsorgularım.sqloku_sorgu("SELECT S_YEDEK2 FROM TBLCASABITEK WHERE CARI_KOD='" + SqlMetniGuvenli(carikod) + "' ", false);
                    if (AnaCariKod != null && AnaCariKod != "")
                    {
                        carikod = AnaCariKod;
                    }
                }
                if (teslimcari == "Sevkiyat Hesabi Seçiniz" || teslimcari == "Sevkiyat Hesabı Seçiniz" || teslimcari == "Sevkiyat Hesabı Seciniz")
                {
                    teslimcari = "";
                }
                if (FormMenu.TeslimCariBosIseAnaKoduTeslimCariyeAta && teslimcari == "")
                {
                    teslimcari = carikod;
                }

                string Query = "";
                // Returns one row per distinct KOD_1 (mode 1) or KOD_2 (mode 2) among the order's
                // undeleted lines, sorted. Each row becomes its own Netsis order.
                if (FormMenu.SatisSiparisiParcalanipAktarilsin == 1)
                {
                    Query = "SELECT  ST.KOD_1  FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY DET ,TBLSTSABIT ST   WHERE  DET.STOKKOD=ST.STOK_KODU AND FISID LIKE'" + SqlMetniGuvenli(fisid) + "' AND  ISNULL([SILINDI],0)=0  GROUP BY  ST.KOD_1  ORDER BY ST.KOD_1 ";
                }
                else if (FormMenu.SatisSiparisiParcalanipAktarilsin == 2)
                {
                    Query = "SELECT  ST.KOD_2   FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY DET ,TBLSTSABIT ST  WHERE  DET.STOKKOD=ST.STOK_KODU AND FISID LIKE'" + SqlMetniGuvenli(fisid) + "' AND  ISNULL([SILINDI],0)=0  GROUP BY  ST.KOD_2  ORDER BY ST.KOD_2 ";
                }


                DataTable dtStokGruplari = new DataTable();

                Datatable_islem.data_tablo_doldur_sql_d_source_met(dtStokGruplari, Query);




                // Collects the Netsis numbers of all groups, joined by commas, for the header
                // update after the loop.
                string aktarilanSiparisler = "";

                foreach (DataRow dr in dtStokGruplari.Rows)
                {

                    DataTable dtExcelKalemler = new DataTable();
                    // A database NULL group value reads as "" through DBNull.ToString. The "NULL"
                    // and "" checks below then route such lines to the null-or-empty filter.
                    String StokGrubu = dr[0].ToString();


                    string projeKoduDetay = "";


                    // A separate Entity Framework context is opened and disposed for each group.
                    // It takes the ProjeKodu of the first ProjeKoduEslemesi row whose StokKodu
                    // equals the group value; with no match, an empty project code is sent.
                    using (var db = new SeltaNo.OtomasyonSistemleriEntities())
                    {
                        var eslemeBilgileri = db.ProjeKoduEslemesi.Where(pr=> pr.StokKodu == StokGrubu).FirstOrDefault();
                        if (eslemeBilgileri != null)
                        {
                            projeKoduDetay = eslemeBilgileri.ProjeKodu;
                        }
                    }


                    // Reset for each group, because the query text is built with += below.
                    SqlSorgusu = "";


                    if (FormMenu.AnaBrmUZerindenAktarim)
                    {

                        if (FormMenu.NetsisSiparisKdvDahilAktarilacak)
                        {
                            if (FormMenu.FiyatlarGunceFiyatIleAktarilsin)
                            {
                                SqlSorgusu += " SELECT STOKKOD,(MIKTAR*CARPAN),(SELECT DBO.TRK(OLCU_BR1) FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD),1,1,(  (SELECT SATIS_FIAT1 FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD)  * (1+((SELECT KDV_ORANI FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD )/100))),ISK1,ISK2,ISK3,ISK4,ISK5,ISK6, ";
                            }
                            else
                            {
                                SqlSorgusu += " SELECT STOKKOD,(MIKTAR*CARPAN),(SELECT DBO.TRK(OLCU_BR1) FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD),1,1,((BRMFIYAT/CARPAN) * (1+((SELECT KDV_ORANI FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD )/100))),ISK1,ISK2,ISK3,ISK4,ISK5,ISK6, ";
                            }
                        }
                        else
                        {
                            if (FormMenu.FiyatlarGunceFiyatIleAktarilsin)
                            {
                                SqlSorgusu += " SELECT STOKKOD,(MIKTAR*CARPAN),(SELECT DBO.TRK(OLCU_BR1) FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD),1,1, (SELECT SATIS_FIAT1 FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD) ,ISK1,ISK2,ISK3,ISK4,ISK5,ISK6, ";
                            }
                            else
                            {
                                SqlSorgusu += " SELECT STOKKOD,(MIKTAR*CARPAN),(SELECT DBO.TRK(OLCU_BR1) FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD),1,1,(BRMFIYAT/CARPAN),ISK1,ISK2,ISK3,ISK4,ISK5,ISK6, ";
                            }
                        }


                        SqlSorgusu += "VADEGUN FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY DET WHERE FISID LIKE'" + SqlMetniGuvenli(fisid) + "' AND  ISNULL([SILINDI],0)=0";

                        // Restricts the lines to the current group. An empty or "NULL" group
                        // matches stock whose KOD_1 is NULL or empty, so those lines travel
                        // together in one order.
                        if (FormMenu.SatisSiparisiParcalanipAktarilsin == 1)
                        {
                            if (StokGrubu == "NULL" || StokGrubu == "")
                            {
                                SqlSorgusu += " and ((SELECT KOD_1 FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD) IS NULL OR (SELECT KOD_1 FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD)='') ";
                            }
                            else
                            {
                                SqlSorgusu += "and (SELECT KOD_1 FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD)='" + SqlMetniGuvenli(StokGrubu) + "' ";
                            }
                        }
                        else if (FormMenu.SatisSiparisiParcalanipAktarilsin == 2)
                        {
                            if (StokGrubu == "NULL" || StokGrubu == "")
                            {
                                SqlSorgusu += " and ((SELECT KOD_2 FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD) IS NULL OR (SELECT KOD_2 FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD)='') ";
                            }
                            else
                            {
                                SqlSorgusu += "and (SELECT KOD_2 FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD)='" + SqlMetniGuvenli(StokGrubu) + "' ";
                            }
                        }

                    }
                    else
                    {
                        // The same four price and unit variants as on the whole-order path,
                        // followed by the same group filter as in the base-unit branch above.
                        if (FormMenu.NetsisSiparisKdvDahilAktarilacak)
                        {
                            if (FormMenu.FiyatlarGunceFiyatIleAktarilsin)
                            {
                                SqlSorgusu += " SELECT STOKKOD,MIKTAR,BRM,CARPAN,BRMSIRA,(((SELECT SATIS_FIAT1 FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD) *CARPAN )* (1+((SELECT KDV_ORANI FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD )/100)) ),ISK1,ISK2,ISK3,ISK4,ISK5,ISK6, ";
                            }
                            else
                            {
                                SqlSorgusu += " SELECT STOKKOD,MIKTAR,BRM,CARPAN,BRMSIRA,(BRMFIYAT * (1+((SELECT KDV_ORANI FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD )/100)) ),ISK1,ISK2,ISK3,ISK4,ISK5,ISK6, ";
                            }
                        }
                        else
                        {
                            if (FormMenu.FiyatlarGunceFiyatIleAktarilsin)
                            {
                                SqlSorgusu += " SELECT STOKKOD,MIKTAR,BRM,CARPAN,BRMSIRA,(SELECT SATIS_FIAT1 FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD)*CARPAN,ISK1,ISK2,ISK3,ISK4,ISK5,ISK6, ";
                            }
                            else
                            {
                                SqlSorgusu += " SELECT STOKKOD,MIKTAR,BRM,CARPAN,BRMSIRA,BRMFIYAT,ISK1,ISK2,ISK3,ISK4,ISK5,ISK6, ";
                            }
                        }

                        SqlSorgusu += "VADEGUN FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY DET WHERE FISID LIKE'" + SqlMetniGuvenli(fisid) + "' AND  ISNULL([SILINDI],0)=0  ";

                        if (FormMenu.SatisSiparisiParcalanipAktarilsin == 1)
                        {
                            if (StokGrubu == "NULL" || StokGrubu == "")
                            {
                                SqlSorgusu += " and ((SELECT KOD_1 FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD) IS NULL OR (SELECT KOD_1 FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD)='') ";
                            }
                            else
                            {
                                SqlSorgusu += "and (SELECT KOD_1 FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD)='" + SqlMetniGuvenli(StokGrubu) + "' ";
                            }
                        }
                        else if (FormMenu.SatisSiparisiParcalanipAktarilsin == 2)
                        {
                            if (StokGrubu == "NULL" || StokGrubu == "")
                            {
                                SqlSorgusu += " and ((SELECT KOD_2 FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD) IS NULL OR (SELECT KOD_2 FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD)='') ";
                            }
                            else
                            {
                                SqlSorgusu += "and (SELECT KOD_2 FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD)='" + SqlMetniGuvenli(StokGrubu) + "' ";
                            }
                        }
                    }

                    // The chosen line order applies within each group's order.
                    if (comboBoxEditKalemSiralama.SelectedIndex == 0)
                    {
                        SqlSorgusu += " ORDER BY ID ";
                    }
                    else if (comboBoxEditKalemSiralama.SelectedIndex == 1)
                    {
                        SqlSorgusu += " ORDER BY STOKKOD,ID ";
                    }
                    else if (comboBoxEditKalemSiralama.SelectedIndex == 2)
                    {
                        SqlSorgusu += " ORDER BY (SELECT STOK_ADI FROM TBLSTSABIT WHERE STOK_KODU=DET.STOKKOD ),ID ";

                    }

                    // Fills this group's line table. Only lines of the current group are sent in
                    // this call.
                    Datatable_islem.data_tablo_doldur_sql_d_source_met(dtExcelKalemler, SqlSorgusu);





                    // The number is read again for each group. Because siparisnoartir runs at the
                    // end of every iteration, each group gets the next number in the series.
                    string sipFormSeri = siparisnogetir(plasiyerkod);
                    int depo = 0;

                    if (FormMenu.AktarimDepoSabit)
                    {
                        depo = Convert.ToInt32(FormMenu.AktarimDepo);
                    }
                    else
                    {
                        try
                        {
                            depo = Convert.ToInt32(sqlsorgularım.sqloku_hata_dondermeyen(" TOP 1 AKTARIMDEPO", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_KULLANICI", "KODU LIKE '" + SqlMetniGuvenli(plasiyerkod) + "'"));
                        }
                        catch
                        {

                            messageboxlarım.hata_mesaj("Kullanıcı Aktarım Deposu Tanımlanmamış!", "Eksik Parametre Tanımı!");
                            // This return leaves the whole method. It ends the loop and skips the
                            // header update after it.
                            return;

                        }
                    }

                    string siparisdurumu;
                    siparisdurumu = "";
                    // Runs once per group. The KOD_5 check scans every undeleted line of the
                    // order, not only the current group, so all groups get the same status.
                    if (FormMenu.ProjeKodu == "welbevik")
                    {
                        sqlsorgularım.sqlkomutcalistir("UPDATE  TBLCARISK SET FATRISKDAVRAN='1', SIPRISKDAVRAN='1'  WHERE CARIKOD='" + SqlMetniGuvenli(carikod) + "'");

                        DataTable dtWelbevikAltKasa = new DataTable();
                        string sqlSorgusu2 = " SELECT STOKKOD  FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY WHERE  FISID LIKE'" + SqlMetniGuvenli(fisid) + "' AND  ISNULL([SILINDI],0)=0  and  STOKKOD IN (SELECT STOK_KODU FROM TBLSTSABIT WHERE  KOD_5 ='339' )  ";
                        Datatable_islem.data_tablo_doldur_sql_d_source_met(dtWelbevikAltKasa, sqlSorgusu2);
                        if (dtWelbevikAltKasa.Rows.Count > 0)
                        {
                            siparisdurumu = "Y";
                        }

                    }


                    if (checkEditOdemeSekliAciklamadaYaz.Checked == false)
                    {
                        odemesekli = "";
                    }



                    // The placement of genelAciklama follows the same NetsisAciklamaNereye rules
                    // as the whole-order path. On this path the 17th argument carries the group's
                    // project code.
                    string aktarilanSiparis = "";
                    if (FormMenu.NetsisAciklamaNereye == 2)
                    {
                        aktarilanSiparis = Netsis_Kutuphanesi.NetOpenIslemleri.siparisKaydetUrunDepo(carikod, System.DateTime.Now, tarih, teslimcari, sipFormSeri, "AKTARIM", plasiyerkod, odemesekli, dtExcelKalemler, depo, false, FormMenu.NetsisSiparisKdvDahilAktarilacak, genelAciklama, siparisdurumu, "", "" + "", projeKoduDetay);
                    }
                    else if (FormMenu.NetsisAciklamaNereye == 3)
                    {
                        aktarilanSiparis = Netsis_Kutuphanesi.NetOpenIslemleri.siparisKaydetUrunDepo(carikod, System.DateTime.Now, tarih, teslimcari, sipFormSeri, "AKTARIM", plasiyerkod, odemesekli, dtExcelKalemler, depo, false, FormMenu.NetsisSiparisKdvDahilAktarilacak, "", siparisdurumu, genelAciklama, "", projeKoduDetay);
                    }
                    else if (FormMenu.NetsisAciklamaNereye == 4)
                    {
                        aktarilanSiparis = Netsis_Kutuphanesi.NetOpenIslemleri.siparisKaydetUrunDepo(carikod, System.DateTime.Now, tarih, teslimcari, sipFormSeri, "AKTARIM", plasiyerkod, odemesekli, dtExcelKalemler, depo, false, FormMenu.NetsisSiparisKdvDahilAktarilacak, "", siparisdurumu, "", genelAciklama, projeKoduDetay);
                    }
                    else
                    {
                        aktarilanSiparis = Netsis_Kutuphanesi.NetOpenIslemleri.siparisKaydetUrunDepo(carikod, System.DateTime.Now, tarih, teslimcari, sipFormSeri, "AKTARIM", plasiyerkod, odemesekli + " " + genelAciklama, dtExcelKalemler, depo, false, FormMenu.NetsisSiparisKdvDahilAktarilacak, "", siparisdurumu, "", "", projeKoduDetay);
                    }
                    // Appends this group's number. For example, groups returning 101 and 102 give
                    // "101,102".
                    if (aktarilanSiparisler != "")
                    {
                        aktarilanSiparisler = aktarilanSiparisler + "," + aktarilanSiparis;
                    }
                    else
                    {
                        aktarilanSiparisler = aktarilanSiparis;
                    }
                    // Unlike the whole-order path, the series is advanced after every group,
                    // whatever siparisKaydetUrunDepo returned.
                    siparisnoartir(plasiyerkod);




                }

                // The header stores the comma-joined list in NETSISFISNO. Nothing else depends on
                // this update's result, because the series was already advanced inside the loop.
                if (aktarilanSiparisler != "")
                {

                    listBoxControl1.Items.Add(aktarilanSiparisler + " No lu Siparişleriniz Aktarıldı.");

                    SqlCommand komut = new SqlCommand();
                    komut.CommandText = "UPDATE " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS SET NETSISFISNO=@P1,NETSISAKTARIMYAPAN=@P3,NETSISAKTARIMZAMAN=@P4,NETSISAKTARIM=1  WHERE ID=@P2  ";

                    komut.Parameters.Add("@P1", SqlDbType.VarChar).Value = aktarilanSiparisler;
                    komut.Parameters.Add("@P2", SqlDbType.Int).Value = Convert.ToInt32(fisid);
                    komut.Parameters.Add("@P3", SqlDbType.VarChar).Value = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
                    komut.Parameters.Add("@P4", SqlDbType.DateTime).Value = DateTime.Now;
                    if (sqlsorgularım.sqlkomutcalistir_komut_nesne_islem_durumu(komut, true))
                    {


                    }

                }


            }

        }

    }
}
