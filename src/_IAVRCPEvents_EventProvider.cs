namespace AVRCPSupportLib {
    
    // NOTE: The following code was added to support COM Connection Points
    internal sealed partial class _IAVRCPEvents_EventProvider {
        
        /// <summary>
        /// Dispose runs this finalizer, and so does the garbage collector for a provider that was
        /// never disposed. It detaches every sink still advised on the component and releases the
        /// connection point, so that a later add starts with Init again.
        /// </summary>
        ~_IAVRCPEvents_EventProvider() {
            lock(this) {
                // Both fields are null before the first add and after the last remove: no sink
                // is left to detach.
                if ((this.m_ConnectionPoint != null)) {
                    int n = 0;
                    int count = this.m_aEventSinkHelpers.Count;
                    for (
                    ; (n < count); 
                    n = (n + 1)) {
                        _IAVRCPEvents_SinkHelper oSinkHelper = ((_IAVRCPEvents_SinkHelper)(this.m_aEventSinkHelpers[n]));
                        this.m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
