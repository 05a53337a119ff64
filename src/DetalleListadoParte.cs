/*
 * Shows the detail of one agenda entry, whose code comes in the launching Intent under
 * "codAgenda". OnCreate picks a layout by screen width, binds the views and attaches tap handlers
 * for going back, opening a map and dialing, then calls cargarDetalle. cargarDetalle fetches a
 * DataSet from the technician service and copies the first row's columns into the views. The row's
 * estado value picks the icon, colour and wording of the visit status line. The map and dial
 * handlers read the text that cargarDetalle put in the views, so they act on the loaded data.
 */
using System;

using Android.App;
using Android.OS;
using Android.Widget;
using MiviLix.Droid.AccesoDatos;
using MiviLix.Droid.AccesoDatosTecnico;
using Xamarin.Essentials;
using Android.Content.PM;
using Firebase;
using Firebase.Iid;
using Firebase.Messaging;
using Android.Util;
using Android.Content;
using AndroidX.Core.App;

using Android.Locations;

using Android.Runtime;
using Plugin.Geolocator;
using System.Data;
using Android.Gms.Common;
using Android.Gms.Tasks;
using Android.Gms.Location;

using Android.Graphics;
using AndroidX.Core.Content;

namespace MiviLix.Droid
{
    [Activity(Label = "", Icon = "@drawable/Icon", ScreenOrientation = ScreenOrientation.Portrait, MainLauncher = false, Theme = "@style/MainTheme")]
	
	public class DetalleListadoParte : Activity
	{
		AccesoDatos.AccesoDatos ws = new AccesoDatos.AccesoDatos();
		/// <summary>
		/// Client whose agendaComercialDetalle call supplies the DataSet that cargarDetalle reads.
		/// </summary>
		sAPPTecnico wsTecnico = new sAPPTecnico();
        
        string versionApp;
        string tipoVisita;
        string idUsuario;

        /// <summary>
        /// Filled from the Intent in OnCreate before cargarDetalle runs; GetStringExtra gives null
        /// when the extra is absent, and that null is then passed to the service.
        /// </summary>
        string codigoAgenda = "";
        /// <summary>
        /// Passed as the second argument of every detail request.
        /// </summary>
        string keyVerificacion = "YOUR_VERIFICATION_KEY";

        TextView txtFecha;
        TextView txtHoraInicio;
        TextView txtConcepto;
        TextView txtNombreEmpresa;
        TextView txtInfoEstadoVisita;
        TextView txtCodAgenda;
        TextView txtDireccion;
        TextView txtLocalidad;
        TextView txtContacto;
        TextView txtTelefono;
        TextView txtTelefono2;
        TextView txtComercial;
        TextView txtTitle;

        Button volverAtras;

        LinearLayout linearDireccion;
        LinearLayout linearContacto;

        ImageView iconEstado;

        /// <summary>
        /// Application context, used here to read the package version and in cargarDetalle to
        /// resolve the status colour resources.
        /// </summary>
        Context context;

