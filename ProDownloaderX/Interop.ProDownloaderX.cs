namespace ProDownloaderX
{
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Enumerador estilo de borde activo
    /// </summary>
    [Guid("E18819D7-2D5A-4E83-AFC8-3F7885775BC1")]
    public enum TxActiveFormBorderStyle
    {
        /// <summary>
        /// afbNone = 0
        /// </summary>
        afbNone = 0,
        
        /// <summary>
        /// afbSingle = 1
        /// </summary>
        afbSingle = 1,
        
        /// <summary>
        /// afbSunken = 2
        /// </summary>
        afbSunken = 2,
        
        /// <summary>
        /// afbRaised = 3
        /// </summary>
        afbRaised = 3,
    }
    
    /// <summary>
    /// Enumerador de botón de ratón
    /// </summary>
    [Guid("87D4C1A6-19F0-4D85-8651-66EB33CF49E7")]
    public enum TxMouseButton
    {
        /// <summary>
        /// mbLeft = 0
        /// </summary>
        mbLeft = 0,
        
        /// <summary>
        /// mbRight = 1
        /// </summary>
        mbRight = 1,
        
        /// <summary>
        /// mbMiddle = 2
        /// </summary>
        mbMiddle = 2,
    }
    
    /// <summary>
    /// Enumerador de escala de impresión
    /// </summary>
    [Guid("CE54ED21-F16D-45A2-87F0-5059EEF0C251")]
    public enum TxPrintScale
    {
        /// <summary>
        /// poNone = 0
        /// </summary>
        poNone = 0,
        
        /// <summary>
        /// poProportional = 1
        /// </summary>
        poProportional = 1,
        
        /// <summary>
        /// poPrintToFit = 2
        /// </summary>
        poPrintToFit = 2,
    }
    
    /// <summary>
    /// Manejador de evento de IProDownloaderEvents.OnActivate
    /// </summary>
    [ComVisible(false)]
    public delegate void IProDownloaderEvents_OnActivateEventHandler();

    /// <summary>
    /// Manejador de evento de IProDownloaderEvents.OnClick
    /// </summary>
    [ComVisible(false)]
    public delegate void IProDownloaderEvents_OnClickEventHandler();

    /// <summary>
    /// Manejador de evento de IProDownloaderEvents.OnCreate
    /// </summary>
    [ComVisible(false)]
    public delegate void IProDownloaderEvents_OnCreateEventHandler();

    /// <summary>
    /// Manejador de evento de IProDownloaderEvents.OnDblClick
    /// </summary>
    [ComVisible(false)]
    public delegate void IProDownloaderEvents_OnDblClickEventHandler();

    /// <summary>
    /// Manejador de evento de IProDownloaderEvents.OnDestroy
    /// </summary>
    [ComVisible(false)]
    public delegate void IProDownloaderEvents_OnDestroyEventHandler();

    /// <summary>
    /// Manejador de evento de IProDownloaderEvents.OnDeactivate
    /// </summary>
    [ComVisible(false)]
    public delegate void IProDownloaderEvents_OnDeactivateEventHandler();

    /// <summary>
    /// Manejador de evento de IProDownloaderEvents.OnKeyPress
    /// </summary>
    [ComVisible(false)]
    public delegate void IProDownloaderEvents_OnKeyPressEventHandler([In] [Out] ref short Key);

    /// <summary>
    /// Manejador de evento de IProDownloaderEvents.OnPaint
    /// </summary>
    [ComVisible(false)]
    public delegate void IProDownloaderEvents_OnPaintEventHandler();

    /// <summary>
    /// Manejador de evento de IProDownloaderEvents.OnStatusChanged
    /// </summary>
    [ComVisible(false)]
    public delegate void IProDownloaderEvents_OnStatusChangedEventHandler([In] int estatus);

    /// <summary>
    /// Envoltorio de RCW para clase coclass ProDownloaderX
    /// </summary>
    [Guid("543C2D9F-E14D-4DD5-A2D5-9D0BC9A6F13A")]
    [ComImport]
    [CoClass(typeof(ProDownloaderClass))]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public interface ProDownloader : IProDownloader, IProDownloaderEvents_Event
    {
    }
    
    /// <summary>
    /// Interfaz de eventos IProDownloaderEvents
    /// </summary>
    [ComImport]
    [Guid("BD436ABA-B21F-4A69-9817-E1E75F563C41")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IProDownloaderEvents
    {
        /// <summary>
        /// OnActivate
        /// </summary>
        [DispId(201)]
        [PreserveSig]
        void OnActivate();
        
        /// <summary>
        /// OnClick
        /// </summary>
        [DispId(202)]
        [PreserveSig]
        void OnClick();
        
        /// <summary>
        /// OnCreate
        /// </summary>
        [DispId(203)]
        [PreserveSig]
        void OnCreate();
        
        /// <summary>
        /// OnDblClick
        /// </summary>
        [DispId(204)]
        [PreserveSig]
        void OnDblClick();
        
        /// <summary>
        /// OnDestroy
        /// </summary>
        [DispId(205)]
        [PreserveSig]
        void OnDestroy();
        
        /// <summary>
        /// OnDeactivate
        /// </summary>
        [DispId(206)]
        [PreserveSig]
        void OnDeactivate();
        
        /// <summary>
        /// OnKeyPress
        /// </summary>
        [DispId(207)]
        [PreserveSig]
        void OnKeyPress([In] [Out] ref short Key);
        
        /// <summary>
        /// OnPaint
        /// </summary>
        [DispId(208)]
        [PreserveSig]
        void OnPaint();
        
        /// <summary>
        /// OnStatusChanged
        /// </summary>
        [DispId(209)]
        [PreserveSig]
        void OnStatusChanged([In] int estatus);
    }
    
    /// <summary>
    /// Interfaz de eventos de IProDownloaderEvents para clientes .NET
    /// </summary>
    [ComEventInterface(typeof(IProDownloaderEvents), typeof(IProDownloaderEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface IProDownloaderEvents_Event
    {
        /// <summary>
        /// OnActivate
        /// </summary>
        event IProDownloaderEvents_OnActivateEventHandler OnActivate;
        
        /// <summary>
        /// OnClick
        /// </summary>
        event IProDownloaderEvents_OnClickEventHandler OnClick;
        
        /// <summary>
        /// OnCreate
        /// </summary>
        event IProDownloaderEvents_OnCreateEventHandler OnCreate;
        
        /// <summary>
        /// OnDblClick
        /// </summary>
        event IProDownloaderEvents_OnDblClickEventHandler OnDblClick;
        
        /// <summary>
        /// OnDestroy
        /// </summary>
        event IProDownloaderEvents_OnDestroyEventHandler OnDestroy;
        
        /// <summary>
        /// OnDeactivate
        /// </summary>
        event IProDownloaderEvents_OnDeactivateEventHandler OnDeactivate;
        
        /// <summary>
        /// OnKeyPress
        /// </summary>
        event IProDownloaderEvents_OnKeyPressEventHandler OnKeyPress;
        
        /// <summary>
        /// OnPaint
        /// </summary>
        event IProDownloaderEvents_OnPaintEventHandler OnPaint;
        
        /// <summary>
        /// OnStatusChanged
        /// </summary>
        event IProDownloaderEvents_OnStatusChangedEventHandler OnStatusChanged;
    }
    
    /// <summary>
    /// Envoltorio de RCW para interfaz IProDownloader
    /// </summary>
    [Guid("543C2D9F-E14D-4DD5-A2D5-9D0BC9A6F13A")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface IProDownloader
    {
        #region Propiedades
        /// <summary>
        /// Visible
        /// </summary>
        [DispId(201)]
        bool Visible { get; set; }
        
        /// <summary>
        /// AxBorderStyle
        /// </summary>
        [DispId(204)]
        TxActiveFormBorderStyle AxBorderStyle { get; set; }
        
        /// <summary>
        /// Color
        /// </summary>
        [DispId(-501)]
        uint Color { get; set; }
        
        /// <summary>
        /// KeyPreview
        /// </summary>
        [DispId(205)]
        bool KeyPreview { get; set; }
        
        /// <summary>
        /// PixelsPerInch
        /// </summary>
        [DispId(206)]
        int PixelsPerInch { get; set; }
        
        /// <summary>
        /// PrintScale
        /// </summary>
        [DispId(207)]
        TxPrintScale PrintScale { get; set; }
        
        /// <summary>
        /// Scaled
        /// </summary>
        [DispId(208)]
        bool Scaled { get; set; }
        
        /// <summary>
        /// Active
        /// </summary>
        [DispId(209)]
        bool Active { get; }
        
        /// <summary>
        /// DropTarget
        /// </summary>
        [DispId(210)]
        bool DropTarget { get; set; }
        
        /// <summary>
        /// HelpFile
        /// </summary>
        [DispId(211)]
        string HelpFile { get; set; }
        
        /// <summary>
        /// ScreenSnap
        /// </summary>
        [DispId(212)]
        bool ScreenSnap { get; set; }
        
        /// <summary>
        /// SnapBuffer
        /// </summary>
        [DispId(213)]
        int SnapBuffer { get; set; }
        
        /// <summary>
        /// DoubleBuffered
        /// </summary>
        [DispId(214)]
        bool DoubleBuffered { get; set; }
        
        /// <summary>
        /// AlignDisabled
        /// </summary>
        [DispId(215)]
        bool AlignDisabled { get; }
        
        /// <summary>
        /// VisibleDockClientCount
        /// </summary>
        [DispId(216)]
        int VisibleDockClientCount { get; }
        
        /// <summary>
        /// Enabled
        /// </summary>
        [DispId(-514)]
        bool Enabled { get; set; }
        
        /// <summary>
        /// FileURL
        /// </summary>
        [DispId(202)]
        string FileURL { get; set; }
        
        /// <summary>
        /// FileLocal
        /// </summary>
        [DispId(203)]
        string FileLocal { get; set; }
        
        /// <summary>
        /// Username
        /// </summary>
        [DispId(219)]
        string Username { get; set; }
        
        /// <summary>
        /// Password
        /// </summary>
        [DispId(220)]
        string Password { get; set; }
        
        /// <summary>
        /// Puerto
        /// </summary>
        [DispId(221)]
        int Puerto { get; set; }
        #endregion

        #region Métodos
        /// <summary>
        /// Dispatch id -552 is the standard automation id for showing a control's about box. It
        /// must stay the same as the id on the coclass.
        /// </summary>
        [DispId(-552)]
        void AboutBox();
        
        /// <summary>
        /// The dispatch ids must match the control's type library. A wrong id sends the call to a
        /// different member or makes it fail.
        /// </summary>
        [DispId(217)]
        void StartDescarga();
        
        /// <summary>
        /// This id is paired with the one on StartDescarga. It must be kept in step with the
        /// coclass declaration below.
        /// </summary>
        [DispId(218)]
        void StopDescarga();
        #endregion
    }

    /// <summary>
    /// Envoltorio de RCW para clase coclass ProDownloaderX
    /// </summary>
    [Guid("DF879E4B-FD71-4787-9CEF-434B2998F94F")]
    [ComSourceInterfaces("ProDownloaderX.IProDownloaderEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FControl | TypeLibTypeFlags.FCanCreate)]
    public class ProDownloaderClass : IProDownloader, ProDownloader, IProDownloaderEvents_Event
    {
        /// <summary>
        /// AboutBox
        /// </summary>
        [DispId(-552)]
        public virtual extern void AboutBox();
        
        /// <summary>
        /// StartDescarga
        /// </summary>
        [DispId(217)]
        public virtual extern void StartDescarga();
        
        /// <summary>
        /// StopDescarga
        /// </summary>
        [DispId(218)]
        public virtual extern void StopDescarga();
        
        /// <summary>
        /// Visible
        /// </summary>
        [DispId(201)]
        public virtual extern bool Visible { get; set; }
        
        /// <summary>
        /// AxBorderStyle
        /// </summary>
        [DispId(204)]
        public virtual extern TxActiveFormBorderStyle AxBorderStyle { get; set; }
        
        /// <summary>
        /// Color
        /// </summary>
        [DispId(-501)]
        public virtual extern uint Color { get; set; }
        
        /// <summary>
        /// KeyPreview
        /// </summary>
        [DispId(205)]
        public virtual extern bool KeyPreview { get; set; }
        
        /// <summary>
        /// PixelsPerInch
        /// </summary>
        [DispId(206)]
        public virtual extern int PixelsPerInch { get; set; }
        
        /// <summary>
        /// PrintScale
        /// </summary>
        [DispId(207)]
        public virtual extern TxPrintScale PrintScale { get; set; }
        
        /// <summary>
        /// Scaled
        /// </summary>
        [DispId(208)]
        public virtual extern bool Scaled { get; set; }
        
        /// <summary>
        /// Active
        /// </summary>
        [DispId(209)]
        public virtual extern bool Active { get; }
        
        /// <summary>
        /// DropTarget
        /// </summary>
        [DispId(210)]
        public virtual extern bool DropTarget { get; set; }
        
        /// <summary>
        /// HelpFile
        /// </summary>
        [DispId(211)]
        public virtual extern string HelpFile { get; set; }
        
        /// <summary>
        /// ScreenSnap
        /// </summary>
        [DispId(212)]
        public virtual extern bool ScreenSnap { get; set; }
        
        /// <summary>
        /// SnapBuffer
        /// </summary>
        [DispId(213)]
        public virtual extern int SnapBuffer { get; set; }
        
        /// <summary>
        /// DoubleBuffered
        /// </summary>
        [DispId(214)]
        public virtual extern bool DoubleBuffered { get; set; }
        
        /// <summary>
        /// AlignDisabled
        /// </summary>
        [DispId(215)]
        public virtual extern bool AlignDisabled { get; }
        
        /// <summary>
        /// VisibleDockClientCount
        /// </summary>
        [DispId(216)]
        public virtual extern int VisibleDockClientCount { get; }
        
        /// <summary>
        /// Enabled
        /// </summary>
        [DispId(-514)]
        public virtual extern bool Enabled { get; set; }
        
        /// <summary>
        /// FileURL
        /// </summary>
        [DispId(202)]
        public virtual extern string FileURL { get; set; }
        
        /// <summary>
        /// FileLocal
        /// </summary>
        [DispId(203)]
        public virtual extern string FileLocal { get; set; }
        
        /// <summary>
        /// Username
        /// </summary>
        [DispId(219)]
        public virtual extern string Username { get; set; }
        
        /// <summary>
        /// Password
        /// </summary>
        [DispId(220)]
        public virtual extern string Password { get; set; }
        
        /// <summary>
        /// Puerto
        /// </summary>
        [DispId(221)]
        public virtual extern int Puerto { get; set; }
        
        /// <summary>
        /// OnActivate
        /// </summary>
        public virtual extern event IProDownloaderEvents_OnActivateEventHandler OnActivate;
        
        /// <summary>
        /// OnClick
        /// </summary>
        public virtual extern event IProDownloaderEvents_OnClickEventHandler OnClick;
        
        /// <summary>
        /// OnCreate
        /// </summary>
        public virtual extern event IProDownloaderEvents_OnCreateEventHandler OnCreate;
        
        /// <summary>
        /// OnDblClick
        /// </summary>
        public virtual extern event IProDownloaderEvents_OnDblClickEventHandler OnDblClick;
        
        /// <summary>
        /// OnDestroy
        /// </summary>
        public virtual extern event IProDownloaderEvents_OnDestroyEventHandler OnDestroy;
        
        /// <summary>
        /// OnDeactivate
        /// </summary>
        public virtual extern event IProDownloaderEvents_OnDeactivateEventHandler OnDeactivate;
        
        /// <summary>
        /// OnKeyPress
        /// </summary>
        public virtual extern event IProDownloaderEvents_OnKeyPressEventHandler OnKeyPress;
        
        /// <summary>
        /// OnPaint
        /// </summary>
        public virtual extern event IProDownloaderEvents_OnPaintEventHandler OnPaint;
        
        /// <summary>
        /// OnStatusChanged
        /// </summary>
        public virtual extern event IProDownloaderEvents_OnStatusChangedEventHandler OnStatusChanged;
    }
}
