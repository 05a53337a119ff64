namespace MiviLix.Droid.Modelo
{
    /// <summary>
    /// A work report (parte) of the technician's agenda, as listed by the partes screen.
    /// </summary>
    public class Parte
    {
        public string CodAgendaComercial { get; set; }
        public string Concepto { get; set; }
        public string Fecha { get; set; }
        public string HoraInicio { get; set; }
        public string HoraFin { get; set; }
        public string TipoEntidad { get; set; }
        public string Empresa { get; set; }
    }
}
