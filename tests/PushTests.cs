/*
 * Tests for push notifications. A body-only push shows as an information notification, and opening
 * it leaves one MainActivity. Data pushes build a titled notification with a button. Opening a
 * URL-action push also opens its link, while other actions only open the main screen. The device
 * token is stored by the app and follows a refresh.
 */
using System.Linq;
using MiviLix.Droid;
using MiviLix.Droid.ServiciosSqLite;
using StandIn;
using Xunit;

namespace MiviLix.Tests
{
    public class PushTests : AppTest
    {
        /// <summary>
        /// Shared prefix of a data push. Tests append the action name and, for URL, the Url field.
        /// </summary>
        const string DataPush = "push NewTitle=Aviso ActionMsg=Revise su cita de mañana BoldText=mañana### NameButton=Ver ActionButton=";

        [Fact]
        public void ANotificationPushShowsItsBodyAndOpensTheMainScreen()
        {
            LogIn();
            Do("menu menu_notificaciones");
            Do("menu menu_addNotificacion");

            // The notification menu entries are used before the push arrives.
            Assert.Contains("-- notification 0: Información: Hola, hay reunión", Do("push body=Hola, hay reunión"));
            Do("open-notification 0");

            Assert.Equal("MainActivity", Screen);
            Assert.Single(Phone.Activities);
            Assert.Empty(Phone.Notifications);
        }

        [Fact]
        public void AUrlDataPushOpensTheMainScreenAndItsLink()
        {
            LogIn();
            Do(DataPush + "URL Url=https://example.com/cita?id=6");

            // The second URL push is notification 0, and opening it opens that push's link.
            Assert.Contains("-- notification 0: Aviso: Revise su cita de mañana [Ver]", Do(DataPush + "URL Url=https://example.com/cita?id=7"));
            string screen = Do("open-notification 0");

            Assert.Contains("-- opened: https://example.com/cita?id=7", screen);
            Assert.Equal(new[] { "MainActivity" }, Phone.Activities.Select(a => a.GetType().Name));
        }

        [Fact]
        public void ADataPushWithAnotherActionOnlyOpensTheMainScreen()
        {
            LogIn();
            Do(DataPush + "LLAMAR");

            Do("open-notification 0");

            Assert.Equal("MainActivity", Screen);
            Assert.Empty(Phone.Opened);
        }

        [Fact]
        public void TheTokenIsTheDevicesAndARefreshReachesTheApp()
        {
            LogIn();
            string first = Phone.Token;
            Assert.Equal(first, Auxiliar.tokenGlobal);
            // The token is also stored in the local configuration table.
            Assert.Equal(first, new AccesoDatosSqLite().ObtenerConfiguracion().Single().Token);

            Do("push-token");

            Assert.NotEqual(first, Phone.Token);
            Assert.Equal(Phone.Token, Auxiliar.tokenGlobal);
        }
    }
}
