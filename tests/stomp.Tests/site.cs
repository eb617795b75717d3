using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ARBOControls.PPC.SliderList;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace stomp.Tests
{
    /// <summary>
    /// Starts the stand-in site from stubs/ on a free loopback port and points the program's web
    /// requests at it through the proxy setting, as the start command does with http_proxy.
    /// </summary>
    public class site : IDisposable
    {
        private Process server;

        public site()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();

            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs/site/site.py"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            this.server = Process.Start(new ProcessStartInfo("python3", "stubs/site/site.py " + port) { WorkingDirectory = root, UseShellExecute = false });
            for (int tries = 0; ; tries++)
            {
                try { using (new TcpClient("127.0.0.1", port)) break; }
                catch (SocketException) { if (tries == 50) throw; Thread.Sleep(100); }
            }
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
        }

        public void Dispose()
        {
            this.server.Kill();
        }
    }

    /// <summary>
    /// Another line to the site while it is in use: with a delay, a slow line on which every
    /// picture arrives that many milliseconds late, as over a phone network; with none, a dead
    /// line on which every request fails.
    /// </summary>
    public class line : IDisposable
    {
        private readonly IWebProxy site = WebRequest.DefaultWebProxy;
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);

        public line(int? pictureDelay = null)
        {
            this.listener.Start();
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)this.listener.LocalEndpoint).Port);
            if (pictureDelay == null)
            {
                this.listener.Stop();
                return;
            }
            int sitePort = ((WebProxy)this.site).Address.Port;
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = this.listener.AcceptTcpClient();
                        new Thread(() => this.forward(client, sitePort, pictureDelay.Value)) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException) { }
            }) { IsBackground = true }.Start();
        }

        private void forward(TcpClient client, int sitePort, int pictureDelay)
        {
            using (client)
            using (TcpClient server = new TcpClient("127.0.0.1", sitePort))
            {
                NetworkStream program = client.GetStream();
                byte[] buffer = new byte[4096];
                string request = "";
                while (!request.Contains("\r\n\r\n")) request += Encoding.ASCII.GetString(buffer, 0, program.Read(buffer, 0, buffer.Length));
                if (request.Contains(".jpg")) Thread.Sleep(pictureDelay);
                byte[] sent = Encoding.ASCII.GetBytes(request);
                server.GetStream().Write(sent, 0, sent.Length);
                server.GetStream().CopyTo(program);
            }
        }

        public void Dispose()
        {
            this.listener.Stop();
            WebRequest.DefaultWebProxy = this.site;
        }
    }

    [CollectionDefinition("site")]
    public class siteCollection : ICollectionFixture<site>
    {
    }

    /// <summary>
    /// Drives Form1 as a user would: a click on a control, or on a list item, reaches the same
    /// handlers that the mouse does.
    /// </summary>
    public static class ui
    {
        public static Form1 open()
        {
            Form1 form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// A click that returns without waiting for the thumbnails it starts.
        /// </summary>
        public static void press(object owner, string control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(field<Control>(owner, control), new object[] { EventArgs.Empty });
        }

        public static void click(object owner, string control)
        {
            press(owner, control);
            settle(field<Control>(owner, control).FindForm());
        }

        /// <summary>
        /// A tap on a list item raises its OnThumbnailClicked, as SliderList does on a click.
        /// </summary>
        public static void tapItem(SliderList list, int index)
        {
            object item = list.Items[index];
            Delegate clicked = field<Delegate>(item, "OnThumbnailClicked");
            clicked.DynamicInvoke(item);
        }

        public static void clickItem(SliderList list, int index)
        {
            tapItem(list, index);
            settle(list.FindForm());
        }

        /// <summary>
        /// Pumps messages until every thumbnail that the open lists, and the earlier pages given,
        /// fetch in the background has arrived, so no worker is left waiting on a closed form.
        /// </summary>
        public static void settle(Form form, params List<objects.summaryNewsObject>[] earlier)
        {
            DateTime end = DateTime.Now.AddSeconds(15);
            string[] lists = { "hottopics1", "justin1", "popular1", "commented1", "more1" };
            while (DateTime.Now < end && lists.Select(name => field<List<objects.summaryNewsObject>>(field<object>(form, name), "summaryNewsList")).Concat(earlier).Any(pending))
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private static bool pending(List<objects.summaryNewsObject> stories)
        {
            return stories != null && stories.Any(story => story.fullNewsPictureBitmap == null);
        }

        /// <summary>
        /// Each item's text, with a list line's "\n\n" shown as " | ".
        /// </summary>
        public static string[] texts(SliderList list)
        {
            return list.Items.Select(item => item is HeadlineCheckItem ? ((HeadlineCheckItem)item).Text.Replace("\n\n", " | ")
                : item is TextItem ? ((TextItem)item).Text : item.GetType().Name).ToArray();
        }
    }
}
