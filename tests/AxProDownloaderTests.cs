using System.Windows.Forms;
using AxProDownloaderX;
using Xunit;

public class AxProDownloaderTests
{
    [Fact]
    public void UnattachedControlThrowsButKeepsEnabled()
    {
        using (var ax = new AxProDownloader())
        {
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.FileURL = "http://127.0.0.1/a");
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.StartDescarga());
            ax.Enabled = false;
            Assert.False(ax.Enabled);
            ax.Enabled = true;
            Assert.True(ax.Enabled);
        }
    }
}
