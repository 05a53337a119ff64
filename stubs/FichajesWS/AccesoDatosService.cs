// Stands in for the clock-in web service AccesoDatos.asmx (namespace http://tempuri.org/): only
// the operations the app calls, answering from the in-memory state in Datos.
using System.Data;
using System.Globalization;
using System.ServiceModel;
using System.Xml.Serialization;

namespace FichajesWS;

[ServiceContract(Namespace = "http://tempuri.org/")]
public class AccesoDatosService
{
    private static readonly string[] ColumnasUsuario =
    {
        "Id", "Empresa_Id", "Nif", "Nombre", "Iniciales", "Email", "Empresa", "Codigo", "NombreCentro",
        "CentroTrabajo", "PuestoTrabajo", "TipoUsuario", "FechaCambioPass", "ModoNocturno"
    };

    private static readonly string[] ColumnasRegistro =
    {
        "Id", "Usuario_Id", "TipoRegistro", "Fecha", "Direccion", "CodigoPostal", "Poblacion", "Provincia", "Latitud", "Longitud"
    };

    private readonly Datos datos;

    public AccesoDatosService(Datos datos)
    {
        this.datos = datos;
    }

    // ---- Users ----

    [OperationContract]
    [return: XmlElement("Usuario_LoginResult")]
    public DataSet Usuario_Login(string nif, string password, string dispositivo)
    {
        lock (datos.Cerrojo)
        {
            Usuario u = datos.UsuarioPorNif(nif);
            return TablaUsuario(u != null && u.Password == password ? u : null);
        }
    }

    [OperationContract]
    [return: XmlElement("Usuario_GetUsuarioPorIdResult")]
    public DataSet Usuario_GetUsuarioPorId(int idUsuario)
    {
        lock (datos.Cerrojo)
        {
            return TablaUsuario(datos.Usuarios.FirstOrDefault(u => u.Id == idUsuario));
        }
    }

    [OperationContract]
    public bool UsuarioToken_GuardaToken(string nif, string token)
    {
        lock (datos.Cerrojo)
        {
            Usuario u = datos.UsuarioPorNif(nif);
            if (u == null) return false;
            u.Token = token ?? "";
            return true;
        }
    }

    [OperationContract]
    public string Usuario_RecuperaPassword(string nif, string email)
    {
        lock (datos.Cerrojo)
        {
            Usuario u = datos.UsuarioPorNif(nif);
            if (u == null || !string.Equals(u.Email, (email ?? "").Trim(), StringComparison.OrdinalIgnoreCase))
                return "Los datos introducidos no corresponden a ningún usuario.";
            return "Le hemos enviado un email a " + u.Email + " con las instrucciones para recuperar su contraseña.";
        }
    }

    [OperationContract]
    public bool Usuario_CambiarPassword(int idUsuario, string password)
    {
        lock (datos.Cerrojo)
        {
            Usuario u = datos.Usuarios.FirstOrDefault(x => x.Id == idUsuario);
            if (u == null || string.IsNullOrEmpty(password)) return false;
            u.Password = password;
            u.FechaCambioPass = DateTime.Now.ToString(Datos.FormatoFechaHora, CultureInfo.InvariantCulture);
            return true;
        }
    }

    [OperationContract]
    public bool Usuario_CambiarEMailUsuario(string nif, string email, string iniciales)
    {
        lock (datos.Cerrojo)
        {
            Usuario u = datos.UsuarioPorNif(nif);
            if (u == null || string.IsNullOrWhiteSpace(email)) return false;
            u.Email = email.Trim();
            if (!string.IsNullOrWhiteSpace(iniciales)) u.Iniciales = iniciales.Trim();
            return true;
        }
    }

    // ---- App, messages, errors ----

    /// <summary>Non-empty (the recorded version) only when the recorded version is newer than the one sent.</summary>
    [OperationContract]
    public string AplicacionApp_GetDatosApp(string aplicacion, string version, string clave)
    {
        lock (datos.Cerrojo)
        {
            Aplicacion a = datos.Aplicaciones.FirstOrDefault(x => string.Equals(x.Nombre, aplicacion, StringComparison.OrdinalIgnoreCase));
            return a != null && CompararVersiones(a.Version, version) > 0 ? a.Version : "";
        }
    }

