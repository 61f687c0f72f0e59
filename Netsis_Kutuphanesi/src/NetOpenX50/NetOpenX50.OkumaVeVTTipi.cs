/*
 * Embeds two COM enums, matched to the library by Guid and TypeIdentifier. Members are declared
 * out of numeric order, so only their explicit values, 0 to 4 and 0 to 3, must agree with the
 * library.
 */
namespace NetOpenX50
{
    using System;
    using System.Runtime.InteropServices;

    [TypeIdentifier("184b0a14-1416-44d7-978c-decc4fc09693", "NetOpenX50.TOkumaTipi"), Guid("D812DBDB-109B-46FF-8318-2F68AE08FB63")]
    public enum TOkumaTipi
    {
        otAc = 4,
        otIlk = 0,
        otOnceki = 2,
        otSon = 3,
        otSonraki = 1
    }
}
namespace NetOpenX50
{
    using System;
    using System.Runtime.InteropServices;

    [TypeIdentifier("184b0a14-1416-44d7-978c-decc4fc09693", "NetOpenX50.TVTTipi"), Guid("FAFD95A7-4246-4D15-B94B-28CB22D89895")]
    public enum TVTTipi
    {
        vtAS400 = 3,
        vtMSSQL = 0,
        vtOracle = 2,
        vtReserved = 1
    }
}
