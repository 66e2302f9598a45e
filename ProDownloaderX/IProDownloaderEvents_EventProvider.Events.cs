/*
 * Maps each event of IProDownloaderEvents_Event onto the provider's add_ and remove_ method of the
 * same name, so a handler attached through the interface reaches the provider's sink bookkeeping.
 * Teardown runs in Finalize, which works on the state the two halves share: m_ConnectionPoint and
 * the list of sink helpers in m_aEventSinkHelpers. Under a lock on the provider it unadvises each
 * helper by its cookie, releases the connection point and nulls both fields. After a complete run
 * both fields are null, so a later call skips the whole block.
 */
namespace ProDownloaderX
{
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Eventos de IProDownloaderEvents_Event y liberación del proveedor de eventos
    /// </summary>
    internal sealed partial class IProDownloaderEvents_EventProvider
    {
        /// <summary>
        /// Explicit implementation: a handler is reachable only through an
        /// IProDownloaderEvents_Event reference, which is how the stub control forwards its own
        /// events here.
        /// </summary>
        event IProDownloaderEvents_OnActivateEventHandler IProDownloaderEvents_Event.OnActivate
        {
            add { this.add_OnActivate(value); }
            remove { this.remove_OnActivate(value); }
        }
        
        event IProDownloaderEvents_OnClickEventHandler IProDownloaderEvents_Event.OnClick
        {
            add { this.add_OnClick(value); }
            remove { this.remove_OnClick(value); }
        }
        
        event IProDownloaderEvents_OnCreateEventHandler IProDownloaderEvents_Event.OnCreate
        {
            add { this.add_OnCreate(value); }
            remove { this.remove_OnCreate(value); }
        }
        
        event IProDownloaderEvents_OnDblClickEventHandler IProDownloaderEvents_Event.OnDblClick
        {
            add { this.add_OnDblClick(value); }
            remove { this.remove_OnDblClick(value); }
        }
        
        event IProDownloaderEvents_OnDestroyEventHandler IProDownloaderEvents_Event.OnDestroy
        {
            add { this.add_OnDestroy(value); }
            remove { this.remove_OnDestroy(value); }
        }
        
        event IProDownloaderEvents_OnDeactivateEventHandler IProDownloaderEvents_Event.OnDeactivate
        {
            add { this.add_OnDeactivate(value); }
            remove { this.remove_OnDeactivate(value); }
        }
        
        event IProDownloaderEvents_OnKeyPressEventHandler IProDownloaderEvents_Event.OnKeyPress
        {
            add { this.add_OnKeyPress(value); }
            remove { this.remove_OnKeyPress(value); }
        }
        
        event IProDownloaderEvents_OnPaintEventHandler IProDownloaderEvents_Event.OnPaint
        {
            add { this.add_OnPaint(value); }
            remove { this.remove_OnPaint(value); }
        }
        
        /// <summary>
        /// The status event the example and tests listen to; its handler receives the int status.
        /// </summary>
        event IProDownloaderEvents_OnStatusChangedEventHandler IProDownloaderEvents_Event.OnStatusChanged
        {
            add { this.add_OnStatusChanged(value); }
            remove { this.remove_OnStatusChanged(value); }
        }
        
        /// <summary>
        /// Dispose calls this. Every sink still listed is unadvised with its cookie and the
        /// connection point is released, as remove_ does for the last sink; no exception gets out.
        /// </summary>
#pragma warning disable 0465
        public void Finalize()
        {
            // Locking on the provider makes two concurrent teardowns run one after the other; the
            // second then finds the connection point already null and cannot unadvise the same
            // cookies twice.
            lock(this)
            {
                // Whatever fails below is swallowed. With the stub control, ReleaseComObject
                // throws ArgumentException after every sink has been unadvised, and that lands
                // here.
                try
                {
                    // Null once teardown has completed, since the block below clears it.
                    if (this.m_ConnectionPoint != null)
                    {
                        foreach (IProDownloaderEvents_SinkHelper eventSinkHelper in this.m_aEventSinkHelpers)
                        {
                            // Each helper holds the cookie Advise gave it; handing it back
                            // detaches that sink, so the control stops calling it.
                            this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        }
                        // The field must not be used after this release, hence the null that
                        // follows.
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                    }
                }
                catch (Exception)
                {
                }
            }
        }
#pragma warning restore 0465
    }
}