        protected override void OnCreate(Bundle savedInstanceState)
        {

            base.OnCreate(savedInstanceState);

            context = this.ApplicationContext;

            versionApp = context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;

            var mainDisplayInfo = Xamarin.Essentials.DeviceDisplay.MainDisplayInfo;

            // Calcular dp a partir de nuestro DisplayMetrics
            var width = mainDisplayInfo.Width / mainDisplayInfo.Density;
            var height = mainDisplayInfo.Height / mainDisplayInfo.Density;

            // Width is in dp. For example, 1080 px at density 3 gives 360 dp, which is below 500,
            // so the compact layout is used; 1600 px at density 2 gives 800 dp, so the wide layout
            // is used. Both layouts need every id looked up below, or FindViewById returns null
            // and attaching the handlers throws.
            if (width < 500)
            {
                SetContentView(Resource.Layout.DetalleListadoConsultasServicios);
            }
            else
            {
                SetContentView(Resource.Layout.Detalle_Listado_Consultas_Servicios);
            }
            
            // Must be set before cargarDetalle, which sends this code to the service.
            codigoAgenda = Intent.GetStringExtra("codAgenda");

            txtFecha = FindViewById<TextView>(Resource.Id.txtFecha);
            txtHoraInicio = FindViewById<TextView>(Resource.Id.txtHoraInicio);
            txtConcepto = FindViewById<TextView>(Resource.Id.txtConcepto);
            txtNombreEmpresa = FindViewById<TextView>(Resource.Id.txtNombreEmpresa);
            txtInfoEstadoVisita = FindViewById<TextView>(Resource.Id.txtInfoEstadoVisita);

            iconEstado = FindViewById<ImageView>(Resource.Id.iconEstado);

            txtCodAgenda = FindViewById<TextView>(Resource.Id.txtCodAgenda);
            txtDireccion = FindViewById<TextView>(Resource.Id.txtDireccion);
            txtLocalidad = FindViewById<TextView>(Resource.Id.txtLocalidad);
            txtTelefono = FindViewById<TextView>(Resource.Id.txtTelefono);
            txtTelefono2 = FindViewById<TextView>(Resource.Id.txtTelefono2);
            txtContacto = FindViewById<TextView>(Resource.Id.txtContacto);
            txtComercial = FindViewById<TextView>(Resource.Id.txtComercial);
            txtTitle = FindViewById<TextView>(Resource.Id.txtTitle);

            linearDireccion = FindViewById<LinearLayout>(Resource.Id.linearDireccion);
            linearContacto = FindViewById<LinearLayout>(Resource.Id.linearContacto);

            volverAtras = FindViewById<Button>(Resource.Id.volverAtras);
            volverAtras.Click += delegate
            {
                ProgressDialog progress = new ProgressDialog(this);
                // Show builds the indeterminate dialog and displays it at once. It is dismissed as
                // soon as OnBackPressed returns, so it is visible only during that call.
                progress = ProgressDialog.Show(this, "Espere por favor...", "Cargando...", true);

                OnBackPressed();
                progress.Dismiss();

                return;
            };
            linearDireccion.Click += async delegate
            {
                // Uses the placeholder coordinates 0,0 and puts both text fields into the query,
                // so the maps app searches by address text. For example, "A, B" and "C, D" give
                // "geo:0,0?q=A, B C, D".
                await Xamarin.Essentials.Launcher.OpenAsync("geo:0,0?q=" + txtDireccion.Text + " " + txtLocalidad.Text);
                return;
            };
            // The number is handed to the dialer exactly as shown; an empty field dials nothing.
            txtTelefono.Click += delegate
            {
                if (!string.IsNullOrWhiteSpace(txtTelefono.Text))
                    PhoneDialer.Open(txtTelefono.Text);
                
                return;
            };
            // txtTelefono2 is only filled when both numbers exist, so otherwise it keeps the text
            // from the layout.
            txtTelefono2.Click += delegate
            {
                if (!string.IsNullOrWhiteSpace(txtTelefono2.Text))
                    PhoneDialer.Open(txtTelefono2.Text);
                
                return;
            };


            // The detail is loaded synchronously on the UI thread, so the screen is not drawn
            // until the service call returns. A failed load shows a message.
            try
            {
                cargarDetalle();
            }
            catch (Exception)
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle("Información");
                alert.SetMessage("Se ha producido un error. Inténtelo de nuevo más tarde.");
                alert.Create().Show();
            }
          
        }
       




