using System;
using SQLite;

namespace MiviLix.Droid.Modelo
{
    /// <summary>
    /// The user logged in on this device, as kept in the local SQLite store.
    /// </summary>
    public class Usuario
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public int UsuarioId { get; set; }
        public int EmpresaId { get; set; }
        public string Iniciales { get; set; }
        public string Nombre { get; set; }
        public string Empresa { get; set; }
        public string CentroTrabajo { get; set; }
        public string PuestoTrabajo { get; set; }
        public DateTime FechaCambioPass { get; set; }
    }
}
