/*
 * Builds separator-joined text from a CheckedListBox's checked items and handles the load-selected
 * button on the vehicle loading form. The static helper passes each checked item's text through
 * stringislem.karakterdensonrası and NetsisUtility.TurkceToNetsis before joining. The button
 * handler walks dataGridViewYuklenmemis and calls yukle once per marked row, with a tur value
 * picked by the checked radio button. After the loop it refreshes both lists.
 */
using System;
using System.Windows.Forms;
using Kutuphanem;
using DevExpress.XtraEditors;

// CUSTOM CLASSES
using Netsis_Kutuphanesi;
namespace LanneDex.DepoOtomasyonSistemi
{
    public partial class FormAracYukleme : XtraForm
    {
        public static String checklistbox_icindekileri_stringe_donustur_bellikarakterdensonrasi
        (CheckedListBox checklist, String ayrac, String ic_karakter)
        {
            try
            {
                // Each item is appended with the separator in front, so the result starts with one
                // extra separator. For example, pieces p1 and p2 with ayrac ", " give ", p1, p2",
                // which the Substring call below trims to "p1, p2".
                String veri = "";
                int ayrac_boyut = 0;
                for (int i = 0; i < checklist.CheckedItems.Count; i++)
                {
                    // Convert.ToChar throws unless ic_karakter is exactly one character, and the
                    // catch then turns that into a null return.
                    veri = veri + ayrac + NetsisUtility.TurkceToNetsis(stringislem.karakterdensonrası(checklist.CheckedItems[i].ToString(), Convert.ToChar(ic_karakter)));

                }
                ayrac_boyut = ayrac.Length;
                // With no checked items, veri is empty. A non-empty ayrac then makes Substring
                // throw, so the method returns null; an empty ayrac returns "".
                return veri.Substring(ayrac_boyut); // ilk eklenen ayirageri kes atiyor

            }
            catch
            {
                return null;
            }


        }


        private void radioButtonFatura_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonFatura.Checked == true)
            {
                dateTimePickerTarihbas.Value = tarihsaatisle.belirli_tarihin_haftabasi_ptesi_tarihi(DateTime.Now);
            }

        }

        private void dateTimePickerTarihbit_ValueChanged(object sender, EventArgs e)
        {
          
        }

      
        private void dateTimePickerTarihbas_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only rows whose cell 2 text is exactly "1" are loaded, and rows with a null cell 2 are
        /// skipped. If no listed radio button is checked, marked rows are read but yukle is not
        /// called.
        /// </summary>
        private void buttonSeciliYukle_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dataGridViewYuklenmemis.Rows.Count; i++)
            {
                if (dataGridViewYuklenmemis.Rows[i].Cells[2].Value != null)
                {
                    if (dataGridViewYuklenmemis.Rows[i].Cells[2].Value.ToString() == "1")
                    {
                        String fistype = dataGridViewYuklenmemis.Rows[i].Cells[10].Value.ToString();
                        Double fnum = Convert.ToDouble(dataGridViewYuklenmemis.Rows[i].Cells[8].Value.ToString());
                        Double frow = Convert.ToDouble(dataGridViewYuklenmemis.Rows[i].Cells[9].Value.ToString());

                        if (radioButtonFatura.Checked == true)
                        {
                            yukle(fistype, tur.Fatura, fnum, frow);
                        }
                        else if (radioButtonSiparis.Checked == true)
                        {
                            yukle(fistype, tur.Siparis, fnum, frow);
                        }
                        else if (radioButtonAlimIade.Checked == true)
                        {
                            yukle(fistype, tur.Alimiade, fnum, frow);
                        }
                        else if (radioButtonSatisIrsaliye.Checked == true)
                        {
                            yukle(fistype, tur.Irsaliye, fnum, frow);
                        }
                        else if (radioButtonEmanet.Checked == true)
                        {
                            yukle(fistype, tur.ParcaliSevk, fnum, frow);
                        }
                        else if (radioButtonAmbarFisi.Checked == true)
                        {
                            yukle(fistype, tur.AmbarFisi, fnum, frow);
                        }
                    }
                }
            }
            // The refresh runs once, after every marked row has gone through yukle.
            listeleYukleneyeVerilen();
            listeleYuklenmemisListe();
        }
    }
}
