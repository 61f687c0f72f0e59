/*
 * Lists customer accounts with their balance, risk limit and open cheque, note and dispatch
 * totals, shows them in gridControl1, and can write recomputed risk totals back to the CLRNUMS
 * table. Raporla builds one SELECT with a correlated subquery per column, optionally narrows it
 * with the text filter, loads it into a DataTable and appends a computed Kalan Risk column before
 * binding. simpleButton1_Click reads Bakiye, Cek Riski and Senet Riski back from the grid rows, so
 * it writes whatever the last listing produced. The remaining handlers export, preview or print
 * the grid.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace LanneDex.Tools
{
    public partial class FormLogoRiskOnarim : Form
    {
        public FormLogoRiskOnarim()
        {
            InitializeComponent();
        }

        private void simpleButtonRaporla_Click(object sender, EventArgs e)
        {
            Raporla();
        }

        /// <summary>
        /// Rebuilds the listing from scratch on each call. FormMenu.SirketNo and FormMenu.BolumNo
        /// are spliced into every table name, so a table reads as LG_{SirketNo}_{BolumNo}_CLRNUMS,
        /// or LG_{SirketNo}_CLCARD for the card table.
        /// </summary>
        private void Raporla()
        {
            // BackUpType is fixed to "2", so only the ACCRISKLIMIT branch runs. It sums the limits
            // of active cards that share the outer row's CODE. The other branches use RISKLIMIT or
            // go through PARENTCLREF, and any other value gives a limit of 0.
            string BackUpType = "2";
            DataTable m_DataTable1 = new DataTable();
            string asetdeger33 = "";
            asetdeger33 = " SELECT  [Kodu]=CODE,[Ünvanı]=DEFINITION_, ";
            // Bakiye sums DEBIT-CREDIT over GNTOTCL rows with TOTTYP 1 whose card is active, has
            // CARDTYPE 3 and has the same CODE as the outer alias CARI.
            asetdeger33 = asetdeger33 + "[Bakiye]=(SELECT SUM(GNCLTOT.DEBIT-GNCLTOT.CREDIT) FROM LG_" + FormMenu.SirketNo + "_CLCARD CLNTC WITH(NOLOCK) , LV_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_GNTOTCL GNCLTOT WITH(NOLOCK)  WHERE  (GNCLTOT.TOTTYP = 1)  AND (GNCLTOT.CARDREF = CLNTC.LOGICALREF) AND  ";
            asetdeger33 += "CLNTC.CARDTYPE=3 AND CLNTC.ACTIVE=0 AND  CLNTC.CODE=CARI.CODE ),";
            if (BackUpType == "1")
            {
                asetdeger33 = asetdeger33 + "[Risk Limiti]=(SELECT SUM(RISKLIMIT) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CLRNUMS WHERE CLCARDREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE   ACTIVE=0  ";
                asetdeger33 += "AND CODE=CARI.CODE)), ";
            }
            else if (BackUpType == "2")
            {
                asetdeger33 = asetdeger33 + "[Risk Limiti]=(SELECT SUM(ACCRISKLIMIT) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CLRNUMS WHERE CLCARDREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE  ACTIVE=0  ";
                asetdeger33 += "AND CODE=CARI.CODE)), ";
            }
            else if (BackUpType == "3")
                asetdeger33 = asetdeger33 + "[Risk Limiti]=(SELECT SUM(RISKLIMIT) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CLRNUMS WHERE CLCARDREF IN (CARI.PARENTCLREF)),";
            else if (BackUpType == "4")
                asetdeger33 = asetdeger33 + "[Risk Limiti]=(SELECT SUM(ACCRISKLIMIT) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CLRNUMS WHERE CLCARDREF IN (CARI.PARENTCLREF)),";
            else
                asetdeger33 += "[Risk Limiti]=0,";

            // Cek Riski sums AMOUNT of CSCARD rows with DOC 1 and the listed CURRSTAT values whose
            // LOGICALREF appears in CSTRANS for this account. Kendi and Ciro add CIRO=0 and CIRO=1
            // to the same conditions, so their rows are subsets of the Cek Riski rows. Senet Riski
            // uses DOC 2 with a wider status list.
            asetdeger33 = asetdeger33 + "[Cek Riski]=(select  SUM(AMOUNT) from LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CSCARD WHERE DOC=1 AND CURRSTAT IN(4,2,1,11) AND ";
            asetdeger33 = asetdeger33 + "LOGICALREF IN(SELECT CSREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CSTRANS WHERE CARDREF=CARI.LOGICALREF )),";
            asetdeger33 = asetdeger33 + "[Kendi Cek Riski]=(select  SUM(AMOUNT) from LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CSCARD WHERE DOC=1 AND CURRSTAT IN(4,2,1,11) AND CIRO=0 AND ";
            asetdeger33 = asetdeger33 + "LOGICALREF IN(SELECT CSREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CSTRANS WHERE CARDREF=CARI.LOGICALREF )),";
            asetdeger33 = asetdeger33 + "[Ciro Cek Riski]=(select  SUM(AMOUNT) from LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CSCARD WHERE DOC=1 AND CURRSTAT IN(4,2,1,11) AND CIRO=1 AND ";
            asetdeger33 = asetdeger33 + "LOGICALREF IN(SELECT CSREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CSTRANS WHERE CARDREF=CARI.LOGICALREF )),";
            asetdeger33 = asetdeger33 + "[Senet Riski]=(select  SUM(AMOUNT)  from LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CSCARD WHERE DOC=2 AND CURRSTAT IN(4,1,2,5,11) AND ";
            asetdeger33 = asetdeger33 + "LOGICALREF IN(SELECT CSREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CSTRANS WHERE CARDREF=CARI.LOGICALREF)),  ";
            // Adds net totals of uncancelled, unbilled STFICHE rows with TRCODE 8, 3 or 7, and
            // negates TRCODE 3. For example, a TRCODE 8 slip of 500 and a TRCODE 3 slip of 200
            // give 300.
            asetdeger33 = asetdeger33 + "[Irsaliye Riski]=(select  SUM(CASE WHEN TRCODE=3 THEN NETTOTAL*-1 ELSE NETTOTAL END )  from LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WHERE CANCELLED=0 AND  TRCODE IN (8,3,7)  AND BILLED=0 AND CLIENTREF=CARI.LOGICALREF   )  ";
            // Only active cards are listed. Every subquery above is correlated through the alias
            // CARI, so that alias must stay as it is.
            asetdeger33 = asetdeger33 + " FROM  LG_" + FormMenu.SirketNo + "_CLCARD CARI WHERE  ACTIVE=0 ";


            // The same pattern is matched with LIKE against the code, the title and five
            // special-code fields. Single quotes are doubled, and wildcards are not added, so the
            // user types them, e.g. 120% for codes starting with 120.
            if (textEdit1.Text != "")
            {
                string filtre = textEdit1.Text.Replace("'", "''");
                asetdeger33 = asetdeger33 + " AND (CODE LIKE '" + filtre + "' OR DEFINITION_  LIKE '" + filtre + "' OR SPECODE  LIKE'" + filtre + "'OR SPECODE2 LIKE '" + filtre + "' OR SPECODE3 LIKE'" + filtre + "' OR SPECODE4 LIKE'" + filtre + "'OR SPECODE5 LIKE'" + filtre + "'    )";
            }
            asetdeger33 += " ORDER BY CODE ";

            // Clearing the columns lets the grid generate new ones from the new table. The
            // index-based formatting at the end depends on the SELECT column order.
            this.gridView1.Columns.Clear();
            // When TicariProgramLogoTuru is below 3, every LV_ prefix becomes LG_, so Bakiye reads
            // the GNTOTCL table instead of the LV_ object.
            if (FormMenu.TicariProgramLogoTuru < 3)
            {
                asetdeger33 = asetdeger33.Replace("LV_", "LG_");
            }
            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(m_DataTable1, asetdeger33);

            // Added after the query columns, so Kalan Risk comes last at index 9, after the nine
            // selected columns at 0 to 8.
            m_DataTable1.Columns.Add("Kalan Risk", typeof(double));

            // Kalan Risk = Risk Limiti - Bakiye - Cek Riski - Senet Riski - Irsaliye Riski. Each
            // term has its own try, so a NULL sum, whose text is empty and fails to convert,
            // counts as 0. Example: limit 10000, balance 4000, cheques 1500, no notes and dispatch
            // 300 gives 4200. The Kendi and Ciro columns are not subtracted because their rows are
            // already inside Cek Riski.
            for (int i = 0; i < m_DataTable1.Rows.Count; i++)
            {
                double sonuc = 0;
                try
                {
                    sonuc = sonuc + Convert.ToDouble(m_DataTable1.Rows[i]["Risk Limiti"].ToString());
                }
                catch { }
                try
                {
                    sonuc = sonuc - Convert.ToDouble(m_DataTable1.Rows[i]["Bakiye"].ToString());
                }
                catch { }
                try
                {
                    sonuc = sonuc - Convert.ToDouble(m_DataTable1.Rows[i]["Cek Riski"].ToString());
                }
                catch { }
                try
                {
                    sonuc = sonuc - Convert.ToDouble(m_DataTable1.Rows[i]["Senet Riski"].ToString());
                }
                catch { }
                try
                {
                    sonuc = sonuc - Convert.ToDouble(m_DataTable1.Rows[i]["Irsaliye Riski"].ToString());
                }
                catch { }

                m_DataTable1.Rows[i]["Kalan Risk"] = sonuc;
            }




            this.gridControl1.DataSource = m_DataTable1;

            // Column 1 (Ünvanı) is widened. Columns 2 to 7, Bakiye through Senet Riski, get
            // two-decimal numeric format, while Irsaliye Riski and Kalan Risk keep the default
            // format.
            this.gridView1.Columns[1].Width = 200;
            this.gridView1.Columns[2].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridView1.Columns[2].DisplayFormat.FormatString = "N2";
            this.gridView1.Columns[3].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridView1.Columns[3].DisplayFormat.FormatString = "N2";
            this.gridView1.Columns[4].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridView1.Columns[4].DisplayFormat.FormatString = "N2";
            this.gridView1.Columns[5].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridView1.Columns[5].DisplayFormat.FormatString = "N2";
            this.gridView1.Columns[6].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridView1.Columns[6].DisplayFormat.FormatString = "N2";
            this.gridView1.Columns[7].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridView1.Columns[7].DisplayFormat.FormatString = "N2";

        }

        /// <summary>
        /// Each export handler asks for a path through a SaveFileDialog filtered to one format,
        /// writes the whole grid in that format, and reports any exception from the export as a
        /// cancelled save.
        /// </summary>
        private void navBarItem4_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            SaveFileDialog Sv = new SaveFileDialog();
            Sv.Filter = "Excel Dosyası (2007-2010) (*.xlsx)|*.xlsx";
            Sv.ShowDialog();
            Sv.Title = "Excel Dosyası (2007-2013 Formatı) Olarak Kaydet.";
            if (Sv.FileName != null)
            {
                try
                {
                    this.gridControl1.ExportToXlsx(Sv.FileName);
                }
                catch
                {
                    Kutuphanem.messageboxlarım.hata_mesaj("Dosya Kaydetmesi İptal Edildi.", "Hata Oluştu!");
                }
            }
        }

        /// <summary>
        /// Same flow as the xlsx export, writing the older xls format.
        /// </summary>
        private void navBarItem3_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            SaveFileDialog Sv = new SaveFileDialog();
            Sv.Filter = "Excel Dosyası (2003) (*.xls)|*.xls";
            Sv.ShowDialog();
            Sv.Title = "Excel Dosyası (2003 Ve Öncesi Formatı) Olarak Kaydet.";
            if (Sv.FileName != null)
            {
                try
                {
                    this.gridControl1.ExportToXls(Sv.FileName);
                }
                catch
                {
                    Kutuphanem.messageboxlarım.hata_mesaj("Dosya Kaydetmesi İptal Edildi.", "Hata Oluştu!");
                }
            }
        }

        /// <summary>
        /// Same flow, writing PDF.
        /// </summary>
        private void navBarItem10_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            SaveFileDialog Sv = new SaveFileDialog();
            Sv.Filter = "Pdf Dosyası (Adobe Reader) (*.pdf)|*.pdf";
            Sv.ShowDialog();
            Sv.Title = "Pdf Dosyası (Adobe Reader) Olarak Kaydet.";
            if (Sv.FileName != null)
            {
                try
                {
                    this.gridControl1.ExportToPdf(Sv.FileName);
                }
                catch
                {
                    Kutuphanem.messageboxlarım.hata_mesaj("Dosya Kaydetmesi İptal Edildi.", "Hata Oluştu!");
                }
            }
        }

        /// <summary>
        /// Same flow, writing HTML.
        /// </summary>
        private void navBarItem9_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            SaveFileDialog Sv = new SaveFileDialog();
            Sv.Filter = "Html Dosyası (İnternet Files) (*.html)|*.html";
            Sv.ShowDialog();
            Sv.Title = "Html Dosyası (İnternet Files) Olarak Kaydet.";
            if (Sv.FileName != null)
            {
                try
                {
                    this.gridControl1.ExportToHtml(Sv.FileName);
                }
                catch
                {
                    Kutuphanem.messageboxlarım.hata_mesaj("Dosya Kaydetmesi İptal Edildi.", "Hata Oluştu!");
                }
            }
        }

        /// <summary>
        /// Opens the ribbon print preview of the grid control.
        /// </summary>
        private void navBarItem2_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            this.gridControl1.ShowRibbonPrintPreview();
        }

        /// <summary>
        /// Sends the grid straight to the printer dialog without a preview.
        /// </summary>
        private void navBarItem1_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            this.gridControl1.PrintDialog();
        }

        /// <summary>
        /// Left empty, but the designer subscribes it to Load, so removing it also means removing
        /// that subscription.
        /// </summary>
        private void FormRaporlamaSatisRiskRaporu_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Walks row handles 0 to DataRowCount-1 of the current view and issues one UPDATE per row.
        /// Before any listing the count is 0, so only the completion message appears.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < gridView1.DataRowCount; i++)
            {
                // Rows whose Kodu is empty are skipped. The code is later matched against
                // CLCARD.CODE to find the CLRNUMS row.
                string cari = gridView1.GetRowCellValue(i, "Kodu").ToString();
                if (cari != null && cari != "")
                {
                    // Each amount defaults to 0 when its cell is empty or cannot be parsed, as in
                    // Raporla.
                    double bakiye = 0;
                    try
                    {
                        bakiye = Convert.ToDouble(this.gridView1.GetRowCellValue(i, "Bakiye").ToString());
                    }
                    catch
                    {
                    }

                    double cekri = 0;
                    try
                    {
                        cekri = Convert.ToDouble(this.gridView1.GetRowCellValue(i, "Cek Riski").ToString());
                    }
                    catch
                    {

                    }
                    double senet = 0;
                    try
                    {
                        senet = Convert.ToDouble(this.gridView1.GetRowCellValue(i, "Senet Riski").ToString());
                    }
                    catch
                    {

                    }

                    // Example: balance 4000, cheques 1500 and notes 500 give a RISKTOTAL of 6000.
                    // ACCRISKTOTAL gets 4000, CEK1_DEBIT gets 1500, CEK0_DEBIT is zeroed, and both
                    // CSTCS totals get -1500. The four risk-type flags are set to 1 and both
                    // over-risk flags to 0.
                    double topla = bakiye + cekri + senet;
                    string sorgu = "";
                    sorgu = "UPDATE LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CLRNUMS SET CEK0_DEBIT=0 ,CEK1_DEBIT=@P1 , RISKTOTAL=@P2,ACCRISKTOTAL=@P3,CSTCSRISKTOTAL=@P5*-1 ,CSTCSOWNRISKTOTAL=@P5*-1, ";
                    sorgu = sorgu + "RISKTYPES1=1,RISKTYPES2=1,RISKTYPES3=1,RISKTYPES7=1 ,ORDRISKOVER=0,DESPRISKOVER=0 ";
                    sorgu = sorgu + " WHERE CLCARDREF =(SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE=@P6) ";

                    // Values go in as parameters, while the company and period numbers stay in the
                    // table names.
                    System.Data.SqlClient.SqlCommand mycom = new System.Data.SqlClient.SqlCommand();
                    mycom.CommandText = sorgu;

                    mycom.Parameters.Add("@P1", SqlDbType.Float).Value = cekri;
                    mycom.Parameters.Add("@P2", SqlDbType.Float).Value = topla;
                    mycom.Parameters.Add("@P3", SqlDbType.Float).Value = bakiye;
                    mycom.Parameters.Add("@P4", SqlDbType.Float).Value = cekri;
                    mycom.Parameters.Add("@P5", SqlDbType.Float).Value = cekri;
                    mycom.Parameters.Add("@P6", SqlDbType.NVarChar).Value = cari;
                    Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne(mycom, true);

                }
            }

            // Shown once after the loop, whatever number of rows was updated.
            FormMesaj.ShowBox("Güncelleme Tamamlandı.", "İşlem Başarılı!", 3, FormMesaj.MesajTuru.Ok);

        }

        /// <summary>
        /// The Yazdır button previews through the view rather than through the grid control.
        /// </summary>
        private void simpleButtonBaskiOnizleme_Click(object sender, EventArgs e)
        {
            this.gridView1.ShowRibbonPrintPreview();
        }
    }
}
