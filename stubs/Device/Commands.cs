// The device's commands: each runs on the app's UI thread, waits until the app is idle and
// answers with what the screen shows. The console and the tests use this one handler.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using StandIn;

namespace Device
{
    public class Commands
    {
        int toastsShown, notificationsShown, openedShown;

        public Commands(string dataDir = null)
        {
            Phone.DataDir = dataDir ?? Environment.GetEnvironmentVariable("DEVICE_DATA") ?? Phone.DataDir;
            Directory.CreateDirectory(Phone.DataDir);
            AppRes.Load(typeof(MiviLix.Droid.Resource).Assembly);
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("es-ES");
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("es-ES");
        }

        /// <summary>Starts the app as the launcher does: its MainLauncher activity.</summary>
        public string Start()
        {
            Type launcher = AppRes.AppAssembly.GetTypes().First(t => t.GetCustomAttributes(typeof(ActivityAttribute), false).Cast<ActivityAttribute>().Any(a => a.MainLauncher));
            Ui.Run(() => Application.Context.StartActivity(new Intent(Application.Context, launcher)));
            return Render();
        }

        /// <summary>Ends the app's process: its screens go, and its static state starts anew.</summary>
        public void Kill()
        {
            Ui.Run(() =>
            {
                Phone.Activities.Clear(); Phone.Dialogs.Clear(); Phone.Toasts.Clear(); toastsShown = 0; Phone.Opened.Clear(); openedShown = 0;
                foreach (var type in AppRes.AppAssembly.GetTypes().Where(t => !t.IsGenericTypeDefinition))
                {
                    foreach (var f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
                        f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
                    type.TypeInitializer?.Invoke(null, null);
                }
            });
        }

        public string Execute(string line)
        {
            string[] w = line.Trim().Split(new[] { ' ' }, 3);
            string error = null;
            Ui.Run(() => { try { error = Run(w); } catch (Exception e) { error = "error: " + e.Message; } });
            return (error != null ? error + "\n" : "") + Render();
        }

        string Run(string[] w)
        {
            switch (w[0])
            {
                case "screen": return null;
                case "type": // typing changes the text by key input, which clears the field's error
                    var field = (TextView)Find(w[1]);
                    field.Text = w.Length > 2 ? w[2] : "";
                    field.Error = null;
                    return null;
                case "tap": return Tap(Find(w[1]));
                case "check": return Tap(Find(w[1]));
                case "back": return Back();
                case "dialog": return DialogButton(string.Join(" ", w.Skip(1)));
                case "network": Phone.NetworkConnected = w[1] == "on"; return null;
                case "nav": return Nav(w[1]);
                case "item": ((ListView)Find(w[1])).RaiseItemClick(int.Parse(w[2])); return null;
                case "date": return PickDate(DateTime.ParseExact(w[1], "yyyy-MM-dd", null));
                case "menu": return OptionsItem(w[1]);
                case "gps": return Gps(w);
                case "autotime": Phone.AutoTime = w[1] == "on"; return null;
                case "permission":
                    if (w[1] == "location") Phone.LocationPermission = w[2] == "grant";
                    else if (w[1] == "alarms") Phone.ExactAlarmPermission = w[2] == "grant";
                    else return "no permission " + w[1];
                    return null;
                case "swipe": ((AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout)Find(w[1])).RaiseRefresh(); return null;
                case "time": return SetTime((TimePicker)Find(w[1]), w[2]);
                case "alarms": return Alarms();
                case "fire-alarm": Phone.FireAlarm(int.Parse(w[1])); return null;
                case "notifications": return Phone.Notifications.Count == 0 ? "no notifications" : string.Join("\n", Phone.Notifications.Select((n, i) => "notification " + i + ": " + Phone.Describe(n)));
                case "push": return Push(string.Join(" ", w.Skip(1)));
                case "push-token": Phone.RefreshToken(); return "token: " + Phone.Token;
                case "open-notification": Phone.OpenNotification(int.Parse(w[1])); return null;
                default: return "unknown command: " + w[0];
            }
        }

        /// <summary>What takes a tap: the open dialog of the screen (a modal one covers it), else the screen.</summary>
        static View Root => Phone.Dialogs.LastOrDefault(d => d.Owner == Phone.Current) is Dialog dialog ? dialog.View : Phone.Current?.ContentView;

        static View Find(string idName)
        {
            int id = AppRes.Id("Id", idName);
            View view = id == 0 ? null : Root?.FindViewById(id);
            if (view == null) throw new InvalidOperationException("no view " + idName + " on screen");
            return view;
        }

        static bool Shown(View v)
        {
            for (; v != null; v = v.Parent) if (v.Visibility != ViewStates.Visible) return false;
            return true;
        }

        static string Tap(View view)
        {
            if (!Shown(view) || !view.Enabled) return null;
            if (view.HasTouch) { view.RaiseTouch(MotionEventActions.Down); view.RaiseTouch(MotionEventActions.Up); return null; }
            if (view is CompoundButton cb) cb.Checked = !cb.Checked;
            view.RaiseClick();
            return null;
        }

        static IEnumerable<View> All(View v) =>
            new[] { v }.Concat(v is ViewGroup g ? Enumerable.Range(0, g.ChildCount).SelectMany(i => All(g.GetChildAt(i))) : Enumerable.Empty<View>());

        static string Nav(string idName)
        {
            var bar = All(Root ?? throw new InvalidOperationException("a dialog is open")).OfType<Google.Android.Material.BottomNavigation.BottomNavigationView>().First();
            bar.Select(bar.Menu.FindItem(AppRes.Id("Id", idName)) ?? throw new InvalidOperationException("no item " + idName));
            return null;
        }

        /// <summary>GPS on or off, or the device moved to a position: the fused provider tells its callbacks.</summary>
        static string Gps(string[] w)
        {
            if (w[1] == "off" || w[1] == "on") Phone.GpsEnabled = w[1] == "on";
            else { Phone.Latitude = double.Parse(w[1], CultureInfo.InvariantCulture); Phone.Longitude = double.Parse(w[2], CultureInfo.InvariantCulture); }
            Android.Gms.Location.FusedLocationProviderClient.Deliver();
            return null;
        }

        static string OptionsItem(string idName)
        {
            if (Root != Phone.Current.ContentView) throw new InvalidOperationException("a dialog is open");
            var item = Phone.Current.OptionsMenu?.FindItem(AppRes.Id("Id", idName));
            if (item == null || !item.IsVisible) throw new InvalidOperationException("no menu item " + idName);
            Phone.Current.SelectOptionsItem(item);
            return null;
        }

        static string PickDate(DateTime date)
        {
            var picker = Phone.Dialogs.OfType<DatePickerDialog>().LastOrDefault() ?? throw new InvalidOperationException("no date picker");
            picker.Dismiss();
            picker.Listener.OnDateSet(null, date.Year, date.Month - 1, date.Day);
            return null;
        }

        static string Back()
        {
            var dialog = Phone.Dialogs.LastOrDefault(d => d.Owner == Phone.Current);
            if (dialog != null) { if (dialog.Cancelable) dialog.Dismiss(); return null; }
            Phone.Current?.OnBackPressed();
            return null;
        }

        static string DialogButton(string text)
        {
            var dialog = Phone.Dialogs.LastOrDefault() ?? throw new InvalidOperationException("no dialog");
            var button = dialog.Buttons.FirstOrDefault(b => string.Equals(b.Text, text, StringComparison.OrdinalIgnoreCase));
            if (button.Text == null) throw new InvalidOperationException("no button " + text);
            dialog.Dismiss();
            button.Handler?.Invoke(dialog, new DialogClickEventArgs(-1));
            return null;
        }

        static string SetTime(TimePicker picker, string hhmm)
        {
            var t = DateTime.ParseExact(hhmm, "HH:mm", null);
            picker.Hour = t.Hour; picker.Minute = t.Minute;
            return null;
        }

        static string Alarms() => "clock: " + Phone.Now.ToString("yyyy-MM-dd HH:mm ddd") + string.Concat(Phone.AlarmsByTime.Select((a, i) =>
            "\nalarm " + i + ": " + Phone.AlarmTime(a.At).ToString("yyyy-MM-dd HH:mm ddd") + " " + a.Operation.Intent.Component.Name + " #" + a.Operation.RequestCode +
            " " + string.Join(" ", a.Operation.Intent.Extras.Where(e => !e.Key.StartsWith("Body")).Select(e => e.Key + "=" + e.Value))));

        /// <summary>"body=..." makes the notification part; other keys are data.
        /// A value runs to the next " key=".</summary>
        static string Push(string pairs)
        {
            var data = System.Text.RegularExpressions.Regex.Matches(pairs, @"(\w+)=(.*?)(?=\s+\w+=|$)").Cast<System.Text.RegularExpressions.Match>()
                .ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
            data.TryGetValue("body", out string body);
            data.Remove("body");
            Phone.Push(body, data);
            return null;
        }

        /// <summary>What the screen shows: the activity, its visible views, dialogs, new toasts.</summary>
        public string Render()
        {
            var sb = new StringBuilder();
            if (Ui.LastError != null) { sb.AppendLine("!! app error: " + Ui.LastError.GetType().Name + ": " + Ui.LastError.Message); Ui.LastError = null; }
            var current = Phone.Current;
            sb.AppendLine("== " + (current?.GetType().Name ?? "(home screen)"));
            if (current?.ContentView != null) RenderView(sb, current.ContentView, "  ");
            var menu = current?.OptionsMenu;
            if (menu != null && Enumerable.Range(0, menu.Size()).Any(i => menu.GetItem(i).IsVisible))
                sb.AppendLine("  menu: " + string.Join(" | ", Enumerable.Range(0, menu.Size()).Select(menu.GetItem).Where(i => i.IsVisible).Select(i => AppRes.Name("Id", i.ItemId) + " \"" + i.TitleFormatted + "\"")));
            foreach (var d in Phone.Dialogs.Where(d => d.Owner == null || d.Owner == current))
            {
                sb.AppendLine("-- dialog" + (d.Title != null ? ": " + d.Title : ""));
                if (d.Message != null) sb.AppendLine("   " + d.Message);
                if (d.View != null) RenderView(sb, d.View, "   ");
                if (d.Buttons.Count > 0) sb.AppendLine("   buttons: " + string.Join(" | ", d.Buttons.Select(b => b.Text)));
            }
            foreach (var t in Phone.Toasts.Skip(toastsShown)) sb.AppendLine("-- toast: " + t);
            toastsShown = Phone.Toasts.Count;
            foreach (var n in Phone.Notifications.Where(n => n.Seq > notificationsShown)) sb.AppendLine("-- notification " + Phone.Notifications.IndexOf(n) + ": " + Phone.Describe(n));
            notificationsShown = Phone.NotificationsPosted;
            foreach (var o in Phone.Opened.Skip(openedShown)) sb.AppendLine("-- opened: " + o);
            openedShown = Phone.Opened.Count;
            return sb.ToString().TrimEnd();
        }

        static void RenderView(StringBuilder sb, View v, string indent)
        {
            if (v.Visibility != ViewStates.Visible) return;
            string id = v.Id > 0 ? AppRes.Name("Id", v.Id) : null;
            string text = (v as TextView)?.Text;
            if (!string.IsNullOrEmpty(text) || (id != null && (!(v is ViewGroup) || v is Google.Android.Material.BottomNavigation.BottomNavigationView || v is TimePicker)))
            {
                var line = new StringBuilder(indent + "[" + (id ?? "") + "] " + v.GetType().Name);
                if (!string.IsNullOrEmpty(text)) line.Append(" \"" + text + "\"");
                if (v is CompoundButton cb) line.Append(cb.Checked ? " (checked)" : " (unchecked)");
                if (v is TimePicker tp) line.Append(" " + tp.Hour.ToString("00") + ":" + tp.Minute.ToString("00"));
                if (v.Selected) line.Append(" (selected)");
                if (v is Google.Android.Material.BottomNavigation.BottomNavigationView bar)
                    line.Append(": " + string.Join(" | ", Enumerable.Range(0, bar.Menu.Size()).Select(bar.Menu.GetItem).Select(i => AppRes.Name("Id", i.ItemId) + (i.IsChecked ? " (checked)" : ""))));
                if (v is ImageView img && img.ImageResource != 0) line.Append(" (image " + AppRes.Name("Drawable", img.ImageResource) + ")");
                if (!v.Enabled) line.Append(" (disabled)");
                if (v is TextView colored && colored.TextColor.ToArgb() != 0) line.Append(" (color " + colored.TextColor + ")");
                if (v is TextView tv && tv.Error != null) line.Append(" (error: " + tv.Error + ")");
                sb.AppendLine(line.ToString());
            }
            if (v is ListView list && list.Adapter != null)
                for (int i = 0; i < list.Adapter.Count; i++)
                {
                    sb.AppendLine(indent + "  item " + i + ":");
                    RenderView(sb, list.Adapter.GetView(i, null, list), indent + "    ");
                }
            if (v is ViewGroup g) foreach (var c in Enumerable.Range(0, g.ChildCount).Select(g.GetChildAt)) RenderView(sb, c, indent);
        }
    }
}
