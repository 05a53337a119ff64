/*
 * Shows a technician's agenda for a chosen day, week or month as a tappable list inside a
 * fragment, and fetches the entries from a web service each time the filter changes. OnCreateView
 * wires the views and handlers, and OnResume then runs calcularFechas, which turns the current
 * filtroTipo into a from/to date pair and calls obtenerListado. The filter buttons, the date
 * picker (through the date label's TextChanged) and pull-to-refresh all end in that same call.
 * obtenerListado restyles the buttons from filtroTipo, rebuilds listAgenda and binds it to the
 * list, and a tap opens a detail screen for the tapped entry, so filtroTipo must be set before
 * each load.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Xamarin.Essentials;
using MiviLix.Droid.ServiciosSqLite;
using System.Data;
using MiviLix.Droid.Modelo;
using AndroidX.Fragment.App;
using Android.Text;
using AndroidX.SwipeRefreshLayout.Widget;

namespace MiviLix.Droid
{
    [Activity(Label = "", Icon = "@drawable/Icon", Theme = "@style/MainTheme", MainLauncher = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ListadoAgendaActivity : AndroidX.Fragment.App.Fragment
    {

        /// <summary>
        /// Web service client used here only to send error reports from obtenerListado's catch
        /// blocks.
        /// </summary>
        private AccesoDatos.AccesoDatos ws = new AccesoDatos.AccesoDatos();
        /// <summary>
        /// Web service client whose agenda call returns the entries as a DataSet.
        /// </summary>
        private AccesoDatosTecnico.sAPPTecnico wsTecnico = new AccesoDatosTecnico.sAPPTecnico();
        private string versionApp = null;
        /// <summary>
        /// Local SQLite access. obtenerListado reads the first stored user's id from it and sends
        /// that id with error reports.
        /// </summary>
        AccesoDatosSqLite acces = new AccesoDatosSqLite();
        public ListView listadoAgenda;
        SwipeRefreshLayout swipeContainer;
        List<string> items = new List<string>();
        TextView txtInfoList;
        TextView _dateDisplay;
        /// <summary>
        /// Monday and Sunday of the current week. Only buttonFiltrar_OnClick fills them, and it
        /// does so before filtroTipo can become Semana. calcularFechas and the refresh handler
        /// reuse the stored pair rather than recomputing it.
        /// </summary>
        DateTime wkStDt = DateTime.MinValue;
        DateTime wkEndDt = DateTime.MinValue;
        Button selectedFecha, btnHoy, btnSemana, btnMes;
        LinearLayout linearSelectFecha, linearHoy, linearSemana, linearMes;
        /// <summary>
        /// filtroTipo holds Hoy, Semana, Mes, or an empty string after a date is picked. It decides
        /// both the date range to load and which button is highlighted. Starting at Hoy makes the
        /// first OnResume load today's entries.
        /// </summary>
        string fechaActual, filtroTipo = "Hoy";
        Context context;
        /// <summary>
        /// Screen width in density-independent units, used only to shrink the date label on narrow
        /// screens.
        /// </summary>
        double width;
        /// <summary>
        /// Entries currently bound to the list. Item taps index into it by position, so it is
        /// replaced at the same moment as the adapter.
        /// </summary>
        List<MiviLix.Droid.Modelo.Agenda> listAgenda = new List<MiviLix.Droid.Modelo.Agenda>();


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {

            // Initialises Xamarin.Essentials with the hosting activity, which the DeviceDisplay
            // read further down relies on.
            Xamarin.Essentials.Platform.Init(this.Activity, savedInstanceState);

            Context context = this.Activity.ApplicationContext;
            // The version name is kept in versionApp and sent with every error report from
            // obtenerListado.
            PackageInfo pInfo = context.PackageManager.GetPackageInfo(context.PackageName, 0);
            versionApp = pInfo.VersionName;

            if (this.Activity.ActionBar != null)
            {
                this.Activity.ActionBar.Hide();
            }

            var view = inflater.Inflate(Resource.Layout.ListadoAgendaLayout, null);

            listadoAgenda = view.FindViewById<ListView>(Resource.Id.listView_agenda);
            // A tap looks up the listAgenda entry at the tapped position and opens its detail
            // screen.
            listadoAgenda.ItemClick += listadoAgenda_ItemClick;
            swipeContainer = view.FindViewById<SwipeRefreshLayout>(Resource.Id.swipeContainer);
            swipeContainer.SetColorSchemeResources(Resource.Color.grisOscuro, Resource.Color.grisClaro, Resource.Color.negroDark);
            // Pull-to-refresh reloads whatever range the current filtroTipo selects.
            swipeContainer.Refresh += RefreshLayout_Refresh;
            txtInfoList = view.FindViewById<TextView>(Resource.Id.textView_info_list);


            _dateDisplay = view.FindViewById<TextView>(Resource.Id.txtFechaAgenda);
            selectedFecha = view.FindViewById<Button>(Resource.Id.btnSelectFecha);
            selectedFecha.Click += DataSelect_OnClick;
            linearSelectFecha = view.FindViewById<LinearLayout>(Resource.Id.linearSelectFecha);

            btnHoy = view.FindViewById<Button>(Resource.Id.btnHoy);
            // All three filter buttons share this one handler, which tells them apart by the
            // sender.
            btnHoy.Click += buttonFiltrar_OnClick;
            linearHoy = view.FindViewById<LinearLayout>(Resource.Id.linearHoy);
            btnSemana = view.FindViewById<Button>(Resource.Id.btnSemana);
            btnSemana.Click += buttonFiltrar_OnClick;
            linearSemana = view.FindViewById<LinearLayout>(Resource.Id.linearSemana);
            btnMes = view.FindViewById<Button>(Resource.Id.btnMes);
            btnMes.Click += buttonFiltrar_OnClick;
            linearMes = view.FindViewById<LinearLayout>(Resource.Id.linearMes);

            // set a default date (today when screen opens)
            _dateDisplay.Text = DateTime.Today.ToLongDateString();
            // The handler is subscribed after the default text is set, so creating the view does
            // not start a load; the first load comes from OnResume. From here on, every change to
            // the label reloads that single day, including a change made by the date picker.
            _dateDisplay.TextChanged += _dateDisplay_TextChanged;

            
            // Pull-to-refresh is allowed only while the list is scrolled fully to the top: the
            // first row is visible and its top edge is at zero. A downward swipe mid-list
            // therefore scrolls the list instead of refreshing it. With no rows, the flag keeps
            // its previous value.
            listadoAgenda.ScrollStateChanged += (o, e) =>
            {
                if (listadoAgenda.GetChildAt(0) != null)
                {
                    swipeContainer.Enabled = listadoAgenda.FirstVisiblePosition == 0;
                    swipeContainer.Enabled &= listadoAgenda.GetChildAt(0).Top == 0;
                }
            };

            var mainDisplayInfo = Xamarin.Essentials.DeviceDisplay.MainDisplayInfo;
            // Dividing pixels by density gives the width in density-independent units. For
            // example, 1080 px at density 3 gives 360, which is at most 380, so the date label
            // drops to 15.
            width = mainDisplayInfo.Width / mainDisplayInfo.Density; //obtenemos el ancho de pantalla
            if (width <= 380)
                _dateDisplay.TextSize = 15f;

            fechaActual = DateTime.Now.ToString("dd-MM-yyyy");
            Auxiliar.diaSeleccionado = DateTime.Now;
            HasOptionsMenu = true;



            return view;


        }

        public static ListadoAgendaActivity NewInstance()
        {
            // Creates the fragment with an empty arguments bundle.
            return new ListadoAgendaActivity { Arguments = new Bundle() };
        }
        /// <summary>
        /// Callers do not await this method, so each trigger starts its own load with its own
        /// progress dialog. fecha and fechaH are dd-MM-yyyy strings that go straight to the service
        /// as the from and to bounds.
        /// </summary>
        public async void obtenerListado(string fecha, string fechaH, string tipoFiltro)
        {
            // Restyles the buttons from filtroTipo. This is why every caller sets filtroTipo
            // before calling this method.
            reestablecerBotones();
            AlertDialog.Builder alert = new AlertDialog.Builder(this.Activity);
            // Stays -1 when the device is offline or when a failure happens before the user
            // lookup. Error reports parse this value as the user id.
            string userId = "-1";
            Android.App.ProgressDialog progress = new Android.App.ProgressDialog(this.Activity);
            // Modal spinner shown for the whole load. The success, offline and both error paths
            // each dismiss it.
            progress = ProgressDialog.Show(this.Activity, "Espere por favor...", "Cargando...", true);

            try
            {
                // Fixed company identifier sent with every agenda request.
                string empresa = "Selnebex200";
                string tecnico = "";
                if (Connectivity.IsConnected(this.Activity))
                {
                    // Takes the id of the first locally stored user, and the technician identifier
                    // from the shared Auxiliar state.
                    userId = acces.ObtenerUsuario()[0].UsuarioId.ToString();
                    tecnico = Auxiliar.nifUsuario;
                    items.Clear();

                    // The adapter is detached before the request, so the old entries disappear
                    // while the new ones load.
                    listadoAgenda.Adapter = null;

                    // The blocking web call runs on a thread-pool thread. The await resumes on the
                    // UI thread, so the code below can touch the views directly.
                    DataSet ds = await Task.Factory.StartNew(() => wsTecnico.agendaComercialListado(tecnico, fecha, fechaH, "", empresa));

                    // Only the first table is read. Each of its rows becomes one Agenda with six
                    // text fields, in row order.
                    if (ds.Tables[0].Rows.Count > 0)
                    {

                        txtInfoList.Visibility = Android.Views.ViewStates.Invisible;
                        txtInfoList.SetPadding(0, 0, 0, 0);
                        // A new list is built rather than clearing the old one, so the new adapter
                        // and later item-click lookups share the same instance.
                        listAgenda = new List<MiviLix.Droid.Modelo.Agenda>();

                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            MiviLix.Droid.Modelo.Agenda ag = new MiviLix.Droid.Modelo.Agenda();

                            ag.CodAgendaComercial = ds.Tables[0].Rows[i]["codagendacomercial"].ToString();
                            ag.Concepto = ds.Tables[0].Rows[i]["concepto"].ToString();
                            ag.Fecha = ds.Tables[0].Rows[i]["fecha"].ToString();
                            ag.HoraInicio = ds.Tables[0].Rows[i]["horainicio"].ToString();
                            ag.TipoEntidad = ds.Tables[0].Rows[i]["tipoEntidad"].ToString();
                            ag.Empresa = ds.Tables[0].Rows[i]["Empresa"].ToString();

                            listAgenda.Add(ag);
                        }
                        listadoAgenda.Adapter = new AdapterListViewAgenda(Activity, listAgenda);


                    }
                    else
                    {
                        // With no rows, only the info text is shown; the adapter stays null from
                        // the reset above.
                        txtInfoList.Visibility = Android.Views.ViewStates.Visible;
                        txtInfoList.Text = "No existen registros para el día seleccionado";

                    }
                    progress.Dismiss();

                }
                else
                {
                    // Offline: no request is made, and a cancelable alert replaces the list
                    // update.
                    progress.Dismiss();
                    alert.SetTitle("Información");
                    alert.SetMessage("No tiene conexión a Internet.");
                    alert.Create();
                    alert.SetCancelable(true);

                    alert.Create().Show();
                }
            }
            catch (System.Net.WebException web)
            {

                progress.Dismiss();

                // StackFrame(1) names the frame above this one (after the await, the one that
                // resumed this method). The report carries the class name and that name, together
                // with the app version read in OnCreateView.
                try
                {
                    // The error report also goes through the web service. If that call fails, the
                    // empty catch swallows the exception so the user still sees the alert below.
                    ws.Error_NuevoApp(web.Message.ToString(), web.Source.ToString(), web.StackTrace.ToString(), this.Class.SimpleName + ":" + (new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name), int.Parse(userId), versionApp);
                }
                catch (Exception)
                {
                }
                alert.SetTitle("Información");
                alert.SetMessage("Se ha producido un error. Inténtelo de nuevo más tarde.");
                alert.SetCancelable(true);
                alert.Show();



            }
            catch (Exception ex)
            {

                // Same handling for any other failure. This includes a DataSet with no table or
                // with a missing column, since both indexers throw.
                progress.Dismiss();

                try
                {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(), this.Class.SimpleName + ":" + (new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name), int.Parse(userId), versionApp);
                }
                catch (Exception)
                {
                }
                alert.SetTitle("Información");
                alert.SetMessage("Se ha producido un error. Inténtelo de nuevo más tarde.");
                alert.SetCancelable(true);
                alert.Show();

            }
        }
        public override void OnResume()
        {
            base.OnResume();
            // Reloads on every resume, including the first display right after OnCreateView, using
            // whatever filter is current.
            calcularFechas();
        }

        public void listadoAgenda_ItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {

            // The position maps directly into listAgenda because the adapter was built from that
            // same list. The code is trimmed before it is passed on as the codAgenda extra.
            string codAgenda = listAgenda[e.Position].CodAgendaComercial.Trim();
            var intentDetalle = new Intent(this.Activity, typeof(DetalleListadoAgendaA));
            intentDetalle.PutExtra("codAgenda", codAgenda);
            StartActivity(intentDetalle);


        }

        private void _dateDisplay_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The label holds a long date string, so parsing it back relies on the current culture
            // reading its own long date format. Both bounds are the same day.
            obtenerListado(DateTime.Parse(_dateDisplay.Text).ToString("dd-MM-yyyy"), DateTime.Parse(_dateDisplay.Text).ToString("dd-MM-yyyy"), "");
        }

        void DataSelect_OnClick(object sender, EventArgs eventArgs)
        {

            // Clearing filtroTipo makes the reload and the button styling treat this as a single
            // picked day. The load itself starts through TextChanged when the picker callback
            // writes the label.
            filtroTipo = "";
            DatePickerFragment frag = DatePickerFragment.NewInstance(delegate (DateTime time)
            {
                _dateDisplay.Text = time.ToLongDateString();


            });

            frag.Show(FragmentManager, DatePickerFragment.TAG);
        }

        void buttonFiltrar_OnClick(object sender, EventArgs eventArgs)
        {
            DateTime hoy = DateTime.Now;

            // DayOfWeek numbers Sunday as 0, so Sunday gets its own branch and counts as the last
            // day of the week. Start is six days back, which is Monday, and end is today.
            if (hoy.DayOfWeek == DayOfWeek.Sunday)
            {
                wkStDt = hoy.AddDays(-6 - (Convert.ToDouble(hoy.DayOfWeek)));
                wkEndDt = hoy.AddDays(0 - (Convert.ToDouble(hoy.DayOfWeek)));

            }
            else
            {
                // On other days, Monday is 1 - n days away and Sunday is 7 - n days away. For
                // example, Wednesday (3) gives -2 and +4, so Monday to Sunday around it. Times of
                // day are kept, but only the date part is formatted.
                wkStDt = hoy.AddDays(1 - (Convert.ToDouble(hoy.DayOfWeek)));
                wkEndDt = hoy.AddDays(7 - (Convert.ToDouble(hoy.DayOfWeek)));
            }

            // The sender's string form is matched against the three names in order. A sender that
            // matches none of them only recalculates the week.
            if (sender.ToString().Contains("Hoy"))
            {
                filtroTipo = "Hoy";
                obtenerListado(DateTime.Today.ToString("dd-MM-yyyy"), DateTime.Today.ToString("dd-MM-yyyy"), filtroTipo);
            }
            else if (sender.ToString().Contains("Semana"))
            {
                filtroTipo = "Semana";
                obtenerListado(wkStDt.ToString("dd-MM-yyyy"), wkEndDt.ToString("dd-MM-yyyy"), "Semana");

            }
            else if (sender.ToString().Contains("Mes"))
            {
                filtroTipo = "Mes";
                // Month bounds: the first day, then one month later minus one day. For a 30-day
                // month, the 1st of the next month minus one day is the 30th, and February ends on
                // the 28th or 29th.
                DateTime primerDiaMes = new DateTime(DateTime.Today.Date.Year, DateTime.Today.Month, 1);
                DateTime ultimoDiaMes = primerDiaMes.AddMonths(1).AddDays(-1);

                obtenerListado(primerDiaMes.ToString("dd-MM-yyyy"), ultimoDiaMes.ToString("dd-MM-yyyy"), "Mes");
            }
        }
        /// <summary>
        /// Turns the stored filter into a date range and loads it. The week reuses wkStDt and
        /// wkEndDt from the last Semana click instead of recomputing them from today.
        /// </summary>
        public void calcularFechas()
        {
            if (filtroTipo == "Hoy")
            {
                filtroTipo = "Hoy";
                obtenerListado(DateTime.Today.ToString("dd-MM-yyyy"), DateTime.Today.ToString("dd-MM-yyyy"), filtroTipo);
            }
            else if (filtroTipo == "Semana")
            {
                filtroTipo = "Semana";
                obtenerListado(wkStDt.ToString("dd-MM-yyyy"), wkEndDt.ToString("dd-MM-yyyy"), "Semana");

            }
            else if (filtroTipo == "Mes")
            {
                filtroTipo = "Mes";

                DateTime primerDiaMes = new DateTime(DateTime.Today.Date.Year, DateTime.Today.Month, 1);
                DateTime ultimoDiaMes = primerDiaMes.AddMonths(1).AddDays(-1);

                obtenerListado(primerDiaMes.ToString("dd-MM-yyyy"), ultimoDiaMes.ToString("dd-MM-yyyy"), "Mes");
            }
            else
            {
                // Empty filter: reload the day currently shown in the label.
                obtenerListado(DateTime.Parse(_dateDisplay.Text).ToString("dd-MM-yyyy"), DateTime.Parse(_dateDisplay.Text).ToString("dd-MM-yyyy"), filtroTipo);

            }
        }

        private void RefreshLayout_Refresh(object sender, EventArgs e)
        {
            // The worker only sleeps for one second and then clears Refreshing again. The list
            // itself is reloaded below; only its web call runs off the UI thread.
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += Work_DoWork;
            worker.RunWorkerCompleted += Work_RunWorkerCompleted;
            worker.RunWorkerAsync();
            // Refreshing is also cleared at once here, and the worker's completion handler clears
            // it again a second later.
            swipeContainer.Refreshing = false;

            // Same dispatch as calcularFechas, but matched with Contains instead of equality. Both
            // behave alike for the four values filtroTipo is given in this class.
            if (filtroTipo.Contains("Hoy"))
            {
                filtroTipo = "Hoy";
                obtenerListado(DateTime.Today.ToString("dd-MM-yyyy"), DateTime.Today.ToString("dd-MM-yyyy"), filtroTipo);
            }
            else if (filtroTipo.Contains("Semana"))
            {
                filtroTipo = "Semana";
                obtenerListado(wkStDt.ToString("dd-MM-yyyy"), wkEndDt.ToString("dd-MM-yyyy"), filtroTipo);

            }
            else if (filtroTipo.Contains("Mes"))
            {
                filtroTipo = "Mes";
                DateTime primerDiaMes = new DateTime(DateTime.Today.Date.Year, DateTime.Today.Month, 1);
                DateTime ultimoDiaMes = primerDiaMes.AddMonths(1).AddDays(-1);

                obtenerListado(primerDiaMes.ToString("dd-MM-yyyy"), ultimoDiaMes.ToString("dd-MM-yyyy"), "Mes");
            }
            else
            {
                obtenerListado(DateTime.Parse(_dateDisplay.Text).ToString("dd-MM-yyyy"), DateTime.Parse(_dateDisplay.Text).ToString("dd-MM-yyyy"), filtroTipo);

            }
        }

        /// <summary>
        /// Puts the rounded background on all four containers and buttons, then highlights the
        /// button for filtroTipo with a dark fill and white text. The other three get a white fill
        /// with dark text. On KitKat and older none of this runs, so the layout's styling stays.
        /// </summary>
        private void reestablecerBotones()
        {
            if (Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
            {
                linearHoy.SetBackgroundResource(Resource.Drawable.fondo_redondeado);
                linearHoy.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));

                linearSemana.SetBackgroundResource(Resource.Drawable.fondo_redondeado);
                linearSemana.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));

                linearMes.SetBackgroundResource(Resource.Drawable.fondo_redondeado);
                linearMes.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));

                linearSelectFecha.SetBackgroundResource(Resource.Drawable.fondo_redondeado);
                linearSelectFecha.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));


                // The drawable is reapplied to each button before the tint below, because the tint
                // colours whatever background is set.
                btnHoy.SetBackgroundResource(Resource.Drawable.fondo_redondeado);
                btnSemana.SetBackgroundResource(Resource.Drawable.fondo_redondeado);
                btnMes.SetBackgroundResource(Resource.Drawable.fondo_redondeado);
                selectedFecha.SetBackgroundResource(Resource.Drawable.fondo_redondeado);

            }
            if (filtroTipo.Contains("Hoy"))
            {
                if (Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
                {
                    btnHoy.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                    btnHoy.SetTextColor(new Android.Graphics.Color(Android.Graphics.Color.ParseColor("#FFFFFF")));

                    btnSemana.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#FFFFFF"));
                    btnSemana.SetTextColor(new Android.Graphics.Color(Android.Graphics.Color.ParseColor("#23698C")));

                    btnMes.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#FFFFFF"));
                    btnMes.SetTextColor(new Android.Graphics.Color(Android.Graphics.Color.ParseColor("#23698C")));

                    selectedFecha.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#FFFFFF"));
                    selectedFecha.SetTextColor(new Android.Graphics.Color(Android.Graphics.Color.ParseColor("#23698C")));

                }
            }
            else if (filtroTipo.Contains("Semana"))
            {
                if (Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
                {
                    btnSemana.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                    btnSemana.SetTextColor(new Android.Graphics.Color(Android.Graphics.Color.ParseColor("#FFFFFF")));

                    btnHoy.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#FFFFFF"));
                    btnHoy.SetTextColor(new Android.Graphics.Color(Android.Graphics.Color.ParseColor("#23698C")));

                    btnMes.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#FFFFFF"));
                    btnMes.SetTextColor(new Android.Graphics.Color(Android.Graphics.Color.ParseColor("#23698C")));

                    selectedFecha.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#FFFFFF"));
                    selectedFecha.SetTextColor(new Android.Graphics.Color(Android.Graphics.Color.ParseColor("#23698C")));

                }
            }
            else if (filtroTipo.Contains("Mes"))
            {
                if (Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
                {
                    btnMes.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                    btnMes.SetTextColor(new Android.Graphics.Color(Android.Graphics.Color.ParseColor("#FFFFFF")));

                    btnSemana.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#FFFFFF"));
                    btnSemana.SetTextColor(new Android.Graphics.Color(Android.Graphics.Color.ParseColor("#23698C")));

                    btnHoy.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#FFFFFF"));
                    btnHoy.SetTextColor(new Android.Graphics.Color(Android.Graphics.Color.ParseColor("#23698C")));

                    selectedFecha.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#FFFFFF"));
                    selectedFecha.SetTextColor(new Android.Graphics.Color(Android.Graphics.Color.ParseColor("#23698C")));

                }
            }
            else 
            {
                // Any other value, in practice the empty string set by the date picker, highlights
                // the date-picker button.
                if (Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
                {
                    selectedFecha.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                    selectedFecha.SetTextColor(new Android.Graphics.Color(Android.Graphics.Color.ParseColor("#FFFFFF")));

                    btnMes.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#FFFFFF"));
                    btnMes.SetTextColor(new Android.Graphics.Color(Android.Graphics.Color.ParseColor("#23698C")));

                    btnSemana.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#FFFFFF"));
                    btnSemana.SetTextColor(new Android.Graphics.Color(Android.Graphics.Color.ParseColor("#23698C")));

                    btnHoy.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#FFFFFF"));
                    btnHoy.SetTextColor(new Android.Graphics.Color(Android.Graphics.Color.ParseColor("#23698C")));

                }
            }
            
        }

        /// <summary>
        /// Runs after the worker's one-second sleep and clears the refresh spinner.
        /// </summary>
        private void Work_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            swipeContainer.Refreshing = false;
        }

        private void Work_DoWork(object sender, DoWorkEventArgs e)
        {
            // Blocks only the worker's own thread, not the UI.
            Thread.Sleep(1000);
        }
    }
}
