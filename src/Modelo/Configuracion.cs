using SQLite;

namespace MiviLix.Droid.Modelo
{
    /// <summary>
    /// The accepted first-launch clause and the push token of this device.
    /// </summary>
    public class Configuracion
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public int Clausula { get; set; }
        public string Token { get; set; }
    }
}
