using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
    // net48 lacks the attribute; the compiler only needs its name.
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace CarManagerV3.Tests
{
    /// <summary>
    /// Points the program's settings at a temporary data folder and at stubs/server.py on a free
    /// port before any of the program's classes read them, and answers its dialogs.
    /// </summary>
    internal static class TestEnv
    {
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "cm3-tests-" + Guid.NewGuid().ToString("N"));
        public static readonly string DataDir = Path.Combine(Root, "data");
        static readonly int port = FreePort();
        public static readonly string ServerUrl = "http://127.0.0.1:" + port;
        public const string InstalledVersion = "3.0.0";
        static readonly Dictionary<string, int> servers = new Dictionary<string, int>();

        [ModuleInitializer]
        internal static void Init()
        {
            Directory.CreateDirectory(DataDir);
            var settings = Properties.Settings.Default;
            settings.DataLocation = DataDir;
            settings.LastFetchedAutoCompletions = DateTime.MinValue;
            settings["ImageServerUrl"] = ServerUrl;
            settings["UpdateServerUrl"] = ServerUrl;
            settings["CarDataUrl"] = ServerUrl + "/carmgm/merged-cars.json";

            // The test host has no entry assembly to read the installed version from, so the
            // Updater's own debug version stands in for it.
            typeof(Manager.Updater).GetField("_debugVersion", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, InstalledVersion);
        }

        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int free = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return free;
        }

        /// <summary>
        /// Starts stubs/server.py once for the whole run: on the settings' port, or on a port of
        /// its own when it wants a login (user is "NAME:PASS"). Returns its address.
        /// </summary>
        public static string StartServer(string user = null)
        {
            string key = user ?? "";
            if (!servers.TryGetValue(key, out int serverPort))
            {
                serverPort = user == null ? port : FreePort();
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "stubs", "server.py"))) dir = Path.GetDirectoryName(dir);
                string login = user == null ? "" : " --user " + user;
                var server = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(dir, "stubs", "server.py")}\" {serverPort}{login}") { UseShellExecute = false });
                AppDomain.CurrentDomain.DomainUnload += (s, e) => server.Kill();
                WaitForPort(serverPort);
                servers[key] = serverPort;
            }
            return "http://127.0.0.1:" + serverPort;
        }

        static void WaitForPort(int serverPort)
        {
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", serverPort)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new Exception("stub server did not start");
        }

        public static string CarFile(params string[] lines)
        {
            string path = Path.Combine(Root, Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllLines(path, lines);
            return path;
        }

        /// <summary>
        /// Acts once on each window with this title that opens while the returned timer lives; a
        /// modal window's own message loop runs the timer.
        /// </summary>
        public static IDisposable OnForm(string title, Action<Form> act)
        {
            var seen = new HashSet<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.Text == title && form.Visible && seen.Add(form)) act(form);
                }
            };
            timer.Start();
            return timer;
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static void Click(Form form, string text)
        {
            All(form).OfType<Button>().First(b => b.Text.Replace("&", "") == text).PerformClick();
        }

        static IEnumerable<Control> All(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control inner in All(c)) yield return inner;
            }
        }

        /// <summary>
        /// Pumps this thread's messages until the condition holds.
        /// </summary>
        public static void PumpUntil(Func<bool> done, int seconds = 20)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.Elapsed.TotalSeconds > seconds) throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
