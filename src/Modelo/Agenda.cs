namespace MiviLix.Droid.Modelo
{
    /// <summary>
    /// A visit of the technician's agenda, as listed by the agenda screen.
    /// </summary>
    public class Agenda
    {
        public string CodAgendaComercial { get; set; }
        public string Concepto { get; set; }
        public string Fecha { get; set; }
        public string HoraInicio { get; set; }
        public string TipoEntidad { get; set; }
        public string Empresa { get; set; }
    }
}
