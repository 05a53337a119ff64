namespace MiviLix.Droid
{
    /// <summary>
    /// Values shared by the screens during a session: the logged-in user, the push token, the
    /// last position and the day chosen in the lists.
    /// </summary>
    public static class Auxiliar
    {
        public static int idUsuarioAcceso;
        public static string nombreUsuario;
        public static string emailUsuario;
        public static string nifUsuario;
        public static string codigoEmpresa;
        public static int tipoUsuario;
        public static string modoNocturno;
        public static bool editarIniciales;
        public static string tokenGlobal;
        public static double latitud;
        public static double longitud;
        public static System.DateTime diaSeleccionado;
    }
}
