/*
 * Partial class `Appointments`, holding a single integer `UniqueID` property.
 */
namespace SeltaNo
{
    using System;
    
    public partial class Appointments
    {
        public int UniqueID { get; set; }
    }
}
