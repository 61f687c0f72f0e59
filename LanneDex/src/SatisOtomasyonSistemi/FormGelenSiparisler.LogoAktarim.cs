/*
 * Moves a received order from the ST_TABLO_SIPARISDETAY and ST_TABLO_SIPARISFIS tables into the
 * LG_ company tables, either directly through the logo object (LogoAktar) or by queueing a
 * TXmlSiparis in Logoxml (LogoAktarXmlEkle). Both methods follow the same path: they read the
 * order's non-deleted lines into a DataTable with a SELECT shaped by FormMenu settings and the
 * line-sort combo, take a number from siparisnogetir, and resolve the warehouse. They then hand
 * the order on and mark the source header as transferred. siparisnoartir runs only after that
 * header update succeeds, so the number read at the start advances only once the transfer is
 * recorded.
 */
using Kutuphanem;
using SellaRix;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace LanneDex.SatisOtomasyonSistemi
{
    public partial class FormGelenSiparisler : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. a'b
        /// becomes a''b; null yields an empty string so the surrounding concatenation still works.
        /// </summary>
        private static string SqlMetni(string deger)
        {
            return deger == null ? "" : deger.Replace("'", "''");
        }
        /// <summary>
        /// Sends one order, identified by fisid, to the logo object's satis_siparis_ekle_birimli.
        /// The order lines go in as a DataTable whose 14 columns must stay in the order that call
        /// reads: stock code, quantity, unit price, VADEGUN, ISK1–ISK5, unit code, unit line
        /// number, factor, ISK6, SATIRACIKLAMA.
        /// </summary>
        private void LogoAktar( string fisid, DateTime tarih, string carikod, string teslimcari, string plasiyerkod, string aciklama, double genelisk1, double genelisk2)
        {

            // With this setting on, the caller's date is ignored and the order is stamped with the
            // transfer moment instead.
            if (FormMenu.SiparislerAktarimTarihineKayit)
            {
                tarih = System.DateTime.Now;
            }
            DataTable dt_stok = new DataTable();
            string sqlstr;
            sqlstr = "";
            // Main-unit mode converts every line to the item's base unit, so the unit line number
            // and factor columns become the constants 1,1 further down.
            if (FormMenu.AnaBrmUZerindenAktarim)
            {
                if (FormMenu.ProjeKodu == "Deresal")
                {
                    // Quantity is multiplied and price divided by CARPAN, so the line total is
                    // unchanged: 3 × 120 at CARPAN 12 becomes 36 × 10, both 360.
                    sqlstr += " SELECT STOKKOD,(MIKTAR*CARPAN),(BRMFIYAT/CARPAN),VADEGUN,ISK1,ISK2,ISK3,ISK4,ISK5,";
                    sqlstr += "(CASE WHEN  (select SPECODE FROM LG_" + FormMenu.SirketNo +"_ITEMS WHERE CODE=DET.STOKKOD)  IN(" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  THEN  ( SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=(SELECT TOP 1 UNITLINEREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=2 AND ITEMREF=(select LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE CODE=DET.STOKKOD) ORDER BY RECSTATUS DESC))  ELSE ( SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=(SELECT TOP 1 UNITLINEREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=1 AND ITEMREF=(select LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE CODE=DET.STOKKOD) ORDER BY RECSTATUS DESC)) END )";
                    sqlstr += ",1,1,ISK6,SATIRACIKLAMA  FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY DET WHERE FISID LIKE'" + SqlMetni(fisid) + "'  AND  ISNULL([SILINDI],0)=0";
                }
                else
                {
                    sqlstr += " SELECT STOKKOD,(MIKTAR*CARPAN),(BRMFIYAT/CARPAN),VADEGUN,ISK1,ISK2,ISK3,ISK4,ISK5,";
                    sqlstr += "(CASE WHEN (select SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE CODE=DET.STOKKOD)  IN('XXXXY') THEN  ( SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=(SELECT TOP 1 UNITLINEREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=2 AND ITEMREF=(select LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE CODE=DET.STOKKOD) ORDER BY RECSTATUS DESC))  ELSE ( SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=(SELECT TOP 1 UNITLINEREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=1 AND ITEMREF=(select LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE CODE=DET.STOKKOD) ORDER BY RECSTATUS DESC)) END )";
                    sqlstr += ",1,1,ISK6,SATIRACIKLAMA  FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY DET WHERE FISID LIKE'" + SqlMetni(fisid) + "'  AND  ISNULL([SILINDI],0)=0";
                }
            }
            else
            {
                // Without main-unit mode, this project converts only the items whose SPECODE is in
                // the configured list; every other line keeps its own quantity, price, unit, unit
                // order and factor.
                if (FormMenu.ProjeKodu == "Deresal")
                {
                    sqlstr += " SELECT STOKKOD,(CASE WHEN  (select SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE CODE=DET.STOKKOD)  IN(" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (MIKTAR*CARPAN) ELSE (MIKTAR) END ) ,(CASE WHEN  (select SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE CODE=DET.STOKKOD)  IN(" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (BRMFIYAT/CARPAN) ELSE (BRMFIYAT) END ) ,VADEGUN,ISK1,ISK2,ISK3,ISK4,ISK5,";
                    sqlstr += "(CASE WHEN  (select SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE CODE=DET.STOKKOD)  IN(" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN  ( SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=(SELECT TOP 1 UNITLINEREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=2 AND ITEMREF=(select LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE CODE=DET.STOKKOD) ORDER BY RECSTATUS DESC))  ELSE BRM  END )";
                    // The converted lines report unit order 1 and factor 1, matching the base-unit
                    // quantity and price chosen above.
                    sqlstr += ",(CASE WHEN  (select SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE CODE=DET.STOKKOD)  IN(" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN 1 ELSE BRMSIRA END ),(CASE WHEN  (select SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE CODE=DET.STOKKOD)  IN(" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN 1 ELSE CARPAN END ),ISK6,SATIRACIKLAMA  FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY DET WHERE FISID LIKE'" + SqlMetni(fisid) + "'  AND  ISNULL([SILINDI],0)=0";
                }
                else
                {
                    // Default case: the stored line values go through unchanged, in the same
                    // column order as the other branches.
                    sqlstr += " SELECT STOKKOD,MIKTAR,BRMFIYAT,VADEGUN,ISK1,ISK2,ISK3,ISK4,ISK5,BRM,BRMSIRA,CARPAN,ISK6,SATIRACIKLAMA ";
                    sqlstr += " FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY DET WHERE FISID LIKE'" + SqlMetni(fisid) + "'  AND  ISNULL([SILINDI],0)=0 ";
                }
            }
            // 0 sorts by entry order, 1 by stock code, 2 by item name from the LG_ items table; ID
            // breaks ties so the order is stable. Any other index adds no ORDER BY.
            if (comboBoxEditKalemSiralama.SelectedIndex == 0)
            {
                sqlstr += " ORDER BY ID ";
            }
            else if (comboBoxEditKalemSiralama.SelectedIndex == 1)
            {
                sqlstr += " ORDER BY STOKKOD,ID ";
            }
            else if(comboBoxEditKalemSiralama.SelectedIndex==2)
            {
                sqlstr += " ORDER BY (select NAME FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE CODE=DET.STOKKOD),ID ";
            }
            Datatable_islem.data_tablo_doldur_sql_d_source_met(dt_stok, sqlstr);
            // Reads the number before anything is written; it is only advanced by siparisnoartir
            // after the source header has been updated below.
            string sipno = siparisnogetir(plasiyerkod);//plasiyerkod => kullanıcı kodu
            bool donencevap = false;
            int ambarno = 0;
            string muhasebefisgruptakip = "";
            // The group key differs for customers whose ACCEPTEINV flag reads "1", so such orders
            // get the "_ef_" prefix before the user code.
            if (sqlsorgularım.sqloku_hata_dondermeyen("ACCEPTEINV", "LG_" + FormMenu.SirketNo + "_CLCARD", " CODE='" + SqlMetni(carikod) + "'") == "1")
            {
                muhasebefisgruptakip = "MOBİL_ef_" + plasiyerkod;
            }
            else
            {
                muhasebefisgruptakip = "MOBİL_" + plasiyerkod;
            }
            // The warehouse comes either from one fixed setting or from the user's AKTARIMDEPO
            // column. A value that does not convert to an integer shows a message and returns
            // before any order is created.
            if (FormMenu.AktarimDepoSabit)
            {
                try
                {
                    ambarno = Convert.ToInt32(FormMenu.AktarimDepo);
                }
                catch
                {
                    messageboxlarım.hata_mesaj("Aktarım Deposu Tanımlanmamış!", "Eksik Parametre Tanımı!");
                    return;
                }
                
                // In this branch the special code from textEditOzelKod is sent and a failed call
                // shows the error details the logo object exposes.
                if (logo.satis_siparis_ekle_birimli(sipno,muhasebefisgruptakip, tarih,textEditOzelKod.Text,
                    carikod,plasiyerkod, ambarno, 0, 0, aciklama,dt_stok, FormMenu.AktarimRezerve, 
                    FormMenu.LogoSiparisAktarimDurumu,teslimcari,genelisk1,genelisk2,textEditLogoMuhasebeKodu1.Text,
                    textEditLogoMuhasebeKodu8.Text,textEditLogoMuhasebeKodu18.Text))
                {
                    donencevap = true;
                }
                else
                {
                    messageboxlarım.hata_mesaj("Hata Oluştu ! Detay " + logo.donen_bilgi_hata + " " + logo.donene_satir_hatasi, "Hata Oluştu !");
                }
            }
            else
            {
                try
                {
                    ambarno = Convert.ToInt32(sqlsorgularım.sqloku_hata_dondermeyen(" TOP 1 AKTARIMDEPO", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_KULLANICI", "KODU LIKE '" + SqlMetni(plasiyerkod) + "'"));
                }
                catch
                {
                    messageboxlarım.hata_mesaj("Kullanıcı Aktarım Deposu Tanımlanmamış!", "Eksik Parametre Tanımı!");
                    return;
                }
                
                // This branch sends an empty special code.
                if (logo.satis_siparis_ekle_birimli(sipno, muhasebefisgruptakip, tarih, "", carikod, plasiyerkod, ambarno, 0, 0, aciklama,dt_stok,
                    FormMenu.AktarimRezerve, FormMenu.LogoSiparisAktarimDurumu,teslimcari,genelisk1,genelisk2,textEditLogoMuhasebeKodu1.Text,
                    textEditLogoMuhasebeKodu8.Text,textEditLogoMuhasebeKodu18.Text))
                {
                    donencevap = true;
                }
            }
            // Reached only when the logo call reported success.
            if (donencevap)
            {
                listBoxControl1.Items.Add(sipno + " No lu Sipariş Aktarıldı.");
                

                SqlCommand aktarimsonrasigtkguncelle = new SqlCommand();
                // Marks the source header as transferred and records the order number, the Windows
                // account running the program and the time; fisid must hold an integer here, since
                // it is converted with Convert.ToInt32 for the ID key.
                aktarimsonrasigtkguncelle.CommandText = "UPDATE " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS SET NETSISFISNO=@P1,NETSISAKTARIMYAPAN=@P3,NETSISAKTARIMZAMAN=@P4,NETSISAKTARIM=1  WHERE ID=@P2  ";
                aktarimsonrasigtkguncelle.Parameters.Add("@P1", SqlDbType.VarChar).Value = sipno;
                aktarimsonrasigtkguncelle.Parameters.Add("@P2", SqlDbType.Int).Value = Convert.ToInt32(fisid);
                aktarimsonrasigtkguncelle.Parameters.Add("@P3", SqlDbType.VarChar).Value = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
                aktarimsonrasigtkguncelle.Parameters.Add("@P4", SqlDbType.DateTime).Value = DateTime.Now;
                // Advancing the number only after the header is marked keeps the counter in step
                // with the orders recorded as transferred.
                if (sqlsorgularım.sqlkomutcalistir_komut_nesne_islem_durumu(aktarimsonrasigtkguncelle,true))
                {
                    siparisnoartir(plasiyerkod);
                }
                if (FormMenu.AktarimRezerve) 
                {
                    SqlCommand rezerveyigtkguncelle = new SqlCommand();
                    // With reservation on, every line of the order fiche with TRCODE=1 and the new
                    // number gets its reserved amount set equal to its ordered amount.
                    rezerveyigtkguncelle.CommandText ="UPDATE LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_ORFLINE SET RESERVEAMOUNT=AMOUNT  WHERE ORDFICHEREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_ORFICHE WHERE TRCODE=1 AND FICHENO=@P1)    ";
                    rezerveyigtkguncelle.Parameters.Add("@P1", SqlDbType.VarChar).Value = sipno;
                    sqlsorgularım.sqlkomutcalistir_komut_nesne_islem_durumu(rezerveyigtkguncelle,true);
                }
            }
        }
        /// <summary>
        /// Builds a TXmlSiparis with one SiparisKalem per order line and queues it through
        /// Logoxml.Ekle_AktarilacakSatisSiparisi. Accounts, VAT rates, payment codes and missing
        /// prices are looked up per line from the LG_ tables. siparisno is only used to form the
        /// document number.
        /// </summary>
        private  void LogoAktarXmlEkle(string fisid, DateTime tarih, string carikod, string teslimcari, string plasiyerkod, string aciklama,string siparisno)
        {

            if (FormMenu.SiparislerAktarimTarihineKayit)
            {
                tarih = System.DateTime.Now;
            }
            TXmlSiparis eklenecekdegerler=new TXmlSiparis();
            DataTable dt_stok = new DataTable();
            string sqlstr;
            sqlstr = "";
            if (FormMenu.AnaBrmUZerindenAktarim)
            {
                if (FormMenu.ProjeKodu == "Deresal")
                {
                    sqlstr += " SELECT STOKKOD,(MIKTAR*CARPAN),(BRMFIYAT/CARPAN),VADEGUN,ISK1,ISK2,ISK3,ISK4,ISK5,";
                    // Here the unit is chosen by comparing the item's SPECODE with LIKE against a
                    // single literal instead of the configured list.
                    sqlstr += "(CASE WHEN  (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE CODE=DET.STOKKOD ) LIKE '020' THEN  ( SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=(SELECT TOP 1 UNITLINEREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=2 AND ITEMREF=(select LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE CODE=DET.STOKKOD) ORDER BY RECSTATUS DESC))  ELSE ( SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=(SELECT TOP 1 UNITLINEREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=1 AND ITEMREF=(select LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE CODE=DET.STOKKOD) ORDER BY RECSTATUS DESC)) END )";
                    sqlstr += ",1,1  FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY DET WHERE FISID LIKE'" + SqlMetni(fisid) + "'  AND  ISNULL([SILINDI],0)=0";
                }
                else
                {
                    // The loop below reads columns by position, so this order matters: 0 stock, 1
                    // quantity, 2 price, 3 VADEGUN, 4–9 ISK1–ISK6, 10 unit code, 11 unit order, 12
                    // factor.
                    sqlstr += " SELECT STOKKOD,(MIKTAR*CARPAN),(BRMFIYAT/CARPAN),VADEGUN,ISK1,ISK2,ISK3,ISK4,ISK5,ISK6,";
                    sqlstr += "( SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=(SELECT TOP 1 UNITLINEREF FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=1 AND ITEMREF=(select LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE CODE=DET.STOKKOD) ORDER BY RECSTATUS DESC) )";
                    sqlstr += ",1,1  FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY DET WHERE FISID LIKE'" + SqlMetni(fisid) + "'  AND  ISNULL([SILINDI],0)=0";
                }
            }
            else
            {
                // Raw values; here column 12 carries the real CARPAN, which the loop uses as the
                // second conversion factor.
                sqlstr += " SELECT STOKKOD,MIKTAR,BRMFIYAT,VADEGUN,ISK1,ISK2,ISK3,ISK4,ISK5,ISK6,BRM,BRMSIRA,CARPAN ";
                sqlstr += " FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISDETAY DET WHERE FISID LIKE'" + SqlMetni(fisid) + "'  AND  ISNULL([SILINDI],0)=0 ";
            }
            if (comboBoxEditKalemSiralama.SelectedIndex == 0)
            {
                sqlstr += " ORDER BY ID ";
            }
            else if (comboBoxEditKalemSiralama.SelectedIndex == 1)
            {
                sqlstr += " ORDER BY STOKKOD,ID ";
            }
            else if (comboBoxEditKalemSiralama.SelectedIndex == 2)
            {
                sqlstr += " ORDER BY (select NAME FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE CODE=DET.STOKKOD),ID ";
            }
            Datatable_islem.data_tablo_doldur_sql_d_source_met(dt_stok, sqlstr);
            string sipno = siparisnogetir(plasiyerkod);//plasiyerkod => kullanıcı kodu
            bool donencevap = false;
            int ambarno = 0;
            if (FormMenu.AktarimDepoSabit)
            {
                try
                {
                    ambarno = Convert.ToInt32(FormMenu.AktarimDepo);
                }
                catch
                {
                    messageboxlarım.hata_mesaj("Aktarım Deposu Tanımlanmamış!", "Eksik Parametre Tanımı!");
                    return;
                }
            }
            else
            {
                try
                {
                    ambarno = Convert.ToInt32(sqlsorgularım.sqloku_hata_dondermeyen(" TOP 1 AKTARIMDEPO", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_KULLANICI", "KODU LIKE '" + SqlMetni(plasiyerkod) + "'"));
                }
                catch
                {
                    messageboxlarım.hata_mesaj("Kullanıcı Aktarım Deposu Tanımlanmamış!", "Eksik Parametre Tanımı!");
                    return;
                }
            }
            eklenecekdegerler.Aciklama = aciklama;
            eklenecekdegerler.Ambar = ambarno;
            // When no number is available, one is built from the user code, a dash and the
            // zero-padded fisid passed through stringislem.Sagdan with 10.
            if (sipno == "")
            {
                eklenecekdegerler.SiparisNo = plasiyerkod + "-" + stringislem.Sagdan("0000000000000" + fisid, 10);
            }
            else
            {
                eklenecekdegerler.SiparisNo = sipno;
            }
            // The customer's accounting code is taken through the CRDACREF link with TRCODE=5 and
            // TYP=1 for the card whose CODE is carikod.
            string cariacccode = sqlsorgularım_logo.sqloku_sorgu(" SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=5 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE = '" + SqlMetni(carikod) + "') AND TYP=1)",false);

            eklenecekdegerler.CariHesapMuhasebeKodu = cariacccode;
            eklenecekdegerler.CariKodu = carikod;
            eklenecekdegerler.Durum = FormMenu.LogoSiparisAktarimDurumu;
            eklenecekdegerler.OdemeKodu = FormMenu.LogoFaturaSiparisGenelOdemeKodu;
            eklenecekdegerler.OzelKodu = textEditOzelKod.Text;
            eklenecekdegerler.BelgeNo= "Mobil" + siparisno;
            eklenecekdegerler.Rezerver = FormMenu.AktarimRezerve;
            eklenecekdegerler.StKodu=plasiyerkod;
            eklenecekdegerler.Tarih = tarih;
            eklenecekdegerler.ToplamTutar = 0d;
            eklenecekdegerler.GenelVade = FormMenu.LogoFaturaSiparisGenelOdemeKodu;
            // For this project the general payment term is switched when the first line's item
            // STGRPCODE matches; this reads Rows[0], so the order needs at least one line.
            if (FormMenu.ProjeKodu == "Şekerciler")
            {
                if(sqlsorgularım_logo.sqloku_sorgu("SELECT STGRPCODE FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + SqlMetni(dt_stok.Rows[0][0].ToString()) + "'", false)== "91")
                {
                    eklenecekdegerler.GenelVade = "21";
                }
                
            }
           
            foreach (DataRow dr in dt_stok.Rows)
            {
                SiparisKalem eklenecekdegerlerkalem = new SiparisKalem();
                eklenecekdegerlerkalem.MalzemeKodu = dr[0].ToString();
                eklenecekdegerlerkalem.KdvOrani =Convert.ToDouble( sqlsorgularım_logo.sqloku_sorgu("SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + SqlMetni(eklenecekdegerlerkalem.MalzemeKodu) + "'", false));

                string muhasebehesabi = "600.01.018";
                // The sales account is the first account linked to the item card with TYP = 3.
                muhasebehesabi = sqlsorgularım_logo.sqloku_sorgu("SELECT  TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT TOP 1 ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + SqlMetni(eklenecekdegerlerkalem.MalzemeKodu) + "')  AND TYP = 3 )", false);

                string muhasebekdvhesabi = "391.01.018";
                // The VAT account is found through ACCCODES entries with MODNR=41 whose VATRATE
                // equals the item's VAT.
                muhasebekdvhesabi = sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN( SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_ACCCODES  WHERE  VATRATE=(SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + SqlMetni(eklenecekdegerlerkalem.MalzemeKodu) + "') AND MODNR=41)", false);

                eklenecekdegerlerkalem.MalzemeMuhasebeHesabi = muhasebehesabi;
                 eklenecekdegerlerkalem.MalzemeKdvHesabi= muhasebekdvhesabi;

                // VADEGUN from the line is used as the payment code. When it is empty, the item's
                // payment plan code is used, and "0" when that is empty too.
                string plasiyerodemekodu =dr[3].ToString();
                if (dr[3].ToString() == "")
                {
                    plasiyerodemekodu = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_PAYPLANS WHERE LOGICALREF=(SELECT PAYMENTREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE'" + SqlMetni(eklenecekdegerlerkalem.MalzemeKodu) + "')", false);
                    if (plasiyerodemekodu == "")
                    {
                        plasiyerodemekodu = "0";
                    }
                }
                // Stays 1 when column 12 cannot be converted; in main-unit mode that column is
                // already the constant 1.
                double carpan = 1d;
                try
                {
                    carpan = Convert.ToDouble(dr[12]);
                }
                catch
                {
                }
                double miktar = 0;
                miktar = Convert.ToDouble(dr[1]);
                // A zero quantity is reported to the user but still sent, as quantity 1.
                if (miktar == 0)
                {
                    MessageBox.Show(sipno + "  Nolu Siparişte Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!", "Miktar Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    miktar = 1;
                }
                // This project sends lines without a payment code.
                if (FormMenu.ProjeKodu != "Şekerciler")
                {
                    eklenecekdegerlerkalem.SatirOdemeKodu = plasiyerodemekodu;
                }
                else
                {
                    eklenecekdegerlerkalem.SatirOdemeKodu = "";
                }
                eklenecekdegerlerkalem.Cevrim1 = 1;
                eklenecekdegerlerkalem.Cevrim2 = carpan;
                eklenecekdegerlerkalem.Miktar = miktar;
                double urunfiyat = Convert.ToDouble(dr[2]);
                // A zero price is replaced by the customer's price-list entry valid on the order
                // date (style 103 dd-mm-yyyy), scaled by the factor: list price 10 with carpan 12
                // gives 120.
                if (urunfiyat == 0)
                {
                    urunfiyat = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 PRICE FROM LG_" + mytype_logo.Sirketno + "_PRCLIST WHERE (BEGDATE <= CONVERT(dateTime, '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND  (ENDDATE >= CONVERT(dateTime,  '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND PTYPE=2 AND ACTIVE=0 AND  CLIENTCODE LIKE '" + SqlMetni(carikod) + "' AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + SqlMetni(eklenecekdegerlerkalem.MalzemeKodu) + "')", false));
                    urunfiyat = urunfiyat * carpan;
                }
                eklenecekdegerlerkalem.Fiyat = urunfiyat;
                eklenecekdegerlerkalem.Isk1 = Convert.ToDouble(dr[4]);
                eklenecekdegerlerkalem.Isk2 = Convert.ToDouble(dr[5]);
                eklenecekdegerlerkalem.Isk3 = Convert.ToDouble(dr[6]);
                eklenecekdegerlerkalem.Isk4 = Convert.ToDouble(dr[7]);
                eklenecekdegerlerkalem.Isk5 = Convert.ToDouble(dr[8]);
                eklenecekdegerlerkalem.Isk6 = Convert.ToDouble(dr[9]);
                // Each line inherits the header's warehouse and the user code.
                eklenecekdegerlerkalem.Ambar = eklenecekdegerler.Ambar;
                eklenecekdegerlerkalem.Stkod= plasiyerkod;
                eklenecekdegerlerkalem.Birimkodu = dr[10].ToString();
                eklenecekdegerlerkalem.Aciklama = "";
                eklenecekdegerler.Kalemler.Add(eklenecekdegerlerkalem);

            }
            // Adds the order to Logoxml's queue; Logoxml.Dosyayol is then stored with the order
            // number on the source header.
            Logoxml.Ekle_AktarilacakSatisSiparisi(eklenecekdegerler);
            donencevap = true;
            if (donencevap)
            {
                listBoxControl1.Items.Add(sipno + " No lu Sipariş Aktarıldı.");


                SqlCommand aktarimsonrasigtkguncelle = new SqlCommand();
                aktarimsonrasigtkguncelle.CommandText = "UPDATE " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS SET NETSISFISNO=@P1,NETSISAKTARIMYAPAN=@P3,NETSISAKTARIMZAMAN=@P4,NETSISAKTARIM=1  WHERE ID=@P2  ";
                // Stored as the number followed by the Logoxml file path in parentheses, e.g. "S1
                // ( path )".
                aktarimsonrasigtkguncelle.Parameters.Add("@P1", SqlDbType.VarChar).Value = sipno + " ( "+ Logoxml.Dosyayol + " )";
                aktarimsonrasigtkguncelle.Parameters.Add("@P2", SqlDbType.Int).Value = Convert.ToInt32(fisid);
                aktarimsonrasigtkguncelle.Parameters.Add("@P3", SqlDbType.VarChar).Value = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
                aktarimsonrasigtkguncelle.Parameters.Add("@P4", SqlDbType.DateTime).Value = DateTime.Now;
                // As in LogoAktar, the number is advanced only when the header update succeeds.
                if (sqlsorgularım.sqlkomutcalistir_komut_nesne_islem_durumu(aktarimsonrasigtkguncelle, true))
                {
                    siparisnoartir(plasiyerkod);
                }
            }
        }
    }
}
