/*
 * Exercises the AxHost wrapper of the control in two states. Unattached, a property setter and a
 * method throw InvalidActiveXStateException while Enabled still round-trips. Wired by hand to the
 * stub control, an AxProDownloaderEventMulticaster advised on the stub's connection point carries
 * status and key-press calls through to the wrapper's .NET events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using AxProDownloaderX;
using ProDownloaderX;
using ProDownloaderX.Stub;
using Xunit;

public class AxProDownloaderTests
{
    [Fact]
    public void UnattachedControlThrowsButKeepsEnabled()
    {
        using (var ax = new AxProDownloader())
        {
            // With no control behind it, the wrapper refuses the call instead of forwarding it.
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.FileURL = "http://127.0.0.1/a");
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.StartDescarga());
            ax.Enabled = false;
            Assert.False(ax.Enabled);
            ax.Enabled = true;
            Assert.True(ax.Enabled);
        }
    }

    [Fact]
    public void MulticasterDeliversStatusesAndTakesTheHandlersKey()
    {
        var statuses = new List<int>();
        using (var server = new TestServer())
        using (var control = new ProDownloaderControl())
        using (var ax = new AxProDownloader())
        {
            // What AxHost.ConnectionPointCookie does in CreateSink on Windows.
            IConnectionPoint connectionPoint;
            Guid iid = typeof(IProDownloaderEvents).GUID;
            int cookie;
            ((IConnectionPointContainer) control).FindConnectionPoint(ref iid, out connectionPoint);
            // The ax host is never attached to the control; only its multicaster is wired in, so
            // events flow control to ax and nothing flows back.
            connectionPoint.Advise(new AxProDownloaderEventMulticaster(ax), out cookie);
            ax.OnStatusChanged += (sender, e) => statuses.Add(e.estatus);
            // The new key goes back through the multicaster's by-ref argument, so the stub's
            // OnKeyPress writes 0 into the message's WParam.
            ax.OnKeyPress += (sender, e) => e.key = 0;

            // This list stays empty: statuses are collected through ax's OnStatusChanged, not
            // through the control's own event.
            server.Start(control, "/file.bin", TestServer.Secret, Path.GetTempFileName(), new List<int>());
            // Two entries mean Downloading (1) and then the final status. The final one arrives
            // only while messages are pumped.
            TestServer.PumpUntil(() => statuses.Count == 2);
            Assert.Equal(IntPtr.Zero, TestServer.SendChar(control, 'a'));
        }
        Assert.Equal(new[] { 1, 2 }, statuses);
    }
}
