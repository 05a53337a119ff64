/*
 * Tests for the password change screen that this seeded user reaches on login. A valid change
 * stores today's date locally and leads to MainActivity, and afterwards the server accepts only
 * the new password. Empty, mismatched, offline and server-down attempts keep the user on the
 * screen.
 */
using System.Linq;
using MiviLix.Droid.ServiciosSqLite;
using StandIn;
using Xunit;

namespace MiviLix.Tests
{
    public class ChangePassTests : AppTest
    {
        [Fact]
        public void FirstLoginChangesThePasswordAndOpensTheMainScreen()
        {
            LogIn("87654321X", "abcd");
            // Unlike the default user, this user lands on ChangePassActivitiy after login.
            Assert.Equal("ChangePassActivitiy", Screen);

            Do("type txtPassNueva nueva");
            Do("type txtPassRepetir nueva");
            Do("tap btnCambiarPass");

            Assert.Equal("MainActivity", Screen);
            Assert.Equal(System.DateTime.Today, new AccesoDatosSqLite().ObtenerUsuario().Single().FechaCambioPass.Date);
            Restart();
            Assert.Equal("MainActivity", Screen);

            // Deleting the stored user and killing the app forces a fresh login. It shows that the
            // old password is refused and the new one accepted.
            new AccesoDatosSqLite().EliminarUsuario(new AccesoDatosSqLite().ObtenerUsuario().Single().Id);
            Device.Kill();
            Assert.Contains("Los datos introducidos no son válidos.", LogIn("87654321X", "abcd"));
            Do("back");
            Do("type txtPass nueva");
            Do("tap btnAcceder");
            Assert.Equal("MainActivity", Screen);
        }

        [Fact]
        public void ChangeRefusesEmptyOrDifferentValuesAndNoNetwork()
        {
            LogIn("87654321X", "abcd");

            // With both fields empty, the repeat field shows the required error.
            Assert.Contains("[txtPassRepetir] EditText (error: Campo obligatorio)", Do("tap btnCambiarPass"));
            Do("type txtPassNueva nueva");
            Do("type txtPassRepetir otra");
            Assert.Contains("Las contraseñas introducidas no coinciden.", Do("tap btnCambiarPass"));
            Do("back");

            Do("network off");
            Do("type txtPassRepetir nueva");
            Assert.Contains("No tiene conexión a Internet.", Do("tap btnCambiarPass"));
            Assert.Equal("ChangePassActivitiy", Screen);

            Do("back");
            Do("network on");
            StopServer();
            // With the server down, the result still starts with the ChangePassActivitiy header
            // and the app stays there.
            Assert.StartsWith("== ChangePassActivitiy", Do("tap btnCambiarPass"));
            Assert.Equal("ChangePassActivitiy", Screen);
        }
    }
}