    [OperationContract]
    [return: XmlElement("Mensaje_GetMensajesResult")]
    public DataSet Mensaje_GetMensajes(bool activo, string tipoUsuario)
    {
        lock (datos.Cerrojo)
        {
            DataTable t = Datos.NuevaTabla("dsMensaje", "Mensaje", "Mensaje", "Autor", "Activo", "TipoUsuario");
            foreach (Mensaje m in datos.Mensajes.Where(m => m.Activo == activo
                         && (string.IsNullOrEmpty(m.TipoUsuario) || m.TipoUsuario == tipoUsuario)))
                t.Rows.Add(m.Texto, m.Autor, m.Activo.ToString(), m.TipoUsuario);
            return t.DataSet;
        }
    }

    [OperationContract]
    public void Error_NuevoApp(string mensaje, string origen, string traza, string metodo, int idUsuario, string version)
    {
        string linea = DateTime.Now.ToString(Datos.FormatoFechaHora, CultureInfo.InvariantCulture)
                       + " usuario " + idUsuario + " v" + version + " " + metodo + ": " + mensaje + " (" + origen + ")";
        lock (datos.Cerrojo)
        {
            datos.Errores.Add(linea + "\n" + traza);
        }
        Console.WriteLine("Error_NuevoApp " + linea);
    }

    // ---- Clock records ----

    [OperationContract]
    public bool RegistroUsuario_EntradaSalida(string tipoRegistro, string direccion, string codigoPostal, string poblacion,
        string provincia, string latitud, string longitud, string idUsuario)
    {
        return Registrar(tipoRegistro, direccion, codigoPostal, poblacion, provincia, latitud, longitud, idUsuario, "", null);
    }

    [OperationContract]
    public bool RegistroUsuario_EntradaSalida2024(string tipoRegistro, string direccion, string codigoPostal, string poblacion,
        string provincia, string latitud, string longitud, string idUsuario, int origen, string versionApp, string fecha,
        string ip, string observaciones)
    {
        return Registrar(tipoRegistro, direccion, codigoPostal, poblacion, provincia, latitud, longitud, idUsuario, versionApp, fecha);
    }

    [OperationContract]
    [return: XmlElement("RegistroUsuario_GetRegistrosPorUsuarioYFechaNowResult")]
    public DataSet RegistroUsuario_GetRegistrosPorUsuarioYFechaNow(string idUsuario)
    {
        return TablaRegistros(idUsuario, DateTime.Today, DateTime.Today);
    }

    [OperationContract]
    [return: XmlElement("RegistroUsuario_GetRegistrosPorUsuarioYFechaResult")]
    public DataSet RegistroUsuario_GetRegistrosPorUsuarioYFecha(string idUsuario, string fecha)
    {
        DateTime? dia = Datos.LeerFecha(fecha);
        return dia == null ? TablaRegistros(idUsuario, DateTime.MaxValue, DateTime.MinValue) : TablaRegistros(idUsuario, dia.Value, dia.Value);
    }

    /// <summary>
    /// "Semana": from fecha to fechaHasta; "Mes": the month of fecha; "Hoy" or anything else: the
    /// day fecha.
    /// </summary>
    [OperationContract]
    [return: XmlElement("RegistroUsuario_GetRegistrosPorUsuarioYFechaYFiltroResult")]
    public DataSet RegistroUsuario_GetRegistrosPorUsuarioYFechaYFiltro(string idUsuario, string fecha, string fechaHasta, string tipoFiltro)
    {
        DateTime? desde = Datos.LeerFecha(fecha);
        if (desde == null) return TablaRegistros(idUsuario, DateTime.MaxValue, DateTime.MinValue);
        DateTime d = desde.Value, h = desde.Value;
        if (tipoFiltro == "Semana")
            h = Datos.LeerFecha(fechaHasta) ?? d;
        else if (tipoFiltro == "Mes")
        {
            d = new DateTime(d.Year, d.Month, 1);
            h = d.AddMonths(1).AddDays(-1);
        }
        return TablaRegistros(idUsuario, d, h);
    }

