/*
 * Declares the COM interop surface of an AVRCP support component and adapts its COM events to .NET
 * events. SongData carries track text and numbers into SetTrackData, and _IAVRCP exposes connect,
 * disconnect, registry check, notification, version and track-data calls. AVRCP joins those
 * methods with the events of _IAVRCPEvents_Event. The event provider wraps an object's
 * connection-point container: the first event subscription finds the connection point lazily, and
 * each subscription advises its own sink helper and keeps it in one list shared by all seven
 * events. Removing the last helper in that list releases the connection point, so a later
 * subscription starts over, and all of this state is guarded by lock(this).
 */
namespace AVRCPSupportLib {
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.GuidAttribute("8573e599-7f5b-4983-9041-af6623e02c57")]
    [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Sequential, CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public struct SongData {
        
        /// <summary>
        /// Sequential layout means the fields are marshaled in the order declared here, so
        /// reordering, inserting or removing a field changes the layout the COM side reads.
        /// </summary>
        public string szPath;
        
        public string szArtist;
        
        public string szTitle;
        
        public string szAlbum;
        
        public string szGenre;
        
        public string szComment;
        
        /// <summary>
        /// Track and Duration are plain 32-bit integers; this code sets no unit or range for them.
        /// </summary>
        public int Track;
        
        public int Duration;
    }
    
    /// <summary>
    /// Because this is a ComImport interface, calls through the vtable use the slots in declaration
    /// order, while dual-interface callers using IDispatch go by the DispId numbers, so members
    /// must not be reordered even though their DispIds are not sequential.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.GuidAttribute("59e038f5-cbc6-4053-b1f7-19cf67ccb8c3")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    public interface _IAVRCP {
        
        /// <summary>
        /// DispId 1, first vtable slot.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        void PlayerDisconnect();
        
        /// <summary>
        /// Takes and returns a bool; what the flag makes the component do with the registry is
        /// decided on the COM side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        bool VerifyRegEntries(bool bUpdateRegistry);
        
        /// <summary>
        /// Declared third, so it occupies the third vtable slot although its DispId is 8.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        int AVRCPVersion();
        
        /// <summary>
        /// DispId 3 but fourth in vtable order, after AVRCPVersion.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        bool RegisterForNotification();
        
        /// <summary>
        /// DispId 4, fifth vtable slot.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        bool PlayerConnect();
        
        /// <summary>
        /// SongInfo is passed by reference, so callers must pass a SongData variable rather than a
        /// value, and its field layout must match the struct the component expects.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        bool SetTrackData(ref AVRCPSupportLib.SongData SongInfo);
    }
    
    /// <summary>
    /// The coclass interface of AVRCPClass: new AVRCP() creates an AVRCPClass, reached through
    /// _IAVRCP and the events of _IAVRCPEvents_Event.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.GuidAttribute("59e038f5-cbc6-4053-b1f7-19cf67ccb8c3")]
    [global::System.Runtime.InteropServices.CoClassAttribute(typeof(AVRCPClass))]
    public interface AVRCP : _IAVRCP, _IAVRCPEvents_Event {
    }
    
    // NOTE: The following code was added to support COM Connection Points
    [global::System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(_IAVRCPEvents), typeof(_IAVRCPEvents_EventProvider))]
    public interface _IAVRCPEvents_Event {
        
        // NOTE: The following code was added to support COM Connection Points
        event AVRCPSupportLib._IAVRCPEvents_PauseEventHandler Pause;
        
        // NOTE: The following code was added to support COM Connection Points
        event AVRCPSupportLib._IAVRCPEvents_FastForwardEventHandler FastForward;
        
        // NOTE: The following code was added to support COM Connection Points
        event AVRCPSupportLib._IAVRCPEvents_FastReverseEventHandler FastReverse;
        
        // NOTE: The following code was added to support COM Connection Points
        event AVRCPSupportLib._IAVRCPEvents_NextEventHandler Next;
        
        // NOTE: The following code was added to support COM Connection Points
        event AVRCPSupportLib._IAVRCPEvents_StopEventHandler Stop;
        
        // NOTE: The following code was added to support COM Connection Points
        event AVRCPSupportLib._IAVRCPEvents_PlayEventHandler Play;
        
        // NOTE: The following code was added to support COM Connection Points
        event AVRCPSupportLib._IAVRCPEvents_PreviousEventHandler Previous;
    }
    
    // NOTE: The following code was added to support COM Connection Points
    internal sealed partial class _IAVRCPEvents_EventProvider : _IAVRCPEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Set once by the constructor and kept for the object's lifetime; Init asks it for the
        /// connection point each time the provider starts over.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink helper per active subscription across all seven events; it is null until
        /// the first add and becomes null again when the last helper is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means not initialized; every add tests this field to decide whether Init must run
        /// first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Runs only inside an add, under the lock, when no connection point is held; it also
        /// replaces the helper list with an empty one.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint oPoint = null;
            // typeof(_IAVRCPEvents).GUID reads that interface's Guid attribute, which is the
            // source interface ID the connection point is looked up by.
            System.Guid sinkid = typeof(_IAVRCPEvents).GUID;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref sinkid, out oPoint);
            this.m_ConnectionPoint = oPoint;
            // Create an ArrayList to store instances of _IAVRCPEvents_SinkHelper
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        // NOTE: The following code was added to support COM Connection Points
        public event _IAVRCPEvents_FastForwardEventHandler FastForward {
            // Each subscription gets a new sink helper with its own Advise cookie, so adding the
            // same handler twice creates two sinks and two COM registrations.
            add {
                lock(this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    _IAVRCPEvents_SinkHelper oSink = new _IAVRCPEvents_SinkHelper();
                    // Advise registers the sink with the COM source and writes the cookie straight
                    // into the helper, which remove needs later for Unadvise.
                    this.m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                    oSink.m_FastForwardDelegate = value;
                    // The helper is listed only after Advise returns, so a failed Advise leaves no
                    // entry to unadvise.
                    this.m_aEventSinkHelpers.Add(oSink);
                }
            }
            // Searches the shared list for the first helper whose FastForward delegate equals
            // value; only that one is removed, so one remove undoes one add, and an unknown
            // handler or a null list changes nothing.
            remove {
                lock(this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int n = 0;
                        // Count is taken before RemoveAt, so count == 1 means this helper was the
                        // only subscription left of any event type.
                        int count = this.m_aEventSinkHelpers.Count;
                        for (
                        ; (n < count); 
                        n = (n + 1)) {
                            _IAVRCPEvents_SinkHelper oSinkHelper = ((_IAVRCPEvents_SinkHelper)(this.m_aEventSinkHelpers[n]));
                            // Helpers made for other events have a null FastForward delegate, so
                            // the null check skips them.
                            if (((oSinkHelper.m_FastForwardDelegate != null) 
                                        && oSinkHelper.m_FastForwardDelegate.Equals(value))) {
                                // Removing inside the loop is sound only because the break below
                                // ends the loop at once.
                                this.m_aEventSinkHelpers.RemoveAt(n);
                                this.m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);
                                // With Play and Stop subscribed, count is 2, so removing Stop
                                // keeps the connection point for Play; removing Play next finds
                                // count 1 and tears it down, and the next add runs Init again.
                                if ((count == 1)) {
                                    // ReleaseComObject drops this wrapper's reference to the
                                    // connection point before the field is cleared.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        // NOTE: The following code was added to support COM Connection Points
        public event _IAVRCPEvents_FastReverseEventHandler FastReverse {
            // Same add/remove pattern as FastForward, but the helper is found and filled through
            // its FastReverse delegate slot.
            add {
                lock(this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    _IAVRCPEvents_SinkHelper oSink = new _IAVRCPEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                    oSink.m_FastReverseDelegate = value;
                    this.m_aEventSinkHelpers.Add(oSink);
                }
            }
            // Shares the list and the connection point with the other events, so the teardown
            // depends on subscriptions of every kind.
            remove {
                lock(this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int n = 0;
                        int count = this.m_aEventSinkHelpers.Count;
                        for (
                        ; (n < count); 
                        n = (n + 1)) {
                            _IAVRCPEvents_SinkHelper oSinkHelper = ((_IAVRCPEvents_SinkHelper)(this.m_aEventSinkHelpers[n]));
                            if (((oSinkHelper.m_FastReverseDelegate != null) 
                                        && oSinkHelper.m_FastReverseDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(n);
                                this.m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);
                                if ((count == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        // NOTE: The following code was added to support COM Connection Points
        public event _IAVRCPEvents_NextEventHandler Next {
            // Next subscriptions follow the same pattern, keyed on the helper's Next delegate
            // slot.
            add {
                lock(this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    _IAVRCPEvents_SinkHelper oSink = new _IAVRCPEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                    oSink.m_NextDelegate = value;
                    this.m_aEventSinkHelpers.Add(oSink);
                }
            }
            // Removes the first helper whose Next delegate equals value and tears the connection
            // point down only when that helper was the last one listed.
            remove {
                lock(this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int n = 0;
                        int count = this.m_aEventSinkHelpers.Count;
                        for (
                        ; (n < count); 
                        n = (n + 1)) {
                            _IAVRCPEvents_SinkHelper oSinkHelper = ((_IAVRCPEvents_SinkHelper)(this.m_aEventSinkHelpers[n]));
                            if (((oSinkHelper.m_NextDelegate != null) 
                                        && oSinkHelper.m_NextDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(n);
                                this.m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);
                                if ((count == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        // NOTE: The following code was added to support COM Connection Points
        public event _IAVRCPEvents_PreviousEventHandler Previous {
            // Previous subscriptions use the same pattern, keyed on the helper's Previous delegate
            // slot.
            add {
                lock(this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    _IAVRCPEvents_SinkHelper oSink = new _IAVRCPEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                    oSink.m_PreviousDelegate = value;
                    this.m_aEventSinkHelpers.Add(oSink);
                }
            }
            // Only helpers whose Previous delegate matches are candidates; helpers made for other
            // events are skipped by the null check.
            remove {
                lock(this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int n = 0;
                        int count = this.m_aEventSinkHelpers.Count;
                        for (
                        ; (n < count); 
                        n = (n + 1)) {
                            _IAVRCPEvents_SinkHelper oSinkHelper = ((_IAVRCPEvents_SinkHelper)(this.m_aEventSinkHelpers[n]));
                            if (((oSinkHelper.m_PreviousDelegate != null) 
                                        && oSinkHelper.m_PreviousDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(n);
                                this.m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);
                                if ((count == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        // NOTE: The following code was added to support COM Connection Points
        public event _IAVRCPEvents_PauseEventHandler Pause {
            // Pause subscriptions use the same pattern, keyed on the helper's Pause delegate slot.
            add {
                lock(this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    _IAVRCPEvents_SinkHelper oSink = new _IAVRCPEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                    oSink.m_PauseDelegate = value;
                    this.m_aEventSinkHelpers.Add(oSink);
                }
            }
            // One remove undoes one add: after the first matching Pause helper is removed, the
            // loop stops.
            remove {
                lock(this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int n = 0;
                        int count = this.m_aEventSinkHelpers.Count;
                        for (
                        ; (n < count); 
                        n = (n + 1)) {
                            _IAVRCPEvents_SinkHelper oSinkHelper = ((_IAVRCPEvents_SinkHelper)(this.m_aEventSinkHelpers[n]));
                            if (((oSinkHelper.m_PauseDelegate != null) 
                                        && oSinkHelper.m_PauseDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(n);
                                this.m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);
                                if ((count == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        // NOTE: The following code was added to support COM Connection Points
        public event _IAVRCPEvents_PlayEventHandler Play {
            // Play subscriptions use the same pattern, keyed on the helper's Play delegate slot.
            add {
                lock(this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    _IAVRCPEvents_SinkHelper oSink = new _IAVRCPEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                    oSink.m_PlayDelegate = value;
                    this.m_aEventSinkHelpers.Add(oSink);
                }
            }
            // The count == 1 test counts helpers of all events, so the connection point survives
            // while any other subscription remains.
            remove {
                lock(this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int n = 0;
                        int count = this.m_aEventSinkHelpers.Count;
                        for (
                        ; (n < count); 
                        n = (n + 1)) {
                            _IAVRCPEvents_SinkHelper oSinkHelper = ((_IAVRCPEvents_SinkHelper)(this.m_aEventSinkHelpers[n]));
                            if (((oSinkHelper.m_PlayDelegate != null) 
                                        && oSinkHelper.m_PlayDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(n);
                                this.m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);
                                if ((count == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        // NOTE: The following code was added to support COM Connection Points
        public event _IAVRCPEvents_StopEventHandler Stop {
            // Stop subscriptions use the same pattern, keyed on the helper's Stop delegate slot.
            add {
                lock(this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    _IAVRCPEvents_SinkHelper oSink = new _IAVRCPEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                    oSink.m_StopDelegate = value;
                    this.m_aEventSinkHelpers.Add(oSink);
                }
            }
            // Removing an unknown Stop handler, or removing after teardown has set the list to
            // null, does nothing.
            remove {
                lock(this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int n = 0;
                        int count = this.m_aEventSinkHelpers.Count;
                        for (
                        ; (n < count); 
                        n = (n + 1)) {
                            _IAVRCPEvents_SinkHelper oSinkHelper = ((_IAVRCPEvents_SinkHelper)(this.m_aEventSinkHelpers[n]));
                            if (((oSinkHelper.m_StopDelegate != null) 
                                        && oSinkHelper.m_StopDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(n);
                                this.m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);
                                if ((count == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// The cast performs a QueryInterface on the COM object, so an object that is not a
        /// connection-point container fails here; finding the connection point is deferred until
        /// the first subscription.
        /// </summary>
        public _IAVRCPEvents_EventProvider(object cpc) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(cpc));
        }
        
        /// <summary>
        /// Finalize is protected on object, hence the NonPublic flag; invoking that MethodInfo on
        /// this dispatches virtually, so any Finalize override on this instance runs, and
        /// SuppressFinalize then keeps the garbage collector from running it again.
        /// </summary>
        public void Dispose() {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // NOTE: The following code was added to support COM Connection Points
            System.GC.SuppressFinalize(this);
        }
    }
}
