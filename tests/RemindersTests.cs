/*
 * These xUnit tests drive the app's reminder screens through text commands to Do, then check the
 * rendered screen text, the rows read back from AccesoDatosSqLite, and the alarms and
 * notifications recorded on Phone. Each test logs in and opens the profile page before it touches
 * reminders. AddReminder is the shared path that creates reminders. The tests cover adding,
 * editing (including a denied alarm permission), deleting, repeated-day summaries, alarm firing
 * and rearming, and rearming after a boot broadcast.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using MiviLix.Droid;
using MiviLix.Droid.ServiciosSqLite;
using StandIn;
using Xunit;

namespace MiviLix.Tests
{
    public class RemindersTests : AppTest
    {
        /// <summary>
        /// Ordered Sunday first, so an index taken from DayOfWeek (Sunday = 0) picks the matching
        /// button.
        /// </summary>
        static readonly string[] DayButtons = { "btnDomingo", "btnLunes", "btnMartes", "btnMiercoles", "btnJueves", "btnViernes", "btnSabado" };

        /// <summary>
        /// For example, a Wednesday has DayOfWeek value 3 and maps to btnMiercoles.
        /// </summary>
        static string DayButton(DateTime day) => DayButtons[(int)day.DayOfWeek];

        /// <summary>From the profile, opens the reminders list and adds one through the add screen.</summary>
        string AddReminder(string tipo, string time, params string[] days)
        {
            // Opens the reminders list only when its add menu is not already on screen, so
            // consecutive calls can chain without navigating again.
            if (!Do("screen").Contains("menu_addNotificacion")) Do("menu menu_notificaciones");
            Do("menu menu_addNotificacion");
            foreach (var day in days) Do("tap " + day);
            // Only "Salida" taps a type button; any other value keeps whatever type the add screen
            // starts with.
            if (tipo == "Salida") Do("tap TipoSalida");
            Do("time timePickerNotifica " + time);
            // Returns the screen shown after saving, which the callers inspect for the list rows
            // and toasts.
            return Do("tap btnGuardar");
        }

        [Fact]
        public void ProfileOpensTheRemindersListAndItsAddScreen()
        {
            LogIn();
            Do("nav page_MisDatos");
            Assert.Contains("menu: menu_notificaciones", Do("screen"));

            Assert.Contains("menu: menu_addNotificacion", Do("menu menu_notificaciones"));
            string screen = Do("menu menu_addNotificacion");

            Assert.Equal("AddNotificacionActivity", Screen);
            Assert.Contains("[btnGuardar]", screen);
            // A fresh add screen offers saving but not deleting.
            Assert.DoesNotContain("[btnEliminar]", screen);
        }

        [Fact]
        public void AddAReminderListsItAndArmsItsAlarm()
        {
            LogIn();
            Do("nav page_MisDatos");
            string screen = AddReminder("Salida", "18:30", "btnLunes", "btnMiercoles");

            Assert.Equal("MainActivity", Screen);
            Assert.Contains("-- toast: Notificación creada correctamente", screen);
            Assert.Contains("[textViewEntradaSalida] TextView \"SALIDA trabajo\"", screen);
            // The list shows abbreviated day names joined by commas.
            Assert.Contains("[textViewFecha] TextView \"Lu,Mi\"", screen);
            Assert.Contains("[textViewHora] TextView \"18:30\"", screen);
            var stored = new AccesoDatosSqLite().ObtenerListadoNotificaciones().Single();
            // Storage keeps the same abbreviations, each followed by a semicolon.
            Assert.Equal("Lu;Mi;", stored.RepetirDias);
            // The alarm numbers days from Sunday = 1, so Monday and Wednesday become 2;4;.
            Assert.Contains("AlarmReceiver #" + stored.IdsAlarmas + " Title=SALIDA trabajo Dia=2;4; Hora=18:30", Do("alarms"));
            Assert.Single(Phone.Alarms);
        }

        [Fact]
        public void TappingTheSelectedEntryKeepsItsType()
        {
            LogIn();
            Do("nav page_MisDatos");
            Do("menu menu_notificaciones");
            Do("menu menu_addNotificacion");
            Do("tap TipoEntrada");
            // Choosing tomorrow's weekday at 00:00 makes this reminder's alarm the next one to
            // fire.
            Do("tap " + DayButton(Phone.Now.Date.AddDays(1)));
            Do("time timePickerNotifica 00:00");

            Assert.Contains("[textViewEntradaSalida] TextView \"ENTRADA trabajo\"", Do("tap btnGuardar"));
            Do("nav page_Check");
            Do("nav page_MisDatos");
            Assert.Contains("[textViewEntradaSalida] TextView \"ENTRADA trabajo\"", Do("menu menu_notificaciones"));
            Assert.Contains("ENTRADA trabajo: Recuerde registrar su entrada al centro de trabajo", Do("fire-alarm 0"));
        }

        [Fact]
        public void RepeatedDaysShowTheirSummary()
        {
            LogIn();
            Do("nav page_MisDatos");
            // Monday to Friday, then Saturday plus Sunday, then all seven buttons, give the three
            // summary labels checked below.
            AddReminder("Entrada", "08:00", "btnLunes", "btnMartes", "btnMiercoles", "btnJueves", "btnViernes");
            AddReminder("Entrada", "10:00", "btnSabado", "btnDomingo");
            string screen = AddReminder("Salida", "15:00", DayButtons);

            Assert.Contains("[textViewFecha] TextView \"Entre semana\"", screen);
            Assert.Contains("[textViewFecha] TextView \"Fin de semana\"", screen);
            Assert.Contains("[textViewFecha] TextView \"Todos los días\"", screen);
            // Each reminder arms one alarm, whatever its number of days.
            Assert.Equal(3, Phone.Alarms.Count);
        }

        [Fact]
        public void EditAReminderChangesItsTimeAndItsAlarm()
        {
            LogIn();
            Do("nav page_MisDatos");
            AddReminder("Entrada", "08:05", "btnJueves");

            Do("item lstListaNotificaciones 0");
            Assert.Contains("[timePickerNotifica] TimePicker 08:05", Do("screen"));
            Do("time timePickerNotifica 09:30");
            // With the alarm permission denied, accepting the edit shows a message and leaves the
            // stored time unchanged.
            Do("permission alarms deny");
            Assert.Contains("Debe dar permisos", Do("tap btnAceptar"));
            Assert.Equal("08:05", new AccesoDatosSqLite().ObtenerListadoNotificaciones().Single().Hora);
            Do("back");
            // After going back and granting the permission, the same accept succeeds.
            Do("permission alarms grant");
            string screen = Do("tap btnAceptar");

            Assert.Contains("[textViewHora] TextView \"09:30\"", screen);
            Assert.DoesNotContain("08:05", screen);
            string alarms = Do("alarms");
            // Thursday is day 5 in the alarm's Sunday = 1 numbering.
            Assert.Contains("Dia=5; Hora=09:30", alarms);
            Assert.DoesNotContain("Hora=08:05", alarms);
            // The edit replaces the alarm and adds no second one.
            Assert.Single(Phone.Alarms);
        }

        [Fact]
        public void DeleteAReminderCancelsItsAlarm()
        {
            LogIn();
            Do("nav page_MisDatos");
            AddReminder("Entrada", "07:45", "btnViernes");

            Do("item lstListaNotificaciones 0");
            string screen = Do("tap btnEliminar");

            Assert.Contains("-- toast: Notificación eliminada correctamente", screen);
            Assert.DoesNotContain("item 0:", screen);
            Assert.Empty(new AccesoDatosSqLite().ObtenerListadoNotificaciones());
            Assert.DoesNotContain("alarm 0", Do("alarms"));
        }

        [Fact]
        public void AnAlarmRemindsOnItsDaysAndArmsTheNext()
        {
            LogIn();
            Do("nav page_MisDatos");
            DateTime tomorrow = Phone.Now.Date.AddDays(1);
            AddReminder("Entrada", "00:00", DayButton(tomorrow));
            AddReminder("Salida", "00:01", DayButton(tomorrow), DayButton(tomorrow.AddDays(1)));

            // Firing the first pending alarm twice gives the 00:00 entry reminder first, then the
            // 00:01 exit reminder.
            Assert.Contains("-- notification 0: ENTRADA trabajo: Recuerde registrar su entrada al centro de trabajo", Do("fire-alarm 0"));
            Assert.Contains("-- notification 1: SALIDA trabajo: Recuerde registrar su salida al centro de trabajo", Do("fire-alarm 0"));
            string alarms = Do("alarms");
            Assert.Contains("alarm 0: " + tomorrow.AddDays(1).ToString("yyyy-MM-dd") + " 00:00", alarms);
            Assert.Contains("alarm 1: " + tomorrow.AddDays(1).ToString("yyyy-MM-dd") + " 00:01", alarms);

            // A third firing posts no notification, so the count stays at the two posted above.
            Assert.DoesNotContain("-- notification", Do("fire-alarm 0"));
            Assert.Equal(2, Phone.Notifications.Count);
            Assert.Contains("alarm 1: " + tomorrow.AddDays(2).ToString("yyyy-MM-dd") + " 00:00", Do("alarms"));
        }

        [Fact]
        public void ABootArmsTheStoredRemindersAgain()
        {
            LogIn();
            Do("nav page_MisDatos");
            AddReminder("Entrada", "08:00", "btnLunes");
            AddReminder("Salida", "17:00", "btnLunes");
            // Clearing the recorded alarms means any alarm found later was armed by the boot
            // broadcast.
            Phone.Alarms.Clear();

            // A boot-completed intent delivered to AlarmReceiver rearms the reminders read from
            // storage.
            Ui.Run(() => new AlarmReceiver().OnReceive(Application.Context, new Intent(Intent.ActionBootCompleted)));

            string alarms = Do("alarms");
            Assert.Contains("Title=ENTRADA trabajo Dia=2; Hora=08:00", alarms);
            Assert.Contains("Title=SALIDA trabajo Dia=2; Hora=17:00", alarms);
        }
    }
}
