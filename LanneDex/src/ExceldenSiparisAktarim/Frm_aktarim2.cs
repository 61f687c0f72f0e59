/*
 * Reads order workbooks from a user-chosen folder, lists each one whose configured store cell has
 * a value, previews its lines, and transfers it either straight into the accounting system or into
 * a staging pool database. Frm_aktarim_Load has to run first: it sets the ini path, opens the
 * connections and fills the Param fields that klasorlistele, detay_okuYeni and aktar all use as
 * cell addresses and column lists. aktar maps each sheet product code through a mapping table to
 * an accounting item code and builds a line table with fixed column positions. It then posts that
 * table or pools it, and on success copies the workbook to an archive folder, deletes it and
 * removes its list row. The two transfer modes differ only in how btn_aktar_Click picks rows: the
 * current row, or a walk over the grid. Messages collected in listView1 are written to a log file
 * when the form closes.
 */
using Kutuphanem;
using SellaRix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LanneDex.ExceldenSiparisAktarim
{
    /// <summary>
    /// Order intake form: lists order workbooks in a folder, previews their lines, and transfers
    /// them. The ini file holds the cell and column parameters.
    /// </summary>
    public class Frm_aktarim2 : Form
    {
        lobjectsdll d = new lobjectsdll();
        /// <summary>
        /// Every ini read and write in this form goes through this object, so its path must be set
        /// in Frm_aktarim_Load before any of them run.
        /// </summary>
        IniFile dosya_in = new IniFile();

        /// <summary>
        /// Set from the folder dialog and read by klasorlistele; being static, the last chosen
        /// folder is visible through the class rather than the instance.
        /// </summary>
        public static string siparis_klasor_yol;
        /// <summary>
        /// Overwritten with each file path while klasorlistele scans, so after a scan it holds the
        /// last file examined.
        /// </summary>
        public static string siparis_dosya_yol;
        public static int sheet_no;

        /// <summary>
        /// Both codes are reloaded from the ini inside aktar before they are used for price lookup,
        /// the pool query or posting.
        /// </summary>
        public static string Pazkod;
        public static string Carikod;

        /// <summary>
        /// These parameters are filled once in Frm_aktarim_Load from the ini-backed text boxes.
        /// ParamKalemBaslangici is the first line row, the three strings are cell addresses, and
        /// Paramsutunlar lists the sheet columns to read, in the order later code expects.
        /// </summary>
        private int ParamKalemBaslangici;
        private string ParammagazAlani;
        private string ParamTarihAlan;
        private string ParamSiparisNo;
        private int[] Paramsutunlar;
        private DataGridView dataGrid_liste;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3;
        private DataGridView dataGrid_detay;
        private GroupBox groupBox1;
        private TextBox textBox_yol;
        private Button btn_yol;
        private Label label1;
        private GroupBox groupBox2;
        private RadioButton radioBtn_oto;
        private RadioButton radioBtn_manual;
        private Button btn_aktar;
        private FolderBrowserDialog folderBrowserDialog1;
        private DataGridViewTextBoxColumn siptarih;
        private DataGridViewTextBoxColumn sipno;
        private DataGridViewTextBoxColumn sbad;
        private DataGridViewTextBoxColumn dosyaad;
        private DataGridViewTextBoxColumn dosyayol;
        private ListView listView1;
        private ColumnHeader column_1_log;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem otamatikAktarToolStripMenuItem;
        private ToolStripMenuItem manualAktarToolStripMenuItem;
        private ToolStripMenuItem yenileToolStripMenuItem;
        private GroupBox groupBox3;
        private CheckBox checkBoxLogoFiyat;
        private GroupBox groupBox4;
        private Button buttonKaydet;
        private TextBox textBoxUrunKalemparametre;
        private TextBox textBoxKalembaslangici;
        private TextBox textBoxTarih;
        private Label label6;
        private Label label5;
        private Label label4;
        private TextBox textBoxSiparisNo;
        private Label label3;
        private TextBox textBoxMagaza;
        private Label label2;
        private CheckBox checkBoxHavuzaAktar;
        private ComboBox comboBoxHavuzTuru;
        private System.ComponentModel.IContainer components = null;

        public Frm_aktarim2()
        {
            InitializeComponent();
        }

        private void Frm_aktarim_Load(object sender, EventArgs e)
        {
            // Manual mode is the default, so the Aktar button transfers only the selected row
            // until the user switches.
            radioBtn_manual.Checked = true;

            d.bolum = 0;
            d.isyeri = 0;
            // The accounting connection is opened once per form load, with the menu's user,
            // password and company number.
            d.baglanti_kurma(FormMenu.TicariProgramKullanici, FormMenu.TicariProgramSifre, Convert.ToInt32(mytype_logo.Sirketno), false);

            // The path has to be assigned before the IniReadValue calls below, which all read the
            // same file.
            dosya_in.path = FormMenu.inifile_path;
            string sifre = dosya_in.IniReadValue("SiparisAktarimdiger_ayar", "veritabansifre");
            string veriyol = dosya_in.IniReadValue("SiparisAktarimdiger_ayar", "veritabanyol");
            // The database path and password come from the SiparisAktarimdiger_ayar section and
            // are applied before any order is read.
            mytype.oledbbaglantiayarla(veriyol, sifre);

            //Parametrelendirme ile ürün kolonlarını belirlemek için eklendi.
            textBoxKalembaslangici.Text = dosya_in.IniReadValue("Siparisparam2", "kalembaslangic");
            textBoxMagaza.Text = dosya_in.IniReadValue("Siparisparam2", "magaza");
            textBoxSiparisNo.Text = dosya_in.IniReadValue("Siparisparam2", "siparisno");
            textBoxTarih.Text = dosya_in.IniReadValue("Siparisparam2", "tarih");
            textBoxUrunKalemparametre.Text = dosya_in.IniReadValue("Siparisparam2", "kalempar");
            // An empty or non-numeric start row leaves ParamKalemBaslangici at 0.
            try
            { ParamKalemBaslangici = Convert.ToInt32(textBoxKalembaslangici.Text); }
            catch { }
            // These three only copy text box strings, so an empty ini key gives an empty cell
            // address to every later Excel_Oku_tek_hucre call.
            try
            {
                ParammagazAlani = textBoxMagaza.Text;
            }
            catch { }
            try
            {
                ParamTarihAlan = textBoxTarih.Text;
            }
            catch
            {


            }
            try
            {
                ParamSiparisNo = textBoxSiparisNo.Text;
            }
            catch
            {


            }
            try
            {
                // Example: "1,2,5,7" gives {1,2,5,7}. int.Parse accepts surrounding spaces. One
                // bad entry leaves Paramsutunlar without a value.
                List<int> srt = new List<int>(Array.ConvertAll(textBoxUrunKalemparametre.Text.Split(','), int.Parse));
                Paramsutunlar = srt.ToArray();
            }
            catch
            {

            }
        }

        private void btn_yol_Click(object sender, EventArgs e)
        {
            // The dialog result is not checked. On cancel, SelectedPath keeps its previous value,
            // the designer's starting folder at first, and the list is rebuilt from that folder.
            folderBrowserDialog1.ShowDialog();
            textBox_yol.Text = folderBrowserDialog1.SelectedPath;
            siparis_klasor_yol = folderBrowserDialog1.SelectedPath;
            klasorlistele();


        }

        private void btn_aktar_Click(object sender, EventArgs e)
        {
            string dosyayol;
            // Manual mode transfers one row. Automatic mode keeps calling aktar on whatever row is
            // current until nothing changes.
            if (radioBtn_manual.Checked == true)
            {
                // Cells[0] is null on the grid's blank new-entry row, which has no file path.
                if (dataGrid_liste.CurrentRow.Cells[0].Value != null)
                {
                    dosyayol = (dataGrid_liste.CurrentRow.Cells[4].Value).ToString();
                    aktar(dosyayol, dataGrid_liste.CurrentRow.Index, dataGrid_liste, checkBoxHavuzaAktar.Checked);
                }

            }
            else
            {
                // Each successful transfer removes its grid row, so the loop always works on
                // CurrentRow, not on index i. Twice the row count caps the number of attempts.
                for (int i = 0; i < (dataGrid_liste.Rows.Count * 2); i++)
                {
                    if (dataGrid_liste.CurrentRow.Cells[0].Value != null)
                    {
                        dosyayol = (dataGrid_liste.CurrentRow.Cells[4].Value).ToString();
                        // The count is taken before the call. If aktar leaves it unchanged, the
                        // file was skipped, failed or stopped, and the loop ends instead of
                        // retrying the same row forever.
                        int satirsayisi = dataGrid_liste.Rows.Count;
                        aktar(dosyayol, dataGrid_liste.CurrentRow.Index, dataGrid_liste, checkBoxHavuzaAktar.Checked);
                        // IsDisposed covers the path where aktar closes this form before it opens
                        // the matching form.
                        if (this.IsDisposed || dataGrid_liste.Rows.Count == satirsayisi)
                        {
                            break;
                        }
                    }
                    else
                    {
                        if (dataGrid_liste.RowCount != 0)
                        {
                            // A row with a null first cell, such as the grid's blank new-entry
                            // row, is skipped by moving the selection up one row. The i-- keeps
                            // that move from using up an attempt.
                            dataGrid_liste.CurrentCell = dataGrid_liste.Rows[dataGrid_liste.CurrentRow.Index - 1].Cells[0];

                            i--;
                        }
                        else
                        {
                            break;
                        }

                    }

                }

            }


        }
        /// <summary>
        /// Reads one order workbook, maps each line to an accounting item, and either posts the
        /// order or adds it to the staging pool. On success the file is archived and its grid row
        /// removed. An unmatched item can end the run and open the matching form.
        /// </summary>
        private void aktar(string DosyaYol, int datagrid_satir_index, DataGridView dtgrid, bool havuzaaktar)
        {
            // Today's date is used both for the price lookup and as the order date passed on.
            DateTime tarih1 = DateTime.Today;

            // Placeholder until the order number cell is read after the line loop.
            string siparisno = "No_Data";
            string dageraciklama = "";
            double birim_f = 0;
            int vade = 0;

            // The workbook is closed again on the empty order number path and before archiving.
            excel_islem.excel_dosya_ac(DosyaYol);
            // Later code reads the result by position: 0 product code, 1 name, 2 quantity, 4 unit
            // price, 5 to 8 discounts. The order of Paramsutunlar must produce exactly these
            // positions.
            DataTable dt = excel_islem.Excel_Oku_belli_sutun_otosatirson(DosyaYol, 1, Paramsutunlar, 0, ParamKalemBaslangici, 500);


            // dt gets an extra vade column that holds each line's payment plan code during the
            // loop.
            dt.Columns.Add("vade");
            // dt2 collects only lines that were matched to an item. Its columns are code,
            // quantity, price, payment plan and five discounts, with Double types for the numbers.
            DataTable dt2 = new DataTable();
            dt2.Columns.Add("malkod");
            dt2.Columns.Add("topmik", Type.GetType("System.Double"));
            dt2.Columns.Add("birfiy", Type.GetType("System.Double"));
            dt2.Columns.Add("vade");
            dt2.Columns.Add("isk1", Type.GetType("System.Double"));
            dt2.Columns.Add("isk2", Type.GetType("System.Double"));
            dt2.Columns.Add("isk3", Type.GetType("System.Double"));
            dt2.Columns.Add("isk4", Type.GetType("System.Double"));
            dt2.Columns.Add("isk5", Type.GetType("System.Double"));
            // Read here because the price lookup inside the loop needs the account code.
            Carikod = dosya_in.IniReadValue("SiparisAktarimdiger_ayar", "tanimli_cari2");

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Codes are matched against two mapping columns, with quotes doubled. Under LIKE,
                // any % or _ inside a code still acts as a wildcard.
                string malkod_logoref = oledbsorgularım.oleoku_hata_dondermeyen("mal_logo_logref", "TBL_LOGO_URUN_ESLESTIRME2", "siparis_kod1 like'" + dt.Rows[i][0].ToString().Replace("'", "''") + "'");
                string malkod_logoref1 = oledbsorgularım.oleoku_hata_dondermeyen("mal_logo_logref", "TBL_LOGO_URUN_ESLESTIRME2", "siparis_kod1_1 like'" + dt.Rows[i][0].ToString().Replace("'", "''") + "'");

                // The non-short-circuit & evaluates both sides. Both empty means neither mapping
                // column holds the sheet code.
                if (malkod_logoref == "" & malkod_logoref1 == "")
                {
                    // Yes deletes the line and moves on. No opens the matching form and returns
                    // without posting, so the file stays in the list.
                    if (MessageBox.Show(dt.Rows[i][0] + " Kodlu -  " + dt.Rows[i][1] + " İsimli Malzeme Eşleştirilmemiş.Bu Satırı Yoksayıp Devam Etmek İstiyormusunuz?", "Malzeme Bulunamadı!", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        listView1.Items.Add(DateTime.Now.ToString() + " - " + dt.Rows[i][0] + " Kodlu -  " + dt.Rows[i][1] + " İsimli Malzeme Eşleştirilmemiş.Bu Satırı Yoksayıp Devam Edildi.");
                        // The i-- assumes Delete removes the row from dt.Rows, so the next row
                        // slides into index i.
                        dt.Rows[i].Delete();
                        i--;
                    }
                    else
                    {

                        Frm_malzeme_eslestirme malzemwform = new Frm_malzeme_eslestirme();
                        malzemwform.MdiParent = Form.ActiveForm;
                        malzemwform.Show();
                        return;
                    }

                }
                else
                {
                    // When both mapping columns match, only the first is resolved to the item
                    // CODE, and that one wins below.
                    if (malkod_logoref == "")
                    {

                        // The mapping table stores a LOGICALREF, and this query turns it into the
                        // item CODE from the company's ITEMS table.
                        malkod_logoref1 = sqlsorgularım.sqloku("CODE", "LG_" + FormMenu.SirketNo + "_ITEMS", "LOGICALREF LIKE '" + malkod_logoref1.Replace("'", "''") + "'");


                    }
                    else
                    {

                        malkod_logoref = sqlsorgularım.sqloku("CODE", "LG_" + FormMenu.SirketNo + "_ITEMS", "LOGICALREF LIKE '" + malkod_logoref.Replace("'", "''") + "'");


                    }


                    // Both empty here means a mapping exists but its reference has no item in the
                    // accounting system.
                    if (malkod_logoref1 == "" & malkod_logoref == "")
                    {
                        if (MessageBox.Show(dt.Rows[i][0] + " Kodlu -  " + dt.Rows[i][1] + " İsimli Malzeme Logoda Bulunamadı.Bu Satırı Yoksayıp Devam Etmek İstiyormusunuz?", "Malzeme Bulunamadı!", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            listView1.Items.Add(DateTime.Now.ToString() + " - " + dt.Rows[i][0] + " Kodlu -  " + dt.Rows[i][1] + "  İsimli Malzeme Logoda Bulunamadı.Bu Satırı Yoksayılıp Devam Edildi.");
                            dt.Rows[i].Delete();
                            i--;
                            continue;
                        }
                        else
                        {
                            Frm_malzeme_eslestirme malzemwform = new Frm_malzeme_eslestirme();
                            malzemwform.MdiParent = Form.ActiveForm;

                            malzemwform.Show();
                            // Closing the form also writes the log through FormClosing.
                            this.Close();
                            return;
                        }

                    }

                    // Column 0 is replaced with the accounting item code, so the payment plan
                    // query and the price lookup use that code, not the sheet code.
                    if (malkod_logoref == "")
                    {
                        dt.Rows[i][0] = malkod_logoref1;
                    }
                    else
                    {
                        dt.Rows[i][0] = malkod_logoref;
                    }

                    // A non-empty tanimli_vade2 in the ini overrides the payment plan stored on
                    // each item.
                    if (dosya_in.IniReadValue("SiparisAktarimdiger_ayar", "tanimli_vade2") == "")
                    {
                        // The item's payment plan code is fetched through its PAYMENTREF. The
                        // query runs on the item code written into column 0 just above.
                        dt.Rows[i]["vade"] = sqlsorgularım.sqloku_sorgu("SELECT  [KOD]=(SELECT CODE FROM LG_" + FormMenu.SirketNo + "_PAYPLANS WHERE LOGICALREF=IT.PAYMENTREF)   FROM LG_" + FormMenu.SirketNo + "_ITEMS IT WHERE CODE LIKE'" + dt.Rows[i][0].ToString().Replace("'", "''") + "'", false);
                    }
                    else
                    {
                        dt.Rows[i]["vade"] = dosya_in.IniReadValue("SiparisAktarimdiger_ayar", "tanimli_vade2");
                    }


                    try
                    {
                        if (checkBoxLogoFiyat.Checked)
                        {
                            // Carikod is assigned from the ini file before this loop.
                            birim_f = logo_rapor.SatisFiyatiGetir(tarih1, Carikod, dt.Rows[i][0].ToString());

                        }
                        else
                        {
                            // With the checkbox off, the unit price comes from sheet column 4.
                            birim_f = Convert.ToDouble(dt.Rows[i][4]);


                        }
                    }
                    catch
                    {
                        // A failed price lookup or an unreadable price cell gives a price of 0
                        // rather than stopping the order.
                        birim_f = 0;

                    }

                    // Quantity is a double but passes through Int16, so fractions are rounded away
                    // before it is stored.
                    double miktar;
                    try
                    {
                        // Convert.ToInt16 rounds to the nearest even, so 2.5 becomes 2 and 3.5
                        // becomes 4. Anything above 32767, or non-numeric, ends up as 0.
                        miktar = Convert.ToInt16(dt.Rows[i][2]);
                    }
                    catch
                    {
                        miktar = 0;
                    }


                    string urun_kodu;
                    urun_kodu = dt.Rows[i][0].ToString();
                    try
                    {
                        // A payment plan code that isn't numeric falls back to 30 for this line.
                        vade = Convert.ToInt32(dt.Rows[i]["vade"]);
                    }
                    catch
                    {
                        vade = 30;
                    }

                    double iskontoorani1;
                    try
                    {
                        // Sheet columns 5 to 8 carry the four discounts. A non-numeric cell or a
                        // missing column gives 0.
                        iskontoorani1 = Convert.ToDouble(dt.Rows[i][5]);
                    }
                    catch
                    {
                        iskontoorani1 = 0;
                    }


                    double iskontoorani2;
                    try
                    {
                        iskontoorani2 = Convert.ToDouble(dt.Rows[i][6]);
                    }
                    catch
                    {
                        iskontoorani2 = 0;
                    }

                    double iskontoorani3;

                    try
                    {
                        iskontoorani3 = Convert.ToDouble(dt.Rows[i][7]);
                    }
                    catch
                    {
                        iskontoorani3 = 0;
                    }

                    double iskontoorani4;
                    try
                    {
                        iskontoorani4 = Convert.ToDouble(dt.Rows[i][8]);
                    }

                    catch
                    {
                        iskontoorani4 = 0;
                    }


                    // The fifth discount is always 0; no sheet column is read for it.
                    double iskontoorani5 = 0;

                    // Column order here must match what the posting call and the pool loop read by
                    // index.
                    dt2.Rows.Add();
                    // Each field is written to the row just added, addressed as the last row by
                    // index.
                    dt2.Rows[dt2.Rows.Count - 1][0] = urun_kodu;
                    dt2.Rows[dt2.Rows.Count - 1][1] = miktar;
                    dt2.Rows[dt2.Rows.Count - 1][2] = birim_f;
                    dt2.Rows[dt2.Rows.Count - 1][3] = vade;
                    dt2.Rows[dt2.Rows.Count - 1][4] = iskontoorani1;
                    dt2.Rows[dt2.Rows.Count - 1][5] = iskontoorani2;
                    dt2.Rows[dt2.Rows.Count - 1][6] = iskontoorani3;
                    dt2.Rows[dt2.Rows.Count - 1][7] = iskontoorani4;
                    dt2.Rows[dt2.Rows.Count - 1][8] = iskontoorani5;
                }

            }


            // Worked example: a cell of "ABCDE12345678" gives "Ö-12345678", taken from characters
            // 5 to 12. The padding lets cells shorter than 13 characters still yield 8 characters.
            // An empty cell stops the transfer with a message.
            string siparishucre = excel_islem.Excel_Oku_tek_hucre(DosyaYol, 1, ParamSiparisNo);
            if (string.IsNullOrEmpty(siparishucre))
            {
                messageboxlarım.hata_mesaj("Sipariş No Alanı Boş.", "Hata.");
                excel_islem.excel_kapat(false, DosyaYol);
                return;
            }
            siparisno = "Ö-" + (siparishucre + "0000000ERROR").Substring(5, 8);


            // Reset to today for the order date, matching the value used for pricing.
            tarih1 = DateTime.Today;
            // The store cell text becomes the description passed on posting and both the branch
            // and the description of a pool record.
            dageraciklama = excel_islem.Excel_Oku_tek_hucre(DosyaYol, 1, ParammagazAlani);
            // Account and salesperson codes are read fresh from the ini for the header. Pazkod
            // also forms the "MOBİL_" prefixed value passed on posting.
            Carikod = dosya_in.IniReadValue("SiparisAktarimdiger_ayar", "tanimli_cari2");
            Pazkod = dosya_in.IniReadValue("SiparisAktarimdiger_ayar", "tanimli_satici2");
            // The header term passed when posting is always 30. Per-line terms stay in dt2 column
            // 3.
            vade = 30;
            // An empty order only shows a message; processing continues.
            if (dt.Rows.Count == 0)
            {
                messageboxlarım.hata_mesaj("Kaydedilecek Satır Yok", "Hata.");
            }
            bool rowcont;
            // A duplicate order number blocks only direct posting. In pool mode the order is still
            // added.
            rowcont = sqlsorgularım.kayıtkont("FICHENO", "LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_ORFICHE", "FICHENO LIKE '" + siparisno.Replace("'", "''") + "'");

            if (rowcont == true)
            {
                if (!havuzaaktar)
                {
                    messageboxlarım.hata_mesaj(siparisno + " Nolu Fiş Önceden Kayıt Edilmiş.Logo ' dan Fiş Numarasını Değiştiriniz.", "Hata : Fiş Zaten Kayıtlı.");
                    return;
                }


            }

            // All workbook reads are done above this point; the close comes before the archive
            // copy and delete.
            excel_islem.excel_kapat(false, DosyaYol);
            if (havuzaaktar)
            {
                // The Entity Framework context is disposed at the end of the pool branch, after
                // both SaveChanges calls and the archive step.
                using (SeltaNo.OtomasyonSistemleriEntities enj = new SeltaNo.OtomasyonSistemleriEntities())
                {
                    int turkodu = 0;
                    // SelectedIndex is read from the combo box, which offers three pool types.
                    turkodu = comboBoxHavuzTuru.SelectedIndex;
                    // The combo items are "4.Havuz" to "6.Havuz", so index 0 maps to type 4. With
                    // nothing selected, SelectedIndex is -1 and the type becomes 3.
                    turkodu += 4;
                    DateTime Baslangic = DateTime.Today.AddDays(-12);
                    // An open pool record is reused when branch, pool type, salesperson and
                    // account all match, it isn't transferred yet, and it is dated within the last
                    // 12 days.
                    var aa = enj.ExcelSiparisAktarimHavuzKaydi.Where(hv => hv.Sube == dageraciklama && hv.TurKodu == turkodu && hv.GununTarihi >= Baslangic && hv.StKodu == Pazkod && hv.CariKodu == Carikod && hv.Aktarildi == false).FirstOrDefault();
                    if (aa == null)
                    {
                        // A new record starts with an empty file name list and holds this order
                        // number alone. Later orders for the same branch, type, salesperson and
                        // account are appended to it.
                        aa = new SeltaNo.ExcelSiparisAktarimHavuzKaydi();
                        aa.Aciklama = dageraciklama;
                        aa.DosyaAdlari = "";
                        aa.GununTarihi = DateTime.Today.Date;
                        aa.SiparisNolari = siparisno;
                        aa.Sube = dageraciklama;
                        aa.TurKodu = turkodu;
                        aa.Aktarildi = false;
                        aa.StKodu = Pazkod;
                        aa.CariKodu = Carikod;
                        enj.ExcelSiparisAktarimHavuzKaydi.Add(aa);
                        // Saved before the detail rows are built, so Entity Framework has filled
                        // aa.Id for the foreign key below.
                        enj.SaveChanges();

                    }
                    else
                    {
                        // The appended order number reaches the database through the SaveChanges
                        // after the detail loop.
                        aa.SiparisNolari = aa.SiparisNolari + " ," + siparisno;

                    }
                    // Each dt2 line becomes one detail row linked to the pool record by aa.Id and
                    // stamped with the record's date and this order number.
                    foreach (DataRow item in dt2.Rows)
                    {
                        SeltaNo.ExcelSiparisAktarimHavuzDetayi bb = new SeltaNo.ExcelSiparisAktarimHavuzDetayi();
                        bb.ExcelSiparisAktarimHavuzKaydiId = aa.Id;
                        bb.GununTarihi = aa.GununTarihi;
                        bb.SiparisNo = siparisno;
                        bb.MalzemeKodu = item[0].ToString();
                        try
                        {
                            // The double goes through ToString and back with the current culture,
                            // so the value round-trips. A failed conversion leaves the property at
                            // its default.
                            bb.Miktar = Convert.ToDecimal(item[1].ToString());
                        }
                        catch
                        {


                        }
                        try
                        {
                            bb.BrmFiyat = Convert.ToDecimal(item[2].ToString());
                        }
                        catch { }
                        // The payment plan is stored as text, as held in dt2.
                        bb.Vade = item[3].ToString();
                        try
                        {
                            bb.Isk1 = Convert.ToDecimal(item[4].ToString());
                        }
                        catch { }

                        try
                        {
                            bb.Isk2 = Convert.ToDecimal(item[5].ToString());
                        }
                        catch { }
                        try
                        {
                            bb.Isk3 = Convert.ToDecimal(item[6].ToString());
                        }
                        catch { }
                        try
                        {
                            bb.Isk4 = Convert.ToDecimal(item[7].ToString());
                        }
                        catch { }
                        try
                        {
                            bb.Isk5 = Convert.ToDecimal(item[8].ToString());
                        }
                        catch { }

                        enj.ExcelSiparisAktarimHavuzDetayi.Add(bb);
                    }
                    // One save writes all detail rows and, for a reused record, the appended order
                    // number.
                    enj.SaveChanges();
                    try
                    {
                        // Month and day aren't zero-padded, and the name always ends in .xls, even
                        // for .xlsx input. File.Copy doesn't overwrite, so re-archiving the same
                        // order number on the same day throws. The source file and its grid row
                        // are then kept.
                        File.Copy(DosyaYol, Application.StartupPath.ToString() + "\\Aktarılan Siparişler2\\" + DateTime.Today.Year.ToString() + "_" + DateTime.Today.Month.ToString() + "_" + DateTime.Today.Day.ToString() + "-" + siparisno + ".xls");
                        // The delete runs only after the copy succeeded, so the original is never
                        // removed without its archive copy.
                        File.Delete(DosyaYol);
                        // The row is removed only after both copy and delete succeed, so the index
                        // still points at the row that was transferred.
                        dtgrid.Rows.RemoveAt(datagrid_satir_index);
                    }
                    catch (Exception ex)
                    {
                        messageboxlarım.hata_mesaj(ex.Message, "Sipariş Dosyalamada Hata !");
                        listView1.Items.Add(DateTime.Now.ToString() + " - Sipariş Dosyalama Hatası : " + ex.Message);
                    }
                }
            }
            else
            {
                // When this returns false, the file is neither archived nor removed from the list.
                if (d.satis_siparis_ekle_lobject_anabirim(siparisno, "MOBİL_" + Pazkod, tarih1, "", Carikod, Pazkod, 0, 0, vade, dageraciklama, dt2, false) == true)
                {
                    try
                    {
                        // Same archive name and steps as the pool branch: copy, delete, then
                        // remove the grid row.
                        File.Copy(DosyaYol, Application.StartupPath.ToString() + "\\Aktarılan Siparişler2\\" + DateTime.Today.Year.ToString() + "_" + DateTime.Today.Month.ToString() + "_" + DateTime.Today.Day.ToString() + "-" + siparisno + ".xls");
                        File.Delete(DosyaYol);
                        dtgrid.Rows.RemoveAt(datagrid_satir_index);
                    }
                    catch (Exception ex)
                    {
                        messageboxlarım.hata_mesaj(ex.Message, "Sipariş Dosyalamada Hata !");
                        listView1.Items.Add(DateTime.Now.ToString() + " - Sipariş Dosyalama Hatası : " + ex.Message);
                    }

                }
                else
                {
                    // On failure nothing is archived or removed, so the order can be retried from
                    // the same row.
                    messageboxlarım.hata_mesaj("Hata : Lobject Dll (Logo Unity Api İle )Sipariş Aktarılamadı!", "Logo Unity Api Hatası!");

                }
            }
        }
        /// <summary>
        /// Rebuilds the order list from every file in the chosen folder. Each non-order file is
        /// logged and shown in a message box.
        /// </summary>
        private void klasorlistele()
        {
            // Only the top level of the folder is scanned. Every file found is either listed or
            // reported.
            string[] s = Directory.GetFiles(siparis_klasor_yol);

            // Clearing first means a refresh shows exactly the files present now, including after
            // transfers removed some.
            dataGrid_liste.Rows.Clear();

            // r counts only accepted files, so grid rows stay contiguous when files are rejected.
            int r = 0;
            for (int i = 0; i < s.Length; i++)
            {
                // The current file path is kept in the static field that the cell reads below use.
                siparis_dosya_yol = s[i];
                string dosyaadi = Path.GetFileNameWithoutExtension(s[i]);
                string uzanti = Path.GetExtension(s[i]);
                uzanti = uzanti.Trim();
                // Dots and spaces are stripped first, so ".XLSX" compares as "XLSX". The
                // comparison is case-sensitive, so "Xlsx" counts as a foreign file.
                uzanti = uzanti.Replace(".", "");
                uzanti = uzanti.Replace(" ", "");

                if (uzanti == ".xls" | uzanti == ".xlsx" | uzanti == "xls" | uzanti == "xlsx" |
                    uzanti == "XLS" | uzanti == "XLSX" | uzanti == ".XLS" | uzanti == ".XLSX")
                {
                    // Each workbook is opened, its header cells are read, and it is closed again
                    // at the end of this branch, whether it was accepted or not.
                    excel_islem.excel_dosya_ac(siparis_dosya_yol);

                    // A non-empty store cell is what marks a workbook as an order file.
                    string sipsaati = excel_islem.Excel_Oku_tek_hucre(siparis_dosya_yol, 1, ParammagazAlani);
                    if (sipsaati != "")
                    {
                        // The grid's blank new-entry row stays at the end, so the row just added
                        // sits at index r. Cells hold 0 date, 1 order number, 2 store, 3 file name
                        // and 4 full path, which the transfer handlers read back.
                        dataGrid_liste.Rows.Add();
                        dataGrid_liste.Rows[r].Cells[4].Value = s[i];
                        dataGrid_liste.Rows[r].Cells[3].Value = dosyaadi;
                        // The store cell is read a second time for display, after the test above.
                        dataGrid_liste.Rows[r].Cells[2].Value = excel_islem.Excel_Oku_tek_hucre(siparis_dosya_yol, 1, ParammagazAlani);
                        dataGrid_liste.Rows[r].Cells[1].Value = excel_islem.Excel_Oku_tek_hucre(siparis_dosya_yol, 1, ParamSiparisNo);
                        dataGrid_liste.Rows[r].Cells[0].Value = excel_islem.Excel_Oku_tek_hucre(siparis_dosya_yol, 1, ParamTarihAlan);
                        r++;

                    }
                    else
                    {
                        // A workbook without a store value is reported in both the log and a
                        // message box, and each such file raises its own message.
                        listView1.Items.Add(DateTime.Now.ToString() + " - Klasörde Farklı Sipariş Formatı Dışında Excel Dosyası Bulundu.Dosya Adı : " + dosyaadi + uzanti);
                        messageboxlarım.hata_mesaj("Klasörde Farklı Excel Dosyası Bulunuyor.Lütfen Kaldırınız. Dosya Adı :" + dosyaadi + uzanti, "Hata Farklı Excel Dosyası Bulundu!");
                    }
                    excel_islem.excel_kapat(false, siparis_dosya_yol);
                }
                else
                {
                    listView1.Items.Add(DateTime.Now.ToString() + " - Klasörde Farklı Dosya Türü Bulundu.Dosya Adı : " + dosyaadi + uzanti);
                    messageboxlarım.hata_mesaj("Klasörde Farklı Dosya Türü Bulunuyor.Lütfen Kaldırınız. Dosya Adı :" + dosyaadi + uzanti, "Hata Farklı Dosya Bulundu!");
                }
            }
        }
        /// <summary>
        /// The preview reads the same columns and start row as aktar, so what the grid shows
        /// matches what would be transferred.
        /// </summary>
        private void detay_okuYeni(string dosyayol)
        {
            try
            {
                DataTable dt;

                // The column setup below indexes up to 9, so Paramsutunlar must yield at least ten
                // columns. Otherwise the catch reports a format error.
                dt = excel_islem.Excel_Oku_belli_sutun_otosatirson_application(dosyayol, 1, Paramsutunlar, 0, ParamKalemBaslangici, 500);


                // Binding replaces any previous preview. The header setup below then relies on the
                // column positions from Paramsutunlar.
                dataGrid_detay.DataSource = dt;

                // Positions follow the same layout aktar relies on: 0 code, 1 name, 2 quantity, 3
                // unit, 4 unit price, 5 to 8 discounts, plus 9 as net amount.
                dataGrid_detay.Columns[0].HeaderText = "Ürün Kodu";
                dataGrid_detay.Columns[0].Width = 100;
                dataGrid_detay.Columns[1].HeaderText = "Açıklaması";
                dataGrid_detay.Columns[1].Width = 250;
                dataGrid_detay.Columns[2].HeaderText = "Miktar";
                dataGrid_detay.Columns[2].Width = 50;
                dataGrid_detay.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopCenter;
                dataGrid_detay.Columns[3].HeaderText = "Birim";
                dataGrid_detay.Columns[3].Width = 50;
                dataGrid_detay.Columns[4].HeaderText = "B.Fiyatı";
                dataGrid_detay.Columns[4].Width = 50;
                dataGrid_detay.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                dataGrid_detay.Columns[4].DefaultCellStyle.Format = "N2";
                dataGrid_detay.Columns[5].HeaderText = "İsk1";
                dataGrid_detay.Columns[5].Width = 40;
                dataGrid_detay.Columns[6].HeaderText = "isk2";
                dataGrid_detay.Columns[6].Width = 40;
                dataGrid_detay.Columns[7].HeaderText = "isk3";
                dataGrid_detay.Columns[7].Width = 40;
                dataGrid_detay.Columns[8].HeaderText = "isk4";
                dataGrid_detay.Columns[8].Width = 40;
                dataGrid_detay.Columns[9].HeaderText = "Net Tutar";
                dataGrid_detay.Columns[9].Width = 50;
                dataGrid_detay.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                dataGrid_detay.Columns[9].DefaultCellStyle.Format = "N2";
                // Totals are shown for quantity (column 2) and net amount (column 9).
                datagridislem.datagrid_sutun_alttopla(dataGrid_detay, 2, Color.Red, Color.PaleGreen, true);
                datagridislem.datagrid_sutun_alttopla(dataGrid_detay, 9, Color.Red, Color.PaleGreen, true);
            }
            catch (Exception ex)
            {
                // ex.ToString includes the stack trace, so both the message box and the log line
                // can be long.
                messageboxlarım.hata_mesaj("Hatalı Excel Dosya Formatı.Hata İçeriği : " + ex.ToString(), "Hatalı Excel Formatı.");
                listView1.Items.Add(DateTime.Now.ToString() + " - Hatalı Excel Dosya Formatı.Hata İçeriği : " + ex.ToString());
            }



        }
        /// <summary>
        /// Choosing a row with a file shows its lines and enables the transfer menu items. The
        /// blank new-entry row clears the preview and disables them.
        /// </summary>
        private void dataGrid_liste_SelectionChanged(object sender, EventArgs e)
        {
            // The detail grid is reloaded from the workbook on every selection change.
            if (dataGrid_liste.CurrentRow.Cells[0].Value != null)
            {
                string dosyayol = (dataGrid_liste.CurrentRow.Cells[4].Value).ToString();
                detay_okuYeni(dosyayol);
                manualAktarToolStripMenuItem.Enabled = true;
                otamatikAktarToolStripMenuItem.Enabled = true;

            }
            else
            {
                // The grid must be unbound before Rows.Clear, because DataGridView throws when
                // rows of a bound grid are cleared directly.
                dataGrid_detay.DataSource = null;
                dataGrid_detay.Rows.Clear();
                manualAktarToolStripMenuItem.Enabled = false;
                otamatikAktarToolStripMenuItem.Enabled = false;

            }
        }

        /// <summary>
        /// This only switches the mode; the transfer itself still waits for the Aktar button.
        /// </summary>
        private void otamatikAktarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            radioBtn_oto.Checked = true;
        }

        /// <summary>
        /// Unlike the automatic item, this switches to manual mode and transfers the current row at
        /// once.
        /// </summary>
        private void manualAktarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            radioBtn_manual.Checked = true;
            if (dataGrid_liste.CurrentRow.Cells[0].Value != null)
            {
                string dosyayol = (dataGrid_liste.CurrentRow.Cells[4].Value).ToString();
                aktar(dosyayol, dataGrid_liste.CurrentRow.Index, dataGrid_liste, checkBoxHavuzaAktar.Checked);
            }

        }

        private void yenileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The refresh needs a folder; the read-only path box is filled only by the folder
            // button.
            if (textBox_yol.Text != "")
            {
                klasorlistele();


            }
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each log entry is passed to txt_file.text_yaz in list order. The list is never cleared,
        /// so every entry of this session is written on each call.
        /// </summary>
        void log_yaz(string log_dosya_yol)
        {
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                string yazi = listView1.Items[i].Text;
                txt_file.text_yaz(log_dosya_yol, yazi);

            }
        }

        private void Frm_aktarim_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The whole on-screen log is appended to this file each time the window closes.
            log_yaz(Application.StartupPath + "\\ExcelSiparisprogram log.log");
        }

        private void buttonKaydet_Click(object sender, EventArgs e)
        {
            // Saved values take effect on the next load; the Param fields are read only in
            // Frm_aktarim_Load.
            dosya_in.IniWriteValue("Siparisparam2", "kalembaslangic", textBoxKalembaslangici.Text);
            dosya_in.IniWriteValue("Siparisparam2", "magaza", textBoxMagaza.Text);
            dosya_in.IniWriteValue("Siparisparam2", "siparisno", textBoxSiparisNo.Text);
            dosya_in.IniWriteValue("Siparisparam2", "tarih", textBoxTarih.Text);
            dosya_in.IniWriteValue("Siparisparam2", "kalempar", textBoxUrunKalemparametre.Text);
        }

        private void comboBoxHavuzTuru_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The designer container owns the context menu strip created in InitializeComponent, so
        /// disposing it also releases that menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers: Load, FormClosing, list grid SelectionChanged,
        /// and the button and menu clicks. The list grid has five columns in the order
        /// klasorlistele fills, checkBoxLogoFiyat starts checked, and the pool combo holds three
        /// entries with none preselected.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            this.dataGrid_liste = new DataGridView();
            this.siptarih = new DataGridViewTextBoxColumn();
            this.sipno = new DataGridViewTextBoxColumn();
            this.sbad = new DataGridViewTextBoxColumn();
            this.dosyaad = new DataGridViewTextBoxColumn();
            this.dosyayol = new DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.otamatikAktarToolStripMenuItem = new ToolStripMenuItem();
            this.manualAktarToolStripMenuItem = new ToolStripMenuItem();
            this.yenileToolStripMenuItem = new ToolStripMenuItem();
            this.splitContainer1 = new SplitContainer();
            this.groupBox4 = new GroupBox();
            this.buttonKaydet = new Button();
            this.checkBoxLogoFiyat = new CheckBox();
            this.textBoxUrunKalemparametre = new TextBox();
            this.textBoxKalembaslangici = new TextBox();
            this.textBoxTarih = new TextBox();
            this.label6 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.textBoxSiparisNo = new TextBox();
            this.label3 = new Label();
            this.textBoxMagaza = new TextBox();
            this.label2 = new Label();
            this.groupBox2 = new GroupBox();
            this.comboBoxHavuzTuru = new ComboBox();
            this.checkBoxHavuzaAktar = new CheckBox();
            this.radioBtn_oto = new RadioButton();
            this.radioBtn_manual = new RadioButton();
            this.btn_aktar = new Button();
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.btn_yol = new Button();
            this.textBox_yol = new TextBox();
            this.splitContainer2 = new SplitContainer();
            this.splitContainer3 = new SplitContainer();
            this.listView1 = new ListView();
            this.column_1_log = new ColumnHeader();
            this.groupBox3 = new GroupBox();
            this.dataGrid_detay = new DataGridView();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_liste)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_detay)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGrid_liste
            // 
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGrid_liste.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGrid_liste.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid_liste.Columns.AddRange(new DataGridViewColumn[] {
            this.siptarih,
            this.sipno,
            this.sbad,
            this.dosyaad,
            this.dosyayol});
            this.dataGrid_liste.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dataGrid_liste.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGrid_liste.Dock = DockStyle.Fill;
            this.dataGrid_liste.Location = new Point(0, 0);
            this.dataGrid_liste.Name = "dataGrid_liste";
            this.dataGrid_liste.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dataGrid_liste.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGrid_liste.RowTemplate.Height = 18;
            this.dataGrid_liste.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid_liste.Size = new Size(890, 165);
            this.dataGrid_liste.TabIndex = 0;
            this.dataGrid_liste.SelectionChanged += new EventHandler(this.dataGrid_liste_SelectionChanged);
            // 
            // siptarih
            // 
            dataGridViewCellStyle4.Format = "g";
            dataGridViewCellStyle4.NullValue = null;
            this.siptarih.DefaultCellStyle = dataGridViewCellStyle4;
            this.siptarih.HeaderText = "Sipariş Tarihi";
            this.siptarih.Name = "siptarih";
            this.siptarih.ReadOnly = true;
            this.siptarih.Width = 120;
            // 
            // sipno
            // 
            this.sipno.HeaderText = "Sipariş No";
            this.sipno.Name = "sipno";
            this.sipno.ReadOnly = true;
            // 
            // sbad
            // 
            this.sbad.HeaderText = "Şube Adı";
            this.sbad.Name = "sbad";
            this.sbad.ReadOnly = true;
            // 
            // dosyaad
            // 
            this.dosyaad.HeaderText = "Dosya Adı";
            this.dosyaad.Name = "dosyaad";
            this.dosyaad.ReadOnly = true;
            this.dosyaad.Width = 120;
            // 
            // dosyayol
            // 
            this.dosyayol.HeaderText = "Dosya Yolu";
            this.dosyayol.Name = "dosyayol";
            this.dosyayol.ReadOnly = true;
            this.dosyayol.Width = 400;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.otamatikAktarToolStripMenuItem,
            this.manualAktarToolStripMenuItem,
            this.yenileToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(155, 70);
            // 
            // otamatikAktarToolStripMenuItem
            // 
            this.otamatikAktarToolStripMenuItem.Name = "otamatikAktarToolStripMenuItem";
            this.otamatikAktarToolStripMenuItem.Size = new Size(154, 22);
            this.otamatikAktarToolStripMenuItem.Text = "Otamatik Aktar";
            this.otamatikAktarToolStripMenuItem.Click += new EventHandler(this.otamatikAktarToolStripMenuItem_Click);
            // 
            // manualAktarToolStripMenuItem
            // 
            this.manualAktarToolStripMenuItem.Name = "manualAktarToolStripMenuItem";
            this.manualAktarToolStripMenuItem.Size = new Size(154, 22);
            this.manualAktarToolStripMenuItem.Text = "Manual Aktar";
            this.manualAktarToolStripMenuItem.Click += new EventHandler(this.manualAktarToolStripMenuItem_Click);
            // 
            // yenileToolStripMenuItem
            // 
            this.yenileToolStripMenuItem.Name = "yenileToolStripMenuItem";
            this.yenileToolStripMenuItem.Size = new Size(154, 22);
            this.yenileToolStripMenuItem.Text = "Yenile";
            this.yenileToolStripMenuItem.Click += new EventHandler(this.yenileToolStripMenuItem_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.groupBox4);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new Size(890, 652);
            this.splitContainer1.SplitterDistance = 156;
            this.splitContainer1.TabIndex = 1;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.buttonKaydet);
            this.groupBox4.Controls.Add(this.checkBoxLogoFiyat);
            this.groupBox4.Controls.Add(this.textBoxUrunKalemparametre);
            this.groupBox4.Controls.Add(this.textBoxKalembaslangici);
            this.groupBox4.Controls.Add(this.textBoxTarih);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.textBoxSiparisNo);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.textBoxMagaza);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Location = new Point(360, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(521, 130);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Excel Parametreleri";
            // 
            // buttonKaydet
            // 
            this.buttonKaydet.Location = new Point(425, 84);
            this.buttonKaydet.Name = "buttonKaydet";
            this.buttonKaydet.Size = new Size(90, 35);
            this.buttonKaydet.TabIndex = 7;
            this.buttonKaydet.Text = "Kaydet";
            this.buttonKaydet.UseVisualStyleBackColor = true;
            this.buttonKaydet.Click += new EventHandler(this.buttonKaydet_Click);
            // 
            // checkBoxLogoFiyat
            // 
            this.checkBoxLogoFiyat.AutoSize = true;
            this.checkBoxLogoFiyat.Checked = true;
            this.checkBoxLogoFiyat.CheckState = CheckState.Checked;
            this.checkBoxLogoFiyat.Location = new Point(57, 91);
            this.checkBoxLogoFiyat.Name = "checkBoxLogoFiyat";
            this.checkBoxLogoFiyat.Size = new Size(153, 17);
            this.checkBoxLogoFiyat.TabIndex = 4;
            this.checkBoxLogoFiyat.Text = "Logo Fiyatları Baz Alınacak";
            this.checkBoxLogoFiyat.UseVisualStyleBackColor = true;
            // 
            // textBoxUrunKalemparametre
            // 
            this.textBoxUrunKalemparametre.Location = new Point(224, 39);
            this.textBoxUrunKalemparametre.Name = "textBoxUrunKalemparametre";
            this.textBoxUrunKalemparametre.Size = new Size(291, 20);
            this.textBoxUrunKalemparametre.TabIndex = 6;
            // 
            // textBoxKalembaslangici
            // 
            this.textBoxKalembaslangici.Location = new Point(224, 13);
            this.textBoxKalembaslangici.Name = "textBoxKalembaslangici";
            this.textBoxKalembaslangici.Size = new Size(70, 20);
            this.textBoxKalembaslangici.TabIndex = 6;
            // 
            // textBoxTarih
            // 
            this.textBoxTarih.Location = new Point(57, 65);
            this.textBoxTarih.Name = "textBoxTarih";
            this.textBoxTarih.Size = new Size(70, 20);
            this.textBoxTarih.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(133, 42);
            this.label6.Name = "label6";
            this.label6.Size = new Size(104, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Ürünler Kalem Sütun";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(131, 16);
            this.label5.Name = "label5";
            this.label5.Size = new Size(87, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Kalem Başlangıcı";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(6, 68);
            this.label4.Name = "label4";
            this.label4.Size = new Size(31, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Tarih";
            // 
            // textBoxSiparisNo
            // 
            this.textBoxSiparisNo.Location = new Point(57, 39);
            this.textBoxSiparisNo.Name = "textBoxSiparisNo";
            this.textBoxSiparisNo.Size = new Size(70, 20);
            this.textBoxSiparisNo.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(6, 42);
            this.label3.Name = "label3";
            this.label3.Size = new Size(55, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Sipariş No";
            // 
            // textBoxMagaza
            // 
            this.textBoxMagaza.Location = new Point(57, 13);
            this.textBoxMagaza.Name = "textBoxMagaza";
            this.textBoxMagaza.Size = new Size(70, 20);
            this.textBoxMagaza.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 16);
            this.label2.Name = "label2";
            this.label2.Size = new Size(45, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Mağaza";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBoxHavuzTuru);
            this.groupBox2.Controls.Add(this.checkBoxHavuzaAktar);
            this.groupBox2.Controls.Add(this.radioBtn_oto);
            this.groupBox2.Controls.Add(this.radioBtn_manual);
            this.groupBox2.Controls.Add(this.btn_aktar);
            this.groupBox2.Location = new Point(8, 64);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(295, 89);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            // 
            // comboBoxHavuzTuru
            // 
            this.comboBoxHavuzTuru.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxHavuzTuru.FormattingEnabled = true;
            this.comboBoxHavuzTuru.Items.AddRange(new object[] {
            "4.Havuz",
            "5.Havuz",
            "6.Havuz"});
            this.comboBoxHavuzTuru.Location = new Point(119, 31);
            this.comboBoxHavuzTuru.Name = "comboBoxHavuzTuru";
            this.comboBoxHavuzTuru.Size = new Size(110, 21);
            this.comboBoxHavuzTuru.TabIndex = 4;
            this.comboBoxHavuzTuru.SelectedIndexChanged += new EventHandler(this.comboBoxHavuzTuru_SelectedIndexChanged);
            // 
            // checkBoxHavuzaAktar
            // 
            this.checkBoxHavuzaAktar.AutoSize = true;
            this.checkBoxHavuzaAktar.Location = new Point(119, 14);
            this.checkBoxHavuzaAktar.Name = "checkBoxHavuzaAktar";
            this.checkBoxHavuzaAktar.Size = new Size(101, 17);
            this.checkBoxHavuzaAktar.TabIndex = 3;
            this.checkBoxHavuzaAktar.Text = "Havuza Aktarım";
            this.checkBoxHavuzaAktar.UseVisualStyleBackColor = true;
            // 
            // radioBtn_oto
            // 
            this.radioBtn_oto.AutoSize = true;
            this.radioBtn_oto.Location = new Point(6, 14);
            this.radioBtn_oto.Name = "radioBtn_oto";
            this.radioBtn_oto.Size = new Size(95, 17);
            this.radioBtn_oto.TabIndex = 0;
            this.radioBtn_oto.TabStop = true;
            this.radioBtn_oto.Text = "Otomatik Aktar";
            this.radioBtn_oto.UseVisualStyleBackColor = true;
            // 
            // radioBtn_manual
            // 
            this.radioBtn_manual.AutoSize = true;
            this.radioBtn_manual.Location = new Point(6, 41);
            this.radioBtn_manual.Name = "radioBtn_manual";
            this.radioBtn_manual.Size = new Size(88, 17);
            this.radioBtn_manual.TabIndex = 1;
            this.radioBtn_manual.TabStop = true;
            this.radioBtn_manual.Text = "Manual Aktar";
            this.radioBtn_manual.UseVisualStyleBackColor = true;
            // 
            // btn_aktar
            // 
            this.btn_aktar.Location = new Point(119, 54);
            this.btn_aktar.Name = "btn_aktar";
            this.btn_aktar.Size = new Size(75, 29);
            this.btn_aktar.TabIndex = 1;
            this.btn_aktar.Text = "Aktar";
            this.btn_aktar.UseVisualStyleBackColor = true;
            this.btn_aktar.Click += new EventHandler(this.btn_aktar_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btn_yol);
            this.groupBox1.Controls.Add(this.textBox_yol);
            this.groupBox1.Location = new Point(8, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(346, 57);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(76, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Sipariş Klasörü";
            // 
            // btn_yol
            // 
            this.btn_yol.Location = new Point(301, 28);
            this.btn_yol.Name = "btn_yol";
            this.btn_yol.Size = new Size(29, 23);
            this.btn_yol.TabIndex = 1;
            this.btn_yol.Text = "...";
            this.btn_yol.UseVisualStyleBackColor = true;
            this.btn_yol.Click += new EventHandler(this.btn_yol_Click);
            // 
            // textBox_yol
            // 
            this.textBox_yol.BackColor = Color.WhiteSmoke;
            this.textBox_yol.Location = new Point(9, 31);
            this.textBox_yol.Name = "textBox_yol";
            this.textBox_yol.ReadOnly = true;
            this.textBox_yol.Size = new Size(286, 20);
            this.textBox_yol.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Location = new Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.dataGrid_liste);
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new Size(890, 492);
            this.splitContainer2.SplitterDistance = 165;
            this.splitContainer2.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = DockStyle.Fill;
            this.splitContainer3.Location = new Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Panel1.Controls.Add(this.listView1);
            this.splitContainer3.Panel2.Controls.Add(this.groupBox3);
            this.splitContainer3.Size = new Size(890, 323);
            this.splitContainer3.SplitterDistance = 172;
            this.splitContainer3.TabIndex = 0;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new ColumnHeader[] {
            this.column_1_log});
            this.listView1.Dock = DockStyle.Fill;
            this.listView1.Location = new Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(172, 323);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            // 
            // column_1_log
            // 
            this.column_1_log.Text = "Log Kayıtları";
            this.column_1_log.Width = 500;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.dataGrid_detay);
            this.groupBox3.Location = new Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(708, 317);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Detay";
            // 
            // dataGrid_detay
            // 
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = SystemColors.Control;
            dataGridViewCellStyle5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle5.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
            this.dataGrid_detay.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGrid_detay.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = SystemColors.Window;
            dataGridViewCellStyle6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle6.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.False;
            this.dataGrid_detay.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGrid_detay.Dock = DockStyle.Fill;
            this.dataGrid_detay.Location = new Point(3, 16);
            this.dataGrid_detay.Name = "dataGrid_detay";
            this.dataGrid_detay.ReadOnly = true;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = SystemColors.Control;
            dataGridViewCellStyle7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle7.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            this.dataGrid_detay.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGrid_detay.RowTemplate.DefaultCellStyle.Font = new Font("Tahoma", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.dataGrid_detay.RowTemplate.Height = 19;
            this.dataGrid_detay.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid_detay.Size = new Size(702, 298);
            this.dataGrid_detay.TabIndex = 0;
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.Description = "Siparişlerin Bulunduğu Klasör";
            this.folderBrowserDialog1.SelectedPath = "C:\\Users\\Ornek Kullanici\\Desktop";
            // 
            // Frm_aktarim2
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(890, 652);
            this.Controls.Add(this.splitContainer1);
            this.Name = "Frm_aktarim2";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Sipariş Aktarım";
            this.FormClosing += new FormClosingEventHandler(this.Frm_aktarim_FormClosing);
            this.Load += new EventHandler(this.Frm_aktarim_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_liste)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_detay)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
