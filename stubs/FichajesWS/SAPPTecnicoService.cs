// Stands in for the technicians' web service sAPPtecnico.asmx (namespace http://tempuri.org/):
// only the agenda operations the app calls, answering from the in-memory agenda in Datos.
using System.Data;
using System.Globalization;
using System.ServiceModel;
using System.Xml.Serialization;

namespace FichajesWS;

[ServiceContract(Namespace = "http://tempuri.org/")]
public class SAPPTecnicoService
{
    private static readonly string[] ColumnasAgenda =
    {
        "codagendacomercial", "fecha", "horainicio", "horafin", "estado", "concepto", "tipoEntidad", "Empresa",
        "direccion", "localidad", "provincia", "cp", "personacontacto", "telefonocita", "movilcita", "comercial"
    };

    private readonly Datos datos;

    public SAPPTecnicoService(Datos datos)
    {
        this.datos = datos;
    }

    /// <summary>
    /// The technician's (nif) visits for the company code gestor from fechaInicio to fechaFin
    /// (inclusive; an empty fechaFin means the same day), in date and hour order. A non-empty
    /// estado keeps only visits in that state.
    /// </summary>
    [OperationContract]
    [return: XmlElement("agendaComercialListadoResult")]
    public DataSet agendaComercialListado(string nif, string fechaInicio, string fechaFin, string estado, string gestor)
    {
        DataTable t = Datos.NuevaTabla("NewDataSet", "agenda", ColumnasAgenda);
        DateTime? desde = Datos.LeerFecha(fechaInicio);
        if (desde == null) return t.DataSet;
        DateTime hasta = Datos.LeerFecha(fechaFin) ?? desde.Value;
        lock (datos.Cerrojo)
        {
            foreach (Visita v in datos.Agenda
                         .Where(v => string.Equals(v.NifTecnico, (nif ?? "").Trim(), StringComparison.OrdinalIgnoreCase)
                                     && string.Equals(v.Gestor, (gestor ?? "").Trim(), StringComparison.OrdinalIgnoreCase)
                                     && v.Fecha >= desde.Value && v.Fecha <= hasta
                                     && (string.IsNullOrEmpty(estado) || v.Estado == estado))
                         .OrderBy(v => v.Fecha).ThenBy(v => Hora(v.HoraInicio)))
                Fila(t, v);
        }
        return t.DataSet;
    }

    [OperationContract]
    [return: XmlElement("agendaComercialDetalleResult")]
    public DataSet agendaComercialDetalle(string codAgenda, string keyverificacion)
    {
        DataTable t = Datos.NuevaTabla("NewDataSet", "agenda", ColumnasAgenda);
        lock (datos.Cerrojo)
        {
            Visita v = Buscar(codAgenda);
            if (v != null) Fila(t, v);
        }
        return t.DataSet;
    }

    /// <summary>"OK" and the visit becomes started ("1") at hora; refused unless it is pending ("0").</summary>
    [OperationContract]
    public string inicioVisitaAgendaComercial(string codAgenda, string hora, float latitud, double longitud, string keyverificacion)
    {
        lock (datos.Cerrojo)
        {
            Visita v = Buscar(codAgenda);
            if (v == null) return "ERROR: no existe la visita " + codAgenda;
            if (v.Estado != "0") return "ERROR: la visita ya se ha iniciado";
            v.Estado = "1";
            v.HoraInicio = hora ?? "";
            v.LatitudInicio = latitud;
            v.LongitudInicio = longitud;
        }
        Console.WriteLine("Visita " + codAgenda + " iniciada a las " + hora);
        return "OK";
    }

    /// <summary>"OK" and the visit becomes finished ("2") at hora; refused unless it is started ("1").</summary>
    [OperationContract]
    public string finVisitaAgendaComercial(string codAgenda, string hora, float latitud, double longitud, string keyverificacion)
    {
        lock (datos.Cerrojo)
        {
            Visita v = Buscar(codAgenda);
            if (v == null) return "ERROR: no existe la visita " + codAgenda;
            if (v.Estado != "1") return "ERROR: la visita no está iniciada";
            v.Estado = "2";
            v.HoraFin = hora ?? "";
            v.LatitudFin = latitud;
            v.LongitudFin = longitud;
        }
        Console.WriteLine("Visita " + codAgenda + " finalizada a las " + hora);
        return "OK";
    }

    private Visita Buscar(string codAgenda) =>
        datos.Agenda.FirstOrDefault(v => v.CodAgendaComercial == (codAgenda ?? "").Trim());

    private static TimeSpan Hora(string h) =>
        TimeSpan.TryParse(h, CultureInfo.InvariantCulture, out TimeSpan t) ? t : TimeSpan.Zero;

    private static void Fila(DataTable t, Visita v)
    {
        t.Rows.Add(v.CodAgendaComercial, v.Fecha.ToString(Datos.FormatoFecha, CultureInfo.InvariantCulture), v.HoraInicio,
            v.HoraFin, v.Estado, v.Concepto, v.TipoEntidad, v.Empresa, v.Direccion, v.Localidad, v.Provincia, v.Cp,
            v.PersonaContacto, v.TelefonoCita, v.MovilCita, v.Comercial);
    }
}
