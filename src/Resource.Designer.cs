#pragma warning disable 1591

namespace MiviLix.Droid {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.2.120")]
    public partial class Resource {
        
        static Resource() {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }
        
        public partial class Color {
            
            public const int adminN = 0x7f050000;
            public const int anarjado = 0x7f050001;
            public const int averde = 0x7f050002;
            public const int avioleta = 0x7f050003;
            public const int backgroundActionBar = 0x7f050004;
            public const int colorAccent = 0x7f050005;
            public const int colorAzul = 0x7f050006;
            public const int colorBotonSalida = 0x7f050007;
            public const int colorCarga = 0x7f050008;
            public const int colorGris = 0x7f050009;
            public const int colorPrimary = 0x7f05000a;
            public const int colorPrimaryDark = 0x7f05000b;
            public const int colorPrimaryDevice = 0x7f05000c;
            public const int colorPrimaryLight = 0x7f05000d;
            public const int colorSec = 0x7f05000e;
            public const int ColorSemaforoRojo = 0x7f05000f;
            public const int ColorSemaforoVerde = 0x7f050010;
            public const int colorTextNormalWhite = 0x7f050011;
            public const int colorVerde = 0x7f050012;
            public const int completedList = 0x7f050013;
            public const int gris2 = 0x7f050014;
            public const int grisClaro = 0x7f050015;
            public const int grisOscuro = 0x7f050016;
            public const int listAgendaEstadoFinalizada = 0x7f050017;
            public const int listAgendaEstadoIniciada = 0x7f050018;
            public const int listAgendaEstadoPendiente = 0x7f050019;
            public const int main_blueblue = 0x7f05001a;
            public const int main_green = 0x7f05001b;
            public const int main_laranja = 0x7f05001c;
            public const int negroDark = 0x7f05001d;
            public const int pendingList = 0x7f05001e;
            public const int primaryColor = 0x7f05001f;
            public const int rosa = 0x7f050020;
        }
        
        public partial class Drawable {
            
            public const int bgBoton2 = 0x7f070000;
            public const int bgBoton3 = 0x7f070001;
            public const int borde_blanco = 0x7f070002;
            public const int boton_redondo_gris = 0x7f070003;
            public const int boton_redondo_gris_900 = 0x7f070004;
            public const int boton_redondo_gris_peque_1 = 0x7f070005;
            public const int boton_redondo_gris_peque_1_900 = 0x7f070006;
            public const int boton_redondo_gris_pequeño = 0x7f070007;
            public const int boton_redondo_gris_pequeño_2x = 0x7f070008;
            public const int BotonCorners = 0x7f070009;
            public const int BotonCorners25 = 0x7f07000a;
            public const int brivazoLogin_auto_post_24px = 0x7f07000b;
            public const int brivazoLogin_speaker_notes_off_24px = 0x7f07000c;
            public const int btn_borders = 0x7f07000d;
            public const int btn_rounded_2 = 0x7f07000e;
            public const int btn_rounded_3 = 0x7f07000f;
            public const int btn_solid_rounded = 0x7f070010;
            public const int buttonBack = 0x7f070011;
            public const int buttonClickCancel2 = 0x7f070012;
            public const int container = 0x7f070013;
            public const int email = 0x7f070014;
            public const int empresa = 0x7f070015;
            public const int entradaclaro = 0x7f070016;
            public const int finalizarVisita = 0x7f070017;
            public const int fondo_redondeado = 0x7f070018;
            public const int ic_circle_out = 0x7f070019;
            public const int ic_circlein = 0x7f07001a;
            public const int Ic_notification = 0x7f07001b;
            public const int Icon = 0x7f07001c;
            public const int iconEntrada = 0x7f07001d;
            public const int icono_calendar_blue = 0x7f07001e;
            public const int icono_circulo_amarillo = 0x7f07001f;
            public const int icono_circulo_rojo = 0x7f070020;
            public const int icono_circulo_verde = 0x7f070021;
            public const int icono_clock_check = 0x7f070022;
            public const int icono_clock_green = 0x7f070023;
            public const int icono_llamar = 0x7f070024;
            public const int iconSalida = 0x7f070025;
            public const int ID = 0x7f070026;
            public const int pasarParte = 0x7f070027;
            public const int password_candado = 0x7f070028;
            public const int preview_bg = 0x7f070029;
            public const int preview_bg_click = 0x7f07002a;
            public const int rectangle_round = 0x7f07002b;
            public const int rectangle_roundClick = 0x7f07002c;
            public const int rectangle_roundDays = 0x7f07002d;
            public const int rectangle_roundDaysClick = 0x7f07002e;
            public const int rectangle_roundDaysClickTrans = 0x7f07002f;
            public const int rectangle_roundDaysTrans = 0x7f070030;
            public const int rounded_blanco = 0x7f070031;
            public const int rounded_button_blue = 0x7f070032;
            public const int rounded_button_blue_clicked = 0x7f070033;
            public const int roundorangemini = 0x7f070034;
            public const int roundorangemini2 = 0x7f070035;
            public const int salidaoscuro = 0x7f070036;
            public const int visitadiFinalizarVisita = 0x7f070037;
            public const int visitadiFinalizarVisitaXL = 0x7f070038;
            public const int visitadiIniciarVisitaN = 0x7f070039;
            public const int visitadiIniciarVisitaXL = 0x7f07003a;
            public const int visitadiPasarParte = 0x7f07003b;
            public const int visitadiPasarParteXL = 0x7f07003c;
            public const int visitaPendiente = 0x7f07003d;
        }
        
