/*
 * These tests check the first launch: with no stored user the app opens Login, and the data clause
 * is accepted once. Acceptance needs check1 ticked and stores the flag together with the device
 * token, so a restart skips the clause.
 */
using System.Linq;
using MiviLix.Droid.ServiciosSqLite;
using StandIn;
using Xunit;

namespace MiviLix.Tests
{
    public class StartTests : AppTest
    {
        [Fact]
        public void StartWithNoStoredUserOpensLogin()
        {
            string screen = Start();

            Assert.Equal("Login", Screen);
            Assert.Contains("[btnAcceder]", screen);
        }

        [Fact]
        public void ClauseIsAcceptedOnceWithTheDeviceToken()
        {
            Assert.Contains("[check1]", Start());

            // Accepting without ticking check1 leaves the button disabled and shows exactly one
            // dialog.
            Assert.Contains("(disabled)", Do("tap btnAceptarClausula"));
            Assert.Single(Phone.Dialogs);

            Do("check check1");
            string screen = Do("tap btnAceptarClausula");
            Assert.DoesNotContain("-- dialog", screen);
            // Acceptance stores a single configuration row.
            var config = new AccesoDatosSqLite().ObtenerConfiguracion().Single();
            Assert.Equal(1, config.Clausula);
            Assert.Equal(Phone.Token, config.Token);

            // After a restart the stored acceptance skips the clause and goes to Login.
            Assert.DoesNotContain("[check1]", Restart());
            Assert.Equal("Login", Screen);
        }
    }
}