    private bool Registrar(string tipoRegistro, string direccion, string codigoPostal, string poblacion, string provincia,
        string latitud, string longitud, string idUsuario, string version, string fecha)
    {
        // The app sends "1" for an entry and "2" for an exit.
        string tipo = tipoRegistro == "1" ? "ENTRADA" : tipoRegistro == "2" ? "SALIDA" : (tipoRegistro ?? "").Trim().ToUpperInvariant();
        if (tipo != "ENTRADA" && tipo != "SALIDA") return false;
        if (!int.TryParse(idUsuario, out int id)) return false;
        DateTime cuando = DateTime.TryParseExact(fecha ?? "", Datos.FormatoFechaHora, CultureInfo.InvariantCulture,
            DateTimeStyles.None, out DateTime f) ? f : DateTime.Now;
        lock (datos.Cerrojo)
        {
            if (!datos.Usuarios.Any(u => u.Id == id)) return false;
            datos.Registros.Add(new Registro
            {
                Id = datos.SiguienteRegistro(), IdUsuario = id, TipoRegistro = tipo, Fecha = cuando,
                Direccion = direccion ?? "", CodigoPostal = codigoPostal ?? "", Poblacion = poblacion ?? "",
                Provincia = provincia ?? "", Latitud = latitud ?? "", Longitud = longitud ?? "", Version = version ?? ""
            });
        }
        Console.WriteLine("Registro " + tipo + " usuario " + id + " " + cuando.ToString(Datos.FormatoFechaHora, CultureInfo.InvariantCulture));
        return true;
    }

    /// <summary>The user's records from day desde to day hasta (inclusive), newest first.</summary>
    private DataSet TablaRegistros(string idUsuario, DateTime desde, DateTime hasta)
    {
        DataTable t = Datos.NuevaTabla("dsRegistroUsuario", "RegistroUsuario", ColumnasRegistro);
        if (!int.TryParse(idUsuario, out int id)) return t.DataSet;
        lock (datos.Cerrojo)
        {
            foreach (Registro r in datos.Registros
                         .Where(r => r.IdUsuario == id && r.Fecha.Date >= desde.Date && r.Fecha.Date <= hasta.Date)
                         .OrderByDescending(r => r.Fecha).ThenByDescending(r => r.Id))
                t.Rows.Add(r.Id.ToString(), r.IdUsuario.ToString(), r.TipoRegistro,
                    r.Fecha.ToString(Datos.FormatoFechaHora, CultureInfo.InvariantCulture),
                    r.Direccion, r.CodigoPostal, r.Poblacion, r.Provincia, r.Latitud, r.Longitud);
        }
        return t.DataSet;
    }

    private static DataSet TablaUsuario(Usuario u)
    {
        DataTable t = Datos.NuevaTabla("dsUsuario", "Usuario", ColumnasUsuario);
        if (u != null)
            t.Rows.Add(u.Id.ToString(), u.Empresa_Id.ToString(), u.Nif, u.Nombre, u.Iniciales, u.Email, u.Empresa, u.Codigo,
                u.NombreCentro, u.NombreCentro, u.PuestoTrabajo, u.TipoUsuario.ToString(), u.FechaCambioPass,
                u.ModoNocturno ? "True" : "False");
        return t.DataSet;
    }

    /// <summary>Compares dotted versions part by part ("1.10" is newer than "1.9"); a missing part counts as 0.</summary>
    private static int CompararVersiones(string a, string b)
    {
        string[] pa = (a ?? "").Split('.'), pb = (b ?? "").Split('.');
        for (int i = 0; i < Math.Max(pa.Length, pb.Length); i++)
        {
            int x = i < pa.Length && int.TryParse(pa[i], out int vx) ? vx : 0;
            int y = i < pb.Length && int.TryParse(pb[i], out int vy) ? vy : 0;
            if (x != y) return x.CompareTo(y);
        }
        return 0;
    }
}
