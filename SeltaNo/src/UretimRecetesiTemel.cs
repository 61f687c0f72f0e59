/*
 * Holds a single int ReceteId, which is 0 until assigned.
 */
namespace SeltaNo
{
    using System;
    
    public partial class UretimRecetesiTemel
    {
        public int ReceteId { get; set; }
    }
}
