/*
 * Holds one row as auto-properties. MutabakatId is a non-nullable int that reads 0 when unset,
 * while Tutar and VarYok may be null.
 */
using System;

namespace SeltaNo
{
    public class OnlineButceHesapMutabakatiDetay
    {
        public int Id { get; set; }
        public int MutabakatId { get; set; }
        public string Kategori { get; set; }
        public string Aciklama { get; set; }
        public Nullable<decimal> Tutar { get; set; }
        public Nullable<bool> VarYok { get; set; }
    }
}