        /// <summary>
        /// Reads only row 0 of Tables[0]; an empty table leaves every view as the layout set it. A
        /// null result, a missing table or column, or a bad date throws to the catch in OnCreate,
        /// and any views already assigned before the failure keep their new text.
        /// </summary>
        public void cargarDetalle() {
            DataSet result = wsTecnico.agendaComercialDetalle(codigoAgenda, keyVerificacion);

            if (result.Tables[0].Rows.Count > 0)
            {
                txtNombreEmpresa.Text = result.Tables[0].Rows[0]["Empresa"].ToString().Trim();
                txtConcepto.Text = result.Tables[0].Rows[0]["concepto"].ToString();
                // Parsed with the current culture and shown as day-month-year. If parsing fails,
                // the earlier fields are already set when the exception leaves this method.
                txtFecha.Text = DateTime.Parse(result.Tables[0].Rows[0]["Fecha"].ToString()).ToString("dd-MM-yyyy");
                txtHoraInicio.Text = result.Tables[0].Rows[0]["horainicio"].ToString() + " HORAS";
                // Raw state code, overwritten below for "0" to "3"; any other value stays visible
                // as it came.
                txtInfoEstadoVisita.Text = result.Tables[0].Rows[0]["estado"].ToString();
                txtTitle.Text = "Datos Generales " + result.Tables[0].Rows[0]["tipoEntidad"].ToString();

                txtCodAgenda.Text = result.Tables[0].Rows[0]["codAgendaComercial"].ToString();
                // Street plus town, with province and postal code on the next line; these two
                // views together form the map query.
                txtDireccion.Text = result.Tables[0].Rows[0]["direccion"].ToString().Trim() + ", " + result.Tables[0].Rows[0]["localidad"].ToString().Trim();
                txtLocalidad.Text = result.Tables[0].Rows[0]["provincia"].ToString().Trim() + ", " + result.Tables[0].Rows[0]["cp"].ToString();
                txtContacto.Text = result.Tables[0].Rows[0]["personacontacto"].ToString();
                // With both numbers present, the landline goes in txtTelefono with 40 px of right
                // padding to separate it from the mobile in txtTelefono2. With only one present,
                // that number goes in txtTelefono. With neither present, both views keep their
                // layout text, and the dial handlers skip blank text.
                if (!string.IsNullOrEmpty(result.Tables[0].Rows[0]["telefonocita"].ToString().Trim()) && !string.IsNullOrEmpty(result.Tables[0].Rows[0]["movilcita"].ToString().Trim()))
                {
                    txtTelefono.SetPadding(0, 0, 40, 0);


                    txtTelefono.Text = result.Tables[0].Rows[0]["telefonocita"].ToString().Trim();
                    txtTelefono2.Text = result.Tables[0].Rows[0]["movilcita"].ToString().Trim();

                }
                else if (!string.IsNullOrEmpty(result.Tables[0].Rows[0]["telefonocita"].ToString().Trim()))
                {
                    txtTelefono.Text = result.Tables[0].Rows[0]["telefonocita"].ToString().Trim();

                }
                else if (!string.IsNullOrEmpty(result.Tables[0].Rows[0]["movilcita"].ToString().Trim()))
                {
                    txtTelefono.Text = result.Tables[0].Rows[0]["movilcita"].ToString().Trim();
                }


                txtComercial.Text = result.Tables[0].Rows[0]["comercial"].ToString().Trim().Trim();

                // Exact string matches: "0" is shown red as pending, "1" yellow as started, and
                // "2" and "3" share the same green completed text. A value such as "01" matches
                // none of them.
                if (result.Tables[0].Rows[0]["estado"].ToString().Equals("0"))
                {
                    iconEstado.SetImageResource(Resource.Drawable.icono_circulo_rojo);
                    txtInfoEstadoVisita.SetTextColor(new Color(AndroidX.Core.Content.ContextCompat.GetColor(context, Resource.Color.listAgendaEstadoPendiente)));
                    txtInfoEstadoVisita.Text = "Visita pendiente de iniciar " + result.Tables[0].Rows[0]["horainicio"].ToString() + " horas";

                }
                else if (result.Tables[0].Rows[0]["estado"].ToString().Equals("1"))
                {
                    iconEstado.SetImageResource(Resource.Drawable.icono_circulo_amarillo);
                    txtInfoEstadoVisita.SetTextColor(new Color(AndroidX.Core.Content.ContextCompat.GetColor(context, Resource.Color.listAgendaEstadoIniciada)));
                    txtInfoEstadoVisita.Text = "Visita iniciada a las " + result.Tables[0].Rows[0]["horainicio"].ToString() + " horas";
                }
                else if (result.Tables[0].Rows[0]["estado"].ToString().Equals("2"))
                {
                    iconEstado.SetImageResource(Resource.Drawable.icono_circulo_verde);
                    txtInfoEstadoVisita.SetTextColor(new Color(AndroidX.Core.Content.ContextCompat.GetColor(context, Resource.Color.listAgendaEstadoFinalizada)));
                    // For example, horainicio "09:00" and horafin "10:30" give "Visita completada
                    // entre las 09:00 - 10:30 horas".
                    txtInfoEstadoVisita.Text = "Visita completada entre las " + result.Tables[0].Rows[0]["horainicio"].ToString() + " - " + result.Tables[0].Rows[0]["horafin"].ToString() + " horas";
                }
                else if (result.Tables[0].Rows[0]["estado"].ToString().Equals("3"))
                {
                    iconEstado.SetImageResource(Resource.Drawable.icono_circulo_verde);
                    txtInfoEstadoVisita.SetTextColor(new Color(AndroidX.Core.Content.ContextCompat.GetColor(context, Resource.Color.listAgendaEstadoFinalizada)));
                    txtInfoEstadoVisita.Text = "Visita completada entre las " + result.Tables[0].Rows[0]["horainicio"].ToString() + " - " + result.Tables[0].Rows[0]["horafin"].ToString() + " horas";
                }

            }

        }
    }
}
