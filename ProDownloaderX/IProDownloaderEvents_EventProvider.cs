/*
 * Connects .NET event handlers to a COM object's connection point for the IProDownloaderEvents
 * interface. The provider wraps the object passed to its constructor as an
 * IConnectionPointContainer. When the first handler is added, Init looks up the connection point
 * by the event interface's GUID. Each add_ method creates a new sink helper, registers it with
 * Advise, stores the returned cookie and the one handler on that sink, and keeps the sink in a
 * list. When the COM side raises an event it calls the sink's method, which forwards to the stored
 * delegate if one is set. Each remove_ method finds the first sink holding an equal delegate and
 * calls Unadvise with its cookie; once the list empties, it releases the connection point so the
 * next add starts over through Init.
 */
#pragma warning disable 1591

namespace ProDownloaderX
{
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Clase envolvente para interfaz IProDownloaderEvents
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IProDownloaderEvents_SinkHelper : IProDownloaderEvents
    {
        /// <summary>
        /// A sink has one delegate field per event, but the provider's add methods fill only the
        /// field for the event being subscribed, so on a given sink the other eight fields stay
        /// null and their methods do nothing.
        /// </summary>
        public IProDownloaderEvents_OnActivateEventHandler m_OnActivateDelegate;

        public IProDownloaderEvents_OnClickEventHandler m_OnClickDelegate;

        public IProDownloaderEvents_OnCreateEventHandler m_OnCreateDelegate;

        public IProDownloaderEvents_OnDblClickEventHandler m_OnDblClickDelegate;

        public IProDownloaderEvents_OnDestroyEventHandler m_OnDestroyDelegate;

        public IProDownloaderEvents_OnDeactivateEventHandler m_OnDeactivateDelegate;

        public IProDownloaderEvents_OnKeyPressEventHandler m_OnKeyPressDelegate;

        public IProDownloaderEvents_OnPaintEventHandler m_OnPaintDelegate;

        public IProDownloaderEvents_OnStatusChangedEventHandler m_OnStatusChangedDelegate;

        /// <summary>
        /// The cookie returned by IConnectionPoint.Advise for this sink, which is 0 until the
        /// provider sets it. The remove methods pass it to Unadvise to end exactly this sink's
        /// subscription.
        /// </summary>
        public int m_dwCookie;

        // Métodos de interfaz
        public void OnActivate()
        {
            // An event for which this sink has no handler is ignored, which is the usual case for
            // all but one of its methods.
            if (this.m_OnActivateDelegate != null)
            {
                this.m_OnActivateDelegate();
            }
        }

        public void OnClick()
        {
            if (this.m_OnClickDelegate != null)
            {
                this.m_OnClickDelegate();
            }
        }

        public void OnCreate()
        {
            if (this.m_OnCreateDelegate != null)
            {
                this.m_OnCreateDelegate();
            }
        }

        public void OnDblClick()
        {
            if (this.m_OnDblClickDelegate != null)
            {
                this.m_OnDblClickDelegate();
            }
        }

        public void OnDestroy()
        {
            if (this.m_OnDestroyDelegate != null)
            {
                this.m_OnDestroyDelegate();
            }
        }

        public void OnDeactivate()
        {
            if (this.m_OnDeactivateDelegate != null)
            {
                this.m_OnDeactivateDelegate();
            }
        }

        public void OnKeyPress(ref short Key)
        {
            if (this.m_OnKeyPressDelegate != null)
            {
                // Key is passed by reference, so a value the handler assigns to it is written back
                // through this method's ref parameter to the COM caller.
                this.m_OnKeyPressDelegate(ref Key);
            }
        }

        public void OnPaint()
        {
            if (this.m_OnPaintDelegate != null)
            {
                this.m_OnPaintDelegate();
            }
        }

        public void OnStatusChanged(int estatus)
        {
            if (this.m_OnStatusChangedDelegate != null)
            {
                this.m_OnStatusChangedDelegate(estatus);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create sinks, here the provider's add
        /// methods; each sink starts with no handler and a zero cookie.
        /// </summary>
        internal IProDownloaderEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnActivateDelegate = null;
            this.m_OnClickDelegate = null;
            this.m_OnCreateDelegate = null;
            this.m_OnDblClickDelegate = null;
            this.m_OnDestroyDelegate = null;
            this.m_OnDeactivateDelegate = null;
            this.m_OnKeyPressDelegate = null;
            this.m_OnPaintDelegate = null;
            this.m_OnStatusChangedDelegate = null;
        }
    }

    /// <summary>
    /// Clase de proveedor de eventos CP para interfaz IProDownloaderEvents - clase auxiliar de implementación
    /// </summary>
    internal sealed partial class IProDownloaderEvents_EventProvider : IProDownloaderEvents_Event, IDisposable
    {
        /// <summary>
        /// The COM object supplied to the constructor, viewed as a connection point container. It
        /// is kept for the provider's lifetime and used by Init each time the connection point must
        /// be found again.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Sink helpers currently advised, in the order they were added. It is null before the
        /// first add and again after the last sink is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Connection point for the event interface, where null means not connected. Every add
        /// method checks it to decide whether to call Init, and the remove methods null it when the
        /// last sink goes.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // The connection point found must be the one that raises the IProDownloaderEvents
            // events.
            Guid tmpguid = typeof(IProDownloaderEvents).GUID;
            // Asks the container for the connection point whose interface GUID matches the event
            // interface, and stores the result as returned.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpguid, out tempConnectionPoint);
            this.m_ConnectionPoint = tempConnectionPoint;
            // A fresh list is created on each Init, which runs only while the connection point is
            // null, so sinks advised on an earlier connection are never mixed with the new one.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        // Funciones de servicio de adición y eliminación para cada evento
        public void add_OnActivate(IProDownloaderEvents_OnActivateEventHandler eventHandler)
        {
            // Locks on the provider itself, so adds and removes for all nine events run one at a
            // time and the connection point and list always change together.
            lock(this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				// Each subscription gets its own sink and its own Advise call. Adding the same
				// handler twice therefore creates two sinks with two cookies, and the handler runs
				// twice per event.
				IProDownloaderEvents_SinkHelper eventSinkHelper = new IProDownloaderEvents_SinkHelper();
				int pdwCookie = 0;
				// The sink is registered with the COM object before it is stored, so if Advise
				// throws, the sink never reaches the list.
				this.m_ConnectionPoint.Advise(eventSinkHelper, out pdwCookie);
				eventSinkHelper.m_dwCookie = pdwCookie;
				eventSinkHelper.m_OnActivateDelegate = eventHandler;
				this.m_aEventSinkHelpers.Add(eventSinkHelper);
			}
        }

        /// <summary>
        /// Removes one subscription: the first sink in list order whose OnActivate delegate equals
        /// the given handler.
        /// </summary>
        public void remove_OnActivate(IProDownloaderEvents_OnActivateEventHandler eventHandler)
        {
            lock(this)
			{
				// Null means nothing has been added since the last full removal, so the call does
				// nothing. A handler that was never added likewise leaves everything unchanged.
				if (this.m_aEventSinkHelpers != null)
				{
					// count is read before any removal and never updated. The loop stays in range
					// because it breaks right after removing one element.
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i += 1)
					{
						IProDownloaderEvents_SinkHelper eventSinkHelper = (IProDownloaderEvents_SinkHelper) this.m_aEventSinkHelpers[i];
						// Sinks created for other events hold null here and are skipped. Delegate
						// Equals compares target and method, so a newly built delegate for the
						// same method on the same object matches the one added earlier.
						if ((eventSinkHelper.m_OnActivateDelegate != null) && (eventSinkHelper.m_OnActivateDelegate.Equals(eventHandler)))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							// The sink leaves the list first, then Unadvise with its own cookie
							// ends only this subscription on the COM side.
							this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
							// count is the list size before RemoveAt, so 1 means the list is now
							// empty. For example, with one OnClick and one OnPaint handler,
							// removing the first sees count 2 and keeps the connection; removing
							// the second sees count 1 and tears it down.
							if (count == 1)
							{
								// Releases the connection point's runtime wrapper and nulls both
								// fields, so the next add goes back through Init and looks the
								// connection point up again.
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
        }
        
        /// <summary>
        /// Same steps as add_OnActivate, with the handler stored in the sink's OnClick field. Sinks
        /// for every event share the one connection point and the one list.
        /// </summary>
        public void add_OnClick(IProDownloaderEvents_OnClickEventHandler eventHandler)
        {
            lock(this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IProDownloaderEvents_SinkHelper eventSinkHelper = new IProDownloaderEvents_SinkHelper();
				int pdwCookie = 0;
				this.m_ConnectionPoint.Advise(eventSinkHelper, out pdwCookie);
				eventSinkHelper.m_dwCookie = pdwCookie;
				eventSinkHelper.m_OnClickDelegate = eventHandler;
				this.m_aEventSinkHelpers.Add(eventSinkHelper);
			}
        }

        /// <summary>
        /// Only the OnClick field is searched, so a handler passed to a different event's remove
        /// method is not found there.
        /// </summary>
        public void remove_OnClick(IProDownloaderEvents_OnClickEventHandler eventHandler)
        {
            lock(this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i += 1)
					{
						IProDownloaderEvents_SinkHelper eventSinkHelper = (IProDownloaderEvents_SinkHelper) this.m_aEventSinkHelpers[i];
						if ((eventSinkHelper.m_OnClickDelegate != null) && (eventSinkHelper.m_OnClickDelegate.Equals(eventHandler)))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
							if (count == 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
        }
        
        /// <summary>
        /// Adding a handler to OnCreate also opens the connection if no handler for any event is
        /// attached yet.
        /// </summary>
        public void add_OnCreate(IProDownloaderEvents_OnCreateEventHandler eventHandler)
        {
            lock(this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IProDownloaderEvents_SinkHelper eventSinkHelper = new IProDownloaderEvents_SinkHelper();
				int pdwCookie = 0;
				this.m_ConnectionPoint.Advise(eventSinkHelper, out pdwCookie);
				eventSinkHelper.m_dwCookie = pdwCookie;
				eventSinkHelper.m_OnCreateDelegate = eventHandler;
				this.m_aEventSinkHelpers.Add(eventSinkHelper);
			}
        }

        /// <summary>
        /// Removing the last OnCreate handler closes the connection only if no sink for another
        /// event remains in the list.
        /// </summary>
        public void remove_OnCreate(IProDownloaderEvents_OnCreateEventHandler eventHandler)
        {
            lock(this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i += 1)
					{
						IProDownloaderEvents_SinkHelper eventSinkHelper = (IProDownloaderEvents_SinkHelper) this.m_aEventSinkHelpers[i];
						if ((eventSinkHelper.m_OnCreateDelegate != null) && (eventSinkHelper.m_OnCreateDelegate.Equals(eventHandler)))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
							if (count == 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
        }
        
        /// <summary>
        /// Each call adds one entry to the list, and the list grows without limit as handlers are
        /// added.
        /// </summary>
        public void add_OnDblClick(IProDownloaderEvents_OnDblClickEventHandler eventHandler)
        {
            lock(this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IProDownloaderEvents_SinkHelper eventSinkHelper = new IProDownloaderEvents_SinkHelper();
				int pdwCookie = 0;
				this.m_ConnectionPoint.Advise(eventSinkHelper, out pdwCookie);
				eventSinkHelper.m_dwCookie = pdwCookie;
				eventSinkHelper.m_OnDblClickDelegate = eventHandler;
				this.m_aEventSinkHelpers.Add(eventSinkHelper);
			}
        }

        /// <summary>
        /// A match here ends the search, so other equal OnDblClick handlers stay advised.
        /// </summary>
        public void remove_OnDblClick(IProDownloaderEvents_OnDblClickEventHandler eventHandler)
        {
            lock(this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i += 1)
					{
						IProDownloaderEvents_SinkHelper eventSinkHelper = (IProDownloaderEvents_SinkHelper) this.m_aEventSinkHelpers[i];
						if ((eventSinkHelper.m_OnDblClickDelegate != null) && (eventSinkHelper.m_OnDblClickDelegate.Equals(eventHandler)))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
							if (count == 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
        }
        
        /// <summary>
        /// The cookie is written to the sink only after Advise returns, so it always reflects that
        /// sink's own registration.
        /// </summary>
        public void add_OnDestroy(IProDownloaderEvents_OnDestroyEventHandler eventHandler)
        {
            lock(this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IProDownloaderEvents_SinkHelper eventSinkHelper = new IProDownloaderEvents_SinkHelper();
				int pdwCookie = 0;
				this.m_ConnectionPoint.Advise(eventSinkHelper, out pdwCookie);
				eventSinkHelper.m_dwCookie = pdwCookie;
				eventSinkHelper.m_OnDestroyDelegate = eventHandler;
				this.m_aEventSinkHelpers.Add(eventSinkHelper);
			}
        }

        /// <summary>
        /// Because the lock is held during Unadvise, no add can reuse the list while a removal is
        /// in progress.
        /// </summary>
        public void remove_OnDestroy(IProDownloaderEvents_OnDestroyEventHandler eventHandler)
        {
            lock(this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i += 1)
					{
						IProDownloaderEvents_SinkHelper eventSinkHelper = (IProDownloaderEvents_SinkHelper) this.m_aEventSinkHelpers[i];
						if ((eventSinkHelper.m_OnDestroyDelegate != null) && (eventSinkHelper.m_OnDestroyDelegate.Equals(eventHandler)))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
							if (count == 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
        }
        
        /// <summary>
        /// Same steps as the other add methods, filling the sink's OnDeactivate field.
        /// </summary>
        public void add_OnDeactivate(IProDownloaderEvents_OnDeactivateEventHandler eventHandler)
        {
            lock(this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IProDownloaderEvents_SinkHelper eventSinkHelper = new IProDownloaderEvents_SinkHelper();
				int pdwCookie = 0;
				this.m_ConnectionPoint.Advise(eventSinkHelper, out pdwCookie);
				eventSinkHelper.m_dwCookie = pdwCookie;
				eventSinkHelper.m_OnDeactivateDelegate = eventHandler;
				this.m_aEventSinkHelpers.Add(eventSinkHelper);
			}
        }

        /// <summary>
        /// When the list empties, the released connection point is not reused; a later add obtains
        /// a new one through Init.
        /// </summary>
        public void remove_OnDeactivate(IProDownloaderEvents_OnDeactivateEventHandler eventHandler)
        {
            lock(this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i += 1)
					{
						IProDownloaderEvents_SinkHelper eventSinkHelper = (IProDownloaderEvents_SinkHelper) this.m_aEventSinkHelpers[i];
						if ((eventSinkHelper.m_OnDeactivateDelegate != null) && (eventSinkHelper.m_OnDeactivateDelegate.Equals(eventHandler)))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
							if (count == 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
        }
        
        /// <summary>
        /// The stored handler receives the key by reference through the sink's OnKeyPress, so it
        /// can change the value seen by the COM caller.
        /// </summary>
        public void add_OnKeyPress(IProDownloaderEvents_OnKeyPressEventHandler eventHandler)
        {
            lock(this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IProDownloaderEvents_SinkHelper eventSinkHelper = new IProDownloaderEvents_SinkHelper();
				int pdwCookie = 0;
				this.m_ConnectionPoint.Advise(eventSinkHelper, out pdwCookie);
				eventSinkHelper.m_dwCookie = pdwCookie;
				eventSinkHelper.m_OnKeyPressDelegate = eventHandler;
				this.m_aEventSinkHelpers.Add(eventSinkHelper);
			}
        }

        /// <summary>
        /// Matching uses only the OnKeyPress field, and the delegate type includes the ref
        /// parameter.
        /// </summary>
        public void remove_OnKeyPress(IProDownloaderEvents_OnKeyPressEventHandler eventHandler)
        {
            lock(this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i += 1)
					{
						IProDownloaderEvents_SinkHelper eventSinkHelper = (IProDownloaderEvents_SinkHelper) this.m_aEventSinkHelpers[i];
						if ((eventSinkHelper.m_OnKeyPressDelegate != null) && (eventSinkHelper.m_OnKeyPressDelegate.Equals(eventHandler)))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
							if (count == 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
        }
        
        /// <summary>
        /// Same steps as the other add methods, filling the sink's OnPaint field.
        /// </summary>
        public void add_OnPaint(IProDownloaderEvents_OnPaintEventHandler eventHandler)
        {
            lock(this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IProDownloaderEvents_SinkHelper eventSinkHelper = new IProDownloaderEvents_SinkHelper();
				int pdwCookie = 0;
				this.m_ConnectionPoint.Advise(eventSinkHelper, out pdwCookie);
				eventSinkHelper.m_dwCookie = pdwCookie;
				eventSinkHelper.m_OnPaintDelegate = eventHandler;
				this.m_aEventSinkHelpers.Add(eventSinkHelper);
			}
        }

        /// <summary>
        /// Removal order follows the list, which is the order the handlers were added.
        /// </summary>
        public void remove_OnPaint(IProDownloaderEvents_OnPaintEventHandler eventHandler)
        {
            lock(this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i += 1)
					{
						IProDownloaderEvents_SinkHelper eventSinkHelper = (IProDownloaderEvents_SinkHelper) this.m_aEventSinkHelpers[i];
						if ((eventSinkHelper.m_OnPaintDelegate != null) && (eventSinkHelper.m_OnPaintDelegate.Equals(eventHandler)))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
							if (count == 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
        }
        
        /// <summary>
        /// The stored handler receives the integer status exactly as the COM object passes it to
        /// the sink's OnStatusChanged.
        /// </summary>
        public void add_OnStatusChanged(IProDownloaderEvents_OnStatusChangedEventHandler eventHandler)
        {
            lock(this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IProDownloaderEvents_SinkHelper eventSinkHelper = new IProDownloaderEvents_SinkHelper();
				int pdwCookie = 0;
				this.m_ConnectionPoint.Advise(eventSinkHelper, out pdwCookie);
				eventSinkHelper.m_dwCookie = pdwCookie;
				eventSinkHelper.m_OnStatusChangedDelegate = eventHandler;
				this.m_aEventSinkHelpers.Add(eventSinkHelper);
			}
        }

        /// <summary>
        /// As in every remove method, a delegate added twice needs two calls to remove both sinks,
        /// because each call stops at the first match.
        /// </summary>
        public void remove_OnStatusChanged(IProDownloaderEvents_OnStatusChangedEventHandler eventHandler)
        {
            lock(this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i += 1)
					{
						IProDownloaderEvents_SinkHelper eventSinkHelper = (IProDownloaderEvents_SinkHelper) this.m_aEventSinkHelpers[i];
						if ((eventSinkHelper.m_OnStatusChangedDelegate != null) && (eventSinkHelper.m_OnStatusChangedDelegate.Equals(eventHandler)))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
							if (count == 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
        }
        
        /// <summary>
        /// Stores the container but does no COM work, since the connection point is looked up only
        /// on the first add. The cast throws InvalidCastException if the object does not support
        /// IConnectionPointContainer.
        /// </summary>
        public IProDownloaderEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
        }
        
        /// <summary>
        /// Runs the finalization logic directly and then tells the runtime not to run the finalizer
        /// again for this object.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
}

#pragma warning restore 1591
