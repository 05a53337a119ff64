#pragma warning disable 1591

namespace MiviLix.Droid.AccesoDatos {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;


    public partial class AccesoDatos : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Usuario_Login", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public dsUsuario Usuario_Login(string nif, string password, string dispositivo) {
            // Invoke finds the operation by this name and serializes the array by position, so the
            // order here must match the parameter order of the method; swapping nif and password
            // would send each value under the other's element.
            object[] results = this.Invoke("Usuario_Login", new object[] {
                        nif,
                        password,
                        dispositivo});
            // The return value is always at index 0 of the results. A reference-type cast lets a
            // null response pass through as null, so callers must check for it.
            return ((dsUsuario)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Usuario_GetUsuarioPorId", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public dsUsuario Usuario_GetUsuarioPorId(int idUsuario) {
            // A single integer is sent as the only element of the request.
            object[] results = this.Invoke("Usuario_GetUsuarioPorId", new object[] {
                        idUsuario});
            // This returns the same typed result as the login call, so callers can handle both
            // with one code path.
            return ((dsUsuario)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UsuarioToken_GuardaToken", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UsuarioToken_GuardaToken(string nif, string token) {
            // Both strings go out as they are, with no trimming or checks on this side.
            object[] results = this.Invoke("UsuarioToken_GuardaToken", new object[] {
                        nif,
                        token});
            // Unboxing to bool throws a NullReferenceException if the response element comes back
            // null, instead of returning false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Error_NuevoApp", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Error_NuevoApp(string mensaje, string origen, string traza, string metodo, int idUsuario, string version) {
            // Nothing is read from the results for this void operation, but the call still waits
            // for the full round trip. It can still throw, so a caller that uses it inside its own
            // error handling can fail again there.
            this.Invoke("Error_NuevoApp", new object[] {
                        mensaje,
                        origen,
                        traza,
                        metodo,
                        idUsuario,
                        version});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Usuario_RecuperaPassword", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Usuario_RecuperaPassword(string nif, string email) {
            // The outcome comes back as free text rather than a flag, so callers must read the
            // string to tell success from failure.
            object[] results = this.Invoke("Usuario_RecuperaPassword", new object[] {
                        nif,
                        email});
            // A reference cast, so a null from the service reaches the caller unchanged.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Usuario_CambiarPassword", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Usuario_CambiarPassword(int idUsuario, string password) {
            // Unlike the email and token calls, this one identifies the user by numeric id rather
            // than by nif.
            object[] results = this.Invoke("Usuario_CambiarPassword", new object[] {
                        idUsuario,
                        password});
            // true or false is whatever the service reports; nothing is checked locally.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Usuario_CambiarEMailUsuario", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Usuario_CambiarEMailUsuario(string nif, string email, string iniciales) {
            // The three values are sent positionally in the order nif, email, iniciales.
            object[] results = this.Invoke("Usuario_CambiarEMailUsuario", new object[] {
                        nif,
                        email,
                        iniciales});
            // Unboxing a bool, so a missing response value raises an exception rather than a false
            // result.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AplicacionApp_GetDatosApp", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AplicacionApp_GetDatosApp(string aplicacion, string version, string clave) {
            // aplicacion, version and clave travel as plain strings inside the request body.
            object[] results = this.Invoke("AplicacionApp_GetDatosApp", new object[] {
                        aplicacion,
                        version,
                        clave});
            // The data comes back as one string, and any parsing of it is left to the caller.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Mensaje_GetMensajes", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public dsMensaje Mensaje_GetMensajes(bool activo, string tipoUsuario) {
            // activo and tipoUsuario together select which messages the service returns.
            object[] results = this.Invoke("Mensaje_GetMensajes", new object[] {
                        activo,
                        tipoUsuario});
            // This may be null if the service sends no dataset.
            return ((dsMensaje)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RegistroUsuario_EntradaSalida", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RegistroUsuario_EntradaSalida(string tipoRegistro, string direccion, string codigoPostal, string poblacion, string provincia, string latitud, string longitud, string idUsuario) {
            // Coordinates are passed as strings, so any number formatting, such as the decimal
            // separator, is fixed by the caller before this point.
            object[] results = this.Invoke("RegistroUsuario_EntradaSalida", new object[] {
                        tipoRegistro,
                        direccion,
                        codigoPostal,
                        poblacion,
                        provincia,
                        latitud,
                        longitud,
                        idUsuario});
            // A bool result tells the caller whether the entry or exit was recorded.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RegistroUsuario_EntradaSalida2024", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RegistroUsuario_EntradaSalida2024(string tipoRegistro, string direccion, string codigoPostal, string poblacion, string provincia, string latitud, string longitud, string idUsuario, int origen, string versionApp, string fecha, string ip, string observaciones) {
            // Carries the same eight leading values as RegistroUsuario_EntradaSalida, in the same
            // order, plus origen, versionApp, fecha, ip and observaciones. Inserting a parameter
            // anywhere but in matching array and signature positions would shift every later
            // value.
            object[] results = this.Invoke("RegistroUsuario_EntradaSalida2024", new object[] {
                        tipoRegistro,
                        direccion,
                        codigoPostal,
                        poblacion,
                        provincia,
                        latitud,
                        longitud,
                        idUsuario,
                        origen,
                        versionApp,
                        fecha,
                        ip,
                        observaciones});
            // Unboxed like the other bool results, so a null reply throws.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RegistroUsuario_GetRegistrosPorUsuarioYFecha", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public dsRegistroUsuario RegistroUsuario_GetRegistrosPorUsuarioYFecha(string idUsuario, string fecha) {
            // fecha is a string, so its format must be one the service accepts; nothing is parsed
            // or checked here.
            object[] results = this.Invoke("RegistroUsuario_GetRegistrosPorUsuarioYFecha", new object[] {
                        idUsuario,
                        fecha});
            // The same typed dataset is returned by all three record queries, so callers can share
            // handling.
            return ((dsRegistroUsuario)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RegistroUsuario_GetRegistrosPorUsuarioYFechaNow", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public dsRegistroUsuario RegistroUsuario_GetRegistrosPorUsuarioYFechaNow(string idUsuario) {
            // Only the user id is sent; the date used for filtering is chosen on the service side.
            object[] results = this.Invoke("RegistroUsuario_GetRegistrosPorUsuarioYFechaNow", new object[] {
                        idUsuario});
            // Cast directly from index 0 of the results, like the other record queries.
            return ((dsRegistroUsuario)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RegistroUsuario_GetRegistrosPorUsuarioYFechaYFiltro", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public dsRegistroUsuario RegistroUsuario_GetRegistrosPorUsuarioYFechaYFiltro(string idUsuario, string fecha, string fechaHasta, string tipoFiltro) {
            // Extends the date query with an upper bound and a filter kind; all four values are
            // strings sent in the order shown.
            object[] results = this.Invoke("RegistroUsuario_GetRegistrosPorUsuarioYFechaYFiltro", new object[] {
                        idUsuario,
                        fecha,
                        fechaHasta,
                        tipoFiltro});
            // This returns null if the service supplies no dataset.
            return ((dsRegistroUsuario)(results[0]));
        }
        
        /// <summary>
        /// Runs as the completion callback of an asynchronous invoke; arg carries the outcome of
        /// that call.
        /// </summary>
        private void OnUsuarioAcceso_DevuelveLogAccesosOperationCompleted(object arg) {
            // Without subscribers the outcome is dropped silently, including any error.
            if ((this.UsuarioAcceso_DevuelveLogAccesosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, error, cancellation flag and user state are copied into typed event
                // arguments, and the handlers run with this proxy as the sender.
                this.UsuarioAcceso_DevuelveLogAccesosCompleted(this, new UsuarioAcceso_DevuelveLogAccesosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Reports whether an address points to localhost on a port of 1024 or higher.
        /// </summary>
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                // A null or empty address counts as not local, which also keeps the Uri
                // constructor below from being reached with no text.
                return false;
            }
            // A relative or malformed address makes this constructor throw a UriFormatException
            // instead of returning false.
            System.Uri wsUri = new System.Uri(url);
            // For example, localhost on port 8080 passes both tests, while localhost on the
            // default HTTP port 80 fails the port test. The host comparison ignores case, so
            // LOCALHOST matches too.
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            // Any other host, or a localhost port below 1024, ends here.
            return false;
        }
    }
}

#pragma warning restore 1591
