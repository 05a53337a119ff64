/*
 * Tests of the technician's agenda that drive the app through text commands and check the screen
 * text each command returns. A test logs in as "11111111H", opens page_Agenda, and then taps,
 * swipes, picks dates, sets the GPS position or the network, or stops the server. Some tests also
 * read a visit's state straight from the agenda service through sAPPTecnico, so they can check
 * what reached the server as well as what the app shows. The tests expect item 1 of today's list
 * to be visit 1001.
 */
using System;
using MiviLix.Droid.AccesoDatosTecnico;
using StandIn;
using Xunit;

namespace MiviLix.Tests
{
    public class AgendaTests : AppTest
    {
        /// <summary>
        /// Gives a day counted from today in yyyy-MM-dd, the form the date command is given here.
        /// For example, Day(1) is tomorrow.
        /// </summary>
        static string Day(int days) => DateTime.Today.AddDays(days).ToString("yyyy-MM-dd");

        [Fact]
        public void AgendaListsTodayWeekMonthAPickedDayAndRefreshes()
        {
            LogIn("11111111H", "tecnico");
            // Carriage returns are removed so that the multi-line expectations below, written with
            // "\n" alone, match whatever line endings the output uses.
            string hoy = Do("nav page_Agenda").Replace("\r", "");
            Assert.Contains("item 0:\n      [textView33] TextView \"Panadería La Giralda\" (color #FF23698C)\n      [textView26] TextView \"Entrega de documentación\"\n      [textView34] TextView \"" + DateTime.Today.ToString("dd/MM/yyyy") + "\"\n      [textView35] TextView \"8:00\"", hoy);
            Assert.Contains("item 1:\n      [textView33] TextView \"Talleres Guadalquivir S.L.\" (color #FF23698C)", hoy);
            Assert.Contains("item 2:\n      [textView33] TextView \"Asesores Triana (AT07)\" (color #FFF77B55)", hoy);
            Assert.DoesNotContain("item 3:", hoy);

            string semana = Do("tap btnSemana"), mes = Do("tap btnMes");
            Assert.Contains("[btnSemana] Button \"Semana\" (color #FFFFFFFF)", semana);
            // Whether "Evaluación de riesgos" is in the week view must depend only on whether
            // today is Sunday, and whether it is in the month view only on whether tomorrow is in
            // this month. So these assertions hold only if that visit falls tomorrow and the week
            // ends on Sunday.
            Assert.Equal(DateTime.Today.DayOfWeek != DayOfWeek.Sunday, semana.Contains("Evaluación de riesgos"));
            Assert.DoesNotContain("Formación en prevención", semana);
            Assert.Equal(DateTime.Today.AddDays(1).Month == DateTime.Today.Month, mes.Contains("Evaluación de riesgos"));
            // "Formación en prevención" must never be in the week view, but must be in the month
            // view whenever today plus nine days is still in this month.
            Assert.Equal(DateTime.Today.AddDays(9).Month == DateTime.Today.Month, mes.Contains("Formación en prevención"));

            // Tapping btnSelectFecha comes before each date command, which then supplies the
            // picked day. Day(3) is expected to have no visits.
            Do("tap btnSelectFecha");
            string manana = Do("date " + Day(1));
            Assert.Contains("[textView33] TextView \"Construcciones Aljarafe S.A.\"", manana);
            Assert.DoesNotContain("item 1:", manana);
            Do("tap btnSelectFecha");
            Assert.Contains("No existen registros para el día seleccionado", Do("date " + Day(3)));

            Do("tap btnHoy");
            // With the network off, a pull to refresh must show the no-connection message. Back is
            // sent before the network comes back, and then a second refresh must reload today's
            // list.
            Do("network off");
            Assert.Contains("No tiene conexión a Internet.", Do("swipe swipeContainer"));
            Do("back");
            Do("network on");
            Assert.Contains("Entrega de documentación", Do("swipe swipeContainer"));
        }

        /// <summary>
        /// The generic failure text that several actions below are expected to show.
        /// </summary>
        const string Fallo = "Se ha producido un error. Inténtelo de nuevo más tarde.";

        [Fact]
        public void TheAgendaWithTheServiceDownDoesNotCrash()
        {
            LogIn("11111111H", "tecnico");
            Do("nav page_Agenda");
            // The server stops only after the list has loaded, so only the detail request and the
            // later actions meet the missing service.
            StopServer();
            string detalle = Do("item listView_agenda 1");
            Assert.Contains(Fallo, detalle);
            Assert.DoesNotContain("error:", detalle);
            Do("back");
            Assert.Contains("No es posible iniciar la visita.", Do("tap buttonIniciarVisita"));
            Do("back");
            Assert.DoesNotContain("error:", Do("back"));
        }

        [Fact]
        public void ActionsThatRecordNothingShowAnError()
        {
            Open(1);
            // From this position, starting visit 1001 must show Fallo and no success message, and
            // the server must keep the visit pending ("0"). A second position is set before the
            // parte is tried.
            Do("gps 48.8566 2.3522");
            string sinDireccion = Do("tap buttonIniciarVisita");
            Assert.Contains(Fallo, sinDireccion);
            Assert.DoesNotContain("correctamente", sinDireccion);
            Assert.Equal("0", Estado("1001"));
            Do("back");
            Do("gps 40.4168 -3.7038");

            string parte = Do("tap buttonPasarParte");
            Assert.Contains(Fallo, parte);
            Assert.DoesNotContain("correctamente", parte);
            Do("back");

            // With the service stopped, starting the visit must again show Fallo rather than the
            // success text.
            StopServer();
            string sinServicio = Do("tap buttonIniciarVisita");
            Assert.Contains(Fallo, sinServicio);
            Assert.DoesNotContain("correctamente", sinServicio);
        }

