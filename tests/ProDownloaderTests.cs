/*
 * Drives the stub control through the ProDownloader interface against a TestServer. The cases are
 * a successful authenticated download, failures from a wrong password and an empty URL, a stop in
 * the middle of a held response, and each UI event reaching its handler through the interop's
 * event provider. Download tests pump the message loop with PumpUntil, because the stub raises its
 * final status through BeginInvoke on the control's window. A last test hand-builds a minimal
 * native IUnknown to show that an object answering IProDownloader casts to ProDownloader.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ProDownloaderX;
using ProDownloaderX.Stub;
using Xunit;

public class ProDownloaderTests
{
    [Fact]
    public void DownloadsTheFileWithBasicAuthenticationOnPuerto()
    {
        string file = Path.GetTempFileName();
        var statuses = new List<int>();
        using (var server = new TestServer())
        using (var control = new ProDownloaderControl())
        {
            server.Start(control, "/file.bin", TestServer.Secret, file, statuses);
            // Count 2 means Downloading and then the completion status. The downloaded file must
            // then match TestServer.Body byte for byte.
            TestServer.PumpUntil(() => statuses.Count == 2);
        }
        Assert.Equal(new[] { 1, 2 }, statuses);
        Assert.Equal(TestServer.Body, File.ReadAllBytes(file));
    }

    [Fact]
    public void WrongPasswordAndEmptyUrlFailAndStopStops()
    {
        var wrong = new List<int>();
        var stopped = new List<int>();
        var empty = new List<int>();
        using (var server = new TestServer())
        using (var first = new ProDownloaderControl())
        using (var second = new ProDownloaderControl())
        using (var third = new ProDownloaderControl())
        {
            // The server answers 401 to the wrong password, so WebClient completes with an error
            // and the statuses are 1, then 4.
            server.Start(first, "/file.bin", "wrong", Path.GetTempFileName(), wrong);
            TestServer.PumpUntil(() => wrong.Count == 2);

            ProDownloader dl = second;
            // The /hold response stops halfway and waits, so the download is still running when
            // StopDescarga cancels it. Cancellation is reported as Stopped (3).
            server.Start(dl, "/hold", TestServer.Secret, Path.GetTempFileName(), stopped);
            TestServer.PumpUntil(() => server.Held.IsSet);
            dl.StopDescarga();
            TestServer.PumpUntil(() => stopped.Count == 2);

            dl = third;
            dl.OnStatusChanged += empty.Add;
            // With an empty URL, setting up the download throws inside StartDescarga. The catch
            // then raises only Failed (4), synchronously and with no Downloading before it.
            dl.FileURL = "";
            dl.StartDescarga();
        }
        Assert.Equal(new[] { 1, 4 }, wrong);
        Assert.Equal(new[] { 1, 3 }, stopped);
        Assert.Equal(new[] { 4 }, empty);
    }

    [Fact]
    public void EventsReachTheirHandlersThroughTheProvider()
    {
        using (var control = new ProDownloaderControl())
        {
            ProDownloader dl = control;
            var seen = new List<string>();
            dl.OnCreate += () => seen.Add("create");
            dl.OnPaint += () => seen.Add("paint");
            dl.OnClick += () => seen.Add("click");
            dl.OnActivate += () => seen.Add("activate");
            dl.OnDeactivate += () => seen.Add("deactivate");
            dl.OnKeyPress += (ref short key) => key = (short) 'B';
            // Reading Handle creates the window, and OnHandleCreated raises OnCreate; nothing else
            // has fired yet.
            Assert.NotEqual(IntPtr.Zero, control.Handle);
            Assert.Equal(new[] { "create" }, seen);
            seen.Clear();
            // Refresh paints synchronously, so OnPaint has been raised by the next line.
            control.Refresh();
            Assert.Equal(new[] { "paint" }, seen);
            seen.Clear();
            // Left button down and up make the click; the set-focus and kill-focus messages then
            // give activate and deactivate, in that order.
            Send(control, 0x0201, 0x0202, 0x0007, 0x0008);
            Assert.Equal(new[] { "click", "activate", "deactivate" }, seen);
            // The key handler replaces 'a' with 'B', and the stub copies the new key back into the
            // event args, so WParam returns as 'B'.
            Assert.Equal((IntPtr) 'B', TestServer.SendChar(control, 'a'));

            var removed = new List<int>();
            var kept = new List<int>();
            IProDownloaderEvents_OnStatusChangedEventHandler remove = removed.Add;
            dl.OnStatusChanged += remove;
            dl.OnStatusChanged += kept.Add;
            // Removing one of two handlers leaves one attached, so this removal does not run the
            // provider's last-handler teardown.
            dl.OnStatusChanged -= remove;
            // FileURL was never set, so this start fails at once. Only the handler still attached
            // sees the 4.
            dl.StartDescarga();
            Assert.Empty(removed);
            Assert.Equal(new[] { 4 }, kept);
        }
    }

    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    private delegate int QueryInterfaceCall(IntPtr self, ref Guid iid, out IntPtr ppv);

    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    private delegate int ReferenceCountCall(IntPtr self);

    // Kept for the whole run: the runtime releases the object through them.
    private static readonly QueryInterfaceCall QueryInterface = AnswerDefaultInterface;
    /// <summary>
    /// Serves both AddRef and Release and always answers 1, because the fake object keeps no count.
    /// </summary>
    private static readonly ReferenceCountCall ReferenceCount = self => 1;

    [Fact]
    public void NativeObjectCastsToProDownloader()
    {
        // A native object that answers IUnknown and its default interface, as the control does.
        IntPtr vtable = Marshal.AllocHGlobal(IntPtr.Size * 3);
        // IUnknown's vtable order is QueryInterface, AddRef, Release; the object below is a single
        // pointer to this table.
        Marshal.WriteIntPtr(vtable, 0, Marshal.GetFunctionPointerForDelegate(QueryInterface));
        Marshal.WriteIntPtr(vtable, IntPtr.Size, Marshal.GetFunctionPointerForDelegate(ReferenceCount));
        Marshal.WriteIntPtr(vtable, IntPtr.Size * 2, Marshal.GetFunctionPointerForDelegate(ReferenceCount));
        IntPtr unknown = Marshal.AllocHGlobal(IntPtr.Size);
        Marshal.WriteIntPtr(unknown, vtable);
        // Wrapping the pointer and casting makes the runtime query the object, which succeeds
        // because QueryInterface answers IProDownloader's IID.
        Assert.NotNull((ProDownloader) Marshal.GetObjectForIUnknown(unknown));
    }

    private static int AnswerDefaultInterface(IntPtr self, ref Guid iid, out IntPtr ppv)
    {
        // Only IUnknown's IID and IProDownloader's are known. Any other IID gets a null pointer
        // and E_NOINTERFACE.
        bool known = iid == new Guid("00000000-0000-0000-C000-000000000046") || iid == typeof(IProDownloader).GUID;
        ppv = known ? self : IntPtr.Zero;
        return known ? 0 : unchecked((int) 0x80004002);
    }

    /// <summary>Sends each message to the control's window, with the mouse at (5, 5).</summary>
    private static void Send(Control control, params int[] messages)
    {
        foreach (int msg in messages)
        {
            Message m = Message.Create(control.Handle, msg, IntPtr.Zero, (IntPtr) 0x00050005);
            // WindowTarget runs the control's own message handling synchronously, with no message
            // queue involved.
            control.WindowTarget.OnMessage(ref m);
        }
    }
}