        public partial class Id {
            
            public const int ANTEAbtnEntrar = 0x7f080000;
            public const int big_square = 0x7f080001;
            public const int botonVolver = 0x7f080002;
            public const int bottom_navigation = 0x7f080003;
            public const int bottomNavigation = 0x7f080004;
            public const int btnAcceder = 0x7f080005;
            public const int btnAceptar = 0x7f080006;
            public const int btnAceptarClausula = 0x7f080007;
            public const int btnBio = 0x7f080008;
            public const int btnCambiarContraseña = 0x7f080009;
            public const int btnCambiarPass = 0x7f08000a;
            public const int btnCancelarLoguejar = 0x7f08000b;
            public const int btnCerrarSesion = 0x7f08000c;
            public const int btnCheckData = 0x7f08000d;
            public const int btnClose = 0x7f08000e;
            public const int btnCloseMensaje = 0x7f08000f;
            public const int btnComenzarVisita = 0x7f080010;
            public const int btnDatos = 0x7f080011;
            public const int BTNDATOS = 0x7f080012;
            public const int btnDomingo = 0x7f080013;
            public const int btnEliminar = 0x7f080014;
            public const int btnEmailVolver = 0x7f080015;
            public const int btnEntrada = 0x7f080016;
            public const int BTNENTRADA = 0x7f080017;
            public const int btnFinalizarVisita = 0x7f080018;
            public const int btnGuardar = 0x7f080019;
            public const int btnHoy = 0x7f08001a;
            public const int btnJueves = 0x7f08001b;
            public const int btnLunes = 0x7f08001c;
            public const int btnMartes = 0x7f08001d;
            public const int btnMes = 0x7f08001e;
            public const int btnMiercoles = 0x7f08001f;
            public const int btnPasarParte = 0x7f080020;
            public const int btnRecuperarPass = 0x7f080021;
            public const int btnSabado = 0x7f080022;
            public const int btnSalida = 0x7f080023;
            public const int BTNSALIDA = 0x7f080024;
            public const int btnSelectFecha = 0x7f080025;
            public const int btnSemana = 0x7f080026;
            public const int btnTextView = 0x7f080027;
            public const int btnTextView2 = 0x7f080028;
            public const int btnViernes = 0x7f080029;
            public const int buttonFinalizarVisita = 0x7f08002a;
            public const int buttonHoy = 0x7f08002b;
            public const int buttonIniciarVisita = 0x7f08002c;
            public const int buttonMes = 0x7f08002d;
            public const int buttonPasarParte = 0x7f08002e;
            public const int buttonSemana = 0x7f08002f;
            public const int cargando = 0x7f080030;
            public const int cargando1 = 0x7f080031;
            public const int cargando2 = 0x7f080032;
            public const int cargandoC = 0x7f080033;
            public const int check1 = 0x7f080034;
            public const int contenedor = 0x7f080035;
            public const int content_frame = 0x7f080036;
            public const int DataSelect = 0x7f080037;
            public const int dateDisplay = 0x7f080038;
            public const int editFecha = 0x7f080039;
            public const int ETEditEmail = 0x7f08003a;
            public const int ETEditIniciales = 0x7f08003b;
            public const int fragment_menu_menu = 0x7f08003c;
            public const int frame_layout = 0x7f08003d;
            public const int iconEstado = 0x7f08003e;
            public const int ImgMisDatosEmail = 0x7f08003f;
            public const int ImgMisDatosEmpresa = 0x7f080040;
            public const int ImgMisDatosNif = 0x7f080041;
            public const int ImgMisDatosNombre = 0x7f080042;
            public const int LABELCENTRO = 0x7f080043;
            public const int LABELEMPRESA = 0x7f080044;
            public const int LABELINFO = 0x7f080045;
            public const int LABELNOMBREUSUARIO = 0x7f080046;
            public const int LABELPUESTO = 0x7f080047;
            public const int linearContacto = 0x7f080048;
            public const int linearDireccion = 0x7f080049;
            public const int linearDireccionMapa = 0x7f08004a;
            public const int linearEntrada = 0x7f08004b;
            public const int linearHoy = 0x7f08004c;
            public const int linearMes = 0x7f08004d;
            public const int linearSalida = 0x7f08004e;
            public const int linearSelectFecha = 0x7f08004f;
            public const int linearSemana = 0x7f080050;
            public const int listadoParte = 0x7f080051;
            public const int listView_agenda = 0x7f080052;
            public const int lstListaNotificaciones = 0x7f080053;
            public const int menu_addNotificacion = 0x7f080054;
            public const int menu_notificaciones = 0x7f080055;
            public const int miLista = 0x7f080056;
            public const int myDataView = 0x7f080057;
            public const int nav_host_fragment = 0x7f080058;
            public const int nav_view = 0x7f080059;
            public const int navigation = 0x7f08005a;
            public const int navigationMisDatos = 0x7f08005b;
            public const int page_Agenda = 0x7f08005c;
            public const int page_Check = 0x7f08005d;
            public const int page_MisDatos = 0x7f08005e;
            public const int page_Partes = 0x7f08005f;
            public const int page_Registros = 0x7f080060;
            public const int refresherCall = 0x7f080061;
            public const int RELOAD = 0x7f080062;
            public const int selectFecha = 0x7f080063;
            public const int swipeContainer = 0x7f080064;
            public const int swiperefresh = 0x7f080065;
            public const int SwipeRefreshLayout = 0x7f080066;
            public const int textAviso = 0x7f080067;
            public const int textPrivacidad = 0x7f080068;
            public const int textTitle = 0x7f080069;
            public const int textView26 = 0x7f08006a;
            public const int textView33 = 0x7f08006b;
            public const int textView34 = 0x7f08006c;
            public const int textView35 = 0x7f08006d;
            public const int textView_info_list = 0x7f08006e;
            public const int textViewEntradaSalida = 0x7f08006f;
            public const int textViewFecha = 0x7f080070;
            public const int textViewHora = 0x7f080071;
            public const int tilPwd = 0x7f080072;
            public const int tilUsuario = 0x7f080073;
            public const int timePickerNotifica = 0x7f080074;
            public const int TipoEntrada = 0x7f080075;
            public const int TipoSalida = 0x7f080076;
            public const int titleCabecera = 0x7f080077;
            public const int toolbar = 0x7f080078;
            public const int txtAutor = 0x7f080079;
            public const int txtCentro = 0x7f08007a;
            public const int txtCodAgenda = 0x7f08007b;
            public const int txtComercial = 0x7f08007c;
            public const int txtConcepto = 0x7f08007d;
            public const int txtConceptoAgenda = 0x7f08007e;
            public const int txtContacto = 0x7f08007f;
            public const int txtDireccion = 0x7f080080;
            public const int txtEmail = 0x7f080081;
            public const int txtEmailTitulo = 0x7f080082;
            public const int txtEmpr = 0x7f080083;
            public const int txtEmpresa = 0x7f080084;
            public const int txtEmpresatitulo = 0x7f080085;
            public const int txtFecha = 0x7f080086;
            public const int txtFechaAgenda = 0x7f080087;
            public const int txtHoraInicio = 0x7f080088;
            public const int txtInfo = 0x7f080089;
            public const int txtInfoEstadoVisita = 0x7f08008a;
            public const int txtInfoList = 0x7f08008b;
            public const int txtLocalidad = 0x7f08008c;
            public const int txtMensaje = 0x7f08008d;
            public const int txtMensajeRegistro = 0x7f08008e;
            public const int txtNif = 0x7f08008f;
            public const int txtNIF = 0x7f080090;
            public const int txtNIFTitulo = 0x7f080091;
            public const int txtNombre = 0x7f080092;
            public const int txtnombreComercial = 0x7f080093;
            public const int txtNombreEmpresa = 0x7f080094;
            public const int txtNombreTitulo = 0x7f080095;
            public const int txtNombreUsu = 0x7f080096;
            public const int txtNombreUsuCheck = 0x7f080097;
            public const int txtPass = 0x7f080098;
            public const int txtPassNueva = 0x7f080099;
            public const int txtPassRepetir = 0x7f08009a;
            public const int txtPuesto = 0x7f08009b;
            public const int txtTelefono = 0x7f08009c;
            public const int txtTelefono2 = 0x7f08009d;
            public const int txtTitle = 0x7f08009e;
            public const int txtTituloCambioPass = 0x7f08009f;
            public const int txtUsuario = 0x7f0800a0;
            public const int txtUsuarioMensaje = 0x7f0800a1;
            public const int txtVentana = 0x7f0800a2;
            public const int txtVentana2 = 0x7f0800a3;
            public const int volverAtras = 0x7f0800a4;
            public const int wrap_email = 0x7f0800a5;
            public const int wrap_nif = 0x7f0800a6;
            public const int btnEmailModificar = 0x7f0800a7;
        }
        
