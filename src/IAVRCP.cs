/*
 * Declares the managed view of a native dual COM interface; the runtime forwards its two methods,
 * tagged with dispatch ids 1 and 2, to the native object.
 */
namespace AVRCPSupportLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    ///Wrapper class for the native COM Interface IAVRCP.
    ///</summary>
    [ComImport]
    [Guid("0849B37E-E377-435B-BAC6-EA9FC0324056")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IAVRCP
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Initialize();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Terminate();
    }
}
