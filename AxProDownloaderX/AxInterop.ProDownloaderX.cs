/*
 * Hosts a COM ActiveX control inside Windows Forms by deriving from AxHost, which creates the
 * control from the fixed CLSID. Calls from .NET go through the `ocx` interface pointer, which
 * AttachInterfaces sets from GetOcx(); every property and method then forwards to it, and each
 * except Enabled throws InvalidActiveXStateException while `ocx` is still null. Events flow the
 * other way. CreateSink connects an AxProDownloaderEventMulticaster to the control's connection
 * point. Each COM callback wraps its arguments and calls the matching internal RaiseOnOn method,
 * which fires the .NET event. DetachSink later breaks that connection through the stored cookie.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace AxProDownloaderX
{
[DesignTimeVisible(true)]
[AxHost.ClsidAttribute("{df879e4b-fd71-4787-9cef-434b2998f94f}")]
public class AxProDownloader : AxHost
{
  /// <summary>
  /// COM interface of the hosted control; stays null until AttachInterfaces succeeds, and every
  /// forwarding member checks it before use.
  /// </summary>
  private ProDownloaderX.IProDownloader ocx = null;
  /// <summary>
  /// Held in a field so the sink object remains referenced for as long as the connection point
  /// holds it.
  /// </summary>
  private AxProDownloaderEventMulticaster eventMulticaster = null;
  /// <summary>
  /// Set by CreateSink and used by DetachSink to undo the connection.
  /// </summary>
  private ConnectionPointCookie cookie = null;

  /// <summary>
  /// The CLSID string passed here must match the ClsidAttribute above, because AxHost creates the
  /// COM object from it.
  /// </summary>
  public AxProDownloader() : 
    base("df879e4b-fd71-4787-9cef-434b2998f94f")
  {
    // Registers AboutBox as AxHost's About-box handler; if the COM object is not attached yet,
    // AboutBox throws instead of showing anything.
    SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));

  }

  /// <summary>
  /// The control's own Visible property is exposed under this name because the Visible inherited
  /// from Control has a different meaning; it is hidden from the property grid and never
  /// serialized.
  /// </summary>
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [DispId(201)]
  public virtual bool CtlVisible
  {
  get
  {
    // Same guard as in every forwarding member: before AttachInterfaces has run, or if its cast
    // failed, access throws rather than dereferencing null.
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("CtlVisible",AxHost.ActiveXInvokeKind.PropertyGet);
    return ocx.Visible;
  }
  set
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("CtlVisible",AxHost.ActiveXInvokeKind.PropertySet);
    ocx.Visible = value;
  }
  }

  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [DispId(204)]
  public virtual ProDownloaderX.TxActiveFormBorderStyle AxBorderStyle
  {
  get
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("AxBorderStyle",AxHost.ActiveXInvokeKind.PropertyGet);
    return ocx.AxBorderStyle;
  }
  set
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("AxBorderStyle",AxHost.ActiveXInvokeKind.PropertySet);
    ocx.AxBorderStyle = value;
  }
  }

  /// <summary>
  /// DispId -501 is the standard OLE back-colour dispatch id; COM stores it as a UInt32 OLE colour,
  /// converted with AxHost's helpers in both directions.
  /// </summary>
  [DispId(-501)]
  [ComAliasName("System.UInt32")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public virtual System.Drawing.Color Color
  {
  get
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("Color",AxHost.ActiveXInvokeKind.PropertyGet);
    // Example: an OLE colour value is turned into a System.Drawing.Color, and the setter reverses
    // the conversion, so callers never see the raw integer.
    return GetColorFromOleColor(ocx.Color);
  }
  set
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("Color",AxHost.ActiveXInvokeKind.PropertySet);
    ocx.Color = GetOleColorFromColor(value);
  }
  }

  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [DispId(205)]
  public virtual bool KeyPreview
  {
  get
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("KeyPreview",AxHost.ActiveXInvokeKind.PropertyGet);
    return ocx.KeyPreview;
  }
  set
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("KeyPreview",AxHost.ActiveXInvokeKind.PropertySet);
    ocx.KeyPreview = value;
  }
  }

  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [DispId(206)]
  public virtual int PixelsPerInch
  {
  get
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("PixelsPerInch",AxHost.ActiveXInvokeKind.PropertyGet);
    return ocx.PixelsPerInch;
  }
  set
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("PixelsPerInch",AxHost.ActiveXInvokeKind.PropertySet);
    ocx.PixelsPerInch = value;
  }
  }

  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [DispId(207)]
  public virtual ProDownloaderX.TxPrintScale PrintScale
  {
  get
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("PrintScale",AxHost.ActiveXInvokeKind.PropertyGet);
    return ocx.PrintScale;
  }
  set
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("PrintScale",AxHost.ActiveXInvokeKind.PropertySet);
    ocx.PrintScale = value;
  }
  }

  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [DispId(208)]
  public virtual bool Scaled
  {
  get
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("Scaled",AxHost.ActiveXInvokeKind.PropertyGet);
    return ocx.Scaled;
  }
  set
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("Scaled",AxHost.ActiveXInvokeKind.PropertySet);
    ocx.Scaled = value;
  }
  }

  /// <summary>
  /// Read-only: there is no setter, so the value can only be queried from the control.
  /// </summary>
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [DispId(209)]
  public virtual bool Active
  {
  get
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("Active",AxHost.ActiveXInvokeKind.PropertyGet);
    return ocx.Active;
  }
  }

  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [DispId(210)]
  public virtual bool DropTarget
  {
  get
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("DropTarget",AxHost.ActiveXInvokeKind.PropertyGet);
    return ocx.DropTarget;
  }
  set
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("DropTarget",AxHost.ActiveXInvokeKind.PropertySet);
    ocx.DropTarget = value;
  }
  }

  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [DispId(211)]
  public virtual string HelpFile
  {
  get
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("HelpFile",AxHost.ActiveXInvokeKind.PropertyGet);
    return ocx.HelpFile;
  }
  set
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("HelpFile",AxHost.ActiveXInvokeKind.PropertySet);
    ocx.HelpFile = value;
  }
  }

  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [DispId(212)]
  public virtual bool ScreenSnap
  {
  get
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("ScreenSnap",AxHost.ActiveXInvokeKind.PropertyGet);
    return ocx.ScreenSnap;
  }
  set
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("ScreenSnap",AxHost.ActiveXInvokeKind.PropertySet);
    ocx.ScreenSnap = value;
  }
  }

  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [DispId(213)]
  public virtual int SnapBuffer
  {
  get
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("SnapBuffer",AxHost.ActiveXInvokeKind.PropertyGet);
    return ocx.SnapBuffer;
  }
  set
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("SnapBuffer",AxHost.ActiveXInvokeKind.PropertySet);
    ocx.SnapBuffer = value;
  }
  }

  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [DispId(214)]
  public virtual bool DoubleBuffered
  {
  get
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("DoubleBuffered",AxHost.ActiveXInvokeKind.PropertyGet);
    return ocx.DoubleBuffered;
  }
  set
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("DoubleBuffered",AxHost.ActiveXInvokeKind.PropertySet);
    ocx.DoubleBuffered = value;
  }
  }

  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [DispId(215)]
  public virtual bool AlignDisabled
  {
  get
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("AlignDisabled",AxHost.ActiveXInvokeKind.PropertyGet);
    return ocx.AlignDisabled;
  }
  }

  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [DispId(216)]
  public virtual int VisibleDockClientCount
  {
  get
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("VisibleDockClientCount",AxHost.ActiveXInvokeKind.PropertyGet);
    return ocx.VisibleDockClientCount;
  }
  }
  /// <summary>
  /// Unlike the other members this override never throws: it reads the COM value only when the
  /// object is attached and AxHost reports its properties valid, otherwise it falls back to the
  /// Control state.
  /// </summary>
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [DispId(-514)]
  public override bool Enabled
  {
  get
  {
    if (ocx != null && this.PropsValid())
      return ocx.Enabled;
    else
      return base.Enabled;
  }
  set
  {
    // The base state is updated first, so the Windows Forms side keeps the value even when no COM
    // object exists yet; the control only receives it once `ocx` is set.
    base.Enabled = value;
    if (ocx != null)
      ocx.Enabled = value;
  }
  }

  /// <summary>
  /// Strings are passed through unchanged; any checking of the URL or path happens inside the COM
  /// control, not here.
  /// </summary>
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [DispId(202)]
  public virtual string FileURL
  {
  get
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("FileURL",AxHost.ActiveXInvokeKind.PropertyGet);
    return ocx.FileURL;
  }
  set
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("FileURL",AxHost.ActiveXInvokeKind.PropertySet);
    ocx.FileURL = value;
  }
  }

  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [DispId(203)]
  public virtual string FileLocal
  {
  get
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("FileLocal",AxHost.ActiveXInvokeKind.PropertyGet);
    return ocx.FileLocal;
  }
  set
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("FileLocal",AxHost.ActiveXInvokeKind.PropertySet);
    ocx.FileLocal = value;
  }
  }

  /// <summary>
  /// Username and Password are plain string pass-throughs like FileURL, with no conversion on this
  /// side.
  /// </summary>
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [DispId(219)]
  public virtual string Username
  {
  get
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("Username",AxHost.ActiveXInvokeKind.PropertyGet);
    return ocx.Username;
  }
  set
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("Username",AxHost.ActiveXInvokeKind.PropertySet);
    ocx.Username = value;
  }
  }

  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [DispId(220)]
  public virtual string Password
  {
  get
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("Password",AxHost.ActiveXInvokeKind.PropertyGet);
    return ocx.Password;
  }
  set
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("Password",AxHost.ActiveXInvokeKind.PropertySet);
    ocx.Password = value;
  }
  }

  /// <summary>
  /// Plain integer pass-through; no range check is made on this side before the value reaches the
  /// control.
  /// </summary>
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [DispId(221)]
  public virtual int Puerto
  {
  get
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("Puerto",AxHost.ActiveXInvokeKind.PropertyGet);
    return ocx.Puerto;
  }
  set
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("Puerto",AxHost.ActiveXInvokeKind.PropertySet);
    ocx.Puerto = value;
  }
  }

  /// <summary>
  /// These events are fired only through the internal RaiseOnOn methods, which the multicaster
  /// calls when the COM control reports the matching event.
  /// </summary>
  public event EventHandler OnActivate;

  public event EventHandler OnClick;

  public event EventHandler OnCreate;

  public event EventHandler OnDblClick;

  public event EventHandler OnDestroy;

  public event EventHandler OnDeactivate;

  /// <summary>
  /// Uses a custom delegate because the handler receives a mutable argument object whose key can be
  /// changed.
  /// </summary>
  public event IProDownloaderEvents_OnKeyPressEventHandler OnKeyPress;

  public event EventHandler OnPaint;

  /// <summary>
  /// Receives the status integer from the control, wrapped in
  /// IProDownloaderEvents_OnStatusChangedEvent.
  /// </summary>
  public event IProDownloaderEvents_OnStatusChangedEventHandler OnStatusChanged;

  /// <summary>
  /// Forwards to the COM method and returns when that call returns; it reports nothing back to the
  /// caller directly.
  /// </summary>
  public virtual void StartDescarga()
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("StartDescarga",AxHost.ActiveXInvokeKind.MethodInvoke);
    ocx.StartDescarga();
  }

  public virtual void StopDescarga()
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("StopDescarga",AxHost.ActiveXInvokeKind.MethodInvoke);
    ocx.StopDescarga();
  }

  public virtual void AboutBox()
  {
    if (ocx == null)
      throw new AxHost.InvalidActiveXStateException("AboutBox",AxHost.ActiveXInvokeKind.MethodInvoke);
    ocx.AboutBox();
  }

  // *
  // * Create and attach the event-multicaster...
  // *
  protected override void CreateSink()
  {
      // All exceptions are swallowed, so a failed connection leaves events silently unraised and
      // `cookie` null.
      try
      {
      // The multicaster must exist before the cookie is created, since the cookie registers this
      // object as the sink.
      this.eventMulticaster = new AxProDownloaderEventMulticaster(this);
      // Connects the sink to the COM object's connection point for the IProDownloaderEvents
      // interface; this requires `ocx` to be set already, because it is passed as the source.
      this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(ProDownloaderX.IProDownloaderEvents));
      }
      catch(Exception) {}
  }

  // *
  // * Detach event-multicaster...
  // *
  protected override void DetachSink()
  {
    try
    {
      // If CreateSink never produced a cookie, this call fails on null and the catch absorbs that
      // as well.
      this.cookie.Disconnect();
    }
    catch(Exception) {}
  }

  // *
  // * Get the control's interface...
  // *
  protected override void AttachInterfaces()
  {
    try
    {
      // If GetOcx returns an object that does not implement the interface, the cast throws, the
      // catch hides it, and `ocx` stays null so later member calls raise
      // InvalidActiveXStateException.
      this.ocx = (ProDownloaderX.IProDownloader) this.GetOcx();
    }
    catch(Exception) {}
  }


  // *
  // * Create the sources unique events, which a subscriber
  // * can attach its eventhandler.
  // *
  internal void RaiseOnOnActivate(object sender, EventArgs e)
  {
    // With no subscribers the delegate is null and the COM event is dropped.
    if (OnActivate != null)
      OnActivate(sender, e);
  }

  internal void RaiseOnOnClick(object sender, EventArgs e)
  {
    if (OnClick != null)
      OnClick(sender, e);
  }

  internal void RaiseOnOnCreate(object sender, EventArgs e)
  {
    if (OnCreate != null)
      OnCreate(sender, e);
  }

  internal void RaiseOnOnDblClick(object sender, EventArgs e)
  {
    if (OnDblClick != null)
      OnDblClick(sender, e);
  }

  internal void RaiseOnOnDestroy(object sender, EventArgs e)
  {
    if (OnDestroy != null)
      OnDestroy(sender, e);
  }

  internal void RaiseOnOnDeactivate(object sender, EventArgs e)
  {
    if (OnDeactivate != null)
      OnDeactivate(sender, e);
  }

  /// <summary>
  /// Handlers share the same argument object, so a change one handler makes to e.key is seen by
  /// later handlers and by the multicaster afterwards.
  /// </summary>
  internal void RaiseOnOnKeyPress(object sender, IProDownloaderEvents_OnKeyPressEvent e)
  {
    if (OnKeyPress != null)
      OnKeyPress(sender, e);
  }

  internal void RaiseOnOnPaint(object sender, EventArgs e)
  {
    if (OnPaint != null)
      OnPaint(sender, e);
  }

  internal void RaiseOnOnStatusChanged(object sender, IProDownloaderEvents_OnStatusChangedEvent e)
  {
    if (OnStatusChanged != null)
      OnStatusChanged(sender, e);
  }

}

/// <summary>
/// Mutable argument holder; the public key field is what the multicaster copies back into the COM
/// by-ref parameter.
/// </summary>
public class IProDownloaderEvents_OnKeyPressEvent
{
  public short key;

  public IProDownloaderEvents_OnKeyPressEvent(short
  key)
  {
  this.key = key;
  }

}

/// <summary>
/// Carries the status value from the control; changes to it are not sent back.
/// </summary>
public class IProDownloaderEvents_OnStatusChangedEvent
{
  public int estatus;

  public IProDownloaderEvents_OnStatusChangedEvent(int
  estatus)
  {
  this.estatus = estatus;
  }

}

// *
// * Handles the events generated by the control.
// *
[ClassInterface(ClassInterfaceType.None)]
public class AxProDownloaderEventMulticaster : ProDownloaderX.IProDownloaderEvents
{
  /// <summary>
  /// The wrapper whose events are raised; it is also passed as the sender, so handlers see the
  /// AxProDownloader rather than the COM object.
  /// </summary>
  AxProDownloader parent;

  public AxProDownloaderEventMulticaster(AxProDownloader parent)
  {
      this.parent = parent;
  }

  public virtual void OnActivate()
  {
      // A fresh EventArgs is created for each callback; these events carry no data.
      EventArgs e = new EventArgs();
      parent.RaiseOnOnActivate(parent, e);
  }

  public virtual void OnClick()
  {
      EventArgs e = new EventArgs();
      parent.RaiseOnOnClick(parent, e);
  }

  public virtual void OnCreate()
  {
      EventArgs e = new EventArgs();
      parent.RaiseOnOnCreate(parent, e);
  }

  public virtual void OnDblClick()
  {
      EventArgs e = new EventArgs();
      parent.RaiseOnOnDblClick(parent, e);
  }

  public virtual void OnDestroy()
  {
      EventArgs e = new EventArgs();
      parent.RaiseOnOnDestroy(parent, e);
  }

  public virtual void OnDeactivate()
  {
      EventArgs e = new EventArgs();
      parent.RaiseOnOnDeactivate(parent, e);
  }

  /// <summary>
  /// The key is taken by reference so handlers can replace it: if the control passes 13 and a
  /// handler sets e.key to 0, the value 0 is written back and returned to the control.
  /// </summary>
  public virtual void OnKeyPress(ref short key)
  {
      IProDownloaderEvents_OnKeyPressEvent _ev = new IProDownloaderEvents_OnKeyPressEvent(key);
      parent.RaiseOnOnKeyPress(parent, _ev);
      // Without this copy-back, changes made by handlers would never reach the control.
      key = _ev.key;
  }

  public virtual void OnPaint()
  {
      EventArgs e = new EventArgs();
      parent.RaiseOnOnPaint(parent, e);
  }

  public virtual void OnStatusChanged(int estatus)
  {
      // Unlike OnKeyPress, the status is passed by value, so nothing a handler does is returned to
      // the control.
      IProDownloaderEvents_OnStatusChangedEvent _ev = new IProDownloaderEvents_OnStatusChangedEvent(estatus);
      parent.RaiseOnOnStatusChanged(parent, _ev);
  }

}

/// <summary>
/// Signature for OnKeyPress subscribers; the sender is always the wrapper control.
/// </summary>
public delegate void IProDownloaderEvents_OnKeyPressEventHandler(object sender, IProDownloaderEvents_OnKeyPressEvent e);

/// <summary>
/// Signature for OnStatusChanged subscribers; the status is read from e.estatus.
/// </summary>
public delegate void IProDownloaderEvents_OnStatusChangedEventHandler(object sender, IProDownloaderEvents_OnStatusChangedEvent e);
}
