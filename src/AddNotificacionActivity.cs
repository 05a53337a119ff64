/*
 * Lets the user create, edit or delete a work reminder of type ENTRADA or SALIDA, made of a type,
 * a 24-hour time and a set of weekdays chosen on toggle buttons. OnCreate wires the views, and if
 * the launching Intent carries an "idNotificacion" extra it switches to edit mode, where
 * editarNotificacion loads the stored record into the controls and keeps its alarm id in
 * idsAlarmas. OnTouch toggles each press into the Selected flag of the day and type buttons, and
 * guardarNotificacion later reads those flags back, schedules one alarm through crearNotificacion
 * and writes the record through AccesoDatosSqLite. eliminarNotificacion cancels the alarm with a
 * PendingIntent rebuilt from idsAlarmas before removing the row, so it depends on
 * editarNotificacion having run first. On Android 12 and later, saving waits on the exact-alarm
 * permission.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using MiviLix.Droid.ServiciosSqLite;
using System;
using System.Collections.Generic;
using System.Globalization;
using AndroidX.AppCompat.App;
using Android.Views;
using System.Linq;
using Android.Widget;
using MiviLix.Droid.Modelo;
using Android.Provider;

namespace MiviLix.Droid
{
    [Activity(Label = "AddNotificacionActivity",MainLauncher = false, Theme = "@style/MainTheme",  ScreenOrientation = ScreenOrientation.Portrait)]
    public class AddNotificacionActivity : AppCompatActivity, View.IOnTouchListener
    {
        Bundle instance;
        /// <summary>
        /// Database gateway used to read, save and delete reminder rows.
        /// </summary>
        private AccesoDatosSqLite acces = new AccesoDatosSqLite();
        /// <summary>
        /// Filled by guardarNotificacion with calendar-style day numbers (Sunday 1, Monday 2 …
        /// Saturday 7) and cleared at the start of each save.
        /// </summary>
        private List<int> days = new List<int>();
        private bool cancel = true;
        /// <summary>
        /// idDelete is the record id string taken from the Intent, and its presence switches the
        /// screen to edit mode. repDias, hora and tipoNotificacion are rebuilt on every save and
        /// then read by crearNotificacion and the stored record.
        /// </summary>
        private string versionApp, repDias, hora, tipoNotificacion, idDelete, horaDelete;
        private Button btnLunes, btnMartes, btnMiercoles, btnJueves;
        private Button btnViernes, btnSabado, btnDomingo, btnGuardar, btnEliminar, btnAceptar;
        private Button tipoEntrada, tipoSalida;
        private TimePicker time;
        private int idNotificacion;
        /// <summary>
        /// Alarm ids read from the edited record, split on ";". Entry 0 is the request code that
        /// eliminarNotificacion uses to cancel the alarm. The array stays null outside edit mode.
        /// </summary>
        private string[] idsAlarmas;
        private Notificacion notification;
        /// <summary>
        /// Application context, used to resolve colour resources for the type buttons.
        /// </summary>
        private Context context;

        LinearLayout linearEntrada;
        LinearLayout linearSalida;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The layout must be set before any FindViewById call, or every lookup below would
            // return null.
            base.OnCreate(savedInstanceState);
            context = ApplicationContext;
            versionApp = context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
            SetContentView(Resource.Layout.activity_add_notificacion);
            instance = savedInstanceState;

            btnLunes = FindViewById<Button>(Resource.Id.btnLunes);
            btnMartes = FindViewById<Button>(Resource.Id.btnMartes);
            btnMiercoles = FindViewById<Button>(Resource.Id.btnMiercoles);
            btnJueves = FindViewById<Button>(Resource.Id.btnJueves);
            btnViernes = FindViewById<Button>(Resource.Id.btnViernes);
            btnSabado = FindViewById<Button>(Resource.Id.btnSabado);
            btnDomingo = FindViewById<Button>(Resource.Id.btnDomingo);
            btnGuardar = FindViewById<Button>(Resource.Id.btnGuardar);
            btnEliminar = FindViewById<Button>(Resource.Id.btnEliminar);
            // Delete and accept only apply when an existing reminder is being edited, so they
            // start hidden and are shown further down in edit mode.
            btnEliminar.Visibility = ViewStates.Invisible;
            btnAceptar = FindViewById<Button>(Resource.Id.btnAceptar);
            btnAceptar.Visibility = ViewStates.Invisible;
            time = FindViewById<TimePicker>(Resource.Id.timePickerNotifica);
            // A 24-hour picker means Hour and CurrentHour return 0–23, which is the range the
            // "HH:mm" string built in guardarNotificacion expects.
            time.SetIs24HourView(Java.Lang.Boolean.True);
            linearEntrada = FindViewById<LinearLayout>(Resource.Id.linearEntrada);
            linearSalida = FindViewById<LinearLayout>(Resource.Id.linearSalida);

            tipoEntrada = FindViewById<Button>(Resource.Id.TipoEntrada);
            // ENTRADA starts selected, so a save with no type tap still produces "ENTRADA
            // trabajo".
            tipoEntrada.Selected = true;
            tipoSalida = FindViewById<Button>(Resource.Id.TipoSalida);
            tipoSalida.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(context, Resource.Color.pendingList)));
            tipoEntrada.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(context, Resource.Color.completedList)));

            // The day buttons and both type buttons share this activity as their touch listener.
            // OnTouch tells them apart by their string form.
            btnLunes.SetOnTouchListener(this);
            btnMartes.SetOnTouchListener(this);
            btnMiercoles.SetOnTouchListener(this);
            btnJueves.SetOnTouchListener(this);
            btnViernes.SetOnTouchListener(this);
            btnSabado.SetOnTouchListener(this);
            btnDomingo.SetOnTouchListener(this);
            tipoEntrada.SetOnTouchListener(this);
            tipoSalida.SetOnTouchListener(this);
            // The drawable backgrounds and tints are applied only above KitKat. Older devices keep
            // the layout's default look.
            if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
            {
                btnGuardar.SetBackgroundResource(Resource.Drawable.buttonBack);
                btnEliminar.SetBackgroundResource(Resource.Drawable.buttonBack);
                btnAceptar.SetBackgroundResource(Resource.Drawable.buttonBack);
                tipoEntrada.SetBackgroundResource(Resource.Drawable.rectangle_roundDays);
                tipoSalida.SetBackgroundResource(Resource.Drawable.rectangle_roundDaysClick);
                linearEntrada.SetBackgroundResource(Resource.Drawable.rectangle_roundDays);
                linearEntrada.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                linearSalida.SetBackgroundResource(Resource.Drawable.rectangle_roundDaysClick);
                linearSalida.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
            }
            idDelete = Intent.GetStringExtra("idNotificacion");
            // A non-empty extra means edit mode: Guardar is replaced by Eliminar and Aceptar.
            // editarNotificacion then fills the controls and idsAlarmas, which the delete path
            // needs. A value that is not an integer makes int.Parse throw here.
            if (!string.IsNullOrEmpty(idDelete))
            {
                btnEliminar.Visibility = ViewStates.Visible;
                btnAceptar.Visibility = ViewStates.Visible;
                btnGuardar.Visibility = ViewStates.Invisible;
                editarNotificacion(int.Parse(idDelete));
            }

            ProgressDialog progress = new ProgressDialog(this);
            // A progress dialog opens at the start of every touch event, of any action, and closes
            // at the end of the same handler, so it only covers the synchronous work done for that
            // event.
            btnGuardar.Touch += (sender, e) =>
            {
                progress = ProgressDialog.Show(this, "Espere por favor...", "Accediendo...", true);
                // The save only runs on finger release. Down, Move and Cancel only change the
                // button's pressed or normal look.
                if (e.Event.Action == MotionEventActions.Up)
                {
                    if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
                    {
                        btnGuardar.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                        btnGuardar.SetBackgroundResource(Resource.Drawable.buttonBack);
                    }
                    // From Android 12 (API 31), exact alarms need user permission. Without it the
                    // save is skipped and a dialog offers to open the system exact-alarm settings
                    // screen instead.
                    if (Build.VERSION.SdkInt >= BuildVersionCodes.S)
                    {
                        AlarmManager alarmManager = (AlarmManager)GetSystemService(AlarmService);
                        if (alarmManager.CanScheduleExactAlarms())
                        {
                            // guardarNotificacion returns the new database id. Only a positive id
                            // shows the toast and closes the screen with OnBackPressed.
                            if (guardarNotificacion() > 0)
                            {
                                Toast.MakeText(this.ApplicationContext, "Notificación creada correctamente", ToastLength.Short).Show();
                                OnBackPressed();
                            }
                        }
                        else
                        {
                            Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                            alert.SetTitle("Información");
                            alert.SetMessage("Debe dar permisos para poder crear las notificaciones. Por favor, realice el cambio para poder continuar.");
                            alert.Create();
                            alert.SetCancelable(true);
                            alert.SetPositiveButton("Ir a Ajustes Alarmas", (senderAlert, args) =>
                            {
                                StartActivity(new Intent("android.settings.REQUEST_SCHEDULE_EXACT_ALARM"));
                            });
                            Dialog dialog = alert.Create();
                            dialog.Show();
                        }
                    }
                    else
                    {
                        if (guardarNotificacion() > 0)
                        {
                            Toast.MakeText(this.ApplicationContext, "Notificación creada correctamente", ToastLength.Short).Show();
                            OnBackPressed();
                        }
                    }
                }
                if (e.Event.Action == MotionEventActions.Move)
                {
                    if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
                    {
                        btnGuardar.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                        btnGuardar.SetBackgroundResource(Resource.Drawable.buttonBack);
                    }
                }
                if (e.Event.Action == MotionEventActions.Cancel)
                {
                    if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
                    {
                        btnGuardar.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                        btnGuardar.SetBackgroundResource(Resource.Drawable.buttonBack);
                    }
                }
                // Down gives the pressed look: a lighter tint and the click drawable. Up, Move and
                // Cancel restore the normal tint and drawable.
                if (e.Event.Action == MotionEventActions.Down)
                {
                    if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
                    {
                        btnGuardar.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#C2DAE3"));
                        btnGuardar.SetBackgroundResource(Resource.Drawable.buttonClickCancel2);
                    }
                }
                progress.Dismiss();
            };

            // Same press and release styling as Guardar, with no Move branch. idDelete is set here
            // because the button is only visible in edit mode.
            btnEliminar.Touch += (sender, e) =>
            {
                progress = ProgressDialog.Show(this, "Espere por favor...", "Accediendo...", true);
                if (e.Event.Action == MotionEventActions.Up)
                {
                    if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
                    {
                        btnEliminar.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                        btnEliminar.SetBackgroundResource(Resource.Drawable.buttonBack);
                    }
                    // Cancels the stored alarm and then deletes the row. The toast and
                    // OnBackPressed only follow when the database reports success.
                    bool eliminada = eliminarNotificacion(int.Parse(idDelete));
                    if (eliminada == true)
                    {
                        Toast.MakeText(this.ApplicationContext, "Notificación eliminada correctamente", ToastLength.Short).Show();
                        OnBackPressed();
                    }
                }

                if (e.Event.Action == MotionEventActions.Cancel)
                {
                    if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
                    {
                        btnEliminar.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                        btnEliminar.SetBackgroundResource(Resource.Drawable.buttonBack);
                    }
                }
                if (e.Event.Action == MotionEventActions.Down)
                {
                    if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
                    {
                        btnEliminar.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#C2DAE3"));
                        btnEliminar.SetBackgroundResource(Resource.Drawable.buttonClickCancel2);
                    }
                }
                progress.Dismiss();
            };

            // Same styling pattern as the other two buttons.
            btnAceptar.Touch += (sender, e) =>
            {
                progress = ProgressDialog.Show(this, "Espere por favor...", "Accediendo...", true);
                if (e.Event.Action == MotionEventActions.Up)
                {
                    if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
                    {
                        btnAceptar.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                        btnAceptar.SetBackgroundResource(Resource.Drawable.buttonBack);
                    }
                    // An edit is a delete followed by a fresh save. The reminder ends up with a
                    // new database id and a new alarm request code. The old one is deleted, and its
                    // alarm cancelled, only where the new alarm can be scheduled, just before it.
                    if (Build.VERSION.SdkInt >= BuildVersionCodes.S)
                    {
                        AlarmManager alarmManager = (AlarmManager)GetSystemService(AlarmService);
                        if (alarmManager.CanScheduleExactAlarms())
                        {
                            eliminarNotificacion(int.Parse(idDelete));
                            if (guardarNotificacion() > 0)
                            {
                                Toast.MakeText(this.ApplicationContext, "Notificación creada correctamente", ToastLength.Short).Show();
                                OnBackPressed();
                            }
                        }
                        else
                        {
                            Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                            alert.SetTitle("Información");
                            alert.SetMessage("Debe dar permisos para poder crear las notificaciones. Por favor, realice el cambio para poder continuar.");
                            alert.Create();
                            alert.SetCancelable(true);
                            alert.SetPositiveButton("Ir a Ajustes Alarmas", (senderAlert, args) =>
                            {
                                StartActivity(new Intent("android.settings.REQUEST_SCHEDULE_EXACT_ALARM"));
                            });
                            Dialog dialog = alert.Create();
                            dialog.Show();
                        }
                    }
                    else
                    {
                        eliminarNotificacion(int.Parse(idDelete));
                        if (guardarNotificacion() > 0)
                        {
                            Toast.MakeText(this.ApplicationContext, "Notificación creada correctamente", ToastLength.Short).Show();
                            OnBackPressed();
                        }
                    }
                }

                if (e.Event.Action == MotionEventActions.Cancel)
                {
                    if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
                    {
                        btnAceptar.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                        btnAceptar.SetBackgroundResource(Resource.Drawable.buttonBack);
                    }
                }
                // Pressed look on Down, matching the Guardar and Eliminar handlers.
                if (e.Event.Action == MotionEventActions.Down)
                {
                    if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
                    {
                        btnAceptar.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#C2DAE3"));
                        btnAceptar.SetBackgroundResource(Resource.Drawable.buttonClickCancel2);
                    }
                }
                progress.Dismiss();
            };
        }



        /// <summary>
        /// Handles the seven day buttons and the two type buttons. It acts only on Down, so one tap
        /// toggles once, and it returns true for every event, which consumes it so the buttons get
        /// no default click handling.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            MotionEventActions action = e.Action;
            // The match below works on the view's string form, which Android builds with the
            // view's resource id name, so an id like btnLunes contains "Lunes". Renaming an id or
            // adding a view whose id contains one of these words changes which branch fires.
            Button butt = v as Button;
                if (action == MotionEventActions.Down)
                {
                    // Each day button flips its Selected flag and swaps between the plain and the
                    // clicked drawable. The flag is the only record of the choice, and
                    // guardarNotificacion reads it back.
                    if (butt.ToString().Contains("Lunes"))
                    {
                        if (btnLunes.Selected == true)
                        {
                            btnLunes.SetBackgroundResource(Resource.Drawable.rectangle_round);
                            btnLunes.Selected = false;
                        }
                        else
                        {
                            btnLunes.SetBackgroundResource(Resource.Drawable.rectangle_roundClick);
                            btnLunes.Selected = true;
                        }
                    }
                    if (butt.ToString().Contains("Martes"))
                    {
                        if (btnMartes.Selected == true)
                        {
                            btnMartes.SetBackgroundResource(Resource.Drawable.rectangle_round);
                            btnMartes.Selected = false;
                        }
                        else
                        {
                            btnMartes.SetBackgroundResource(Resource.Drawable.rectangle_roundClick);
                            btnMartes.Selected = true;
                        }
                    }
                    if (butt.ToString().Contains("Miercoles"))
                    {
                        if (btnMiercoles.Selected == true)
                        {
                            btnMiercoles.SetBackgroundResource(Resource.Drawable.rectangle_round);
                            btnMiercoles.Selected = false;
                        }
                        else
                        {
                            btnMiercoles.SetBackgroundResource(Resource.Drawable.rectangle_roundClick);
                            btnMiercoles.Selected = true;
                        }
                    }
                    if (butt.ToString().Contains("Jueves"))
                    {
                        if (btnJueves.Selected == true)
                        {
                            btnJueves.SetBackgroundResource(Resource.Drawable.rectangle_round);
                            btnJueves.Selected = false;
                        }
                        else
                        {
                            btnJueves.SetBackgroundResource(Resource.Drawable.rectangle_roundClick);
                            btnJueves.Selected = true;
                        }
                    }
                    if (butt.ToString().Contains("Viernes"))
                    {
                        if (btnViernes.Selected == true)
                        {
                            btnViernes.SetBackgroundResource(Resource.Drawable.rectangle_round);
                            btnViernes.Selected = false;
                        }
                        else
                        {
                            btnViernes.SetBackgroundResource(Resource.Drawable.rectangle_roundClick);
                            btnViernes.Selected = true;
                        }
                    }
                    if (butt.ToString().Contains("Sabado"))
                    {
                        if (btnSabado.Selected == true)
                        {

                            btnSabado.SetBackgroundResource(Resource.Drawable.rectangle_round);
                            btnSabado.Selected = false;
                        }
                        else
                        {
                            btnSabado.SetBackgroundResource(Resource.Drawable.rectangle_roundClick);
                            btnSabado.Selected = true;
                        }
                    }
                    if (butt.ToString().Contains("Domingo"))
                    {
                        if (btnDomingo.Selected == true)
                        {
                            btnDomingo.SetBackgroundResource(Resource.Drawable.rectangle_round);
                            btnDomingo.Selected = false;
                        }
                        else
                        {
                            btnDomingo.SetBackgroundResource(Resource.Drawable.rectangle_roundClick);
                            btnDomingo.Selected = true;
                        }
                    }
                    // Tapping ENTRADA always leaves ENTRADA selected and SALIDA not selected,
                    // restyling both. The two types are exclusive, unlike the days. The else
                    // branch is where SALIDA gets cleared.
                    if (butt.ToString().Contains("Entrada"))
                    {
                        if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
                        {
                            linearEntrada.SetBackgroundResource(Resource.Drawable.rectangle_roundDaysTrans);
                            linearEntrada.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                            linearSalida.SetBackgroundResource(Resource.Drawable.rectangle_roundDaysClickTrans);
                            linearSalida.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                        }
                        if (tipoEntrada.Selected == true)
                        {
                            tipoEntrada.SetBackgroundResource(Resource.Drawable.rectangle_roundDays);
                            tipoSalida.SetBackgroundResource(Resource.Drawable.rectangle_roundDaysClick);
                            tipoEntrada.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(context, Resource.Color.completedList)));
                            tipoSalida.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(context, Resource.Color.pendingList)));
                            tipoEntrada.Selected = true;
                        }
                        else
                        {
                            tipoEntrada.SetBackgroundResource(Resource.Drawable.rectangle_roundDays);
                            tipoSalida.SetBackgroundResource(Resource.Drawable.rectangle_roundDaysClick);
                            tipoEntrada.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(context, Resource.Color.completedList)));
                            tipoSalida.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(context, Resource.Color.pendingList)));
                            tipoEntrada.Selected = true;
                            tipoSalida.Selected = false;
                        }
                    }
                    else if (butt.ToString().Contains("Salida"))
                    {
                        linearEntrada.SetBackgroundResource(Resource.Drawable.rectangle_roundDays);
                        linearSalida.SetBackgroundResource(Resource.Drawable.rectangle_roundDaysClick);
                        if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
                        {
                            linearEntrada.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                            linearSalida.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                        }
                        if (tipoSalida.Selected == true)
                        {
                            tipoEntrada.SetBackgroundResource(Resource.Drawable.rectangle_roundDaysTrans);
                            tipoSalida.SetBackgroundResource(Resource.Drawable.rectangle_roundDaysClickTrans);
                            tipoSalida.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(context, Resource.Color.completedList)));
                            tipoEntrada.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(context, Resource.Color.pendingList)));
                            tipoSalida.Selected = true;
                        }
                        else
                        {
                            tipoEntrada.SetBackgroundResource(Resource.Drawable.rectangle_roundDaysTrans);
                            tipoSalida.SetBackgroundResource(Resource.Drawable.rectangle_roundDaysClickTrans);
                            tipoSalida.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(context, Resource.Color.completedList)));
                            tipoEntrada.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(context, Resource.Color.pendingList)));
                            tipoSalida.Selected = true;
                            tipoEntrada.Selected = false;
                        }
                    }
                }
            return true;
        }

        /// <summary>
        /// Builds the reminder from the current controls, schedules its alarm and saves it, and
        /// returns the new row id, which callers treat as success when positive.
        /// </summary>
        public int guardarNotificacion()
        {
            // Three forms of the chosen days are built in Monday-to-Sunday order: repDias as
            // two-letter codes for storage and redisplay, days as numbers, and dias as the numeric
            // string sent to the alarm. Example: Monday and Sunday give repDias "Lu;Do;" and dias
            // "2;1;".
            string dias = "";
            repDias = "";
            days.Clear();
            if (btnLunes.Selected == true)
            {
                repDias = "Lu;";
                days.Add(2);
                dias = dias + 2 + ";";
            }
            if (btnMartes.Selected == true)
            {
                repDias = repDias + "Ma;";
                days.Add(3);
                dias = dias + 3 + ";";
            }
            if (btnMiercoles.Selected == true)
            {
                repDias = repDias + "Mi;";
                days.Add(4);
                dias = dias + 4 + ";";
            }
            if (btnJueves.Selected == true)
            {
                repDias = repDias + "Ju;";
                days.Add(5);
                dias = dias + 5 + ";";
            }
            if (btnViernes.Selected == true)
            {
                repDias = repDias + "Vi;";
                days.Add(6);
                dias = dias + 6 + ";";
            }
            if (btnSabado.Selected == true)
            {
                repDias = repDias + "Sa;";
                days.Add(7);
                dias = dias + 7 + ";";
            }
            if (btnDomingo.Selected == true)
            {
                repDias = repDias + "Do;";
                days.Add(1);
                dias = dias + 1 + ";";
            }

            // With no day selected, today's number is used, without a trailing ";". DayOfWeek
            // counts Sunday as 0, so +1 gives the same scheme as above: on a Tuesday, 2 + 1 = 3,
            // so dias is "3".
            if (dias.Length == 0)
            {
                dias = dias + ((int)DateTime.Now.DayOfWeek + 1);
            }

            // SALIDA is tested second, so it would win if both flags were set. If neither is set,
            // tipoNotificacion keeps its previous value.
            if (tipoEntrada.Selected == true)
            {
                tipoNotificacion = "ENTRADA trabajo";
            }
            if (tipoSalida.Selected == true)
            {
                tipoNotificacion = "SALIDA trabajo";
            }
            // Above Android 6 the picker's Hour and Minute are read. Older versions use
            // CurrentHour and CurrentMinute. Both branches zero-pad to "HH:mm", so hour 7 and
            // minute 5 become "07:05", which crearNotificacion and editarNotificacion split on
            // ":".
            if (Build.VERSION.SdkInt > BuildVersionCodes.M)
            {
                if (time.Hour.ToString().Length == 1)
                {
                    hora = "0" + time.Hour.ToString();
                }
                else
                {
                    hora = time.Hour.ToString();
                }
                if (time.Minute.ToString().Length == 1)
                {
                    hora = hora + ":0" + time.Minute.ToString();
                }
                else
                {
                    hora = hora + ":" + time.Minute.ToString();
                }
            }
            else
            {
                if (time.CurrentHour.ToString().Length == 1)
                {
                    hora = "0" + time.CurrentHour.ToString();
                }
                else
                {
                    hora = time.CurrentHour.ToString();
                }
                if (time.CurrentMinute.ToString().Length == 1)
                {
                    hora = hora + ":0" + time.CurrentMinute.ToString();
                }
                else
                {
                    hora = hora + ":" + time.CurrentMinute.ToString();
                }
            }
            // The same no-day case as above, now filling repDias and days from today's Spanish day
            // name.
            if (days.Count <= 0)
            {
                // The name is formatted with the es-ES culture, and its accents are stripped so
                // "miércoles" and "sábado" compare as "miercoles" and "sabado".
                string dayofweek = DateTime.Now.ToString("dddd", CultureInfo.CreateSpecificCulture("es-ES")).Replace("á", "a").Replace("é", "e");
                // The first letter is capitalised and joined to the second, so "miercoles" gives
                // "Mi;", the same code a selected Miércoles button would store. editarNotificacion
                // can then reselect it.
                repDias = dayofweek.Substring(0, 1).ToUpper() + dayofweek.Substring(1, 1) + ";";
                if (dayofweek.Equals("lunes"))
                {
                    days.Add(2);
                }
                else if (dayofweek.Equals("martes"))
                {
                    days.Add(3);
                }
                else if (dayofweek.Equals("miercoles"))
                {
                    days.Add(4);
                }
                else if (dayofweek.Equals("jueves"))
                {
                    days.Add(5);
                }
                else if (dayofweek.Equals("viernes"))
                {
                    days.Add(6);
                }
                else if (dayofweek.Equals("sabado"))
                {
                    days.Add(7);
                }
                else if (dayofweek.Equals("domingo"))
                {
                    days.Add(1);
                }
            }
            // The millisecond clock is cut to an int and made non-negative. The result is both the
            // PendingIntent request code and the stored IdsAlarmas value, so a later cancel can
            // rebuild the same PendingIntent.
            string idAlarma = System.Math.Abs((int)Java.Lang.JavaSystem.CurrentTimeMillis()).ToString();
            // The alarm is scheduled before the row is written, so the returned id reports only
            // the database save.
            crearNotificacion(dias, hora, int.Parse(idAlarma));
            notification = new Notificacion();
            notification.RepetirDias = repDias;
            notification.TipoNotificacion = tipoNotificacion;
            notification.Hora = hora;

            // Only one alarm id is stored, with no ";" separator, so the split in
            // editarNotificacion gives a single element.
            notification.IdsAlarmas = idAlarma;
            idNotificacion = acces.GuardarNotificaciones(notification);
            return idNotificacion;
        }

        /// <summary>
        /// Schedules one alarm for the next occurrence of hora, today or tomorrow. The receiver
        /// gets the type, both message texts, the day list, the time and the alarm id as extras.
        /// </summary>
        public void crearNotificacion(string day, string hora, int idAlarm)
        {
            AlarmManager alarm = (AlarmManager)GetSystemService(AlarmService);
            Intent intent = new Intent(this, typeof(AlarmReceiver));
            intent.PutExtra("Title", tipoNotificacion);
            intent.PutExtra("Body", "Recuerde registrar su entrada al centro de trabajo");
            intent.PutExtra("Body2", "Recuerde registrar su salida al centro de trabajo");
            // "Dia" carries dias as built by guardarNotificacion, for example "2;4;", or a single
            // number such as "3" when no day was chosen.
            intent.PutExtra("Dia", day);
            intent.PutExtra("Hora", hora);

            intent.PutExtra("IdAlarma", idAlarm.ToString());
            // The alarm id is the request code, which keeps PendingIntents of different reminders
            // apart. Android compares PendingIntents without extras, so the bare AlarmReceiver
            // intent in eliminarNotificacion matches this one when the request code is the same.
            // Android 12 and later require an explicit mutability flag.
            PendingIntent pendingIntent = PendingIntent.GetBroadcast(this, idAlarm, intent, PendingIntentFlags.Mutable);

            // The calendar starts at now and is moved to today's date at the chosen hour and
            // minute with seconds zeroed. Year, month and date are read back from the same
            // calendar, so the month's zero-based numbering carries through unchanged.
            Java.Util.Calendar calendar = Java.Util.Calendar.GetInstance(Java.Util.TimeZone.Default);
            calendar.Set(calendar.Get(Java.Util.CalendarField.Year),
                             calendar.Get(Java.Util.CalendarField.Month),
                             calendar.Get(Java.Util.CalendarField.Date),
                             int.Parse(hora.Split(":")[0]),
                             int.Parse(hora.Split(":")[1]),
                             0);
            // Check we aren't setting it in the past which would trigger it to fire instantly
            if (calendar.CompareTo(Java.Util.Calendar.GetInstance(Java.Util.TimeZone.Default)) <= 0)
            {
                // Example: at 18:30 with hora "08:00", today's 08:00 is already past, so the alarm
                // is moved to 08:00 tomorrow. A time equal to now also counts as past.
                calendar.Add(Java.Util.CalendarField.DayOfYear, 1);
            }
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                // SetAlarmClock sets an exact alarm that the system treats as a user-visible alarm
                // clock. The same PendingIntent is passed as the info's show intent and as the
                // operation.
                AlarmManager.AlarmClockInfo alarmClockInfo = new AlarmManager.AlarmClockInfo(calendar.TimeInMillis, pendingIntent);

                alarm.SetAlarmClock(alarmClockInfo, pendingIntent);
            }
            else
            {
                // Before Lollipop a plain RTC alarm is set for the same wall-clock time.
                alarm.Set(AlarmType.Rtc, calendar.TimeInMillis, pendingIntent);
            }
        }

        /// <summary>
        /// Cancels the alarm whose request code is idsAlarmas[0] and then deletes row id.
        /// idsAlarmas is only filled by editarNotificacion, so this must follow it. Returns the
        /// database result.
        /// </summary>
        public bool eliminarNotificacion(int id)
        {
            Intent myIntent = new Intent(ApplicationContext, typeof(AlarmReceiver));
            // The intent only needs the same target class as in crearNotificacion. Its extras take
            // no part in matching, and the request code picks out the right alarm.
            PendingIntent pendingIntent = PendingIntent.GetBroadcast(ApplicationContext, int.Parse(idsAlarmas[0]), myIntent, PendingIntentFlags.Mutable);
            AlarmManager alarmManager = (AlarmManager)GetSystemService(AlarmService);
            alarmManager.Cancel(pendingIntent);
            return acces.EliminarNotificacion(id);
        }

        /// <summary>
        /// Loads record id and puts it into the controls: the type buttons, the time picker and one
        /// Selected flag per stored day. It also keeps the alarm ids in idsAlarmas for a later
        /// cancel.
        /// </summary>
        public void editarNotificacion(int id)
        {
            Notificacion noti = acces.ObtenerNotificacion(id);
            // RepetirDias ends in ";", so "Lu;Mi;" splits to ["Lu", "Mi", ""]. The loop below
            // stops one short to skip that empty last item.
            string[] dias = noti.RepetirDias.Split(";");
            idsAlarmas = noti.IdsAlarmas.Split(";");
            // Any stored type without "ENTRADA" is shown as SALIDA.
            if (noti.TipoNotificacion.Contains("ENTRADA"))
            {
                tipoEntrada.Selected = true;
                tipoSalida.Selected = false;
                tipoEntrada.SetBackgroundResource(Resource.Drawable.rectangle_roundDays);
                tipoSalida.SetBackgroundResource(Resource.Drawable.rectangle_roundDaysClick);
                tipoEntrada.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(context, Resource.Color.completedList)));
                tipoSalida.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(context, Resource.Color.pendingList)));
            }
            else
            {
                tipoSalida.Selected = true;
                tipoEntrada.Selected = false;
                tipoEntrada.SetBackgroundResource(Resource.Drawable.rectangle_roundDaysTrans);
                tipoSalida.SetBackgroundResource(Resource.Drawable.rectangle_roundDaysClickTrans);
                tipoSalida.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(context, Resource.Color.completedList)));
                tipoEntrada.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(context, Resource.Color.pendingList)));
            }
            // The stored time is "HH:mm". Setting the picker from it means an unchanged edit saves
            // the same time. horaDelete is rebuilt from the picker without zero padding, so
            // "07:05" becomes "7:5".
            if (Build.VERSION.SdkInt > BuildVersionCodes.M)
            {
                time.Hour = int.Parse(noti.Hora.Split(":")[0]);
                time.Minute = int.Parse(noti.Hora.Split(":")[1]);
                horaDelete = time.Hour + ":" + time.Minute;
            }
            else
            {
                int hora, min;
                hora = int.Parse(noti.Hora.Split(":")[0]);
                min = int.Parse(noti.Hora.Split(":")[1]);
                time.CurrentHour = Java.Lang.Integer.ValueOf(hora);
                time.CurrentMinute = Java.Lang.Integer.ValueOf(min);
                horaDelete = time.CurrentHour + ":" + time.CurrentMinute;
            }
            // Each known two-letter code selects its button and gives it the clicked drawable. An
            // unknown code selects nothing. Buttons are never deselected here because the screen
            // starts with none selected.
            for (int i = 0; i < dias.Length - 1; i++)
            {
                if (dias[i].Equals("Lu"))
                {
                    btnLunes.Selected = true;
                    btnLunes.SetBackgroundResource(Resource.Drawable.rectangle_roundClick);
                }
                else if (dias[i].Equals("Ma"))
                {
                    btnMartes.Selected = true;
                    btnMartes.SetBackgroundResource(Resource.Drawable.rectangle_roundClick);
                }
                else if (dias[i].Equals("Mi"))
                {
                    btnMiercoles.Selected = true;
                    btnMiercoles.SetBackgroundResource(Resource.Drawable.rectangle_roundClick);
                }
                else if (dias[i].Equals("Ju"))
                {
                    btnJueves.Selected = true;
                    btnJueves.SetBackgroundResource(Resource.Drawable.rectangle_roundClick);
                }
                else if (dias[i].Equals("Vi"))
                {
                    btnViernes.Selected = true;
                    btnViernes.SetBackgroundResource(Resource.Drawable.rectangle_roundClick);
                }
                else if (dias[i].Equals("Sa"))
                {
                    btnSabado.Selected = true;
                    btnSabado.SetBackgroundResource(Resource.Drawable.rectangle_roundClick);
                }
                else if (dias[i].Equals("Do"))
                {
                    btnDomingo.Selected = true;
                    btnDomingo.SetBackgroundResource(Resource.Drawable.rectangle_roundClick);
                }
            }
        }       
    }
}
