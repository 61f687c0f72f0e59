/*
 * Holds one material record as plain get/set properties over private fields: header values (code,
 * name, three VAT rates, unit set code, card type, two special codes) and four repeated groups of
 * per-unit data. Nothing is computed or checked here. MalzemeModule.GetMalzeme fills the values
 * and converts weights and sizes before storing them, so a maintainer changing units must look
 * there. Unit groups the loader does not reach keep their defaults: null strings and 0 doubles.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace SellaRix 
{
    public class Malzeme 
    {
        /// <summary>
        /// Filled from the CARDTYPE column, and left at 0 when that column cannot be read as an
        /// integer.
        /// </summary>
        int cardtype;
        string kodu;
        string adi;
        string ozelkodu;
        string ozelkodu2;
        /// <summary>
        /// kdv, satiskdv and aliskdv are filled from VAT, SELLVAT and RETURNVAT in that pairing.
        /// Each one falls back to 0 when its column is not a number.
        /// </summary>
        double kdv;
        double satiskdv;
        double aliskdv;
        /// <summary>
        /// Code of the unit set row the item points to, read through a subquery. It is an empty
        /// string when absent.
        /// </summary>
        string birimsetikodu;


        /// <summary>
        /// Group for the first unit line in LINENR order. Groups 2 to 4 below hold the next three
        /// lines with the same layout.
        /// </summary>
        string birim1_kodu;
        /// <summary>
        /// Volume set by GetMalzeme: width, length and height are converted to centimetres,
        /// multiplied together and divided by 3000.
        /// </summary>
        double birim1_hacim;
        /// <summary>
        /// Net and gross weight are stored after the loader converts them from GR, OZ, TON or LB.
        /// Any other unit code leaves the number as read.
        /// </summary>
        double birim1_agirlik;
        double birim1_brutagirlik;
        string birim1_barkodu;
        /// <summary>
        /// Conversion factors from CONVFACT1 and CONVFACT2. The loader stores 1 instead of 0 when a
        /// factor cannot be parsed.
        /// </summary>
        double birim1_cevrim1;
        double birim1_cevrim2;

        string birim2_kodu;
        double birim2_hacim;
        double birim2_agirlik;
        double birim2_brutagirlik;
        string birim2_barkodu;
        double birim2_cevrim1;
        double birim2_cevrim2;

        string birim3_kodu;
        double birim3_hacim;
        double birim3_agirlik;
        double birim3_brutagirlik;
        string birim3_barkodu;
        double birim3_cevrim1;
        double birim3_cevrim2;


        string birim4_kodu;
        double birim4_hacim;
        double birim4_agirlik;
        double birim4_brutagirlik;
        string birim4_barkodu;
        double birim4_cevrim1;
        double birim4_cevrim2;
        /// <summary>
        /// These properties only pass values to and from the fields above, with no checks. The
        /// Birim groups repeat once per unit line.
        /// </summary>
        public int Cardtype { get { return cardtype; } set { cardtype = value; } }
        public string Kodu { get { return kodu; } set { kodu = value; } }
        public string Adi { get { return adi; } set { adi = value; } }
        public string Ozelkodu { get { return ozelkodu; } set { ozelkodu = value; } }
        public string Ozelkodu2 { get { return ozelkodu2; } set { ozelkodu2 = value; } }
        public double Kdv { get { return kdv; } set { kdv = value; } }
        public double SatisKdv { get { return satiskdv; } set { satiskdv = value; } }
        public double Aliskdv { get { return aliskdv; } set { aliskdv = value; } }
        public string Birimsetikodu { get { return birimsetikodu; } set { birimsetikodu = value; } }

        public string Birim1_kodu { get { return birim1_kodu; } set { birim1_kodu = value; } }
        public double Birim1_hacim { get { return birim1_hacim; } set { birim1_hacim = value; } }
        public double Birim1_agirlik { get { return birim1_agirlik; } set { birim1_agirlik = value; } }
        public double Birim1_brutagirlik { get { return birim1_brutagirlik; } set { birim1_brutagirlik = value; } }
        public string Birim1_barkodu { get { return birim1_barkodu; } set { birim1_barkodu = value; } }
        public double Birim1_cevrim1 { get { return birim1_cevrim1; } set { birim1_cevrim1 = value; } }
        public double Birim1_cevrim2 { get { return birim1_cevrim2; } set { birim1_cevrim2 = value; } }

        //Ýkinci Birim
        public string Birim2_kodu { get { return birim2_kodu; } set { birim2_kodu = value; } }
        public double Birim2_hacim { get { return birim2_hacim; } set { birim2_hacim = value; } }
        public double Birim2_agirlik { get { return birim2_agirlik; } set { birim2_agirlik = value; } }
        public double Birim2_brutagirlik { get { return birim2_brutagirlik; } set { birim2_brutagirlik = value; } }
        public string Birim2_barkodu { get { return birim2_barkodu; } set { birim2_barkodu = value; } }
        public double Birim2_cevrim1 { get { return birim2_cevrim1; } set { birim2_cevrim1 = value; } }
        public double Birim2_cevrim2 { get { return birim2_cevrim2; } set { birim2_cevrim2 = value; } }

        //Üçüncü Birim
        public string Birim3_kodu { get { return birim3_kodu; } set { birim3_kodu = value; } }
        public double Birim3_hacim { get { return birim3_hacim; } set { birim3_hacim = value; } }
        public double Birim3_agirlik { get { return birim3_agirlik; } set { birim3_agirlik = value; } }
        public double Birim3_brutagirlik { get { return birim3_brutagirlik; } set { birim3_brutagirlik = value; } }
        public string Birim3_barkodu { get { return birim3_barkodu; } set { birim3_barkodu = value; } }
        public double Birim3_cevrim1 { get { return birim3_cevrim1; } set { birim3_cevrim1 = value; } }
        public double Birim3_cevrim2 { get { return birim3_cevrim2; } set { birim3_cevrim2 = value; } }

        //Dördüncü Birim
        public string Birim4_kodu { get { return birim4_kodu; } set { birim4_kodu = value; } }
        public double Birim4_hacim { get { return birim4_hacim; } set { birim4_hacim = value; } }
        public double Birim4_agirlik { get { return birim4_agirlik; } set { birim4_agirlik = value; } }
        public double Birim4_brutagirlik { get { return birim4_brutagirlik; } set { birim4_brutagirlik = value; } }
        public string Birim4_barkodu { get { return birim4_barkodu; } set { birim4_barkodu = value; } }
        public double Birim4_cevrim1 { get { return birim4_cevrim1; } set { birim4_cevrim1 = value; } }
        public double Birim4_cevrim2 { get { return birim4_cevrim2; } set { birim4_cevrim2 = value; } }
    }
}
