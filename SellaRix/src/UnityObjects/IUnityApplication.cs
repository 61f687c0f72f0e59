/*
 * Declares a COM interface, matched by GUID, for an application session: calls connect and
 * disconnect, log a user and a company in and out, create data objects by type, return the last
 * error text, pack a time value and toggle a web-use flag. Connect and both logins report success
 * as a bool.
 */
namespace UnityObjects {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("2CA7467C-17A1-414C-ABA5-262D8B8ABD38")]
    [TypeIdentifier()]
    [ComImport()]
    public interface IUnityApplication {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        bool Connect();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Disconnect();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        bool UserLogin([In()] [MarshalAs(UnmanagedType.BStr)] string UserName, [In()] [MarshalAs(UnmanagedType.BStr)] string Password);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void UserLogout();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        bool CompanyLogin([In()] int FirmNr, [In()] int PeriodNr=0);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        void CompanyLogout();
        
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        Data NewDataObject([In()] DataObjectType DataObject);
        
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        string GetLastErrorString();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(58)]
        void PackTime([In()] int h, [In()] int m, [In()] int s, [In()] [Out()] [MarshalAsAttribute(UnmanagedType.Struct)] ref object tm);
        
        
        /// <summary>
        /// Getter and setter share DispId 41 because COM addresses a property's get and put through
        /// one dispatch ID.
        /// </summary>
        [DispId(41)]
        bool ForWebUse {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(41)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(41)]
            [param: In()]
            set;
        }
    }
}
