using MiviLix.Droid.ServiciosSqLite;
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

            Assert.Contains("[bottom_navigation] BottomNavigationView: page_Check | page_Registros | page_Agenda | page_Partes | page_MisDatos (checked)", screen);
            Assert.Contains("[txtNombre] TextView \"Ana García López\"", screen);
            Assert.Contains("[txtEmpresa] TextView \"Brivazo Servicios S.L.\"", screen);
            Assert.Contains("[txtNIF] TextView \"12345678Z\"", screen);
            Assert.Contains("[txtEmail] TextView \"ana.garcia@example.com\"", screen);
        }

        [Fact]
        public void ProfileChangesPasswordAndClosesTheSession()
        {
            LogIn();
            Do("nav page_MisDatos");
            Do("tap btnCambiarContraseña");
            Assert.Equal("ChangePassActivitiy", Screen);
            Do("back");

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
            Assert.Contains("No tiene conexión a Internet.", Do("tap btnCerrarSesion"));
            Assert.Equal("MainActivity", Screen);
        }
    }
}
