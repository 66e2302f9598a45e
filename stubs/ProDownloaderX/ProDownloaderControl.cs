// Stand-in for the native ProDownloaderX ActiveX control (CLSID DF879E4B-FD71-4787-9CEF-434B2998F94F),
// which can't be had here, where there is no COM either. It is a Windows Forms control that
// implements the interop's ProDownloader interface and one connection point for
// IProDownloaderEvents, so the interop's event provider and the wrapper's multicaster reach it as
// they would reach the native control.
//
// OnStatusChanged values: 1 downloading, 2 done, 3 stopped, 4 failed.
//
// Known limit: removing the very last handler through the event provider ends in
// Marshal.ReleaseComObject on the connection point, which only a COM object satisfies; here the
// sink is unadvised and then ArgumentException is thrown.
namespace ProDownloaderX.Stub
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Net;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Windows.Forms;

    public class ProDownloaderControl : UserControl, ProDownloader, IConnectionPointContainer
    {
        public const int Downloading = 1;
        public const int Done = 2;
        public const int Stopped = 3;
        public const int Failed = 4;

        private readonly EventsConnectionPoint connectionPoint;

        // What the CLR would put behind the ProDownloader events of a COM object: the provider
        // that [ComEventInterface] on IProDownloaderEvents_Event names.
        private readonly IProDownloaderEvents_Event eventProvider;

        private WebClient client;

        public ProDownloaderControl()
        {
            this.connectionPoint = new EventsConnectionPoint();
            ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute) Attribute.GetCustomAttribute(typeof(IProDownloaderEvents_Event), typeof(ComEventInterfaceAttribute));
            this.eventProvider = (IProDownloaderEvents_Event) Activator.CreateInstance(attribute.EventProvider, this);
        }

        public TxActiveFormBorderStyle AxBorderStyle { get; set; }
        public bool KeyPreview { get; set; }
        public int PixelsPerInch { get; set; }
        public TxPrintScale PrintScale { get; set; }
        public bool Scaled { get; set; }
        public bool DropTarget { get; set; }
        public string HelpFile { get; set; }
        public bool ScreenSnap { get; set; }
        public int SnapBuffer { get; set; }
        public string FileURL { get; set; }
        public string FileLocal { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public int Puerto { get; set; }

        bool IProDownloader.Active => this.Focused;

        uint IProDownloader.Color
        {
            get { return (uint) ColorTranslator.ToOle(this.BackColor); }
            set { this.BackColor = ColorTranslator.FromOle((int) value); }
        }

        bool IProDownloader.DoubleBuffered
        {
            get { return this.DoubleBuffered; }
            set { this.DoubleBuffered = value; }
        }

        // Alignment of the control itself is off while it is not docked.
        bool IProDownloader.AlignDisabled => this.Dock == DockStyle.None;

        int IProDownloader.VisibleDockClientCount => this.Controls.Cast<Control>().Count(c => c.Visible && c.Dock != DockStyle.None);

        public void AboutBox()
        {
            MessageBox.Show("ProDownloaderX stand-in: a replacement for the native ProDownloaderX ActiveX control.", "ProDownloaderX");
        }

        public void StartDescarga()
        {
            if (this.client != null)
            {
                return;
            }
            if (!this.IsHandleCreated)
            {
                // The window carries the download's events back to this thread.
                this.CreateHandle();
            }
            WebClient webClient = new WebClient();
            try
            {
                UriBuilder uri = new UriBuilder(this.FileURL);
                if (this.Puerto > 0)
                {
                    uri.Port = this.Puerto;
                }
                if (!string.IsNullOrEmpty(this.Username))
                {
                    webClient.Credentials = new NetworkCredential(this.Username, this.Password);
                }
                webClient.DownloadFileCompleted += (sender, e) =>
                {
                    if (this.IsHandleCreated)
                    {
                        this.BeginInvoke((MethodInvoker) delegate
                        {
                            this.client = null;
                            webClient.Dispose();
                            this.RaiseStatus(e.Cancelled ? Stopped : e.Error != null ? Failed : Done);
                        });
                    }
                };
                webClient.DownloadFileAsync(uri.Uri, this.FileLocal);
            }
            catch (Exception)
            {
                webClient.Dispose();
                this.RaiseStatus(Failed);
                return;
            }
            this.client = webClient;
            this.RaiseStatus(Downloading);
        }

        public void StopDescarga()
        {
            if (this.client != null)
            {
                this.client.CancelAsync();
            }
        }

        private void RaiseStatus(int status)
        {
            this.Raise(sink => sink.OnStatusChanged(status));
        }

        private void Raise(Action<IProDownloaderEvents> call)
        {
            foreach (IProDownloaderEvents sink in this.connectionPoint.Sinks())
            {
                call(sink);
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            this.Raise(sink => sink.OnCreate());
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            this.Raise(sink => sink.OnDestroy());
            base.OnHandleDestroyed(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            this.Raise(sink => sink.OnPaint());
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            this.Raise(sink => sink.OnClick());
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            this.Raise(sink => sink.OnDblClick());
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.Raise(sink => sink.OnActivate());
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.Raise(sink => sink.OnDeactivate());
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            short key = (short) e.KeyChar;
            this.Raise(sink => sink.OnKeyPress(ref key));
            e.KeyChar = (char) key;
            e.Handled = key == 0;
            base.OnKeyPress(e);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                ((IDisposable) this.eventProvider).Dispose();
            }
        }

        event IProDownloaderEvents_OnActivateEventHandler IProDownloaderEvents_Event.OnActivate
        {
            add { this.eventProvider.OnActivate += value; }
            remove { this.eventProvider.OnActivate -= value; }
        }

        event IProDownloaderEvents_OnClickEventHandler IProDownloaderEvents_Event.OnClick
        {
            add { this.eventProvider.OnClick += value; }
            remove { this.eventProvider.OnClick -= value; }
        }

        event IProDownloaderEvents_OnCreateEventHandler IProDownloaderEvents_Event.OnCreate
        {
            add { this.eventProvider.OnCreate += value; }
            remove { this.eventProvider.OnCreate -= value; }
        }

        event IProDownloaderEvents_OnDblClickEventHandler IProDownloaderEvents_Event.OnDblClick
        {
            add { this.eventProvider.OnDblClick += value; }
            remove { this.eventProvider.OnDblClick -= value; }
        }

        event IProDownloaderEvents_OnDestroyEventHandler IProDownloaderEvents_Event.OnDestroy
        {
            add { this.eventProvider.OnDestroy += value; }
            remove { this.eventProvider.OnDestroy -= value; }
        }

        event IProDownloaderEvents_OnDeactivateEventHandler IProDownloaderEvents_Event.OnDeactivate
        {
            add { this.eventProvider.OnDeactivate += value; }
            remove { this.eventProvider.OnDeactivate -= value; }
        }

        event IProDownloaderEvents_OnKeyPressEventHandler IProDownloaderEvents_Event.OnKeyPress
        {
            add { this.eventProvider.OnKeyPress += value; }
            remove { this.eventProvider.OnKeyPress -= value; }
        }

        event IProDownloaderEvents_OnPaintEventHandler IProDownloaderEvents_Event.OnPaint
        {
            add { this.eventProvider.OnPaint += value; }
            remove { this.eventProvider.OnPaint -= value; }
        }

        event IProDownloaderEvents_OnStatusChangedEventHandler IProDownloaderEvents_Event.OnStatusChanged
        {
            add { this.eventProvider.OnStatusChanged += value; }
            remove { this.eventProvider.OnStatusChanged -= value; }
        }

        /// <summary>
        /// Throws NotImplementedException in this stub, whereas a COM connection point container
        /// answers with an enumerator of its connection points.
        /// </summary>
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(IProDownloaderEvents).GUID)
            {
                // CONNECT_E_NOCONNECTION
                throw new COMException("No connection point for this interface.", unchecked((int) 0x80040200));
            }
            ppCP = this.connectionPoint;
        }

        private sealed class EventsConnectionPoint : IConnectionPoint
        {
            private readonly Dictionary<int, IProDownloaderEvents> sinks = new Dictionary<int, IProDownloaderEvents>();
            private int lastCookie;

            public IProDownloaderEvents[] Sinks()
            {
                lock (this.sinks)
                {
                    return this.sinks.Values.ToArray();
                }
            }

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                lock (this.sinks)
                {
                    pdwCookie = ++this.lastCookie;
                    // A sink that is not IProDownloaderEvents makes this cast throw
                    // InvalidCastException here, whereas a COM connection point queries the sink
                    // and fails Advise with CONNECT_E_CANNOTCONNECT.
                    this.sinks.Add(pdwCookie, (IProDownloaderEvents) pUnkSink);
                }
            }

            public void Unadvise(int dwCookie)
            {
                lock (this.sinks)
                {
                    // An unknown cookie is silently ignored here, whereas a COM connection point
                    // fails Unadvise with CONNECT_E_NOCONNECTION for it.
                    this.sinks.Remove(dwCookie);
                }
            }

            /// <summary>
            /// In this stub, this method and the two below throw NotImplementedException. A COM
            /// connection point returns its outgoing interface's IID, its container and an
            /// enumerator of its current connections.
            /// </summary>
            public void GetConnectionInterface(out Guid pIID)
            {
                throw new NotImplementedException();
            }

            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
            {
                throw new NotImplementedException();
            }

            public void EnumConnections(out IEnumConnections ppEnum)
            {
                throw new NotImplementedException();
            }
        }
    }
}
