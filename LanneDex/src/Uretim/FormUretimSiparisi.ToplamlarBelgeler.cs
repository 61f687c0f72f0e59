using System;

namespace LanneDex.Uretim
{
    public partial class FormUretimSiparisi
    {
        /// <summary>Sums the lines' Net, Kdv and Genel (and their currency amounts) into the total boxes that the save reads.</summary>
        private void ToplamlariHesapla()
        {
            double Topla(string alan)
            {
                double t = 0;
                for (int i = 0; i < gridViewliste.DataRowCount; i++)
                    try { t += Convert.ToDouble(gridViewliste.GetRowCellValue(i, alan)); } catch { }
                return t;
            }
            textEditNetTutar.Text = Topla("Net").ToString();
            textEditKdvTutari.Text = Topla("Kdv").ToString();
            textEditGenelTutari.Text = Topla("Genel").ToString();
            textEditDovizliNetTutar.Text = Topla("DovizliNet").ToString();
            textEditDovizliKdvTutar.Text = Topla("DovizliKdv").ToString();
            textEditDovizliGenelTutar.Text = Topla("DovizliGenel").ToString();
        }

        /// <summary>Opens the print screen on this order with the document its button names: 0 packing list, 1 proforma and commercial invoice.</summary>
        private void BelgeYazdir(int belge)
        {
            FormYazdirDizayn yazdirmaDizayn = new FormYazdirDizayn();
            yazdirmaDizayn.Gelenmodul = 0;
            yazdirmaDizayn.GelenTur = belge;
            yazdirmaDizayn.GelenYazdırilacakBelgeFisId = gelenid;
            yazdirmaDizayn.hizliyazdir = false;
            yazdirmaDizayn.MdiParent = MdiParent;
            yazdirmaDizayn.Show();
        }

        /// <summary>Shows the requested documents (Evraklistesi) in their grid.</summary>
        private void EvraktipiListele()
        {
            gridControlIstenilenEvraklar.DataSource = null;
            gridControlIstenilenEvraklar.DataSource = Evraklistesi;
        }
    }
}
