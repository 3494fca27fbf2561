/*
 * Exposes a native COM AVRCP object to managed code. AVRCPClass is an imported coclass whose
 * methods and events are extern, so the runtime forwards each call to the native object; the class
 * names _IAVRCPEvents as its source interface. _IAVRCPEvents_SinkHelper implements that event
 * interface. When one of its seven callbacks is invoked, it runs the matching delegate field if
 * that field is set. Its cookie and delegate fields are public, so any code that assigns handlers
 * shares that state directly with the callbacks.
 */
namespace AVRCPSupportLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;


    /// <summary>
    ///The _IAVRCPEvents_SinkHelper class receives IDispatch-based event interface calls and distributes
    ///    the event calls to the callers who have registered for events.
    ///</summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IAVRCPEvents_SinkHelper : _IAVRCPEvents
    {
        #region Member variables

        /// <summary>
        /// Set to 0 by the constructor and not read or written elsewhere in this class, so it keeps
        /// whatever value the code creating the helper assigns.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// There is one delegate per callback, and each may be null. Because these are delegates, a
        /// combined multicast value runs every attached handler in the order they were combined.
        /// </summary>
        public _IAVRCPEvents_FastForwardEventHandler m_FastForwardDelegate;
        public _IAVRCPEvents_FastReverseEventHandler m_FastReverseDelegate;
        public _IAVRCPEvents_NextEventHandler m_NextDelegate;
        public _IAVRCPEvents_PreviousEventHandler m_PreviousDelegate;
        public _IAVRCPEvents_PauseEventHandler m_PauseDelegate;
        public _IAVRCPEvents_PlayEventHandler m_PlayDelegate;
        public _IAVRCPEvents_StopEventHandler m_StopDelegate;

        #endregion

        #region Event callbacks
        
        /// <summary>
        /// Every callback uses the same null check, so a notification that arrives while no handler
        /// is assigned is ignored instead of throwing a NullReferenceException.
        /// </summary>
        public void FastForward()
        {
            if (m_FastForwardDelegate != null)
                m_FastForwardDelegate();
        }
        
        public void FastReverse()
        {
            if (m_FastReverseDelegate != null)
                m_FastReverseDelegate();
        }
        
        public void Next()
        {
            if (m_NextDelegate != null)
                m_NextDelegate();
        }
        
        public void Previous()
        {
            if (m_PreviousDelegate != null)
                m_PreviousDelegate();
        }
        
        public void Pause()
        {
            if (m_PauseDelegate != null)
                m_PauseDelegate();
        }
        
        public void Play()
        {
            if (m_PlayDelegate != null)
                m_PlayDelegate();
        }
        
        public void Stop()
        {
            if (m_StopDelegate != null)
                m_StopDelegate();
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Internal, so only code in this assembly can create a helper. Because every delegate
        /// starts null, each callback does nothing until a handler is assigned.
        /// </summary>
        internal _IAVRCPEvents_SinkHelper() { 
            m_dwCookie = 0; 
            m_FastForwardDelegate = null;
            m_FastReverseDelegate = null;
            m_NextDelegate = null;
            m_PreviousDelegate = null;
            m_PauseDelegate = null;
            m_PlayDelegate = null;
            m_StopDelegate = null;
        }

        #endregion
    }

    /// <summary>
    ///Wrapper class for the native coclass AVRCPClass.
    /// ClassInterfaceType.None means no class interface is generated, so COM clients reach these
    /// members only through _IAVRCP. The extern bodies are supplied by the runtime, which forwards
    /// each call to the native object.
    /// </summary>
    [ComImport]
    [Guid("1463200E-15C3-4F49-8F46-06E6E0FA5E7D")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("AVRCPSupportLib._IAVRCPEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    public class AVRCPClass : IAVRCP, AVRCP, _IAVRCPEvents_Event 
    {
        #region standard members
        
        /// <summary>
        /// The DispId value is the dispatch identifier used when this member is reached through
        /// IDispatch rather than through the interface vtable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x00000001)]
        public virtual extern void Initialize();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x00000002)]
        public virtual extern void Terminate();
        #endregion
        
        /// <summary>
        /// The attributes use fully qualified names, but they have the same effect as the shorter
        /// forms on Initialize and Terminate: the runtime supplies the body.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void PlayerDisconnect();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern bool VerifyRegEntries(bool bUpdateRegistry);
        
        /// <summary>
        /// Dispatch IDs are not in source order (8 appears before 3 and 4), so any caller that
        /// binds by ID must use the attribute value, not the member's position.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern int AVRCPVersion();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern bool RegisterForNotification();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern bool PlayerConnect();
        
        /// <summary>
        /// SongInfo is passed by reference, so the struct is marshaled into the native call and any
        /// changes the native side makes are copied back into the caller's variable.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern bool SetTrackData(ref AVRCPSupportLib.SongData SongInfo);

        /// <summary>
        /// Extern like the methods, so adding and removing handlers is carried out by the runtime
        /// rather than by managed code. These seven handler types are the same ones the sink
        /// helper's fields hold.
        /// </summary>
        public virtual extern event _IAVRCPEvents_FastForwardEventHandler FastForward;

        public virtual extern event _IAVRCPEvents_FastReverseEventHandler FastReverse;

        public virtual extern event _IAVRCPEvents_NextEventHandler Next;

        public virtual extern event _IAVRCPEvents_PreviousEventHandler Previous;

        public virtual extern event _IAVRCPEvents_PauseEventHandler Pause;

        public virtual extern event _IAVRCPEvents_PlayEventHandler Play;

        public virtual extern event _IAVRCPEvents_StopEventHandler Stop;
    }
}
