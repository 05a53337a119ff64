/*
 * Tests for the clock page of the main activity for the default user. They cover the header data,
 * and clock-ins and clock-outs carrying the device's GPS position and resolved address. They also
 * cover the rule that ENTRADA and SALIDA alternate, refusals without network, automatic time,
 * location permission or GPS, and the error with the server down. The rest checks the company
 * message, refresh, and the update prompt for a newer server version. Results are checked both in
 * the screen text and in today's rows read straight from the data access layer for user id 1.
 */
using System;
using System.Data;
using System.IO;
using StandIn;
using Xunit;

namespace MiviLix.Tests
{
    public class ClockTests : AppTest
    {
        /// <summary>
        /// Rows come newest first: the tests read index 0 as the latest record.
        /// </summary>
        static DataRowCollection TodaysRecords() =>
            new MiviLix.Droid.AccesoDatos.AccesoDatos().RegistroUsuario_GetRegistrosPorUsuarioYFechaNow("1").Tables[0].Rows;

        /// <summary>
        /// Only the date part is matched, in dd/MM/yyyy, because the time follows it on the line.
        /// </summary>
        static string LastRecordToday => "[txtInfo] TextView \"Último registro: " + DateTime.Today.ToString("dd/MM/yyyy");

        /// <summary>Closes the company message (if any) and the clock dialog.</summary>
        void CloseDialogs(string screen)
        {
            // The company message's close button is tapped only when it appears in the screen
            // text. Back then dismisses the clock dialog.
            if (screen.Contains("[btnCloseMensaje]")) Do("tap btnCloseMensaje");
            Do("back");
        }

        [Fact]
        public void ClockScreenShowsTheUserAndNoRecordToday()
        {
            string screen = LogIn();

            Assert.Contains("[bottom_navigation] BottomNavigationView: page_Check (checked)", screen);
            Assert.Contains("[btnDatos] Button \"AGL\"", screen);
            Assert.Contains("[txtNombreUsuCheck] TextView \"Ana García López\"", screen);
            Assert.Contains("[txtEmpr] TextView \"Brivazo Servicios S.L.\"", screen);
            Assert.Contains("[txtCentro] TextView \"Sede Central Sevilla\"", screen);
            Assert.Contains("[txtPuesto] TextView \"ADMINISTRATIVA\"", screen);
            Assert.Contains("[txtInfo] TextView \"No existen registros para el día de hoy\"", screen);
        }

        [Fact]
        public void ClockInStoresTheEntryWithPositionAndAddressOnlyOnce()
        {
            LogIn();
            string screen = Do("tap btnEntrada");

            Assert.Contains("La ENTRADA se ha registrado correctamente.", screen);
            Assert.Contains(LastRecordToday, screen);
            Assert.Contains("(ENTRADA)\"", screen);
            // With no gps command, the stored position is 40.4168, -3.7038 with its address.
            // Coordinates are stored as text with a comma decimal separator, so 40.4168 becomes
            // "40,4168".
            DataRow row = TodaysRecords()[0];
            Assert.Equal("ENTRADA", row["TipoRegistro"]);
            Assert.Equal(new[] { "Puerta del Sol 1", "28013", "Madrid", "Madrid", "40,4168", "-3,7038" },
                new[] { row["Direccion"], row["CodigoPostal"], row["Poblacion"], row["Provincia"], row["Latitud"], row["Longitud"] });

            CloseDialogs(screen);
            // A second ENTRADA with no SALIDA in between is refused and adds no row.
            Assert.Contains("Debe registrar una SALIDA para poder registrar una ENTRADA.", Do("tap btnEntrada"));
            Assert.Equal(1, TodaysRecords().Count);
        }

        [Fact]
        public void ClockInAndOutCarryTheAddressWhereTheDeviceIs()
        {
            LogIn();
            // Each clock uses the position set just before it: first Sevilla, then Madrid, then a
            // point at sea.
            Do("gps 37.3862 -5.9926");
            CloseDialogs(Do("tap btnEntrada"));
            Do("gps 40.4168 -3.7038");
            CloseDialogs(Do("tap btnSalida"));
            Do("gps 36.5 -20.25");
            Assert.Contains("La ENTRADA se ha registrado correctamente.", Do("tap btnEntrada"));

            DataRowCollection rows = TodaysRecords();
            // Newest first: rows[2] is the first entry and rows[1] the exit.
            Assert.Equal(new object[] { "SALIDA", "Madrid", "ENTRADA", "Sevilla" },
                new[] { rows[1]["TipoRegistro"], rows[1]["Poblacion"], rows[2]["TipoRegistro"], rows[2]["Poblacion"] });
            // Far from any address, the entry still carries the device's coordinates.
            Assert.Equal(new object[] { "ENTRADA", "", "36,5", "-20,25" },
                new[] { rows[0]["TipoRegistro"], rows[0]["Direccion"], rows[0]["Latitud"], rows[0]["Longitud"] });
        }

        [Fact]
        public void ClockOutNeedsAnEntryToday()
        {
            LogIn();
            // A SALIDA with no ENTRADA today is refused and writes no row.
            Assert.Contains("Debe registrar una ENTRADA para poder registrar una SALIDA.", Do("tap btnSalida"));
            Do("back");
            Assert.Equal(0, TodaysRecords().Count);

            CloseDialogs(Do("tap btnEntrada"));
            string screen = Do("tap btnSalida");

            Assert.Contains("La SALIDA se ha registrado correctamente.", screen);
            Assert.Contains("(SALIDA)\"", screen);
            // After the SALIDA, index 0 holds it and there are two rows.
            Assert.Equal("SALIDA", TodaysRecords()[0]["TipoRegistro"]);
            Assert.Equal(2, TodaysRecords().Count);
        }

