/*
 * Declares the COM interfaces that the runtime calls through interop, and one parameterless
 * delegate type for each event of _IAVRCPEvents. IAxWinAmbientDispatchEx and
 * IDocHostUIHandlerDispatch have no InterfaceType attribute, so they default to dual interfaces
 * whose native slots follow member declaration order. _IAVRCPEvents is dispatch-only and is
 * matched by DispId. Every member is InternalCall with no body, so the runtime forwards each call
 * to the COM object behind the reference. The delegates are not COM-visible; they are the handler
 * types that the event tests add and remove.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using stdole;



namespace AVRCPSupportLib
{
    /// <summary>
    /// A COM import interface's vtable holds only the members it declares itself, not those of
    /// IAxWinAmbientDispatch, so the slots after IDispatch's follow this declaration order exactly;
    /// removing or reordering a member shifts every later slot and calls the wrong native method.
    /// </summary>
    [ComImport]
    [Guid("B2D0778B-AC99-4C58-A5C8-E7724E5316B5")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IAxWinAmbientDispatchEx : IAxWinAmbientDispatch
    {
        /// <summary>
        /// Each property's getter and setter share one DispId, which is how late-bound callers pair
        /// the get and the put of a single dispatch property.
        /// </summary>
        [DispId(1610743808)]
        bool AllowWindowlessActivation { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)]
        [param: In] set; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] get; }
        /// <summary>
        /// Colors cross as plain 32-bit unsigned values, with no conversion to a managed color
        /// type.
        /// </summary>
        [DispId(-701)]
        uint BackColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(-701)]
        [param: In] set; [MethodImpl(MethodImplOptions.InternalCall), DispId(-701)] get; }
        [DispId(-704)]
        uint ForeColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(-704)]
        [param: In] set; [MethodImpl(MethodImplOptions.InternalCall), DispId(-704)] get; }
        [DispId(-705)]
        uint LocaleID { [MethodImpl(MethodImplOptions.InternalCall), DispId(-705)]
        [param: In] set; [MethodImpl(MethodImplOptions.InternalCall), DispId(-705)] get; }
        [DispId(-709)]
        bool UserMode { [MethodImpl(MethodImplOptions.InternalCall), DispId(-709)]
        [param: In] set; [MethodImpl(MethodImplOptions.InternalCall), DispId(-709)] get; }
        [DispId(-713)]
        bool DisplayAsDefault { [MethodImpl(MethodImplOptions.InternalCall), DispId(-713)]
        [param: In] set; [MethodImpl(MethodImplOptions.InternalCall), DispId(-713)] get; }
        /// <summary>
        /// The font crosses as an interface pointer in both directions; ComAliasName only records
        /// the type library's name for the type and does not change marshaling.
        /// </summary>
        [DispId(-703)]
        [ComAliasName("stdole.IFontDisp")]
        IFontDisp Font { [MethodImpl(MethodImplOptions.InternalCall), DispId(-703)]
        [param: In][param: MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] set; [MethodImpl(MethodImplOptions.InternalCall), DispId(-703)]
        [return: MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] get; }
        [DispId(-706)]
        bool MessageReflect { [MethodImpl(MethodImplOptions.InternalCall), DispId(-706)]
        [param: In] set; [MethodImpl(MethodImplOptions.InternalCall), DispId(-706)] get; }
        /// <summary>
        /// ShowGrabHandles and ShowHatching have getters only, so each takes one slot where each
        /// read-write property takes two.
        /// </summary>
        [DispId(-711)]
        bool ShowGrabHandles { [MethodImpl(MethodImplOptions.InternalCall), DispId(-711)] get; }
        [DispId(-712)]
        bool ShowHatching { [MethodImpl(MethodImplOptions.InternalCall), DispId(-712)] get; }
        [DispId(1610743826)]
        uint DocHostFlags { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743826)]
        [param: In] set; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743826)] get; }
        [DispId(1610743828)]
        uint DocHostDoubleClickFlags { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743828)]
        [param: In] set; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743828)] get; }
        [DispId(1610743830)]
        bool AllowContextMenu { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743830)]
        [param: In] set; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743830)] get; }
        [DispId(1610743832)]
        bool AllowShowUI { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743832)]
        [param: In] set; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743832)] get; }
        /// <summary>
        /// The key path is marshaled as a BSTR in both directions rather than as a pointer to
        /// characters.
        /// </summary>
        [DispId(1610743834)]
        string OptionKeyPath { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743834)]
        [param: In][param: MarshalAs(UnmanagedType.BStr)] set; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743834)]
        [return: MarshalAs(UnmanagedType.BStr)] get; }
        
        /// <summary>
        /// The argument is handed over as an IDispatch pointer, and DispId 100 is the number
        /// late-bound callers use for this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(100)]
        void SetAmbientDispatch([In][MarshalAs(UnmanagedType.IDispatch)] object pDispatch);
    }

    /// <summary>
    /// Like the interface above, this one has no InterfaceType attribute and so is dual; the method
    /// order below is its native slot order.
    /// </summary>
    [ComImport]
    [Guid("425B5AF0-65F1-11D1-9611-0000F81E0D0D")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IDocHostUIHandlerDispatch
    {
        /// <summary>
        /// MarshalAs Error makes the int the method's own result code, returned as a value. The
        /// call's HRESULT is separate, and because PreserveSig is absent, a failing HRESULT becomes
        /// an exception instead of a return.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Error)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int ShowContextMenu([In] uint dwID, [In] uint x, [In] uint y, [In][MarshalAs(UnmanagedType.IUnknown)] object pcmdtReserved, [In][MarshalAs(UnmanagedType.IDispatch)] object pdispReserved);
        
        /// <summary>
        /// Both flag words are in-out: the caller's values go in, and the callee may overwrite
        /// them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetHostInfo([In][Out] ref uint pdwFlags, [In][Out] ref uint pdwDoubleClick);
        [return: MarshalAs(UnmanagedType.Error)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int ShowUI([In] uint dwID, [In][MarshalAs(UnmanagedType.IUnknown)] object pActiveObject, [In][MarshalAs(UnmanagedType.IUnknown)] object pCommandTarget, [In][MarshalAs(UnmanagedType.IUnknown)] object pFrame, [In][MarshalAs(UnmanagedType.IUnknown)] object pDoc);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void HideUI();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateUI();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnableModeless([In] bool fEnable);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnDocWindowActivate([In] bool fActivate);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnFrameWindowActivate([In] bool fActivate);
        
        /// <summary>
        /// The four edges are signed ints, so negative coordinates pass unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResizeBorder([In] int left, [In] int top, [In] int right, [In] int bottom, [In][MarshalAs(UnmanagedType.IUnknown)] object pUIWindow, [In] bool fFrameWindow);
        /// <summary>
        /// Returns a result code by value, as ShowContextMenu does; the command group GUID travels
        /// as a BSTR string rather than as a Guid structure.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Error)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int TranslateAccelerator([In] uint hWnd, [In] uint nMessage, [In] uint wParam, [In] uint lParam, [In][MarshalAs(UnmanagedType.BStr)] string bstrGuidCmdGroup, [In] uint nCmdID);
        
        /// <summary>
        /// Results come back through out parameters because each method's native return slot
        /// carries the HRESULT that the runtime checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetOptionKeyPath([MarshalAs(UnmanagedType.BStr)] out string pbstrKey, [In] uint dw);
        
        /// <summary>
        /// A drop target goes in and a replacement comes back; both are plain IUnknown references
        /// with no specific interface type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDropTarget([In][MarshalAs(UnmanagedType.IUnknown)] object pDropTarget, [MarshalAs(UnmanagedType.IUnknown)] out object ppDropTarget);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetExternal([MarshalAs(UnmanagedType.IDispatch)] out object ppDispatch);
        
        /// <summary>
        /// The translated URL comes back through an out BSTR; bstrURLIn is only read.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void TranslateUrl([In] uint dwTranslate, [In][MarshalAs(UnmanagedType.BStr)] string bstrURLIn, [MarshalAs(UnmanagedType.BStr)] out string pbstrURLOut);
        
        /// <summary>
        /// Works like GetDropTarget: an object goes in as IUnknown, and the one to use comes back
        /// as IUnknown.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FilterDataObject([In][MarshalAs(UnmanagedType.IUnknown)] object pDO, [MarshalAs(UnmanagedType.IUnknown)] out object ppDORet);
    }

    /// <summary>
    /// This is a dispatch-only interface, so incoming events are matched by DispId alone.
    /// Declaration order does not matter here, but each DispId must match the number the native
    /// component fires.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("D8FF198E-6841-4E4A-BDE6-BCB6E6A1EF2F")]
    public interface _IAVRCPEvents
    {
        /// <summary>
        /// The methods take no arguments, so a fired event carries nothing beyond its DispId, and
        /// each method maps onto one of the parameterless delegates below.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void FastForward();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void FastReverse();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        void Next();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Previous();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        void Pause();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Play();
        /// <summary>
        /// The seven DispIds 1 to 7 are all distinct, and the event tests press each of the seven
        /// buttons and expect only its own handler to run.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        void Stop();
    }

    //
    // Summary:
    //     The type that represents the FastForward event of _IAVRCPEvents.
    [ComVisible(false)]
    public delegate void _IAVRCPEvents_FastForwardEventHandler();


    //
    // Summary:
    //     The type that represents the FastReverse event of _IAVRCPEvents.
    [ComVisible(false)]
    public delegate void _IAVRCPEvents_FastReverseEventHandler();

    //
    // Summary:
    //     The type that represents the Next event of _IAVRCPEvents.
    [ComVisible(false)]
    public delegate void _IAVRCPEvents_NextEventHandler();


    //
    // Summary:
    //     The type that represents the Pause event of _IAVRCPEvents.
    [ComVisible(false)]
    public delegate void _IAVRCPEvents_PauseEventHandler();


    //
    // Summary:
    //     The type that represents the Play event of _IAVRCPEvents.
    [ComVisible(false)]
    public delegate void _IAVRCPEvents_PlayEventHandler();

    //
    // Summary:
    //     The type that represents the Previous event of _IAVRCPEvents.
    [ComVisible(false)]
    public delegate void _IAVRCPEvents_PreviousEventHandler();


    //
    // Summary:
    //     The type that represents the Stop event of _IAVRCPEvents.
    [ComVisible(false)]
    public delegate void _IAVRCPEvents_StopEventHandler();
}
