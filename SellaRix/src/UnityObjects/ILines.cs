/*
 * Declares a COM interface, matched by GUID, for a collection of lines: an indexer returns one
 * line's fields, and two calls append a line or add a serial or lot code with an amount.
 */
namespace UnityObjects {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [Guid("D9688E8D-88DD-4B80-BB44-CDD880839EA2")]
    [TypeIdentifier()]
    [ComImport()]
    public interface ILines : ICollection {
        
        /// <summary>
        /// Dispatch ID 0 makes this indexer the COM default member.
        /// </summary>
        [DispId(0)]
        DataFields this[[In()] int index] {
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0)]
            get;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        bool AppendLine();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        bool AddSeriLots([In()] [MarshalAs(UnmanagedType.BStr)] string slCode, [In()] double amount, [In()] [MarshalAs(UnmanagedType.BStr)] string locCode="", [In()] short lOMtd= -1);
    }
}
