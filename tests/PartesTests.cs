/*
 * Tests for the work-orders page of the seeded technician user. They list today's, this week's,
 * this month's and a picked day's orders, and refresh with and without network. They check the
 * detail screen with its visit state, address and phone links. They check the errors shown with
 * the server down. Which orders are expected depends on the seed and on today's date.
 */
using System;
using StandIn;
using Xunit;

namespace MiviLix.Tests
{
    public class PartesTests : AppTest
    {
        /// <summary>
        /// Formats a day relative to today as yyyy-MM-dd, the form the date command takes. For
        /// example, Day(-1) is yesterday.
        /// </summary>
        static string Day(int days) => DateTime.Today.AddDays(days).ToString("yyyy-MM-dd");

        [Fact]
        public void PartesListTodayWeekMonthAPickedDayAndRefresh()
        {
            LogIn("11111111H", "tecnico");
            string hoy = Do("nav page_Partes");
            // Carriage returns are removed so the expected multi-line item text matches on any
            // newline style.
            Assert.Contains("item 0:\n      [textView33] TextView \"Hostal Santa Cruz\" (color #FF23698C)\n      [textView26] TextView \"Parte de visita técnica\"\n      [textView34] TextView \"" + DateTime.Today.ToString("dd/MM/yyyy") + "\"\n      [textView35] TextView \"7:30 - 8:00\"", hoy.Replace("\r", ""));
            Assert.DoesNotContain("item 1:", hoy);
            Assert.DoesNotContain("Visita de seguimiento anual", hoy);

            string semana = Do("tap btnSemana"), mes = Do("tap btnMes");
            Assert.Contains("[btnSemana] Button \"Semana\" (color #FFFFFFFF)", semana);
            Assert.Contains("Parte de visita técnica", semana);
            // The revision order is dated yesterday, so the week list lacks it when today is
            // Monday, and the month list lacks it when today is the 1st.
            Assert.Equal(DateTime.Today.DayOfWeek != DayOfWeek.Monday, semana.Contains("Parte de revisión"));
            Assert.Contains("Parte de visita técnica", mes);
            Assert.Equal(DateTime.Today.Day != 1, mes.Contains("Parte de revisión"));
            Assert.DoesNotContain("Parte del mes anterior", mes);

            Do("tap selectFecha");
            string ayer = Do("date " + Day(-1));
            Assert.Contains("[textView33] TextView \"Gestoría Nervión (GN09)\" (color #FFF77B55)", ayer);
            Assert.DoesNotContain("Hostal Santa Cruz", ayer);
            Do("tap selectFecha");
            // A day three ahead has no orders, and the list is emptied.
            Assert.Contains("No existen registros para el día seleccionado", Do("date " + Day(3)));
            Assert.DoesNotContain("item 0:", Do("screen"));

            Do("tap btnHoy");
            Do("network off");
            // Offline refresh shows the no-network message. After back and network on, the refresh
            // lists today's order again.
            Assert.Contains("No tiene conexión a Internet.", Do("swipe refresherCall"));
            Do("back");
            Do("network on");
            Assert.Contains("Parte de visita técnica", Do("swipe refresherCall"));
        }

        [Fact]
        public void ParteDetailShowsItsStateOpensMapsAndDialerAndGoesBack()
        {
            LogIn("11111111H", "tecnico");
            Do("nav page_Partes");
            string detalle = Do("item listadoParte 0");

            Assert.Equal("DetalleListadoParte", Screen);
            Assert.Contains("[txtNombreEmpresa] TextView \"Hostal Santa Cruz (HS05)\"", detalle);
            Assert.Contains("[iconEstado] ImageView (image icono_circulo_verde)", detalle);
            Assert.Contains("[txtInfoEstadoVisita] TextView \"Visita completada entre las 7:30 - 8:00 horas\" (color #FF43A047)", detalle);
            Assert.Contains("[txtFecha] TextView \"" + DateTime.Today.ToString("dd-MM-yyyy") + "\"", detalle);
            Assert.Contains("[txtLocalidad] TextView \"Sevilla, 41004\"", detalle);
            // The address opens a geo query built from street, town, province and postcode. The
            // phone fields open tel links.
            Assert.Contains("-- opened: geo:0,0?q=Calle Mateos Gago 3, Sevilla Sevilla, 41004", Do("tap linearDireccion"));
            Do("tap txtTelefono");
            Do("tap txtTelefono2");
            Assert.Equal(new[] { "geo:0,0?q=Calle Mateos Gago 3, Sevilla Sevilla, 41004", "tel:954000006", "tel:600000006" }, Phone.Opened);

            Assert.Contains("Parte de visita técnica", Do("back"));
            Assert.Equal("MainActivity", Screen);

            Do("tap selectFecha");
            Do("date " + Day(-1));
            detalle = Do("item listadoParte 0");
            Assert.Contains("[txtTitle] TextView \"Datos Generales ASESORIA\"", detalle);
            Assert.Contains("[txtTelefono] TextView \"600000007\"", detalle);
            Do("tap txtTelefono2");
            Assert.DoesNotContain("tel:", Phone.Opened);
            Assert.Contains("Visita completada entre las 9:00 - 10:30 horas", detalle);
            // The detail's own back button returns to the list for the picked day.
            Assert.Contains("Parte de revisión", Do("tap volverAtras"));
        }

        [Fact]
        public void PartesServiceDownShowAnErrorWithoutClosingTheApp()
        {
            LogIn("11111111H", "tecnico");
            Do("nav page_Partes");
            StopServer();
            // With the server down, the detail still opens but shows the generic error. Back to
            // the list shows it too, with no field errors.
            string detalle = Do("item listadoParte 0");
            Assert.Equal("DetalleListadoParte", Screen);
            Assert.Contains("Se ha producido un error. Inténtelo de nuevo más tarde.", detalle);
            Do("back");
            string lista = Do("back");
            Assert.Equal("MainActivity", Screen);
            Assert.Contains("Se ha producido un error. Inténtelo de nuevo más tarde.", lista);
            Assert.DoesNotContain("error:", detalle + lista);
        }
    }
}
