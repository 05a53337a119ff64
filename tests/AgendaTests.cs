using System;
using Xunit;

namespace MiviLix.Tests
{
    public class AgendaTests : AppTest
    {
        const string Later = "ListadoAgendaActivity starts DetalleListadoAgendaA, which comes with the agenda detail";

        static string Day(int days) => DateTime.Today.AddDays(days).ToString("yyyy-MM-dd");

        [Fact(Skip = Later)]
        public void AgendaListsTodayWeekMonthAPickedDayAndRefreshes()
        {
            LogIn("11111111H", "tecnico");
            string hoy = Do("nav page_Agenda").Replace("\r", "");
            Assert.Contains("item 0:\n      [textView33] TextView \"Panadería La Giralda\" (color #FF23698C)\n      [textView26] TextView \"Entrega de documentación\"\n      [textView34] TextView \"" + DateTime.Today.ToString("dd/MM/yyyy") + "\"\n      [textView35] TextView \"8:00\"", hoy);
            Assert.Contains("item 1:\n      [textView33] TextView \"Talleres Guadalquivir S.L.\" (color #FF23698C)", hoy);
            Assert.Contains("item 2:\n      [textView33] TextView \"Asesores Triana (AT07)\" (color #FFF77B55)", hoy);
            Assert.DoesNotContain("item 3:", hoy);

            string semana = Do("tap btnSemana"), mes = Do("tap btnMes");
            Assert.Contains("[btnSemana] Button \"Semana\" (color #FFFFFFFF)", semana);
            Assert.Equal(DateTime.Today.DayOfWeek != DayOfWeek.Sunday, semana.Contains("Evaluación de riesgos"));
            Assert.DoesNotContain("Formación en prevención", semana);
            Assert.Equal(DateTime.Today.AddDays(1).Month == DateTime.Today.Month, mes.Contains("Evaluación de riesgos"));
            Assert.Equal(DateTime.Today.AddDays(9).Month == DateTime.Today.Month, mes.Contains("Formación en prevención"));

            Do("tap btnSelectFecha");
            string manana = Do("date " + Day(1));
            Assert.Contains("[textView33] TextView \"Construcciones Aljarafe S.A.\"", manana);
            Assert.DoesNotContain("item 1:", manana);
            Do("tap btnSelectFecha");
            Assert.Contains("No existen registros para el día seleccionado", Do("date " + Day(3)));

            Do("tap btnHoy");
            Do("network off");
            Assert.Contains("No tiene conexión a Internet.", Do("swipe swipeContainer"));
            Do("back");
            Do("network on");
            Assert.Contains("Entrega de documentación", Do("swipe swipeContainer"));
        }

        // Later, with the agenda detail: tapping an entry opens DetalleListadoAgendaA with its code.
    }
}