        public partial class Layout {
            
            public const int ActDetalleListadoAgenda = 0x7f0b0000;
            public const int ActDetalleListadoAgendaA = 0x7f0b0001;
            public const int activity_add_notificacion = 0x7f0b0002;
            public const int activity_change_pass = 0x7f0b0003;
            public const int activity_main = 0x7f0b0004;
            public const int activity_splash = 0x7f0b0005;
            public const int cargando = 0x7f0b0006;
            public const int CargandoLayout = 0x7f0b0007;
            public const int Check = 0x7f0b0008;
            public const int CheckALayout = 0x7f0b0009;
            public const int CheckALayout2 = 0x7f0b000a;
            public const int checkin_main = 0x7f0b000b;
            public const int checkin_main_inf = 0x7f0b000c;
            public const int CheckLayout = 0x7f0b000d;
            public const int CheckLayoutC = 0x7f0b000e;
            public const int CheckSmall = 0x7f0b000f;
            public const int clausula_aceptacion = 0x7f0b0010;
            public const int Detalle_Listado_Consultas_Servicios = 0x7f0b0011;
            public const int detalleAgenda = 0x7f0b0012;
            public const int detalleAgenda_900 = 0x7f0b0013;
            public const int DetalleListadoConsultasServicios = 0x7f0b0014;
            public const int DialogEmailModificar = 0x7f0b0015;
            public const int InfoMensajes = 0x7f0b0016;
            public const int InfoMensajesC = 0x7f0b0017;
            public const int ItemListViewAgenda = 0x7f0b0018;
            public const int ItemListViewAgendaSmall = 0x7f0b0019;
            public const int ItemListViewNotificacion = 0x7f0b001a;
            public const int ItemListViewParte = 0x7f0b001b;
            public const int ItemListViewParteSmall = 0x7f0b001c;
            public const int ItemListViewRegistroEntrada = 0x7f0b001d;
            public const int Listado_Parte = 0x7f0b001e;
            public const int ListadoAgendaLayout = 0x7f0b001f;
            public const int loader = 0x7f0b0020;
            public const int loading_en = 0x7f0b0021;
            public const int LoadingLayout = 0x7f0b0022;
            public const int login = 0x7f0b0023;
            public const int Mensaje = 0x7f0b0024;
            public const int MensajeSmall = 0x7f0b0025;
            public const int MsgLayout = 0x7f0b0026;
            public const int MsgLayout2 = 0x7f0b0027;
            public const int NewLayoutListadoNotificaciones = 0x7f0b0028;
            public const int NuevoMisDatos = 0x7f0b0029;
            public const int recuperarpass_activity = 0x7f0b002a;
            public const int tabitem_listView = 0x7f0b002b;
            public const int text_dialog_message = 0x7f0b002c;
            public const int text_dialog_message_inf = 0x7f0b002d;
        }
        
        public partial class Menu {
            
            public const int bottom_navigation_menu = 0x7f0d0000;
            public const int menu = 0x7f0d0001;
        }
        
        public partial class Mipmap {
            
            public const int icon = 0x7f0e0000;
        }
        
        public partial class String {
            
            public const int app_name = 0x7f100000;
        }
        
        public partial class Style {
            
            public const int MainTheme = 0x7f110000;
        }
    }
}
#pragma warning restore 1591
