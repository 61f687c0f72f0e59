/*
 * Checks Datatable_islem's column sums and NetsisUtility's letter conversion using in-memory
 * tables and strings only, with no database.
 */
using System;
using System.Data;
using Netsis_Kutuphanesi;
using Xunit;

namespace LanneDex.Tests.NetsisIslemleri
{
    public class YardimciTests
    {
        /// <summary>
        /// Both columns are typed object, so one column can hold numbers, text and DBNull together;
        /// a row given one value leaves B as DBNull.
        /// </summary>
        static DataTable Tablo(params object[][] satirlar)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("A", typeof(object));
            dt.Columns.Add("B", typeof(object));
            foreach (object[] s in satirlar) dt.Rows.Add(s);
            return dt;
        }

        [Fact]
        public void DatatableSutunAlttopla_SayiOlmayanHucreleriAtlar()
        {
            // 1.5 + 2 = 3.5: the text cell and the DBNull cell are skipped instead of failing the
            // sum.
            Assert.Equal(3.5, Datatable_islem.datatable_sutun_alttopla(Tablo(new object[] { 1.5 }, new object[] { "abc" }, new object[] { DBNull.Value }, new object[] { 2 }), 0), 6);
        }

        [Fact]
        public void DatatableIkiSutunCarpAlttopla_IkisiSayiOlanSatirlariToplar()
        {
            // 2 × 3 + 5 × 1 = 11; the row whose second cell is "x" is left out entirely.
            Assert.Equal(11, Datatable_islem.datatable_iki_sutun_carp_alttopla(Tablo(new object[] { 2, 3 }, new object[] { 4, "x" }, new object[] { 5, 1 }), 0, 1), 6);
        }

        [Theory]
        [InlineData("İŞĞ ışğ Çöü")]
        [InlineData("SİPARİŞ-0012")]
        public void NetsisUtility_TurkceHarflerNetsisBicimineGidipGeriGelir(string metin)
        {
            // Both samples contain Turkish letters, so the conversion must change the text and the
            // reverse conversion must restore it exactly.
            string netsis = NetsisUtility.TurkceToNetsis(metin);
            Assert.NotEqual(metin, netsis);
            Assert.Equal(metin, NetsisUtility.NetsisToTurkce(netsis));
        }

        [Fact]
        public void NetsisUtility_AsciiMetinDegismez()
        {
            // Text with no Turkish letters passes through unchanged.
            Assert.Equal("AK0000000000001 120.01", NetsisUtility.TurkceToNetsis("AK0000000000001 120.01"));
        }
    }
}
