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
    [Guid("DF879E4B-FD71-4787-9CEF-434B2998F94F")]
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
    /// Envoltorio de RCW para interfaz IProDownloader
    /// </summary>
    [Guid("543C2D9F-E14D-4DD5-A2D5-9D0BC9A6F13A")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface IProDownloader
    {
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
    }
}
