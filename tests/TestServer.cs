/*
 * Gives the tests a real HTTP endpoint for the control's WebClient, and the assembly attribute
 * makes the tests run one at a time. The constructor finds a free loopback port, starts an
 * HttpListener requiring Basic authentication on it, and serves from a background thread that
 * hands each request to the thread pool. Start fills in a ProDownloader's URL, credentials and
 * port and begins the download. PumpUntil then runs the WinForms loop so the control's queued
 * callbacks can raise statuses. Held and release pair a /hold response with the test: Held opens
 * once half the body is out, and Dispose lets it finish.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using ProDownloaderX;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loopback HTTP server with Basic authentication on a free port. "/hold" sends half of the body
/// and keeps the response open until the server is disposed.
/// </summary>
sealed class TestServer : IDisposable
{
    public const string User = "user";
    public const string Secret = "secret";
    /// <summary>
    /// 100000 bytes, filled from a Random seeded with 1 so every test in a run compares against the
    /// same content.
    /// </summary>
    public static readonly byte[] Body = new byte[100000];

    public readonly int Port;
    public readonly ManualResetEventSlim Held = new ManualResetEventSlim();
    private readonly ManualResetEventSlim release = new ManualResetEventSlim();
    private readonly HttpListener listener = new HttpListener();

    static TestServer()
    {
        new Random(1).NextBytes(Body);
    }

    public TestServer()
    {
        // Binding port 0 lets the system pick a free port. The probe is stopped so that
        // HttpListener can take the port number.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        Port = ((IPEndPoint) probe.LocalEndpoint).Port;
        probe.Stop();
        listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
        // Basic makes HttpListener expose the decoded user name and password through context.User.
        listener.AuthenticationSchemes = AuthenticationSchemes.Basic;
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    private void Serve()
    {
        while (true)
        {
            HttpListenerContext context;
            // GetContext throws once Dispose closes the listener, which ends the loop and the
            // thread.
            try { context = listener.GetContext(); }
            catch (Exception) { return; }
            ThreadPool.QueueUserWorkItem(_ => Answer(context));
        }
    }

    private void Answer(HttpListenerContext context)
    {
        HttpListenerResponse response = context.Response;
        try
        {
            HttpListenerBasicIdentity identity = context.User == null ? null : (HttpListenerBasicIdentity) context.User.Identity;
            // A missing identity, another user or another password gets 401 with a Basic
            // challenge, which is how the wrong-password test fails.
            if (identity == null || identity.Name != User || identity.Password != Secret)
            {
                response.StatusCode = 401;
                response.AddHeader("WWW-Authenticate", "Basic realm=\"test\"");
            }
            else if (context.Request.Url.AbsolutePath == "/hold")
            {
                // Announces twice the body's length but writes the body once, so the client keeps
                // waiting for the rest.
                response.ContentLength64 = Body.Length * 2;
                response.OutputStream.Write(Body, 0, Body.Length);
                response.OutputStream.Flush();
                // Set only after the flush, so a test waiting on Held knows data has already gone
                // out.
                Held.Set();
                // Blocks this pool thread until Dispose sets release.
                release.Wait();
            }
            else
            {
                response.ContentLength64 = Body.Length;
                response.OutputStream.Write(Body, 0, Body.Length);
            }
            response.Close();
        }
        catch (Exception) { }
    }

    /// <summary>Sets up a download of path with the right user, the port in Puerto, and starts it.</summary>
    public void Start(ProDownloader dl, string path, string password, string file, List<int> statuses)
    {
        // The URL carries no port, so the request reaches the server only if the control applies
        // Puerto.
        dl.FileURL = "http://127.0.0.1" + path;
        dl.FileLocal = file;
        dl.Username = User;
        dl.Password = password;
        dl.Puerto = Port;
        // Attached before StartDescarga, because the stub raises Downloading, or Failed,
        // synchronously inside it.
        dl.OnStatusChanged += statuses.Add;
        dl.StartDescarga();
    }

    public static void PumpUntil(Func<bool> done)
    {
        // After 30 seconds of wall time the assertion below fails the test.
        DateTime end = DateTime.Now.AddSeconds(30);
        while (!done())
        {
            Assert.True(DateTime.Now < end, "timed out");
            // Runs the queued BeginInvoke calls that carry download completion back to the
            // control.
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    /// <summary>Sends WM_CHAR to the control's window and returns the key it leaves in the message.</summary>
    public static IntPtr SendChar(Control control, char key)
    {
        Message m = Message.Create(control.Handle, 0x0102, (IntPtr) key, IntPtr.Zero);
        control.WindowTarget.OnMessage(ref m);
        // After handling, WParam holds whatever key the control's key-press handlers left, or 0 if
        // one cleared it.
        return m.WParam;
    }

    public void Dispose()
    {
        // Release comes first so a held /hold response can finish before the listener closes under
        // it.
        release.Set();
        listener.Close();
    }
}
