/*
 * Holds one document header with the same property names and types as ST_TABLO_BELGE, as
 * auto-properties with no logic, so one object can be filled from the other by copying each
 * property by name. Changing a property here leaves ST_TABLO_BELGE as it is, and the reverse is
 * also true.
 */
using System;

namespace SeltaNo
{
    public class ST_TABLO_BELGE1Set
    {
        /// <summary>
        /// ID reads 0 until it is assigned; all other members start as null.
        /// </summary>
        public int ID { get; set; }
        public DateTime? TARIH { get; set; }
        public string FISNO { get; set; }
        public string STKOD { get; set; }
        public string CARIKOD { get; set; }
        public string TESLIMCARI { get; set; }
        public decimal? BRUT { get; set; }
        public decimal? ISK { get; set; }
        public decimal? NET { get; set; }
        public decimal? KDV { get; set; }
        public decimal? GENELTOP { get; set; }
        public string ACIKLAMA { get; set; }
        public decimal? GENISK1 { get; set; }
        public decimal? GENISK2 { get; set; }
        public DateTime? MOBILKAYITZAMAN { get; set; }
        public DateTime? AKTARIMZAMAN { get; set; }
        public short? ONAY { get; set; }
        public string ONAYLAYAN { get; set; }
        public DateTime? ONAYZAMAN { get; set; }
        /// <summary>
        /// NETSISAKTARIM, NETSISAKTARIMYAPAN, NETSISAKTARIMZAMAN and NETSISFISNO are independent
        /// properties, so nothing here stops one being set while the others stay null.
        /// </summary>
        public short? NETSISAKTARIM { get; set; }
        public string NETSISAKTARIMYAPAN { get; set; }
        public DateTime? NETSISAKTARIMZAMAN { get; set; }
        public string NETSISFISNO { get; set; }
        public short? RISKUYARI { get; set; }
        public short? ISKUYARI { get; set; }
        public short? SUBEKODU { get; set; }
        public short? DURUMU { get; set; }
        public string ODEMETURU { get; set; }
        public string YONETICIACIKLAMASI { get; set; }
        public short? DIGERUYARI { get; set; }
        public byte? TURU { get; set; }
        public string OZELKODU { get; set; }
        public byte? IPTAL { get; set; }
        public decimal? GENELINDIRIMTUTAR1 { get; set; }
        public string ODEMEKODU { get; set; }
        public string TERMINALID { get; set; }
    }
}
