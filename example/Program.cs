using System;
using System.Windows.Forms;
using ProDownloaderX;
using ProDownloaderX.Stub;

/// <summary>
/// Example.exe URL FILE [USER PASSWORD PORT]: downloads URL into FILE and prints each status.
/// </summary>
static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        if (args.Length != 2 && args.Length != 5)
        {
            Console.Error.WriteLine("usage: Example.exe URL FILE [USER PASSWORD PORT]");
            return 2;
        }
        // On Windows COM creates the registered control here (new ProDownloader()); without COM
        // the stand-in from stubs/ takes its place.
        ProDownloader dl = new ProDownloaderControl();
        dl.FileURL = args[0];
        dl.FileLocal = args[1];
        if (args.Length == 5)
        {
            dl.Username = args[2];
            dl.Password = args[3];
            dl.Puerto = int.Parse(args[4]);
        }
        int last = 0;
        dl.OnStatusChanged += estatus =>
        {
            Console.WriteLine("status " + estatus);
            last = estatus;
            if (estatus != ProDownloaderControl.Downloading)
            {
                Application.ExitThread();
            }
        };
        dl.StartDescarga();
        if (last == ProDownloaderControl.Downloading)
        {
            Application.Run();
        }
        return last == ProDownloaderControl.Done ? 0 : 1;
    }
}
