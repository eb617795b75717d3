using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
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

        public static void click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
            settle(control.FindForm());
        }

        public static void click(object owner, string control)
        {
            click(field<Control>(owner, control));
        }

        /// <summary>
        /// A tap on a list item raises its OnThumbnailClicked, as SliderList does on a click.
        /// </summary>
        public static void clickItem(SliderList list, int index)
        {
            object item = list.Items[index];
            Delegate clicked = field<Delegate>(item, "OnThumbnailClicked");
            clicked.DynamicInvoke(item);
            settle(list.FindForm());
        }

        /// <summary>
        /// Pumps messages until every thumbnail that the open lists fetch in the background has
        /// arrived, so no worker is left waiting on a closed form.
        /// </summary>
        public static void settle(Form form)
        {
            DateTime end = DateTime.Now.AddSeconds(15);
            string[] lists = { "hottopics1", "justin1", "popular1", "commented1", "more1" };
            while (DateTime.Now < end && lists.Any(name => pending(field<object>(form, name))))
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

        private static bool pending(object list)
        {
            var stories = field<System.Collections.Generic.List<objects.summaryNewsObject>>(list, "summaryNewsList");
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