        /// <summary>
        /// Each call logs in again and reopens the agenda, so the tests call it as their first
        /// step. It returns the screen text of the detail for the list item at position.
        /// </summary>
        string Open(int position)
        {
            LogIn("11111111H", "tecnico");
            Do("nav page_Agenda");
            return Do("item listView_agenda " + position);
        }

        /// <summary>
        /// Bypasses the app and asks the service directly, reading the "estado" column of the first
        /// row. Because it reads Rows[0], an unknown code throws instead of returning a state.
        /// </summary>
        static string Estado(string codAgenda) => (string)new sAPPTecnico().agendaComercialDetalle(codAgenda, "").Tables[0].Rows[0]["estado"];

        [Fact]
        public void TappingAnEntryOpensItsDetailWithItsState()
        {
            string detalle = Open(1);

            Assert.Equal("DetalleListadoAgendaA", Screen);
            Assert.Contains("[txtNombreEmpresa] TextView \"Talleres Guadalquivir S.L. (TG01)\"", detalle);
            Assert.Contains("[iconEstado] ImageView (image visitaPendiente)", detalle);
            Assert.Contains("[txtInfoEstadoVisita] TextView \"Visita pendiente de iniciar 9:30 horas\" (color #FFF39C12)", detalle);
            // The detail prints the date with dashes, while the list prints it with slashes.
            Assert.Contains("[txtFecha] TextView \"" + DateTime.Today.ToString("dd-MM-yyyy") + "\"", detalle);
            Assert.Contains("[txtConcepto] TextView \"Visita de seguimiento anual\"", detalle);
        }

        [Fact]
        public void StartingAVisitStartsItOnTheServer()
        {
            Open(1);
            string detalle = Do("tap buttonIniciarVisita");

            Assert.Contains("Se ha iniciado la visita correctamente.", detalle);
            // The start time is the current clock time, so the hour may have one or two digits.
            Assert.Matches(@"\[txtInfoEstadoVisita\] TextView ""Visita iniciada a las \d{1,2}:\d\d horas"" \(color #FF8E44AD\)", detalle);
            Assert.Equal("1", Estado("1001"));
        }

        [Fact]
        public void EndingAStartedVisitCompletesIt()
        {
            Open(1);
            Do("tap buttonIniciarVisita");
            Do("back");
            string detalle = Do("tap buttonFinalizarVisita");

            Assert.Contains("Se ha finalizado la visita correctamente.", detalle);
            Assert.Matches(@"Visita completada entre las \d{1,2}:\d\d - \d{1,2}:\d\d horas", detalle);
            Assert.Equal("2", Estado("1001"));
        }

        [Fact]
        public void EndingUnstartedStartingAnotherDayAndStartingAgainAreRefused()
        {
            Open(2);
            // Item 2 is still pending, so ending it is refused. Two backs then return to the list.
            Assert.Contains("No es posible finalizar la visita. Debe iniciarla previamente", Do("tap buttonFinalizarVisita"));
            Do("back");
            Do("back");

            Do("tap btnSelectFecha");
            Do("date " + Day(1));
            Do("item listView_agenda 0");
            // Item 0 on tomorrow's list (visit 1004) cannot be started. The check that follows
            // confirms that neither refused action changed visit 1002 or 1004 on the server.
            Assert.Contains("No es posible iniciar una visita en un día que no corresponda al actual.", Do("tap buttonIniciarVisita"));
            Do("back");
            Do("back");
            Assert.Equal("0", Estado("1002"));
            Assert.Equal("0", Estado("1004"));

            Do("tap btnHoy");
            Do("item listView_agenda 1");
            Do("tap buttonIniciarVisita");
            Do("back");
            // Starting visit 1001 again after it has been started gives the general refusal rather
            // than Fallo.
            Assert.Contains("No es posible iniciar la visita.", Do("tap buttonIniciarVisita"));
        }

        [Fact]
        public void DetailOpensMapsAndDialerAndGoesBack()
        {
            Open(1);
            Assert.Contains("-- opened: geo:0,0?q=Avenida de la Innovación 5, Sevilla Sevilla, 41020", Do("tap linearDireccionMapa"));
            Do("tap txtTelefono");
            Do("tap txtTelefono2");
            // Phone.Opened must hold exactly these three URIs in tap order: the map query, then
            // each phone number.
            Assert.Equal(new[] { "geo:0,0?q=Avenida de la Innovación 5, Sevilla Sevilla, 41020", "tel:954000001", "tel:600000001" }, Phone.Opened);

            // Going back from the detail, and tapping botonVolver, must each return to
            // MainActivity with the agenda list shown again.
            Assert.Contains("Visita de seguimiento anual", Do("back"));
            Assert.Equal("MainActivity", Screen);
            Do("item listView_agenda 2");
            Assert.Contains("Presentación de servicios", Do("tap botonVolver"));
            Assert.Equal("MainActivity", Screen);
        }
    }
}
