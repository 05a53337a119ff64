/*
 * Shows a list of the current user's registration records and lets the user filter it by today,
 * the current week, the current month or a date picked in a dialog. Every filter path ends in
 * obtenerListado: it restyles the filter buttons, fetches rows from the web service off the UI
 * thread and binds them to the list through AdapterListView. The fields filtroTipo, wkStDt and
 * wkEndDt hold the active filter between calls, so pull-to-refresh can repeat the last query. The
 * displayed date text is also the source for date-picker queries: changing it starts a load
 * through the TextChanged handler.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using MiviLix.Droid.AccesoDatos;
using MiviLix.Droid.Modelo;
using MiviLix.Droid.ServiciosSqLite;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace MiviLix.Droid
{
    /// <summary>
    /// Fragment holding the records list, its four filter controls and the pull-to-refresh
    /// container; all of its UI work runs on the UI thread apart from the web call awaited in
    /// obtenerListado.
    /// </summary>
    [Activity(Label = "ListView", MainLauncher = false, Theme = "@style/MainTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ListViewActivity : Fragment
    {
        ListView miLista;
        Button selectedFecha, btnHoy, btnSemana, btnMes;
        TextView _dateDisplay, txtInfoList;
        AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout swipeContainer;
        List<string> items = new List<string>();
        String fechaActual, versionApp;
        /// <summary>
        /// Web service client used both for fetching records and for reporting errors.
        /// </summary>
        AccesoDatos.AccesoDatos ws = new AccesoDatos.AccesoDatos();
        /// <summary>
        /// Local SQLite access; only its first stored user is read, to supply the user id for the
        /// web query.
        /// </summary>
        AccesoDatosSqLite acces = new AccesoDatosSqLite();
        Context context;
        /// <summary>
        /// Active filter: "Hoy", "Semana", "Mes", or "" after a date is picked. reestablecerBotones
        /// and the refresh handler both branch on it with Contains, checking "Hoy" first.
        /// </summary>
        String filtroTipo = "Hoy";
        LinearLayout linearSelectFecha, linearHoy, linearSemana, linearMes;
        /// <summary>
        /// Start and end of the current Monday–Sunday week. They stay MinValue until a filter
        /// button is clicked; the refresh handler reads them only while the filter is "Semana",
        /// which only buttonFiltrar_OnClick sets after filling them.
        /// </summary>
        DateTime wkStDt = DateTime.MinValue;
        DateTime wkEndDt = DateTime.MinValue;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Sets the process-wide certificate callback so a server certificate is accepted only
            // when the SSL policy reports no errors.
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == SslPolicyErrors.None; };
            Xamarin.Essentials.Platform.Init(this.Activity, savedInstanceState);
            // The application context is kept for the package info lookup and for the color
            // lookups in reestablecerBotones.
            context = this.Activity.ApplicationContext;
            this.versionApp = context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;

            // Inflated with no parent and no attach; the fragment manager adds the returned view
            // to the container.
            View view = inflater.Inflate(Resource.Layout.tabitem_listView, null, false);
            miLista = view.FindViewById<ListView>(Resource.Id.miLista);

            _dateDisplay = view.FindViewById<TextView>(Resource.Id.dateDisplay);

            selectedFecha = view.FindViewById<Button>(Resource.Id.DataSelect);
            selectedFecha.Click += DataSelect_OnClick;

            linearSelectFecha = view.FindViewById<LinearLayout>(Resource.Id.linearSelectFecha);

            btnHoy = view.FindViewById<Button>(Resource.Id.buttonHoy);
            btnHoy.Click += buttonFiltrar_OnClick;

            linearHoy = view.FindViewById<LinearLayout>(Resource.Id.linearHoy);

            btnSemana = view.FindViewById<Button>(Resource.Id.buttonSemana);
            btnSemana.Click += buttonFiltrar_OnClick;

            linearSemana = view.FindViewById<LinearLayout>(Resource.Id.linearSemana);

            btnMes = view.FindViewById<Button>(Resource.Id.buttonMes);
            btnMes.Click += buttonFiltrar_OnClick;

            linearMes = view.FindViewById<LinearLayout>(Resource.Id.linearMes);

            // The text is set before the TextChanged handler is attached on the next line, so this
            // first assignment does not start a load; the explicit obtenerListado call at the end
            // of this method does it instead.
            _dateDisplay.Text = DateTime.Today.ToLongDateString();
            _dateDisplay.TextChanged += _dateDisplay_TextChanged;

            txtInfoList = view.FindViewById<TextView>(Resource.Id.txtInfoList);

            swipeContainer = view.FindViewById<AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout>(Resource.Id.swipeContainer);
            swipeContainer.SetColorSchemeResources(Resource.Color.rosa, Resource.Color.backgroundActionBar, Resource.Color.primaryColor);
            swipeContainer.Refresh += RefreshLayout_Refresh;

            // Swipe-to-refresh is enabled or disabled again whenever the list's scroll state
            // changes, so a downward swipe in mid-list scrolls instead of refreshing.
            miLista.ScrollStateChanged += (o, e) =>
            {
                // With an empty list there is no child at 0, so the refresh container keeps
                // whatever enabled state it had.
                if (miLista.GetChildAt(0) != null)
                {
                    swipeContainer.Enabled = miLista.FirstVisiblePosition == 0;
                    // Swipe-to-refresh is enabled only when the first row is the first visible
                    // child and it sits flush at the top.
                    swipeContainer.Enabled &= miLista.GetChildAt(0).Top == 0;
                }
            };

            DisplayInfo displayInfo = DeviceDisplay.MainDisplayInfo;
            var width = displayInfo.Width;
            var density = displayInfo.Density;

            // Width divided by density gives the width in density-independent units; for example
            // 1080 pixels at density 3.0 is 360, which gets the smaller 15 text size.
            if (width / density <= 380)
            {
                _dateDisplay.TextSize = 15;
            }

            // The query date is sent as yyyy-MM-dd, for example 2024-03-07 style, and the first
            // load uses the initial "Hoy" filter.
            fechaActual = DateTime.Now.ToString("yyyy-MM-dd");
            // Stores today's date in the shared Auxiliar field when the view is created.
            Auxiliar.diaSeleccionado = DateTime.Now;
            obtenerListado(fechaActual, "", filtroTipo);
            return view;
        }

        public static ListViewActivity NewInstance()
        {
            return new ListViewActivity { Arguments = new Bundle() };
        }

        void _dateDisplay_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            // Any text change, including one made by the date picker callback, reloads the list
            // for the shown date with an empty filter type. The shown long date string is parsed
            // back with DateTime.Parse, so it depends on parsing the same culture format that
            // ToLongDateString wrote.
            String fecha = DateTime.Parse(_dateDisplay.Text).ToString("yyyy-MM-dd");
            obtenerListado(fecha, "", "");
        }

        void DataSelect_OnClick(object sender, EventArgs eventArgs)
        {
            // Clearing the filter before showing the picker makes reestablecerBotones highlight
            // the date button on the load that follows.
            filtroTipo = "";
            DatePickerFragment.NewInstance(delegate (DateTime time)
            {
                // Setting the text fires _dateDisplay_TextChanged, which performs the actual
                // query.
                _dateDisplay.Text = time.ToLongDateString();
            }).Show(FragmentManager, DatePickerFragment.TAG);
        }

        /// <summary>
        /// Web service para obtener información de registros de un usuario y poblar el listado con esa información
        /// </summary>
        public async void obtenerListado(String fecha, String fechaH, String tipoFiltro)
        {
            // Restyling happens first, from the current filtroTipo, so the highlighted button
            // matches the query about to run. The method is async void: callers do not wait for
            // it, and its errors are handled entirely inside.
            reestablecerBotones();
            AlertDialog.Builder alert = new AlertDialog.Builder(this.Activity);
            // Stays "-1" when no user is stored locally; that value is still sent in the query and
            // parsed to -1 for error reports.
            String usuarioId = "-1";

            ProgressDialog progress = new ProgressDialog(this.Activity);
            progress = ProgressDialog.Show(this.Activity, "Espere por favor...", "Cargando...", true);
            try
            {
                // The progress dialog is dismissed on each branch below, including both catch
                // blocks, so it never outlives the call.
                if (Connectivity.IsConnected(this.Activity))
                {
                    List<Modelo.Usuario> listaUsuario = acces.ObtenerUsuario();
                    if (listaUsuario.Count > 0)
                        usuarioId = listaUsuario[0].UsuarioId.ToString();

                    // The list is emptied before the web call, so while the request runs the user
                    // sees an empty list under the progress dialog.
                    items.Clear();
                    miLista.Adapter = null;
                    //Iniciar TLS
                    ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == SslPolicyErrors.None; };

                    // The service call is blocking, so it runs on a thread-pool task; the await
                    // resumes on the UI context, which the view updates below need.
                    dsRegistroUsuario dsListadoRegistrosUsuario = await Task.Factory.StartNew(() => ws.RegistroUsuario_GetRegistrosPorUsuarioYFechaYFiltro(usuarioId, fecha, fechaH, tipoFiltro));

                    // Only the first table of the returned data set is read.
                    if (dsListadoRegistrosUsuario.Tables[0].Rows.Count > 0)
                    {
                        txtInfoList.Visibility = ViewStates.Invisible;
                        // The message view stays in the layout while invisible, and its padding is
                        // removed so it takes up little space above the list.
                        txtInfoList.SetPadding(0, 0, 0, 0);

                        List<RegistroUsuario> itemsRegistrosUsuario = new List<RegistroUsuario>();
                        for (int i = 0; i < dsListadoRegistrosUsuario.Tables[0].Rows.Count; i++)
                        {
                            RegistroUsuario registroUsuario = new RegistroUsuario();
                            // Each row is copied into a RegistroUsuario through its TipoRegistro
                            // and Fecha columns; the column values are kept as strings.
                            registroUsuario.tipo = dsListadoRegistrosUsuario.Tables[0].Rows[i]["TipoRegistro"].ToString();
                            registroUsuario.fecha = dsListadoRegistrosUsuario.Tables[0].Rows[i]["Fecha"].ToString();
                            itemsRegistrosUsuario.Add(registroUsuario);
                        }
                        // A new adapter is built on each load rather than updating the previous
                        // one.
                        miLista.Adapter = new AdapterListView(this.Activity, itemsRegistrosUsuario);
                    }
                    else //No tiene registros
                    {
                        // With no rows, the adapter stays null from the earlier reset and only the
                        // message is shown.
                        txtInfoList.Visibility = ViewStates.Visible;
                        txtInfoList.SetPadding(20, 20, 20, 20);
                        txtInfoList.Text = "No existen registros para el día seleccionado";
                    }

                    progress.Dismiss();
                }
                else
                {
                    progress.Dismiss();
                    alert.SetTitle("Información");
                    alert.SetMessage("No tiene conexión a Internet.");
                    alert.Create();
                    alert.SetCancelable(true);
                    // Only the dialog made by this second Create call is shown.
                    alert.Create().Show();
                }
            }
            catch (WebException exweb)
            {
                //En caso de que el WS no este escuchando
                progress.Dismiss();
                // A WebException gets the same message to the user as any other error; it is
                // caught separately, and it is reported under its own message.
                alert.SetTitle("Información");
                alert.SetMessage("Se ha producido un error. Inténtelo de nuevo más tarde.");
                alert.Create().Show();

                //Iniciar TLS
                ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == SslPolicyErrors.None; };
                // Errors are reported back through the same web service; if that call fails too,
                // the report is dropped.
                try
                {
                    // The report sends message, source, stack trace, "ClassName:caller" and the
                    // numeric user id; a null Source or StackTrace throws here and ends up in the
                    // empty catch below.
                    ws.Error_NuevoApp(exweb.Message.ToString(), exweb.Source.ToString(), exweb.StackTrace.ToString(), this.Class.SimpleName + ":" + new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name, int.Parse(usuarioId), this.versionApp);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            {
                progress.Dismiss();
                alert.SetTitle("Información");
                alert.SetMessage("Se ha producido un error. Inténtelo de nuevo más tarde.");
                // The dialog reuses the builder created at the start of the call, so the title and
                // message are set again here.
                alert.Create().Show();

                //Iniciar TLS
                ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == SslPolicyErrors.None; };
                // The caller name is taken from the stack frame one level up, which in this async
                // method is the code that runs or resumes it.
                try
                {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(), this.Class.SimpleName + ":" + new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name, int.Parse(usuarioId), this.versionApp);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// All three filter buttons share this handler, and which one was clicked is judged from
        /// the sender's string form. The week range is recalculated on every click, whatever the
        /// button.
        /// </summary>
        void buttonFiltrar_OnClick(object sender, EventArgs eventArgs)
        {
            DateTime localDate = DateTime.Now;
            //Si es domingo, la semana es del lunes del día anterior al domingo actual
            if (localDate.DayOfWeek == DayOfWeek.Sunday)
            {
                // On Sunday (DayOfWeek 0) the week runs from six days back up to today; for
                // example Sunday the 10th gives Monday the 4th through Sunday the 10th.
                wkStDt = localDate.AddDays(-6 - Convert.ToDouble(localDate.DayOfWeek));
                wkEndDt = localDate.AddDays(0 - Convert.ToDouble(localDate.DayOfWeek));
            }
            //Cualquier otro caso
            else
            {
                // Otherwise Monday is today minus (DayOfWeek − 1) and Sunday is today plus (7 −
                // DayOfWeek); for example Wednesday the 6th (3) gives Monday the 4th through
                // Sunday the 10th.
                wkStDt = localDate.AddDays(1 - Convert.ToDouble(localDate.DayOfWeek));
                wkEndDt = localDate.AddDays(7 - Convert.ToDouble(localDate.DayOfWeek));
            }
            //Filtrar por el día actual a traves de obtenerListado
            if (sender.ToString().Contains("Hoy"))
            {
                filtroTipo = "Hoy";
                // The filter field is set before the call, because obtenerListado restyles the
                // buttons from it.
                obtenerListado(DateTime.Today.ToString("yyyy-MM-dd"), "", filtroTipo);
            }
            //Filtrar por la fecha correspondiente al pimer y último día de la semana a traves de obtenerListado
            else if (sender.ToString().Contains("Semana"))
            {
                filtroTipo = "Semana";
                // Week queries send both range ends, with the type passed as a literal instead of
                // through the field.
                obtenerListado(wkStDt.ToString("yyyy-MM-dd"), wkEndDt.ToString("yyyy-MM-dd"), "Semana");
            }
            //Filtrar por el mes actual a traves de obtenerListado
            else if (sender.ToString().Contains("Mes"))
            {
                filtroTipo = "Mes";
                // Month queries send only today's date and the "Mes" type, with an empty end date.
                obtenerListado(DateTime.Today.ToString("yyyy-MM-dd"), "", "Mes");
            }
        }

        //Asíncrona de actualizar listado-> Función refrescar listado o básculear
        void RefreshLayout_Refresh(object sender, EventArgs e)
        {
            // The worker only waits one second and then clears the refresh indicator when it
            // completes. The reload itself starts right after; its web call runs off the UI thread.
            BackgroundWorker bw = new BackgroundWorker();
            //Set the work you want to perform. Note the signature.
            bw.DoWork += new DoWorkEventHandler(Work_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Work_RunWorkerCompleted);
            // The worker runs its pause off the UI thread and raises its completion event when
            // done.
            bw.RunWorkerAsync();
            // The indicator is cleared at once, and the branches below reload with the stored
            // filter. With an empty filter, the date is taken from the shown text, the same as a
            // picker selection.
            swipeContainer.Refreshing = false;

            //Filtrar por el día actual a traves de obtenerListado
            if (filtroTipo.Contains("Hoy"))
                obtenerListado(DateTime.Today.ToString("yyyy-MM-dd"), "", filtroTipo);
            //Filtrar por la fecha correspondiente al pimer y último día de la semana a traves de obtenerListado
            else if (filtroTipo.Contains("Semana"))
                obtenerListado(wkStDt.ToString("yyyy-MM-dd"), wkEndDt.ToString("yyyy-MM-dd"), filtroTipo);
            //Filtrar por el mes actual a traves de obtenerListado
            else if (filtroTipo.Contains("Mes"))
                obtenerListado(DateTime.Today.ToString("yyyy-MM-dd"), "", filtroTipo);
            else
                obtenerListado(DateTime.Parse(_dateDisplay.Text).ToString("yyyy-MM-dd"), "", filtroTipo);

        }

        /// <summary>
        /// Restyles the four filter controls from filtroTipo. On API levels at or below KitKat
        /// nothing is changed, because each step here is inside a version check.
        /// </summary>
        void reestablecerBotones()
        {
            // All containers and buttons first get the bordered background with the dark tint; the
            // branch below then picks the active control.
            if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
            {
                linearHoy.SetBackgroundResource(Resource.Drawable.borde_blanco);
                linearHoy.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                linearSemana.SetBackgroundResource(Resource.Drawable.borde_blanco);
                linearSemana.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                linearMes.SetBackgroundResource(Resource.Drawable.borde_blanco);
                linearMes.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                linearSelectFecha.SetBackgroundResource(Resource.Drawable.borde_blanco);
                linearSelectFecha.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                btnHoy.SetBackgroundResource(Resource.Drawable.borde_blanco);
                btnSemana.SetBackgroundResource(Resource.Drawable.borde_blanco);
                btnMes.SetBackgroundResource(Resource.Drawable.borde_blanco);
                selectedFecha.SetBackgroundResource(Resource.Drawable.borde_blanco);
            }

            // The active control gets the dark tint and white text, and the other three get a
            // white tint with the primary text color. An empty filter matches none of the named
            // branches, so the date button becomes the active one.
            if (filtroTipo.Contains("Hoy"))
            {
                if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
                {
                    btnHoy.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                    btnHoy.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(context, Resource.Color.colorTextNormalWhite)));
                    btnSemana.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#FFFFFF"));
                    btnSemana.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(context, Resource.Color.primaryColor)));
                    btnMes.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#FFFFFF"));
                    btnMes.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(context, Resource.Color.primaryColor)));
                    selectedFecha.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#FFFFFF"));
                    selectedFecha.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(context, Resource.Color.primaryColor)));
                }
            }
            else if (filtroTipo.Contains("Semana"))
            {
                if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
                {
                    btnSemana.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                    btnSemana.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(context, Resource.Color.colorTextNormalWhite)));
                    btnHoy.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#FFFFFF"));
                    btnHoy.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(context, Resource.Color.primaryColor)));
                    btnMes.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#FFFFFF"));
                    btnMes.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(context, Resource.Color.primaryColor)));
                    selectedFecha.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#FFFFFF"));
                    selectedFecha.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(context, Resource.Color.primaryColor)));
                }
            }
            else if (filtroTipo.Contains("Mes"))
            {
                if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
                {
                    btnMes.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                    btnMes.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(context, Resource.Color.colorTextNormalWhite)));
                    btnSemana.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#FFFFFF"));
                    btnSemana.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(context, Resource.Color.primaryColor)));
                    btnHoy.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#FFFFFF"));
                    btnHoy.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(context, Resource.Color.primaryColor)));
                    selectedFecha.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#FFFFFF"));
                    selectedFecha.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(context, Resource.Color.primaryColor)));
                }
            }
            else
            {
                if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
                {
                    selectedFecha.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                    selectedFecha.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(context, Resource.Color.colorTextNormalWhite)));
                    btnMes.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#FFFFFF"));
                    btnMes.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(context, Resource.Color.primaryColor)));
                    btnSemana.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#FFFFFF"));
                    btnSemana.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(context, Resource.Color.primaryColor)));
                    btnHoy.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#FFFFFF"));
                    btnHoy.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(context, Resource.Color.primaryColor)));
                }
            }
        }

        //---end of background worker method---
        void Work_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Called back on the thread that started the worker, after the one-second pause in
            // Work_DoWork.
            swipeContainer.Refreshing = false;
        }

        //---the background worker method---
        void Work_DoWork(object sender, DoWorkEventArgs e)
        {
            //Fake Pausa (1 segundo)
            Thread.Sleep(1000);
        }
        //fin de actualizar listado
    }
}
