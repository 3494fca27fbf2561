/*
 * Declares a managed view of a native dual COM interface whose ambient properties come as set and
 * get pairs, each tagged with the dispatch id used for late-bound calls. Because it is ComImport,
 * the runtime implements every accessor and forwards it to the native object. Early-bound calls go
 * through the vtable, whose slots follow the order in which the accessors are declared.
 */
namespace AVRCPSupportLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    
    /// <summary>
    /// IAxWinAmbientDispatch Interface
    /// </summary>
    [ComImport()]
    [Guid("B6EA2051-048A-11D1-82B9-00C04FB9942E")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IAxWinAmbientDispatch {
        
        /// <summary>
        /// Setters come before getters throughout, and for a ComImport interface that order fixes
        /// the vtable slots, so swapping accessors or moving a property would send calls to the
        /// wrong native method.
        /// </summary>
        [DispId(1610743808)]
        bool AllowWindowlessActivation {
            // A bool parameter on a COM interface method is marshalled as VARIANT_BOOL by default,
            // so true crosses as -1 and false as 0.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            [param: In()]
            set; 
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            get; 
        }
        
        /// <summary>
        /// The negative dispatch ids on this and the following properties are the OLE stock ambient
        /// property ids, so late-bound callers reach them by those fixed numbers.
        /// </summary>
        [DispId(-701)]
        uint BackColor {
            // The value passes through as a raw 32-bit unsigned integer with no conversion on the
            // managed side.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(-701)]
            [param: In()]
            set; 
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(-701)]
            get; 
        }
        
        [DispId(-704)]
        uint ForeColor {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(-704)]
            [param: In()]
            set; 
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(-704)]
            get; 
        }
        
        [DispId(-705)]
        uint LocaleID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(-705)]
            [param: In()]
            set; 
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(-705)]
            get; 
        }
        
        [DispId(-709)]
        bool UserMode {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(-709)]
            [param: In()]
            set; 
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(-709)]
            get; 
        }
        
        [DispId(-713)]
        bool DisplayAsDefault {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(-713)]
            [param: In()]
            set; 
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(-713)]
            get; 
        }
        
        [DispId(-703)]
        [ComAliasName("stdole.IFontDisp")]
        stdole.IFontDisp Font {
            // The font crosses as a COM interface pointer; ComAliasName only records the type
            // library name and does not change marshalling.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(-703)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: ComAliasName("stdole.IFontDisp")]
            set; 
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(-703)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [return: ComAliasName("stdole.IFontDisp")]
            get; 
        }
        
        [DispId(-706)]
        bool MessageReflect {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(-706)]
            [param: In()]
            set; 
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(-706)]
            get; 
        }
        
        /// <summary>
        /// Only a getter is declared, so this property takes a single vtable slot; adding a setter
        /// would shift every slot after it.
        /// </summary>
        [DispId(-711)]
        bool ShowGrabHandles {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(-711)]
            get; 
        }
        
        [DispId(-712)]
        bool ShowHatching {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(-712)]
            get; 
        }
        
        /// <summary>
        /// This id is not a stock one, so a late-bound caller must use exactly this number.
        /// </summary>
        [DispId(1610743826)]
        uint DocHostFlags {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743826)]
            [param: In()]
            set; 
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743826)]
            get; 
        }
        
        [DispId(1610743828)]
        uint DocHostDoubleClickFlags {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743828)]
            [param: In()]
            set; 
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743828)]
            get; 
        }
        
        [DispId(1610743830)]
        bool AllowContextMenu {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743830)]
            [param: In()]
            set; 
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743830)]
            get; 
        }
        
        [DispId(1610743832)]
        bool AllowShowUI {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743832)]
            [param: In()]
            set; 
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743832)]
            get; 
        }
        
        [DispId(1610743834)]
        string OptionKeyPath {
            // The managed string is copied into a BSTR for the call, and the marshaller frees that
            // copy afterwards.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743834)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set; 
            // The BSTR returned by the native getter becomes a managed string and is then freed by
            // the marshaller, so the caller owns no unmanaged memory.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743834)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get; 
        }
    }
}
