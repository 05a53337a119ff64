namespace MiviLix.Droid.Modelo
{
    /// <summary>
    /// A clock record as the records list shows it: its type (ENTRADA or SALIDA) and its date and
    /// time as the service sends them.
    /// </summary>
    public class RegistroUsuario
    {
        public string tipo { get; set; }
        public string fecha { get; set; }
    }
}
