/*
 * Tests for the records page. Clock records for user 1 are written straight through the data
 * access layer. The page must list them newest first, colored by type, for today, this week, this
 * month or a picked date. It must refresh on swipe and, with the server down, show an error
 * without closing.
 */
using System;
using System.Globalization;
using MiviLix.Droid.AccesoDatos;
using Xunit;

namespace MiviLix.Tests
{
    public class RecordsListTests : AppTest
    {
        /// <summary>Stores a clock record of the seeded user as the clock screen does.</summary>
        static void Store(string tipo, DateTime when) =>
            Assert.True(new AccesoDatos().RegistroUsuario_EntradaSalida2024(tipo, "", "", "", "", "", "", "1", 1, "1.0",
                when.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture), "", ""));

        /// <summary>
        /// The expected date and time lines of one list item.
        /// </summary>
        static string Row(DateTime when) =>
            "[textViewFecha] TextView \"" + when.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "\"\n      [textViewHora] TextView \"" + when.ToString("HH:mm") + "\"";

        [Fact]
        public void RecordsListTodaysEntryAndExit()
        {
            LogIn();
            // Before any record is stored, the page shows its empty message.
            Assert.Contains("[txtInfoList] TextView \"No existen registros para el día seleccionado\"", Do("nav page_Registros"));

            Store("ENTRADA", DateTime.Today.AddHours(8).AddMinutes(5));
            Store("SALIDA", DateTime.Today.AddHours(14).AddMinutes(30));
            string screen = Do("tap buttonHoy");

            Assert.DoesNotContain("No existen registros", screen);
            // SALIDA comes first because the list is newest first.
            Assert.Contains("item 0:\n      [textViewEntradaSalida] TextView \"SALIDA\" (color #FFD32F2F)\n      " + Row(DateTime.Today.AddHours(14).AddMinutes(30)), screen);
            Assert.Contains("item 1:\n      [textViewEntradaSalida] TextView \"ENTRADA\" (color #FF388E3C)\n      " + Row(DateTime.Today.AddHours(8).AddMinutes(5)), screen);
        }

        [Fact]
        public void RecordsListWeekMonthPickedDateAndRefresh()
        {
            DateTime today = DateTime.Today.AddHours(9).AddMinutes(10), yesterday = DateTime.Today.AddDays(-1).AddHours(8);
            DateTime old = DateTime.Today.AddDays(-40).AddHours(7).AddMinutes(20);
            // (DayOfWeek + 6) % 7 counts days since Monday: Sunday (0) gives 6, Monday (1) gives
            // 0, Wednesday (3) gives 2.
            DateTime monday = DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7));
            // Records are stored before login, so the page's first load can include them.
            Store("ENTRADA", today);
            Store("ENTRADA", old);
            LogIn();
            Do("nav page_Registros");

            string week = Do("tap buttonSemana");
            Assert.Contains(Row(today), week);
            // Yesterday shows in the week list only if it falls on or after this Monday. It shows
            // in the month list only if it is in the same month.
            Assert.Equal(yesterday >= monday, week.Contains(Row(yesterday)));
            Assert.DoesNotContain(Row(old), week);

            string month = Do("tap buttonMes");
            Assert.Contains(Row(today), month);
            Assert.Equal(yesterday.Month == today.Month, month.Contains(Row(yesterday)));
            Assert.DoesNotContain(Row(old), month);

            Do("tap DataSelect");
            string picked = Do("date " + old.ToString("yyyy-MM-dd"));
            // The record from 40 days back is the only item for that date, and the header uses the
            // long date format.
            Assert.Contains("[dateDisplay] TextView \"" + old.ToLongDateString() + "\"", picked);
            Assert.Contains("item 0:", picked);
            Assert.DoesNotContain("item 1:", picked);
            Assert.Contains(Row(old), picked);

            // A SALIDA stored for the picked date shows after the swipe and today's entry does
            // not, so refresh reloads the picked day.
            Store("SALIDA", old.AddHours(8));
            string refreshed = Do("swipe swipeContainer");
            Assert.Contains("TextView \"SALIDA\"", refreshed);
            Assert.Contains(Row(old.AddHours(8)), refreshed);
            Assert.DoesNotContain(Row(today), refreshed);
        }

        [Fact]
        public void RecordsListServiceDownShowsAnErrorWithoutClosingTheApp()
        {
            LogIn();
            Do("nav page_Registros");
            StopServer();
            string screen = Do("tap buttonSemana");
            Assert.Contains("Se ha producido un error. Inténtelo de nuevo más tarde.", screen);
            Assert.DoesNotContain("error:", screen);
            Assert.Equal("MainActivity", Screen);
        }
    }
}
