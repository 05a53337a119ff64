/*
 * Shows a list of agenda entries fetched from a web service for a chosen date range: today, the
 * current Monday-to-Sunday week, the current month, or a single day picked in a date dialog. The
 * three filter buttons, the date picker, pull-to-refresh and OnResume all end in obtenerListado,
 * which receives start and end dates as strings. The field filtroTipo is the shared state: it
 * decides which range a resume or refresh reloads, and which button reestablecerBotones
 * highlights. The date picker does not load directly; it writes into _dateDisplay, and that view's
 * TextChanged handler starts the load. Tapping a row opens DetalleListadoParte with that row's
 * agenda code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Net.Security;
using System.Threading;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Security.Cryptography.X509Certificates;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Runtime;
using Android.Util;
using AndroidX.Fragment.App;
using MiviLix.Droid.AccesoDatos;
using MiviLix.Droid.AccesoDatosTecnico;
using MiviLix.Droid.ServiciosSqLite;
using MiviLix.Droid.Modelo;
using System.Diagnostics;
using AndroidX.SwipeRefreshLayout.Widget;
using Xamarin.Essentials;
using Android.Text;

namespace MiviLix.Droid
{
    [Activity(Label = "", Icon = "@drawable/Icon", Theme = "@style/MainTheme", MainLauncher = false,
              ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ListadoParteActivity : Fragment
    {
        AccesoDatos.AccesoDatos ws = new AccesoDatos.AccesoDatos();
        /// <summary>
        /// Web service client that returns the agenda listing as a DataSet in obtenerListado.
        /// </summary>
        AccesoDatosTecnico.sAPPTecnico wsTecnico = new AccesoDatosTecnico.sAPPTecnico();
        /// <summary>
        /// Local SQLite access, read only to obtain the current user id for the request and for
        /// error reports.
        /// </summary>
        AccesoDatosSqLite acces = new AccesoDatosSqLite();

        /// <summary>
        /// Version name of the installed package, set in OnCreateView and sent with every error
        /// report.
        /// </summary>
        string versionApp;
        ListView listadoParte;
        SwipeRefreshLayout swipeContainer;
        TextView txtInfoList;
        Android.Widget.TextView _dateDisplay;
        Android.Widget.Button selectedFecha;
        Android.Widget.Button btnHoy;
        Android.Widget.Button btnSemana;
        Android.Widget.Button btnMes;
        Android.Widget.LinearLayout linearSelectFecha;
        Android.Widget.LinearLayout linearHoy;
        Android.Widget.LinearLayout linearSemana;
        Android.Widget.LinearLayout linearMes;
        List<string> items = new List<string>();
        /// <summary>
        /// Monday and Sunday of the week as of the last filter button click. They stay at
        /// DateTime.MinValue until a button is clicked, and are reused unchanged by calcularFechas
        /// and the refresh handler.
        /// </summary>
        DateTime wkStDt = DateTime.MinValue;
        DateTime wkEndDt = DateTime.MinValue;
        string fechaActual;
        /// <summary>
        /// One of "Hoy", "Semana" or "Mes", or "" after the date picker is opened. It starts as
        /// "Hoy", so the OnResume that follows the first OnCreateView loads today.
        /// </summary>
        string filtroTipo = "Hoy";

        Context context;
        /// <summary>
        /// Rows behind the current adapter, in the same order, so a click position indexes straight
        /// into it. It stays null until the first non-empty result.
        /// </summary>
        List<Parte> listParte;

        public override View OnCreateView(LayoutInflater inflater,
                  ViewGroup container, Bundle savedInstanceState)
        {
            // Installs a process-wide ServicePointManager callback that accepts a server
            // certificate only when no SSL policy errors are reported. The same callback is set
            // again before each web call and in both catch blocks of obtenerListado.
            ServicePointManager.ServerCertificateValidationCallback = (
                                        sender, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == SslPolicyErrors.None; };

            // Xamarin.Essentials is initialised with the host activity before DeviceDisplay is
            // read further down.
            Xamarin.Essentials.Platform.Init(Activity, savedInstanceState);
            versionApp = Activity.ApplicationContext.PackageManager.GetPackageInfo(Activity.ApplicationContext.PackageName, 0).VersionName;

            if (Activity.ActionBar != null)
            {
                Activity.ActionBar.Hide();
            }
            // The layout is inflated with no parent, so its root layout parameters are not taken
            // from the container.
            View view = inflater.Inflate(Resource.Layout.Listado_Parte, null);

            listadoParte = view.FindViewById<ListView>(Resource.Id.listadoParte);

            listadoParte.ItemClick += listadoParte_ItemClick;
            swipeContainer = view.FindViewById<SwipeRefreshLayout>(Resource.Id.refresherCall);
            swipeContainer.SetColorSchemeResources(Resource.Color.colorCarga, Resource.Color.colorSec, Resource.Color.colorPrimary);
            swipeContainer.Refresh += RefreshLayout_Refresh;
            txtInfoList = view.FindViewById<TextView>(Resource.Id.txtInfoList);

            _dateDisplay = view.FindViewById<Android.Widget.TextView>(Resource.Id.editFecha);
            selectedFecha = view.FindViewById<Android.Widget.Button>(Resource.Id.selectFecha);
            selectedFecha.Click += DataSelect_OnClick;
            linearSelectFecha = view.FindViewById<Android.Widget.LinearLayout>(Resource.Id.linearSelectFecha);

            btnHoy = view.FindViewById<Android.Widget.Button>(Resource.Id.btnHoy);
            btnHoy.Click += buttonFiltrar_OnClick;
            linearHoy = view.FindViewById<Android.Widget.LinearLayout>(Resource.Id.linearHoy);
            btnSemana = view.FindViewById<Android.Widget.Button>(Resource.Id.btnSemana);
            btnSemana.Click += buttonFiltrar_OnClick;
            linearSemana = view.FindViewById<Android.Widget.LinearLayout>(Resource.Id.linearSemana);
            btnMes = view.FindViewById<Android.Widget.Button>(Resource.Id.btnMes);
            btnMes.Click += buttonFiltrar_OnClick;
            linearMes = view.FindViewById<Android.Widget.LinearLayout>(Resource.Id.linearMes);

            // The text is set before the TextChanged handler is attached on the next line, so
            // filling in today's date does not start a load while the view is still being built.
            _dateDisplay.Text = DateTime.Today.ToLongDateString();
            _dateDisplay.TextChanged += _dateDisplay_TextChanged;

            // Pull-to-refresh is enabled only while the first row is the first visible child and
            // sits at the top, so scrolling back up inside the list does not trigger a refresh.
            listadoParte.ScrollStateChanged += (o, e) =>
            {
                if (listadoParte.GetChildAt(0) != null)
                {
                    swipeContainer.Enabled = listadoParte.FirstVisiblePosition == 0;
                    swipeContainer.Enabled &= listadoParte.GetChildAt(0).Top == 0;
                }
            };

            var display = DeviceDisplay.MainDisplayInfo;

            // Converts pixels to density-independent units. For example, 1080 px at density 3 is
            // 360, which is at most 380, so the date text shrinks to 15.
            var width = display.Width / display.Density;

            if (width <= 380)
            {
                _dateDisplay.TextSize = 15;
            }

            fechaActual = DateTime.Now.ToString("dd-MM-yyyy");
            Auxiliar.diaSeleccionado = DateTime.Now;

            // Lets this fragment add items to the host's options menu.
            HasOptionsMenu = true;
            return view;
        }
        /// <summary>
        /// Creates the fragment with an empty arguments Bundle.
        /// </summary>
        public static ListadoParteActivity NewInstance()
        {
            return new ListadoParteActivity { Arguments = new Bundle() };
        }

        /// <summary>
        /// Loads the appointments from fecha to fechaH from the web service and rebinds the list.
        /// Only the web call runs off the UI thread, and tipoFiltro is not read here.
        /// </summary>
        public async void obtenerListado(string fecha, string fechaH, string tipoFiltro)
        {
            // Restyles the buttons first, so the highlight matches filtroTipo even when the load
            // later fails or there is no connection.
            reestablecerBotones();

            AlertDialog.Builder ErrorDialog = new AlertDialog.Builder(Activity);
            // Stays "-1" if anything throws before the user is read, and is parsed into the error
            // report in that form.
            string codUsuario = "-1";
            string gestor = "Hispalis200";
            string nif = "";

            ProgressDialog progress = new ProgressDialog(Activity);
            progress = ProgressDialog.Show(Activity, "Espere por favor...", "Cargando...", true);
            try
            {
                if (Connectivity.IsConnected(Activity))
                {
                    codUsuario = acces.ObtenerUsuario()[0].UsuarioId.ToString();
                    nif = Auxiliar.nifUsuario;

                    items.Clear();
                    // Clears the adapter before the await, so rows from the previous range do not
                    // stay on screen while the new range loads.
                    listadoParte.Adapter = null;

                    ServicePointManager.ServerCertificateValidationCallback =
                    (sender, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == SslPolicyErrors.None; };

                    DataSet ds = await Task.Factory.StartNew(() => wsTecnico.agendaComercialListado(nif, fecha, fechaH, "", gestor));

                    // Only the first table of the DataSet is read.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        txtInfoList.Visibility = Android.Views.ViewStates.Invisible;
                        txtInfoList.SetPadding(0, 0, 0, 0);

                        listParte = new List<Parte>();

                        // Each row maps to a Parte by column name. A column missing from the table
                        // throws and ends in the general catch. A DBNull value becomes an empty
                        // string through ToString.
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            Parte pt = new Parte();

                            pt.CodAgendaComercial = ds.Tables[0].Rows[i]["codagendacomercial"].ToString();
                            pt.Concepto = ds.Tables[0].Rows[i]["concepto"].ToString();
                            pt.Fecha = ds.Tables[0].Rows[i]["fecha"].ToString();
                            pt.HoraInicio = ds.Tables[0].Rows[i]["horainicio"].ToString();
                            pt.HoraFin = ds.Tables[0].Rows[i]["horafin"].ToString();
                            pt.TipoEntidad = ds.Tables[0].Rows[i]["tipoEntidad"].ToString();
                            pt.Empresa = ds.Tables[0].Rows[i]["Empresa"].ToString();

                            listParte.Add(pt);
                        }
                        // A new adapter is built over listParte, which keeps click positions
                        // aligned with the list.
                        listadoParte.Adapter = new AdapterListViewParte(Activity, listParte);
                    }
                    else
                    {
                        // With no rows, listParte keeps its previous contents, but the adapter was
                        // cleared above, so no row can be clicked.
                        txtInfoList.Visibility = Android.Views.ViewStates.Visible;
                        txtInfoList.Text = "No existen registros para el día seleccionado";
                    }

                    // The progress dialog is dismissed on every path: here, in the offline branch
                    // and in each catch.
                    progress.Dismiss();
                }
                else
                {
                    progress.Dismiss();
                    ErrorDialog.SetTitle("Información");
                    ErrorDialog.SetMessage("No tiene conexión a Internet.");
                    ErrorDialog.Create();
                    ErrorDialog.SetCancelable(true);
                    ErrorDialog.Create().Show();
                }
            }
            catch (WebException wex)
            {
                progress.Dismiss();
                ErrorDialog.SetTitle("Información");
                ErrorDialog.SetMessage("Se ha producido un error. Inténtelo de nuevo más tarde.");
                ErrorDialog.Create().Show();
                ServicePointManager.ServerCertificateValidationCallback =
                (sender, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == SslPolicyErrors.None; };
                // Reports to the server with the method name from the stack frame one level up.
                // codUsuario is parsed, so it is -1 if the user was never read. A report that fails
                // too is dropped.
                try
                {
                    ws.Error_NuevoApp(wex.Message.ToString(), wex.Source.ToString(), wex.StackTrace.ToString(),
                        this.Class.SimpleName + ":" + new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name,
                        int.Parse(codUsuario), versionApp);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            {
                progress.Dismiss();
                ErrorDialog.SetTitle("Información");
                ErrorDialog.SetMessage("Se ha producido un error. Inténtelo de nuevo más tarde.");
                ErrorDialog.Create().Show();
                ServicePointManager.ServerCertificateValidationCallback =
                (sender, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == SslPolicyErrors.None; };
                try
                {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(),
                       this.Class.SimpleName + ":" + new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name,
                       int.Parse(codUsuario), versionApp);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Reloads on every resume, so the list is also refreshed when returning from the detail
        /// screen.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            calcularFechas();
        }

        /// <summary>
        /// Opens the detail activity for the tapped row, passing its trimmed agenda code as the
        /// "codAgenda" extra.
        /// </summary>
        public void listadoParte_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            string codAgenda = listParte[e.Position].CodAgendaComercial.Trim();
            Intent intentDetalle = new Intent(Activity, typeof(DetalleListadoParte));
            intentDetalle.PutExtra("codAgenda", codAgenda);

            StartActivity(intentDetalle);
        }

        /// <summary>
        /// Fires on every change to the date text, normally after a date is picked. It parses the
        /// long date string back in the current culture and requests that single day as both start
        /// and end.
        /// </summary>
        private void _dateDisplay_TextChanged(object sender, TextChangedEventArgs e)
        {
            obtenerListado(DateTime.Parse(_dateDisplay.Text).ToString("dd-MM-yyyy"), DateTime.Parse(_dateDisplay.Text).ToString("dd-MM-yyyy"), "");
        }

        /// <summary>
        /// Opens the date picker. Its callback only writes the chosen date into _dateDisplay, and
        /// the load follows from the TextChanged handler.
        /// </summary>
        void DataSelect_OnClick(object sender, EventArgs eventArgs)
        {
            // Cleared before the dialog appears, so the next load highlights the date button.
            // Because this happens even if the picker is dismissed, a later resume or refresh
            // reloads the day shown in _dateDisplay.
            filtroTipo = "";
            DatePickerFragment.NewInstance(delegate (DateTime time)
            {
                _dateDisplay.Text = time.ToLongDateString();
            }).Show(FragmentManager, DatePickerFragment.TAG);
        }

        /// <summary>
        /// Shared by the Hoy, Semana and Mes buttons. It tells them apart by whether
        /// sender.ToString() contains one of those words.
        /// </summary>
        void buttonFiltrar_OnClick(object sender, EventArgs eventArgs)
        {
            DateTime CurrentDateTime = System.DateTime.Now;

            // Week bounds are computed on every click, whichever button was pressed. On a Sunday
            // (value 0), the start is now plus (1 - 7 - 0) = -6 days, the previous Monday, and the
            // end is now plus 0 days.
            if (CurrentDateTime.DayOfWeek == DayOfWeek.Sunday)
            {
                wkStDt = (CurrentDateTime.AddDays(
                     Convert.ToDouble((int)DayOfWeek.Monday - 7) - Convert.ToDouble(CurrentDateTime.DayOfWeek)));
                wkEndDt = (CurrentDateTime.AddDays(
                    Convert.ToDouble((int)DayOfWeek.Sunday) - Convert.ToDouble(CurrentDateTime.DayOfWeek)));
            }
            else
            {
                // On other days, for example Wednesday (3), the start is now plus (1 - 3) = -2
                // days, Monday, and the end is now plus (0 + 7 - 3) = 4 days, Sunday. The times of
                // day are kept, but the format below drops them.
                wkStDt = (CurrentDateTime.AddDays(
                     Convert.ToDouble((int)DayOfWeek.Monday) - Convert.ToDouble(CurrentDateTime.DayOfWeek)));
                wkEndDt = (CurrentDateTime.AddDays(
                    Convert.ToDouble((int)DayOfWeek.Sunday + 7) - Convert.ToDouble(CurrentDateTime.DayOfWeek)));
            }
            if (sender.ToString().Contains("Hoy"))
            {
                filtroTipo = "Hoy";
                // Unlike the other branches, today is passed in the current culture's default
                // DateTime format, with its time part, and the end date is empty.
                obtenerListado(DateTime.Today.ToString(), "", filtroTipo);
            }
            else if (sender.ToString().Contains("Semana"))
            {
                filtroTipo = "Semana";
                obtenerListado(wkStDt.ToString("dd-MM-yyyy"), wkEndDt.ToString("dd-MM-yyyy"), "Semana");
            }
            else if (sender.ToString().Contains("Mes"))
            {
                filtroTipo = "Mes";
                // The month runs from day 1 to the day before the first of the next month. In
                // February of a leap year, for example, the last day is the 29th.
                var primerDiaMes = new DateTime(DateTime.Today.Date.Year, DateTime.Today.Month, 1); //Primer día del mes actual
                var primerDiaMesSiguiente = primerDiaMes.AddMonths(1);   //Primer día del mes siguiente 
                var ultimoDiaMes = primerDiaMesSiguiente.AddDays(-1);     //último día del mes

                obtenerListado(primerDiaMes.ToString("dd-MM-yyyy"), ultimoDiaMes.ToString("dd-MM-yyyy"), "Mes");
            }
        }

        /// <summary>
        /// Re-issues the load for the current filtroTipo. The Hoy and Mes ranges are recomputed
        /// from today, Semana reuses the stored week bounds, and any other value reloads the day
        /// shown in _dateDisplay.
        /// </summary>
        public void calcularFechas()
        {
            if (filtroTipo == "Hoy")
            {
                filtroTipo = "Hoy";
                obtenerListado(DateTime.Today.ToString(), "", filtroTipo);
            }
            else if (filtroTipo == "Semana")
            {
                filtroTipo = "Semana";
                obtenerListado(wkStDt.ToString("dd-MM-yyyy"), wkEndDt.ToString("dd-MM-yyyy"), "Semana");
            }
            else if (filtroTipo == "Mes")
            {
                filtroTipo = "Mes";
                var primerDiaMes = new DateTime(DateTime.Today.Date.Year, DateTime.Today.Month, 1); //Primer día del mes actual
                var primerDiaMesSiguiente = primerDiaMes.AddMonths(1);   //Primer día del mes siguiente 
                var ultimoDiaMes = primerDiaMesSiguiente.AddDays(-1);     //último día del mes

                obtenerListado(primerDiaMes.ToString("dd-MM-yyyy"), ultimoDiaMes.ToString("dd-MM-yyyy"), "Mes");
            }
            else
            {
                obtenerListado(DateTime.Parse(_dateDisplay.Text).ToString("dd-MM-yyyy"), DateTime.Parse(_dateDisplay.Text).ToString("dd-MM-yyyy"), filtroTipo);
            }
        }

        /// <summary>
        /// Pull-to-refresh handler. A BackgroundWorker sleeps for one second and then clears
        /// Refreshing again, in addition to the immediate reset below.
        /// </summary>
        void RefreshLayout_Refresh(object sender, EventArgs e)
        {
            var worker = new BackgroundWorker();
            worker.DoWork += Work_DoWork;
            worker.RunWorkerCompleted += Work_RunWorkerCompleted;
            worker.RunWorkerAsync();
            swipeContainer.Refreshing = false;

            // The reload starts here, with the same branches as calcularFechas; its web call runs
            // off the UI thread.
            if (filtroTipo.Contains("Hoy"))
            {
                filtroTipo = "Hoy";
                obtenerListado(DateTime.Today.ToString(), "", filtroTipo);
            }
            else if (filtroTipo.Contains("Semana"))
            {
                filtroTipo = "Semana";
                obtenerListado(wkStDt.ToString("dd-MM-yyyy"), wkEndDt.ToString("dd-MM-yyyy"), filtroTipo);
            }
            else if (filtroTipo.Contains("Mes"))
            {
                filtroTipo = "Mes";
                var primerDiaMes = new DateTime(DateTime.Today.Date.Year, DateTime.Today.Month, 1); //Primer día del mes actual
                var primerDiaMesSiguiente = primerDiaMes.AddMonths(1);   //Primer día del mes siguiente 
                var ultimoDiaMes = primerDiaMesSiguiente.AddDays(-1);     //último día del mes

                obtenerListado(primerDiaMes.ToString("dd-MM-yyyy"), ultimoDiaMes.ToString("dd-MM-yyyy"), "Mes");
            }
            else
            {
                obtenerListado(DateTime.Parse(_dateDisplay.Text).ToString("dd-MM-yyyy"), DateTime.Parse(_dateDisplay.Text).ToString("dd-MM-yyyy"), filtroTipo);
            }
        }

        /// <summary>
        /// Restyles the filter buttons only on API levels above KitKat; on older devices it changes
        /// nothing. All four containers get the rounded background tinted #23698C. Then the button
        /// matching filtroTipo is tinted #23698C with white text, and the other three are white
        /// with #23698C text.
        /// </summary>
        void reestablecerBotones()
        {
            if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
            {
                linearHoy.SetBackgroundResource(Resource.Drawable.rounded_blanco);
                linearHoy.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                linearSemana.SetBackgroundResource(Resource.Drawable.rounded_blanco);
                linearSemana.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                linearMes.SetBackgroundResource(Resource.Drawable.rounded_blanco);
                linearMes.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                linearSelectFecha.SetBackgroundResource(Resource.Drawable.rounded_blanco);
                linearSelectFecha.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));

                btnHoy.SetBackgroundResource(Resource.Drawable.rounded_blanco);
                btnSemana.SetBackgroundResource(Resource.Drawable.rounded_blanco);
                btnMes.SetBackgroundResource(Resource.Drawable.rounded_blanco);
                selectedFecha.SetBackgroundResource(Resource.Drawable.rounded_blanco);
            }

            if (filtroTipo.Contains("Hoy"))
            {
                if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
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
                if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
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
                if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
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
                if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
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
        /// Runs after Work_DoWork's one-second sleep finishes and clears the refresh spinner a
        /// second time.
        /// </summary>
        void Work_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            swipeContainer.Refreshing = false;
        }

        /// <summary>
        /// Only waits one second on the worker thread; no data is loaded here.
        /// </summary>
        void Work_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread.Sleep(1000);
        }

    }
}
