/*
 * Holds thirteen settable decimal amounts with no logic of its own, so whatever code fills an
 * instance decides what each value means.
 */
namespace LanneDex.Raporlama_Sistemi
{
    public class YaslandirmaSonucu
    {
        public decimal gelmemsi90ustu { get; set; }

        public decimal gelmemis6190 { get; set; }
        public decimal gelmemis3160 { get; set; }
        public decimal gelmemis1630 { get; set; }
        public decimal gelmemis116 { get; set; }
        public decimal acik015 { get; set; }
        public decimal acik1630 { get; set; }
        public decimal acik3160 { get; set; }
        public decimal acik6190 { get; set; }
        public decimal acik91120 { get; set; }
        public decimal acik121150 { get; set; }
        public decimal acik150ustu { get; set; }
        /// <summary>
        /// Stored separately and not computed from the other properties, so nothing here keeps it
        /// equal to their sum.
        /// </summary>
        public decimal asilbakiye { get; set; }
    }
}