        [Fact]
        public void ClockInIsRefusedWithoutNetworkAutomaticTimeLocationPermissionOrGps()
        {
            LogIn();
            Do("network off");
            Assert.Contains("No tiene conexión a Internet.", Do("tap btnEntrada"));
            Do("back");
            Do("network on");

            // With automatic time off, clock-in is refused, and the dialog's settings button opens
            // the date settings intent.
            Do("autotime off");
            Assert.Contains("El formato de Fecha/Hora debe de ser automático.", Do("tap btnEntrada"));
            Do("dialog Ir a Ajustes Fecha/Hora");
            Assert.Contains("android.settings.DATE_SETTINGS", Phone.Opened);
            Do("autotime on");

            Do("permission location deny");
            string screen = Do("tap btnEntrada");
            Assert.Contains("Para poder registrar su Entrada o Salida, deberá ACEPTAR los permisos de Ubicación.", screen);
            Assert.DoesNotContain("se ha registrado correctamente", screen);
            Do("permission location grant");

            // With GPS off, the restart itself shows the warning. The location settings intent is
            // checked after two Ajustes commands.
            Do("gps off");
            Assert.Contains("La geolocalización está desactivada en su dispositivo.", Restart());
            Do("dialog Ajustes");
            Do("dialog Ajustes");
            Assert.Contains("android.settings.LOCATION_SOURCE_SETTINGS", Phone.Opened);
            screen = Do("tap btnEntrada");
            Assert.Contains("[txtInfo] TextView \"No existen registros para el día de hoy\"", screen);
            Assert.Contains("La geolocalización está desactivada en su dispositivo.", screen);
            Assert.DoesNotContain("se ha registrado correctamente", screen);
            Assert.DoesNotContain("Se ha producido un error", screen);
            // Cancelling the GPS dialog leaves no current activity, and no row has been written.
            Do("dialog Cancelar");
            Assert.Null(Screen);
            Assert.Equal(0, TodaysRecords().Count);
        }

        [Fact]
        public void ServiceDownShowsAnErrorOnClockInAndNoCrash()
        {
            LogIn();
            // Stopping the server after login makes the clock call fail. Neither the refresh nor
            // returning to page_Check adds a field error to the screen text.
            StopServer();
            string screen = Do("tap btnEntrada");
            Assert.Contains("Se ha producido un error. Inténtelo de nuevo más tarde.", screen);
            Assert.DoesNotContain("se ha registrado correctamente", screen);
            Do("back");
            Assert.DoesNotContain("error:", screen + Do("swipe swipeContainer") + Do("nav page_Check"));
            Assert.Equal("MainActivity", Screen);
        }

        [Fact]
        public void CompanyMessageIsShownOnceAfterAClockIn()
        {
            LogIn();
            string screen = Do("tap btnEntrada");
            // The seeded message and its sender appear after this clock-in.
            Assert.Contains("[txtMensajeRegistro] TextView \"Recuerde revisar su cuadrante de la próxima semana.\"", screen);
            Assert.Contains("[txtUsuarioMensaje] TextView \"Dirección de RR. HH.\"", screen);
            CloseDialogs(screen);
            // A refresh after closing it does not show it again.
            Assert.DoesNotContain("Recuerde revisar", Do("swipe swipeContainer"));

            // Another seeded user logs in, and that user's clock-in shows no message.
            Do("nav page_MisDatos");
            Do("tap btnCerrarSesion");
            Do("type txtUsuario 11111111H");
            Do("type txtPass tecnico");
            Do("tap btnAcceder");
            screen = Do("tap btnEntrada");
            Assert.Contains("La ENTRADA se ha registrado correctamente.", screen);
            Assert.DoesNotContain("Recuerde revisar", screen);
        }

        [Fact]
        public void RefreshReloadsTheHeaderAndTheInitialsOpenTheProfile()
        {
            LogIn();
            // Writes an ENTRADA through the data access layer, outside the app's screens, so only
            // the swipe refresh can bring it onto the page.
            new MiviLix.Droid.AccesoDatos.AccesoDatos().RegistroUsuario_EntradaSalida2024("1", "Calle Sierpes 10", "41004", "Sevilla", "Sevilla",
                "", "", "1", 2, "web", DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"), "", "");

            Assert.Contains("(ENTRADA)\"", Do("swipe swipeContainer"));

            // The initials button switches to the profile page and shows the NIF.
            string screen = Do("tap btnDatos");
            Assert.Contains("[txtNIF] TextView \"12345678Z\"", screen);
            Assert.Contains("page_MisDatos (checked)", screen);
        }

        [Fact]
        public void NewerVersionOnTheServerAsksToUpdate()
        {
            // The seed copy lives in DataDir so Dispose removes it. Only the version value
            // changes, from 1.0 to 1.1.
            string seed = Path.Combine(DataDir, "seed-version.json");
            File.WriteAllText(seed, File.ReadAllText(Path.Combine(Root, "stubs", "FichajesWS", "seed.json")).Replace("\"version\": \"1.0\"", "\"version\": \"1.1\""));
            StartServer(seed);

            string screen = LogIn();
            Assert.Contains("Actualmente hay una versión superior de la aplicación.", screen);
            // The update prompt shows on login and again after back. Its store button opens the
            // store link.
            Assert.Contains("Actualmente hay una versión superior de la aplicación.", Do("back"));

            Do("dialog Ir a Google Play");
            Assert.Contains("https://play.google.com/store/apps/details?id=com.brivazo&hl=es&gl=US&pli=1", Phone.Opened);
        }
    }
}
