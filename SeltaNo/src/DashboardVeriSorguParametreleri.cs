/*
 * Partial class holding one integer `Id` property for query parameter records.
 */
namespace SeltaNo
{
    using System;
    
    public partial class DashboardVeriSorguParametreleri
    {
        public int Id { get; set; }
    }
}
