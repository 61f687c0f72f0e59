/*
 * Holds a single int Id, which is 0 until assigned.
 */
namespace SeltaNo
{
    using System;
    
    public partial class Uretimler
    {
        public int Id { get; set; }
    }
}
