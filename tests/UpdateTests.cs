/*
 * Tests the update check and the updater launch. A local listener serves as the HTTP proxy for
 * every web request and answers with a version file. The version in that file comes from
 * serverversion, which the test sets and the listener thread reads on each request. Raising the
 * load timer's tick runs the check.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace GammaControlv4.Tests;

public class UpdateTests
{
    static string serverversion;

    /// <summary>Starts an HTTP proxy on this machine that answers every request with a versionupdate.ini.</summary>
    static int UpdateServer()
    {
        // Port 0 lets the system pick a free loopback port, which is returned for the proxy
        // setting.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // The background thread loops forever, serving one connection at a time, and does not keep
        // the test process alive.
        new Thread(() =>
        {
            while (true)
                using (var client = listener.AcceptTcpClient())
                using (var stream = client.GetStream())
                {
                    var reader = new StreamReader(stream);
                    // Reads past the request line and headers up to the blank line. The request
                    // itself is never inspected.
                    while (reader.ReadLine() != "") { }
                    string body = "[Gamma Control]\r\n@version\r\n" + serverversion;
                    // Content-Length uses the string length, which equals the byte count because
                    // the body is ASCII.
                    byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: " + body.Length + "\r\n\r\n" + body);
                    stream.Write(reply, 0, reply.Length);
                }
        }) { IsBackground = true }.Start();
        return ((IPEndPoint)listener.LocalEndpoint).Port;
    }

    [Fact]
    public void UpdateCheckShowsThePictureOnlyForAnotherVersion()
    {
        Helpers.DefaultSettings();
        WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", UpdateServer());
        var main = Helpers.OpenMain();
        var updateavailable = Helpers.Get<PictureBox>(main, "updateavailable");

        serverversion = "4.1.0";
        Helpers.Raise(main, "loadtimer_Tick");
        // 4.1.0 differs from the loaded 4.0.0, so the picture is shown, and slot 4 on disk becomes
        // @FTL=1.
        Assert.True(updateavailable.Visible);
        Assert.Equal("@FTL=1", Helpers.SavedSettings()[4]);

        serverversion = "4.0.0";
        Helpers.Raise(main, "loadtimer_Tick");
        Assert.False(updateavailable.Visible);
        Helpers.CloseMain(main);
    }

    [Fact]
    public void UpdateLabelStartsTheUpdaterOrAsksForAReinstall()
    {
        Helpers.DefaultSettings();
        var main = Helpers.OpenMain();
        const string proceed = "Launching updater will close Gamma Control, proceed?";
        Assert.Equal(new[] { proceed }, Helpers.MessageBoxes(DialogResult.Yes, () => Helpers.Raise(main, "updatelabel_Click")));
        // Answering Yes to the prompt hides the tray icon.
        Assert.False(Helpers.Get<NotifyIcon>(main, "trayIcon").Visible);

        // With the updater moved away, the same prompt is followed by a reinstall message. The
        // finally block moves the file back even if the assertion fails.
        File.Move(Helpers.AppPath + "/GCUpdater.exe", Helpers.AppPath + "/GCUpdater.away");
        try
        {
            Assert.Equal(new[] { proceed, "Updater could not be launched, please re-install." },
                Helpers.MessageBoxes(DialogResult.Yes, () => Helpers.Raise(main, "updatelabel_Click")));
        }
        finally
        {
            File.Move(Helpers.AppPath + "/GCUpdater.away", Helpers.AppPath + "/GCUpdater.exe");
        }
        Helpers.CloseMain(main);
    }
}
