/*
 * Holds a single int UlkeId, which is 0 until assigned.
 */
namespace SeltaNo
{
    using System;
    
    public partial class Ulkeler
    {
        public int UlkeId { get; set; }
    }
}
