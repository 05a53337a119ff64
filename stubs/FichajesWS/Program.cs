// Stands in for the servers that host the app's two SOAP web services: AccesoDatos.asmx under
// /FichajesWS/ and sAPPtecnico.asmx under /wsspp/, on 127.0.0.1 (port from --urls, default 5123).
// The data file is seed.json beside the program, or the path given by --seed <path> or by the
// environment variable FICHAJESWS_SEED.
using SoapCore;

namespace FichajesWS;

public static class Program
{
    public static void Main(string[] args)
    {
        WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
        if (string.IsNullOrEmpty(builder.Configuration["urls"]))
            builder.WebHost.UseUrls("http://127.0.0.1:5123");

        string semilla = builder.Configuration["seed"];
        if (string.IsNullOrEmpty(semilla)) semilla = Environment.GetEnvironmentVariable("FICHAJESWS_SEED");
        if (string.IsNullOrEmpty(semilla)) semilla = Path.Combine(AppContext.BaseDirectory, "seed.json");
        Console.WriteLine("FichajesWS: datos de " + Path.GetFullPath(semilla));

        builder.Services.AddSoapCore();
        builder.Services.AddSingleton(new Datos(semilla));
        builder.Services.AddSingleton<AccesoDatosService>();
        builder.Services.AddSingleton<SAPPTecnicoService>();

        WebApplication app = builder.Build();
        ((IApplicationBuilder)app).UseSoapEndpoint<AccesoDatosService>("/FichajesWS/AccesoDatos.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
        ((IApplicationBuilder)app).UseSoapEndpoint<SAPPTecnicoService>("/wsspp/sAPPtecnico.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
        app.Run();
    }
}
