using SQLite;

namespace MiviLix.Droid.Modelo
{
    /// <summary>
    /// A clock-in/out reminder: its days, time and type, and the request code of its alarm.
    /// </summary>
    public class Notificacion
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string TipoNotificacion { get; set; }
        public string RepetirDias { get; set; }
        public string Hora { get; set; }
        public string IdsAlarmas { get; set; }
    }
}
