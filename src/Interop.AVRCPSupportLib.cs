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

        public int m_dwCookie;
        public _IAVRCPEvents_FastForwardEventHandler m_FastForwardDelegate;
        public _IAVRCPEvents_FastReverseEventHandler m_FastReverseDelegate;
        public _IAVRCPEvents_NextEventHandler m_NextDelegate;
        public _IAVRCPEvents_PreviousEventHandler m_PreviousDelegate;
        public _IAVRCPEvents_PauseEventHandler m_PauseDelegate;
        public _IAVRCPEvents_PlayEventHandler m_PlayDelegate;
        public _IAVRCPEvents_StopEventHandler m_StopDelegate;

        #endregion

        #region Event callbacks
        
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
    ///</summary>
    [ComImport]
    [Guid("1463200E-15C3-4F49-8F46-06E6E0FA5E7D")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("AVRCPSupportLib._IAVRCPEvents\0\0")]
    [TypeLibType((short)34)]
    public class AVRCPClass : IAVRCP, AVRCP, _IAVRCPEvents_Event 
    {
        #region standard members
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x00000001)]
        public virtual extern void Initialize();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x00000002)]
        public virtual extern void Terminate();
        #endregion
    }
}
