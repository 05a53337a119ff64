// Stands in for the databases behind the two SOAP services: users, clock records, messages,
// app versions, the technicians' agenda (visits and partes) and the error log, kept in memory and
// seeded at start from a JSON data file (seed.json beside this file unless told otherwise).
using System.Data;
using System.Globalization;
using System.Text.Json;

namespace FichajesWS;

public class Usuario
{
    public int Id { get; set; }
    public int Empresa_Id { get; set; }
    public string Nif { get; set; } = "";
    public string Password { get; set; } = "";
    public string Nombre { get; set; } = "";
    public string Iniciales { get; set; } = "";
    public string Email { get; set; } = "";
    public string Empresa { get; set; } = "";
    public string Codigo { get; set; } = "";
    public string NombreCentro { get; set; } = "";
    public string PuestoTrabajo { get; set; } = "";
    public int TipoUsuario { get; set; }
    public string FechaCambioPass { get; set; } = "";
    public bool ModoNocturno { get; set; }
    public string Token { get; set; } = "";
}

public class Registro
{
    public int Id { get; set; }
    public int IdUsuario { get; set; }
    public string TipoRegistro { get; set; } = "";
    public DateTime Fecha { get; set; }
    public string Direccion { get; set; } = "";
    public string CodigoPostal { get; set; } = "";
    public string Poblacion { get; set; } = "";
    public string Provincia { get; set; } = "";
    public string Latitud { get; set; } = "";
    public string Longitud { get; set; } = "";
    public string Version { get; set; } = "";
    // Seed only: the day of the record, counted from the server's start day, and its time.
    public int Dias { get; set; }
    public string Hora { get; set; } = "";
}

public class Mensaje
{
    public string Texto { get; set; } = "";
    public string Autor { get; set; } = "";
    public bool Activo { get; set; } = true;
    // Empty: shown to every user type.
    public string TipoUsuario { get; set; } = "";
}

public class Aplicacion
{
    public string Nombre { get; set; } = "";
    public string Version { get; set; } = "";
}

public class Visita
{
    public string CodAgendaComercial { get; set; } = "";
    public string NifTecnico { get; set; } = "";
    public string Gestor { get; set; } = "";
    // Seed only: the date, as months and then days counted from the server's start day.
    public int Meses { get; set; }
    public int Dias { get; set; }
    public DateTime Fecha { get; set; }
    public string HoraInicio { get; set; } = "";
    public string HoraFin { get; set; } = "";
    // "0" pending, "1" started, "2" finished, "3" finished (parte).
    public string Estado { get; set; } = "0";
    public string Concepto { get; set; } = "";
    public string TipoEntidad { get; set; } = "";
    public string Empresa { get; set; } = "";
    public string Direccion { get; set; } = "";
    public string Localidad { get; set; } = "";
    public string Provincia { get; set; } = "";
    public string Cp { get; set; } = "";
    public string PersonaContacto { get; set; } = "";
    public string TelefonoCita { get; set; } = "";
    public string MovilCita { get; set; } = "";
    public string Comercial { get; set; } = "";
    public double LatitudInicio { get; set; }
    public double LongitudInicio { get; set; }
    public double LatitudFin { get; set; }
    public double LongitudFin { get; set; }
}

public class Semilla
{
    public List<Aplicacion> Aplicaciones { get; set; } = new();
    public List<Usuario> Usuarios { get; set; } = new();
    public List<Registro> Registros { get; set; } = new();
    public List<Mensaje> Mensajes { get; set; } = new();
    public List<Visita> Agenda { get; set; } = new();
}

/// <summary>The whole state; every member locks it, since requests come on several threads.</summary>
public class Datos
{
    public const string FormatoFechaHora = "dd/MM/yyyy HH:mm:ss";
    public const string FormatoFecha = "dd/MM/yyyy";

    public readonly object Cerrojo = new();
    public List<Aplicacion> Aplicaciones { get; }
    public List<Usuario> Usuarios { get; }
    public List<Registro> Registros { get; }
    public List<Mensaje> Mensajes { get; }
    public List<Visita> Agenda { get; }
    public List<string> Errores { get; } = new();
    private int ultimoRegistro;

    public Datos(string rutaSemilla)
    {
        var opciones = new JsonSerializerOptions { PropertyNameCaseInsensitive = true, ReadCommentHandling = JsonCommentHandling.Skip };
        Semilla s = JsonSerializer.Deserialize<Semilla>(File.ReadAllText(rutaSemilla), opciones) ?? new Semilla();
        DateTime hoy = DateTime.Today;
        Aplicaciones = s.Aplicaciones;
        Usuarios = s.Usuarios;
        Mensajes = s.Mensajes;
        Agenda = s.Agenda;
        foreach (Visita v in Agenda)
            v.Fecha = hoy.AddMonths(v.Meses).AddDays(v.Dias);
        Registros = s.Registros;
        foreach (Registro r in Registros)
        {
            r.Id = ++ultimoRegistro;
            r.Fecha = hoy.AddDays(r.Dias) + (TimeSpan.TryParse(r.Hora, CultureInfo.InvariantCulture, out TimeSpan t) ? t : TimeSpan.Zero);
        }
    }

    public int SiguienteRegistro() => ++ultimoRegistro;

    public Usuario UsuarioPorNif(string nif) =>
        Usuarios.FirstOrDefault(u => string.Equals(u.Nif, (nif ?? "").Trim(), StringComparison.OrdinalIgnoreCase));

    /// <summary>
    /// A date as the app sends it: day first ("dd/MM/yyyy", "d/M/yyyy", "dd-MM-yyyy", optionally
    /// followed by a time, as DateTime.ToString() prints in es-ES) or year first ("yyyy-MM-dd").
    /// </summary>
    public static DateTime? LeerFecha(string texto)
    {
        if (string.IsNullOrWhiteSpace(texto)) return null;
        string[] p = texto.Trim().Split(' ')[0].Split('/', '-', '.');
        if (p.Length != 3) return null;
        if (!int.TryParse(p[0], out int a) || !int.TryParse(p[1], out int b) || !int.TryParse(p[2], out int c)) return null;
        try
        {
            return p[0].Length == 4 ? new DateTime(a, b, c) : new DateTime(c, b, a);
        }
        catch (ArgumentOutOfRangeException)
        {
            return null;
        }
    }

    /// <summary>A one-table DataSet with string columns; the caller adds the rows.</summary>
    public static DataTable NuevaTabla(string dataSet, string tabla, params string[] columnas)
    {
        var ds = new DataSet(dataSet);
        var t = ds.Tables.Add(tabla);
        foreach (string c in columnas) t.Columns.Add(c, typeof(string));
        return t;
    }
}
