/*
 * Base fixture for the app's end-to-end tests. The constructor starts the FichajesWS stub as a
 * separate dotnet process on a loopback port and publishes its address in the FICHAJESWS_URL
 * environment variable. It then creates the device command object over a fresh temporary folder
 * and resets Phone. Tests drive the app with Start, Do, Restart and LogIn, which all send text
 * commands to that device, and read the current activity's type name through Screen. StartServer
 * and StopServer can be called mid-test to swap the server state or take the server down. Dispose
 * kills the app, stops the server and deletes the folder. Parallel runs are disabled for the
 * assembly, so each test has the process-wide variable and the static Phone to itself.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Device;
using StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MiviLix.Tests
{
    /// <summary>
    /// Each test gets its own FichajesWS (fresh state from the seed file) on a free port of
    /// 127.0.0.1, its own device data folder, and a device that has started the app.
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        protected readonly Commands Device;
        /// <summary>
        /// A GUID in format N gives each fixture instance its own folder, so tests don't share the
        /// device's files.
        /// </summary>
        protected readonly string DataDir = Path.Combine(Path.GetTempPath(), "mivilix-test-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Null when no stub is running, which is what makes StopServer a no-op.
        /// </summary>
        Process server;

        protected const string Nif = "12345678Z", Password = "1234";

        protected AppTest(string seed = null)
        {
            // The server is started and FICHAJESWS_URL is set before the device object and Phone
            // are touched.
            StartServer(seed);
            Device = new Commands(DataDir);
            Phone.Reset();
        }

        protected static string Root
        {
            get
            {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!Directory.Exists(Path.Combine(dir.FullName, "stubs", "FichajesWS"))) dir = dir.Parent;
                return dir.FullName;
            }
        }

        /// <summary>Starts FichajesWS; a seed file other than its own makes another server state.</summary>
        protected void StartServer(string seed = null)
        {
            StopServer();
            // Binding to port 0 lets the OS pick a free loopback port. The listener is stopped at
            // once so the stub can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // Takes the first FichajesWS.dll found anywhere under bin, whatever build folder it is
            // in. First throws if none exists.
            string dll = Directory.GetFiles(Path.Combine(Root, "stubs", "FichajesWS", "bin"), "FichajesWS.dll", SearchOption.AllDirectories).First();
            var info = new ProcessStartInfo("dotnet", "\"" + dll + "\" --urls http://127.0.0.1:" + port + (seed != null ? " --seed \"" + seed + "\"" : ""))
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            server = Process.Start(info);
            // Redirected output and error are read asynchronously with empty handlers, which keeps
            // draining the pipes.
            server.OutputDataReceived += (s, e) => { }; server.BeginOutputReadLine();
            server.ErrorDataReceived += (s, e) => { }; server.BeginErrorReadLine();
            string url = "http://127.0.0.1:" + port;
            Environment.SetEnvironmentVariable("FICHAJESWS_URL", url);
            // Polls up to 200 times, 100 ms apart (about 20 s), and returns on the first TCP
            // connect that succeeds.
            for (int i = 0; i < 200; i++)
            {
                try { using (var c = new TcpClient("127.0.0.1", port)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new TimeoutException("FichajesWS did not start");
        }

        protected void StopServer()
        {
            if (server == null) return;
            // InvalidOperationException covers a process that has already exited. The wait is
            // capped at 5 s.
            try { server.Kill(); server.WaitForExit(5000); } catch (InvalidOperationException) { }
            server = null;
        }

        protected string Start() => Device.Start();
        protected string Do(string command) => Device.Execute(command);

        /// <summary>Quits the app (its process ends) and starts it again from the launcher.</summary>
        protected string Restart() { Device.Kill(); return Device.Start(); }

        /// <summary>
        /// Null when no activity is current, as tests assert after backing out of the app.
        /// </summary>
        protected string Screen => Phone.Current?.GetType().Name;

        /// <summary>Starts the app, accepts the clause and logs in.</summary>
        protected string LogIn(string nif = Nif, string password = Password)
        {
            Start();
            // The clause dialog is accepted only when a dialog is showing.
            if (Phone.Dialogs.Any()) { Do("check check1"); Do("tap btnAceptarClausula"); }
            Do("type txtUsuario " + nif);
            Do("type txtPass " + password);
            return Do("tap btnAcceder");
        }

        public void Dispose()
        {
            // The app is killed before the server stops. An IOException while deleting the folder
            // is ignored so cleanup doesn't fail the test.
            Device.Kill();
            StopServer();
            try { Directory.Delete(DataDir, true); } catch (IOException) { }
        }
    }
}
