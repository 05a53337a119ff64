/*
 * Tests for starting the app, logging in and recovering the password. A valid login stores the
 * user in the local SQLite store and fills Auxiliar's static fields. Wrong data, empty fields, no
 * network and a stopped server keep the Login screen. Recovery checks the NIF and email fields and
 * then follows the server's answer. A stored user skips login on restart unless there is no
 * network or the server no longer knows the user. Login and recovery calls must leave the UI
 * thread running while the server hangs.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using MiviLix.Droid;
using MiviLix.Droid.ServiciosSqLite;
using StandIn;
using Xunit;

namespace MiviLix.Tests
{
    public class LoginTests : AppTest
    {
        [Fact]
        public void LogInStoresTheUserAndOpensTheMainScreen()
        {
            LogIn();

            Assert.Equal("MainActivity", Screen);
            var usuario = new AccesoDatosSqLite().ObtenerUsuario().Single();
            // These values come from the stub's seed for the default user.
            Assert.Equal(1, usuario.UsuarioId);
            Assert.Equal("Sede Central Sevilla", usuario.CentroTrabajo);
            Assert.Equal(new System.DateTime(2024, 3, 5, 10, 15, 0), usuario.FechaCambioPass);
            Assert.Equal(Nif, Auxiliar.nifUsuario);
            Assert.Equal("BRIVAZO", Auxiliar.codigoEmpresa);
        }

        [Fact]
        public void LogInRefusesWrongDataEmptyFieldsAndNoNetwork()
        {
            Assert.Contains("Los datos introducidos no son válidos.", LogIn(Nif, "mala"));
            Do("back");

            // Typing an empty value clears the field, so both fields show the required error.
            Do("type txtUsuario ");
            Do("type txtPass ");
            string screen = Do("tap btnAcceder");
            Assert.Contains("[txtUsuario] EditText (error: Campo obligatorio)", screen);
            Assert.Contains("[txtPass] EditText (error: Campo obligatorio)", screen);

            Do("network off");
            // The screen line ends right after the value, which confirms the field holds exactly
            // the NIF.
            Assert.Contains("[txtUsuario] EditText \"" + Nif + "\"\n", Do("type txtUsuario " + Nif));
            Do("type txtPass " + Password);
            Assert.Contains("No tiene conexión a Internet.", Do("tap btnAcceder"));
            Assert.Equal("Login", Screen);
            // A refused login stores no user.
            Assert.Empty(new AccesoDatosSqLite().ObtenerUsuario());
        }

        [Fact]
        public void RecoverPasswordChecksTheFieldsAndTheServerAnswer()
        {
            Start();
            Do("check check1");
            Do("tap btnAceptarClausula");
            Do("tap btnRecuperarPass");
            Assert.Equal("RecuperarPassActivity", Screen);

            Assert.Contains("(error: Campo obligatorio)", Do("tap btnAceptar"));
            Do("type txtNif " + Nif);
            Do("type txtEmail no-es-un-email");
            Assert.Contains("[txtEmail] EditText \"no-es-un-email\" (error: Email no válido)", Do("tap btnAceptar"));

            Do("type txtEmail otro@example.com");
            // An email that is not the user's is refused: no mail is reported, and after Ok the
            // recovery screen stays.
            string refused = Do("tap btnAceptar");
            Assert.DoesNotContain("Le hemos enviado un email", refused);
            Do("dialog Ok");
            Assert.Equal("RecuperarPassActivity", Screen);

            Do("type txtEmail ana.garcia@example.com");
            // The matching email is accepted, and Ok then returns to Login.
            Assert.Contains("Le hemos enviado un email", Do("tap btnAceptar"));
            Do("dialog Ok");
            Assert.Equal("Login", Screen);
        }

        [Fact]
        public void StartWithAStoredUserGoesToTheMainScreen()
        {
            LogIn();

            Restart();

            Assert.Equal("MainActivity", Screen);
            Assert.Equal("Ana García López", Auxiliar.nombreUsuario);
        }

        [Fact]
        public void StartOpensLoginWhenTheServerLostTheUserOrThereIsNoNetwork()
        {
            LogIn();
            Device.Kill();
            Do("network off");
            // Without network at start the app opens Login but keeps the stored user.
            Device.Start();
            Assert.Equal("Login", Screen);
            Assert.Single(new AccesoDatosSqLite().ObtenerUsuario());

            Device.Kill();
            Do("network on");
            string seed = Path.Combine(DataDir, "seed-sin-usuario.json");
            // A seed with empty collections gives a server without this user. Start then opens
            // Login and the stored user is removed.
            File.WriteAllText(seed, "{\"aplicaciones\":[],\"usuarios\":[],\"registros\":[],\"mensajes\":[],\"agenda\":[]}");
            StartServer(seed);
            Device.Start();

            Assert.Equal("Login", Screen);
            Assert.Empty(new AccesoDatosSqLite().ObtenerUsuario());
        }

        [Fact]
        public void StartLogInAndRecoveryWithTheServerDownDoNotCrash()
        {
            LogIn();
            StopServer();
            // With the server down, restart falls back to Login, and login only redraws the Login
            // screen.
            Restart();
            Assert.Equal("Login", Screen);

            Do("type txtUsuario " + Nif);
            Do("type txtPass " + Password);
            Assert.StartsWith("== Login", Do("tap btnAcceder"));
            Assert.Equal("Login", Screen);

            Do("tap btnRecuperarPass");
            Do("type txtNif " + Nif);
            Do("type txtEmail ana.garcia@example.com");
            Assert.Contains("Se ha producido un error. Inténtelo de nuevo más tarde.", Do("tap btnAceptar"));
            Do("dialog Ok");
            Assert.Equal("RecuperarPassActivity", Screen);
        }

        [Fact]
        public void LogInAndRecoveryKeepTheScreenLiveWhileTheServerIsSlow()
        {
            Start();
            Do("check check1");
            Do("tap btnAceptarClausula");
            Do("type txtUsuario " + Nif);
            Do("type txtPass " + Password);
            Assert.True(ScreenLiveDuringCall("tap btnAcceder"));

            Do("tap btnRecuperarPass");
            Do("type txtNif " + Nif);
            Do("type txtEmail ana.garcia@example.com");
            Assert.True(ScreenLiveDuringCall("tap btnAceptar"));
        }

        /// <summary>Runs the command against a server that takes the call and does not answer, and
        /// tells whether the UI thread still runs meanwhile; then the call fails.</summary>
        bool ScreenLiveDuringCall(string command)
        {
            // The listener is built on the stub's port before StopServer. ReuseAddress lets it
            // bind the port the stopped server just released.
            var slow = new TcpListener(IPAddress.Loopback, new Uri(Environment.GetEnvironmentVariable("FICHAJESWS_URL")).Port);
            StopServer();
            slow.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            slow.Start();
            // The command runs on a worker task. AcceptTcpClient blocks until the app connects, so
            // the request is then in flight.
            var done = Task.Run(() => Do(command));
            var call = slow.AcceptTcpClient();
            // Stopping the listener ends listening but leaves the accepted connection open and
            // unanswered.
            slow.Stop();
            var ran = new ManualResetEventSlim();
            // Posting to Ui and waiting up to 3 s shows whether the UI thread still handles work
            // while the request hangs.
            Ui.Post(ran.Set);
            bool live = ran.Wait(3000);
            // Closing the connection makes the pending call fail, so the command ends and
            // done.Wait returns.
            call.Close();
            done.Wait();
            return live;
        }
    }
}
