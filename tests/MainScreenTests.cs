/*
 * Tests for the main screen's bottom bar and profile page. The profile shows the user's data, and
 * its email and initials can be edited with a format check. The initials button also opens the
 * profile, and the page reloads from the server on swipe. Password change and logout work from the
 * profile. No network or a stopped server shows messages instead of crashing.
 */
using MiviLix.Droid.ServiciosSqLite;
using StandIn;
using Xunit;

namespace MiviLix.Tests
{
    public class MainScreenTests : AppTest
    {
        [Fact]
        public void MainScreenShowsTheBarAndTheProfile()
        {
            LogIn();
            string screen = Do("nav page_MisDatos");

            // Five pages in this order, with the profile page checked.
            Assert.Contains("[bottom_navigation] BottomNavigationView: page_Check | page_Registros | page_Agenda | page_Partes | page_MisDatos (checked)", screen);
            Assert.Contains("[txtNombre] TextView \"Ana García López\"", screen);
            Assert.Contains("[txtEmpresa] TextView \"Brivazo Servicios S.L.\"", screen);
            Assert.Contains("[txtNIF] TextView \"12345678Z\"", screen);
            Assert.Contains("[txtEmail] TextView \"ana.garcia@example.com\"", screen);
        }

        [Fact]
        public void ProfileChangesEmailAndInitials()
        {
            LogIn();
            Do("nav page_MisDatos");
            Assert.Contains("[ETEditIniciales] EditText \"AGL\"", Do("tap btnEmailModificar"));

            Do("type ETEditEmail nuevo@example");
            // An address with no dot after the @ fails the format check when saving.
            Assert.Contains("[ETEditEmail] EditText \"nuevo@example\" (error: Email con formato no válido)", Do("tap btnBio"));
            Do("type ETEditEmail nuevo@example.com");
            Do("type ETEditIniciales AGL2");

            // Saving shows the new email and leaves no dialog. The new initials appear on the
            // clock page and survive a restart.
            Assert.Contains("[txtEmail] TextView \"nuevo@example.com\"", Do("tap btnBio"));
            Assert.Empty(Phone.Dialogs);
            Assert.Contains("[btnDatos] Button \"AGL2\"", Do("nav page_Check"));
            Assert.Contains("[btnDatos] Button \"AGL2\"", Restart());
        }

        [Fact]
        public void ProfileFromInitialsRefreshesChangesPasswordAndClosesTheSession()
        {
            LogIn();
            // The initials button opens the profile with its edit fields.
            Assert.Contains("[ETEditIniciales] EditText \"AGL\"", Do("tap btnDatos"));
            Do("tap btnEmailVolver");
            Do("nav page_Check");
            Do("nav page_MisDatos");
            Assert.Empty(Phone.Dialogs);

            // The email is changed on the server through the data access layer. The swipe then
            // shows that the page reloads it.
            new Droid.AccesoDatos.AccesoDatos().Usuario_CambiarEMailUsuario(Nif, "otro@example.com", "AGL");
            Assert.Contains("[txtEmail] TextView \"otro@example.com\"", Do("swipe swipeContainer"));

            Do("tap btnCambiarContraseña");
            Do("type txtPassNueva nueva");
            Do("type txtPassRepetir nueva");
            Do("tap btnCambiarPass");
            Assert.Equal("MainActivity", Screen);
            Do("back");
            // Back from MainActivity leaves no current activity.
            Assert.Null(Screen);

            Restart();
            Do("nav page_MisDatos");
            // Logout removes the stored user, so the next start opens Login.
            Do("tap btnCerrarSesion");

            Assert.Equal("Login", Screen);
            Assert.Empty(new AccesoDatosSqLite().ObtenerUsuario());
            Restart();
            Assert.Equal("Login", Screen);
        }

        [Fact]
        public void ProfileWithoutNetworkSaysSo()
        {
            LogIn();
            Do("network off");

            Assert.Contains("No tiene conexión a Internet.", Do("nav page_MisDatos"));
            Do("back");
            // Offline, both loading the profile and logging out show the no-network message and
            // keep MainActivity.
            Assert.Contains("No tiene conexión a Internet.", Do("tap btnCerrarSesion"));
            Assert.Equal("MainActivity", Screen);
        }

        [Fact]
        public void ProfileLoadedOfflineOrWithTheServerDownDoesNotCrash()
        {
            LogIn();
            Do("network off");
            Do("nav page_MisDatos");
            // The two backs close the message. Logout then works with the network back on.
            Do("back");
            Do("back");
            Do("network on");
            Do("tap btnCerrarSesion");
            Assert.Equal("Login", Screen);
            Assert.Empty(new AccesoDatosSqLite().ObtenerUsuario());

            Do("type txtUsuario " + Nif);
            Do("type txtPass " + Password);
            Do("tap btnAcceder");
            // Stopping the server after a new login: the profile page still opens with its logout
            // button, and saving edits shows the generic error.
            StopServer();
            string screen = Do("nav page_MisDatos");
            Assert.StartsWith("== MainActivity", screen);
            Assert.Contains("[btnCerrarSesion]", screen);

            Do("tap btnEmailModificar");
            Do("type ETEditEmail nuevo@example.com");
            Do("type ETEditIniciales AGL");
            Assert.Contains("Se ha producido un error. Inténtelo de nuevo más tarde.", Do("tap btnBio"));
        }
    }
}
