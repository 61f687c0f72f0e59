/*
 * Declares the COM interface IKasa and a set of enums as embedded interop types. Each is matched
 * to the COM library by its Guid and TypeIdentifier rather than by assembly. IKasa exposes string,
 * double and DateTime properties plus three bool-returning methods. Two of those methods take
 * TKasaIslem and TCekSenType, and kayitOku takes TOkumaTipi from the companion file. Every enum
 * member has an explicit value and members are listed out of numeric order, so only the numbers
 * must agree with the library.
 */
namespace NetOpenX50
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Calls go through the COM vtable. With no InterfaceType attribute the interface is treated as
    /// dual, so its slots follow IData's members and then the declaration order here, each property
    /// taking a get slot then a set slot. Reordering, inserting or removing a member shifts every
    /// later slot and calls the wrong native method. DispIds only govern late-bound IDispatch
    /// calls.
    /// </summary>
    [ComImport]
    [TypeIdentifier, Guid("1DBEC6AD-CF76-4CE5-B6E8-BE8D946E6BF0")]
    public interface IKasa : IData
    {
        /// <summary>
        /// Returns the bool from the native call; the operation is chosen by the TKasaIslem value,
        /// which travels as its integer, e.g. tkKasaTransfer passes 3.
        /// </summary>
        [DispId(418), MethodImpl(MethodImplOptions.InternalCall)]
        bool Islem([In] TKasaIslem IslemTipi);
        /// <summary>
        /// The TCekSenType travels as its integer, so csBCEK sends 2 even though it is declared
        /// first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(441)]
        bool CSKOdeme([In] TCekSenType Tip);
        /// <summary>
        /// OkumaTipi passes its integer, e.g. otSonraki sends 1. The default for Kisit is a C#
        /// compile-time default inserted at each call site, so changing it here affects only
        /// callers recompiled afterward.
        /// </summary>
        [DispId(304), MethodImpl(MethodImplOptions.InternalCall)]
        bool kayitOku([In] TOkumaTipi OkumaTipi, [In, MarshalAs(UnmanagedType.BStr)] string Kisit = "");

        /// <summary>
        /// Each string property is marshalled as a BSTR in both directions. Getter and setter share
        /// one DispId, so late-bound access sees a single property.
        /// </summary>
        [DispId(452)]
        string CariHareketAciklama { [DispId(452), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(452), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(409)]
        string Kod { [DispId(409), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(409), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(401)]
        string KsMas_Kod { [DispId(401), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(401), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(405)]
        string Aciklama { [DispId(405), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(405), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(406)]
        string Tip { [DispId(406), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(406), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(404)]
        string IO { [DispId(404), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(404), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(403)]
        string Fisno { [DispId(403), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(403), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Tutar crosses as a plain 8-byte double, so amounts carry binary floating-point rounding
        /// rather than decimal precision.
        /// </summary>
        [DispId(407)]
        double Tutar { [DispId(407), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(407), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(412)]
        string Plasiyer_Kodu { [DispId(412), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(412), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// With no MarshalAs, DateTime is marshalled as an OLE Automation DATE, a double of days
        /// and day fractions, so sub-millisecond parts of the value are lost in transit.
        /// </summary>
        [DispId(402)]
        System.DateTime Tarih { [DispId(402), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(402), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
    }
}
namespace NetOpenX50
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Values 0 through 4 have no gaps, so a stored integer maps back by casting, e.g. 2 gives
    /// htUretim.
    /// </summary>
    [Guid("CC84DE18-6F81-4B44-9CCB-0CB6C87D4D4E"), TypeIdentifier("184b0a14-1416-44d7-978c-decc4fc09693", "NetOpenX50.TAmbarHarTur")]
    public enum TAmbarHarTur
    {
        htDepolar = 1,
        htDevir = 0,
        htKonsinye = 4,
        htMuhtelif = 3,
        htUretim = 2
    }
}
namespace NetOpenX50
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Taken by IKasa.CSKOdeme; values run 0 to 3, e.g. csMSEN is 1.
    /// </summary>
    [TypeIdentifier("184b0a14-1416-44d7-978c-decc4fc09693", "NetOpenX50.TCekSenType"), Guid("39025C2A-79E8-4851-92A3-8A862696D0FE")]
    public enum TCekSenType
    {
        csBCEK = 2,
        csBSEN = 3,
        csMCEK = 0,
        csMSEN = 1
    }
}
namespace NetOpenX50
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Values 0 to 4 have no gaps; ektParcaliTahsilat, listed last, is the highest at 4.
    /// </summary>
    [Guid("928DD74C-CE46-4F00-AEA2-2B9EAD683097"), TypeIdentifier("184b0a14-1416-44d7-978c-decc4fc09693", "NetOpenX50.TCekSenetEvrakKaydetmeTipi")]
    public enum TCekSenetEvrakKaydetmeTipi
    {
        ektCekSenAlma = 0,
        ektCekSenTahsil = 2,
        ektCekSenTeminat = 3,
        ektCekSenVerme = 1,
        ektParcaliTahsilat = 4
    }
}
namespace NetOpenX50
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Values 0 to 4; cyMasrafMer, though not listed first, is the zero default an uninitialised
    /// field of this type holds.
    /// </summary>
    [TypeIdentifier("184b0a14-1416-44d7-978c-decc4fc09693", "NetOpenX50.TCikisYeri"), Guid("2902A306-B257-4AE1-A876-81B0454085C7")]
    public enum TCikisYeri
    {
        cyAnaMalGrp = 2,
        cyMalGrp = 3,
        cyMasrafMer = 0,
        cySerbest = 4,
        cyStokKod = 1
    }
}
namespace NetOpenX50
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// default(TDekOpr) is doEkle, the member with value 0.
    /// </summary>
    [Guid("6474BA82-0AEA-46B9-87EA-82DA5CA31921"), TypeIdentifier("184b0a14-1416-44d7-978c-decc4fc09693", "NetOpenX50.TDekOpr")]
    public enum TDekOpr
    {
        doDuzelt = 1,
        doEkle = 0,
        doSil = 2
    }
}
namespace NetOpenX50
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Two members, 0 and 1; the zero default is fkitOran.
    /// </summary>
    [TypeIdentifier("184b0a14-1416-44d7-978c-decc4fc09693", "NetOpenX50.TFatKalemIskTipi"), Guid("A68B71F2-7528-4864-83C9-0EF573F577FE")]
    public enum TFatKalemIskTipi
    {
        fkitOran = 0,
        fkitTutar = 1
    }
}
namespace NetOpenX50
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The hex members are 0x10 = 16 (ftSPSIrs) and 0x11 = 17 (ftSPAIrs), completing a gap-free run
    /// from 0 (ftSFat) to 17.
    /// </summary>
    [Guid("2AD34B59-1D15-4CF6-B71C-98519E58B6F5"), TypeIdentifier("184b0a14-1416-44d7-978c-decc4fc09693", "NetOpenX50.TFaturaTip")]
    public enum TFaturaTip
    {
        ftAFat = 1,
        ftAIrs = 3,
        ftAlTalep = 12,
        ftAlTeklif = 13,
        ftAmbarC = 9,
        ftAmbarG = 8,
        ftASip = 6,
        ftDepo = 4,
        ftLokalDepo = 5,
        ftSAIrs = 11,
        ftSatTalep = 14,
        ftSatTeklif = 15,
        ftSFat = 0,
        ftSIrs = 2,
        ftSPAIrs = 0x11,
        ftSPSIrs = 0x10,
        ftSSIrs = 10,
        ftSSip = 7
    }
}
namespace NetOpenX50
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Values 0 to 8 have no gaps, with ft_Bos as the zero default.
    /// </summary>
    [TypeIdentifier("184b0a14-1416-44d7-978c-decc4fc09693", "NetOpenX50.TFaturaTipi"), Guid("FC118E99-5D3B-4CAD-BC38-48D73209996D")]
    public enum TFaturaTipi
    {
        ft_Acik = 2,
        ft_Bos = 0,
        ft_Iade = 4,
        ft_Ihracat = 6,
        ft_Kapali = 1,
        ft_Muhtelif = 3,
        ft_YurtDisi = 8,
        ft_YurtIci = 7,
        ft_ZIade = 5
    }
}
namespace NetOpenX50
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Passed to IKasa.Islem as its integer; values run 0 to 5, with tkCariOdeme as the zero
    /// default.
    /// </summary>
    [Guid("420D212E-858F-49A3-8A70-142492E71B4D"), TypeIdentifier("184b0a14-1416-44d7-978c-decc4fc09693", "NetOpenX50.TKasaIslem")]
    public enum TKasaIslem
    {
        tkBankaHareket = 5,
        tkCariOdeme = 0,
        tkFaturaKayit = 1,
        tkKasaIptal = 4,
        tkKasaTransfer = 3,
        tkMuhtelif = 2
    }
}
