/*
 * Calls eleven remote SOAP operations from the client by extending the SoapHttpClientProtocol base
 * class, which does the XML serialization and HTTP transport. Each operation has the same four
 * parts: a blocking method that calls Invoke and casts the first result, an overload without
 * userState that passes null, an overload that creates its completion callback on first use and
 * calls InvokeAsync, and a private handler that turns the callback argument into a Completed
 * event. The callback fields and events those parts use are members of this partial class.
 * Operations that return nothing report completion with plain AsyncCompletedEventArgs instead of a
 * typed result wrapper.
 */
namespace MiviLix.Droid.AccesoDatos {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class AccesoDatos : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Document/literal wrapped style means the request body is one wrapper element named after
        /// the operation, with one child element per parameter named after that parameter. Renaming
        /// a C# parameter therefore changes the XML the server receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Obra_AddNuevoTrabajador", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Obra_AddNuevoTrabajador(int idObra, int idUsuario, string fechaDesde, string fechaHasta, string usuarioAlta) {
            // Invoke finds this operation's metadata by the method name string, so the string must
            // match the attributed method's name. The array order must match the parameter order,
            // because values are written in that order. Invoke blocks until the response arrives
            // or the protocol Timeout expires, and a SOAP fault from the server surfaces here as
            // an exception.
            object[] results = this.Invoke("Obra_AddNuevoTrabajador", new object[] {
                        idObra,
                        idUsuario,
                        fechaDesde,
                        fechaHasta,
                        usuarioAlta});
            // The response's return value is element zero of the results array. It is unboxed to
            // bool, so a response typed differently fails the cast here rather than later.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, so callers that need to tell overlapping calls apart, or cancel
        /// one with CancelAsync, must use the overload that takes a state object.
        /// </summary>
        public void Obra_AddNuevoTrabajadorAsync(int idObra, int idUsuario, string fechaDesde, string fechaHasta, string usuarioAlta) {
            this.Obra_AddNuevoTrabajadorAsync(idObra, idUsuario, fechaDesde, fechaHasta, usuarioAlta, null);
        }
        
        public void Obra_AddNuevoTrabajadorAsync(int idObra, int idUsuario, string fechaDesde, string fechaHasta, string usuarioAlta, object userState) {
            // The SendOrPostCallback is created once and reused by every later async call of this
            // operation. Checking for null first avoids allocating a new delegate on each call.
            if ((this.Obra_AddNuevoTrabajadorOperationCompleted == null)) {
                this.Obra_AddNuevoTrabajadorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObra_AddNuevoTrabajadorOperationCompleted);
            }
            // InvokeAsync returns at once. Through the event-based async pattern it captures the
            // caller's synchronization context, so the handler below runs on that context, for
            // example the UI thread that started the call. userState is carried through to the
            // event arguments unchanged.
            this.InvokeAsync("Obra_AddNuevoTrabajador", new object[] {
                        idObra,
                        idUsuario,
                        fechaDesde,
                        fechaHasta,
                        usuarioAlta}, this.Obra_AddNuevoTrabajadorOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the completion object from InvokeAsync. If nobody has subscribed to
        /// Obra_AddNuevoTrabajadorCompleted, the result, error and cancellation flag are dropped
        /// without notice. Subscribers therefore need to attach before the call finishes.
        /// </summary>
        private void OnObra_AddNuevoTrabajadorOperationCompleted(object arg) {
            if ((this.Obra_AddNuevoTrabajadorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array is passed into the typed event arguments together with the
                // Error, Cancelled and UserState values. A failed or cancelled call still raises
                // the event, and the error travels in the arguments instead of being thrown here.
                this.Obra_AddNuevoTrabajadorCompleted(this, new Obra_AddNuevoTrabajadorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a single integer id and expects a boolean back. What true or false means is
        /// decided by the server, not by this client.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Obra_EliminaTrabajadorObraPorId", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Obra_EliminaTrabajadorObraPorId(int id) {
            // A one-element array still has to be built, because Invoke takes the parameters as a
            // positional object array.
            object[] results = this.Invoke("Obra_EliminaTrabajadorObraPorId", new object[] {
                        id});
            // Element zero holds the return value, unboxed to bool as in the other boolean
            // operation.
            return ((bool)(results[0]));
        }
        
        public void Obra_EliminaTrabajadorObraPorIdAsync(int id) {
            // Delegates to the state-taking overload with null as the user state.
            this.Obra_EliminaTrabajadorObraPorIdAsync(id, null);
        }
        
        public void Obra_EliminaTrabajadorObraPorIdAsync(int id, object userState) {
            // Created on first use and then reused, so repeated deletions share a single callback
            // delegate.
            if ((this.Obra_EliminaTrabajadorObraPorIdOperationCompleted == null)) {
                this.Obra_EliminaTrabajadorObraPorIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObra_EliminaTrabajadorObraPorIdOperationCompleted);
            }
            // Returns immediately. The outcome reaches the caller only through
            // Obra_EliminaTrabajadorObraPorIdCompleted.
            this.InvokeAsync("Obra_EliminaTrabajadorObraPorId", new object[] {
                        id}, this.Obra_EliminaTrabajadorObraPorIdOperationCompleted, userState);
        }
        
        private void OnObra_EliminaTrabajadorObraPorIdOperationCompleted(object arg) {
            // No subscribers means the completion, including any error, goes unseen.
            if ((this.Obra_EliminaTrabajadorObraPorIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps Results, Error, Cancelled and UserState into the operation-specific event
                // arguments for subscribers.
                this.Obra_EliminaTrabajadorObraPorIdCompleted(this, new Obra_EliminaTrabajadorObraPorIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes no parameters, so the request carries an empty wrapper element named
        /// Sesion_DevuelveCadena.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Sesion_DevuelveCadena", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public dsSession Sesion_DevuelveCadena() {
            // An empty array, not null, is passed because the operation is defined with zero
            // parameters.
            object[] results = this.Invoke("Sesion_DevuelveCadena", new object[0]);
            // dsSession is a reference type, so a null element zero gives a null result, while an
            // object of another type throws InvalidCastException.
            return ((dsSession)(results[0]));
        }
        
        public void Sesion_DevuelveCadenaAsync() {
            // Forwards with a null user state.
            this.Sesion_DevuelveCadenaAsync(null);
        }
        
        public void Sesion_DevuelveCadenaAsync(object userState) {
            // The callback is built lazily and kept for later calls of this operation.
            if ((this.Sesion_DevuelveCadenaOperationCompleted == null)) {
                this.Sesion_DevuelveCadenaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSesion_DevuelveCadenaOperationCompleted);
            }
            // Starts the parameterless call without blocking. The result comes back through
            // Sesion_DevuelveCadenaCompleted.
            this.InvokeAsync("Sesion_DevuelveCadena", new object[0], this.Sesion_DevuelveCadenaOperationCompleted, userState);
        }
        
        private void OnSesion_DevuelveCadenaOperationCompleted(object arg) {
            // The dsSession result is reachable only through the event arguments, and only if a
            // handler is attached.
            if ((this.Sesion_DevuelveCadenaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Sesion_DevuelveCadenaCompleted(this, new Sesion_DevuelveCadenaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns the same dsSession type as Sesion_DevuelveCadena but is a separate SOAP action,
        /// with its own callback field and event, so the two calls never share completion handling.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Sesion_DevuelveCadenaNew", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public dsSession Sesion_DevuelveCadenaNew() {
            // Parameterless like the previous session call: an empty array and an empty wrapper
            // element.
            object[] results = this.Invoke("Sesion_DevuelveCadenaNew", new object[0]);
            // Same cast rule as above: null passes through as null, and a mismatched type throws.
            return ((dsSession)(results[0]));
        }
        
        public void Sesion_DevuelveCadenaNewAsync() {
            // Forwards with a null user state.
            this.Sesion_DevuelveCadenaNewAsync(null);
        }
        
        public void Sesion_DevuelveCadenaNewAsync(object userState) {
            // Separate from Sesion_DevuelveCadenaOperationCompleted, so completions of the two
            // session calls are routed to different events.
            if ((this.Sesion_DevuelveCadenaNewOperationCompleted == null)) {
                this.Sesion_DevuelveCadenaNewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSesion_DevuelveCadenaNewOperationCompleted);
            }
            // The operation name string selects which server action is called, and it must match
            // the attributed method's name.
            this.InvokeAsync("Sesion_DevuelveCadenaNew", new object[0], this.Sesion_DevuelveCadenaNewOperationCompleted, userState);
        }
        
        private void OnSesion_DevuelveCadenaNewOperationCompleted(object arg) {
            // Raises Sesion_DevuelveCadenaNewCompleted only when a subscriber exists.
            if ((this.Sesion_DevuelveCadenaNewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the outcome to subscribers, with any error carried in the arguments
                // instead of being thrown.
                this.Sesion_DevuelveCadenaNewCompleted(this, new Sesion_DevuelveCadenaNewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends one string, cifEmpresa, and receives a dsUsuario. The string is passed on exactly
        /// as given, with no checks on the client.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Usuario_ListadoPorCifEmpresa", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public dsUsuario Usuario_ListadoPorCifEmpresa(string cifEmpresa) {
            // The single cifEmpresa value becomes the only child element of the request wrapper.
            object[] results = this.Invoke("Usuario_ListadoPorCifEmpresa", new object[] {
                        cifEmpresa});
            // Element zero is cast to dsUsuario, and a null response element yields null.
            return ((dsUsuario)(results[0]));
        }
        
        public void Usuario_ListadoPorCifEmpresaAsync(string cifEmpresa) {
            // Forwards with a null user state.
            this.Usuario_ListadoPorCifEmpresaAsync(cifEmpresa, null);
        }
        
        public void Usuario_ListadoPorCifEmpresaAsync(string cifEmpresa, object userState) {
            // The callback is created on first use, so later calls reuse the same delegate.
            if ((this.Usuario_ListadoPorCifEmpresaOperationCompleted == null)) {
                this.Usuario_ListadoPorCifEmpresaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUsuario_ListadoPorCifEmpresaOperationCompleted);
            }
            // Non-blocking. The dsUsuario result arrives through
            // Usuario_ListadoPorCifEmpresaCompleted on the captured context.
            this.InvokeAsync("Usuario_ListadoPorCifEmpresa", new object[] {
                        cifEmpresa}, this.Usuario_ListadoPorCifEmpresaOperationCompleted, userState);
        }
        
        private void OnUsuario_ListadoPorCifEmpresaOperationCompleted(object arg) {
            // Without a handler, the result of the listing is dropped.
            if ((this.Usuario_ListadoPorCifEmpresaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Exposes Results through the typed
                // Usuario_ListadoPorCifEmpresaCompletedEventArgs.
                this.Usuario_ListadoPorCifEmpresaCompleted(this, new Usuario_ListadoPorCifEmpresaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the same single string and returns the same dsUsuario type as
        /// Usuario_ListadoPorCifEmpresa, but calls a different server action. Which rows each
        /// returns is decided by the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Usuario_ListadoTodosUsuariosPorCifEmpresa", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public dsUsuario Usuario_ListadoTodosUsuariosPorCifEmpresa(string cifEmpresa) {
            // Same one-element parameter layout as the other listing. Only the operation name
            // differs.
            object[] results = this.Invoke("Usuario_ListadoTodosUsuariosPorCifEmpresa", new object[] {
                        cifEmpresa});
            // Cast to dsUsuario, the same result type as the other listing.
            return ((dsUsuario)(results[0]));
        }
        
        public void Usuario_ListadoTodosUsuariosPorCifEmpresaAsync(string cifEmpresa) {
            // Forwards with a null user state.
            this.Usuario_ListadoTodosUsuariosPorCifEmpresaAsync(cifEmpresa, null);
        }
        
        public void Usuario_ListadoTodosUsuariosPorCifEmpresaAsync(string cifEmpresa, object userState) {
            // The callback field is kept apart from the other listing's, so the two listings
            // complete through different events.
            if ((this.Usuario_ListadoTodosUsuariosPorCifEmpresaOperationCompleted == null)) {
                this.Usuario_ListadoTodosUsuariosPorCifEmpresaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUsuario_ListadoTodosUsuariosPorCifEmpresaOperationCompleted);
            }
            // Starts the call and returns at once.
            this.InvokeAsync("Usuario_ListadoTodosUsuariosPorCifEmpresa", new object[] {
                        cifEmpresa}, this.Usuario_ListadoTodosUsuariosPorCifEmpresaOperationCompleted, userState);
        }
        
        private void OnUsuario_ListadoTodosUsuariosPorCifEmpresaOperationCompleted(object arg) {
            // Raises the event only if a handler is subscribed.
            if ((this.Usuario_ListadoTodosUsuariosPorCifEmpresaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Packs the outcome into
                // Usuario_ListadoTodosUsuariosPorCifEmpresaCompletedEventArgs.
                this.Usuario_ListadoTodosUsuariosPorCifEmpresaCompleted(this, new Usuario_ListadoTodosUsuariosPorCifEmpresaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends cifEmpresa and receives a dsUsuarioDetalle, a different result type from the two
        /// listing operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DevuelveDatosMiviLix", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public dsUsuarioDetalle DevuelveDatosMiviLix(string cifEmpresa) {
            // The company identifier is the only element in the request.
            object[] results = this.Invoke("DevuelveDatosMiviLix", new object[] {
                        cifEmpresa});
            // Element zero is cast to dsUsuarioDetalle. A null element gives null, and another
            // type throws.
            return ((dsUsuarioDetalle)(results[0]));
        }
        
        public void DevuelveDatosMiviLixAsync(string cifEmpresa) {
            // Forwards with a null user state.
            this.DevuelveDatosMiviLixAsync(cifEmpresa, null);
        }
        
        public void DevuelveDatosMiviLixAsync(string cifEmpresa, object userState) {
            // The delegate is created once and reused.
            if ((this.DevuelveDatosMiviLixOperationCompleted == null)) {
                this.DevuelveDatosMiviLixOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDevuelveDatosMiviLixOperationCompleted);
            }
            // Non-blocking. The outcome is delivered through DevuelveDatosMiviLixCompleted.
            this.InvokeAsync("DevuelveDatosMiviLix", new object[] {
                        cifEmpresa}, this.DevuelveDatosMiviLixOperationCompleted, userState);
        }
        
        private void OnDevuelveDatosMiviLixOperationCompleted(object arg) {
            // A call finished with no subscriber attached is ignored.
            if ((this.DevuelveDatosMiviLixCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the results and status for subscribers.
                this.DevuelveDatosMiviLixCompleted(this, new DevuelveDatosMiviLixCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns nothing, so the only way to detect failure is an exception from Invoke.
        /// fechaBaja is a non-nullable DateTime here, unlike the nullable fechaBaja of the sync
        /// operations. The XML serializer writes a DateTime according to its Kind: UTC, local with
        /// offset, or unspecified with no offset.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BajaUsuario", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void BajaUsuario(string nifTrabajador, int idCentro, int idEmpresa, System.DateTime fechaBaja) {
            // The results array is discarded because the operation has no return value. Invoke is
            // still needed, because it sends the request and raises any SOAP fault as an
            // exception.
            this.Invoke("BajaUsuario", new object[] {
                        nifTrabajador,
                        idCentro,
                        idEmpresa,
                        fechaBaja});
        }
        
        public void BajaUsuarioAsync(string nifTrabajador, int idCentro, int idEmpresa, System.DateTime fechaBaja) {
            // Forwards with a null user state.
            this.BajaUsuarioAsync(nifTrabajador, idCentro, idEmpresa, fechaBaja, null);
        }
        
        public void BajaUsuarioAsync(string nifTrabajador, int idCentro, int idEmpresa, System.DateTime fechaBaja, object userState) {
            // Created on first use, as for the other operations.
            if ((this.BajaUsuarioOperationCompleted == null)) {
                this.BajaUsuarioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBajaUsuarioOperationCompleted);
            }
            // The four values are sent in declaration order, and completion is reported through
            // BajaUsuarioCompleted.
            this.InvokeAsync("BajaUsuario", new object[] {
                        nifTrabajador,
                        idCentro,
                        idEmpresa,
                        fechaBaja}, this.BajaUsuarioOperationCompleted, userState);
        }
        
        private void OnBajaUsuarioOperationCompleted(object arg) {
            // Skipped when no handler is attached, so an error from an unobserved call is lost.
            if ((this.BajaUsuarioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain AsyncCompletedEventArgs is used because there is no result to carry, only
                // the error, cancellation flag and user state.
                this.BajaUsuarioCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends 22 values about a centre and a worker in one request, and returns nothing.
        /// fechaBaja is marked nullable for XML, so a null value is sent as an element marked nil
        /// instead of being left out, and the server can still see the parameter.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcesoSincronizacion", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ProcesoSincronizacion(bool crearCentro, string codigoCentro, string nombreCentro, string direccionCentro, string nssCentro, int idEmpresa, bool nuevoTrabajador, string nombreApellidosTrabajador, string nifTrabajador, string nssTrabajador, string emailTrabajador, double horasContratoTrabajador, int tiempoParcialTrabajador, string iniciales, string claveCodificada, string tlf, System.DateTime fechaingreso, string cpCentro, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> fechaBaja, string cifEmpresa, string puestoTrabajo, System.DateTime fechaAntiguedad) {
            // The 22 values must keep the order of the parameter list, because Invoke writes them
            // by position. Adding, removing or reordering a parameter must change the signature
            // and this array together.
            this.Invoke("ProcesoSincronizacion", new object[] {
                        crearCentro,
                        codigoCentro,
                        nombreCentro,
                        direccionCentro,
                        nssCentro,
                        idEmpresa,
                        nuevoTrabajador,
                        nombreApellidosTrabajador,
                        nifTrabajador,
                        nssTrabajador,
                        emailTrabajador,
                        horasContratoTrabajador,
                        tiempoParcialTrabajador,
                        iniciales,
                        claveCodificada,
                        tlf,
                        fechaingreso,
                        cpCentro,
                        fechaBaja,
                        cifEmpresa,
                        puestoTrabajo,
                        fechaAntiguedad});
        }
        
        public void ProcesoSincronizacionAsync(bool crearCentro, string codigoCentro, string nombreCentro, string direccionCentro, string nssCentro, int idEmpresa, bool nuevoTrabajador, string nombreApellidosTrabajador, string nifTrabajador, string nssTrabajador, string emailTrabajador, double horasContratoTrabajador, int tiempoParcialTrabajador, string iniciales, string claveCodificada, string tlf, System.DateTime fechaingreso, string cpCentro, System.Nullable<System.DateTime> fechaBaja, string cifEmpresa, string puestoTrabajo, System.DateTime fechaAntiguedad) {
            // Forwards all 22 values with a null user state.
            this.ProcesoSincronizacionAsync(crearCentro, codigoCentro, nombreCentro, direccionCentro, nssCentro, idEmpresa, nuevoTrabajador, nombreApellidosTrabajador, nifTrabajador, nssTrabajador, emailTrabajador, horasContratoTrabajador, tiempoParcialTrabajador, iniciales, claveCodificada, tlf, fechaingreso, cpCentro, fechaBaja, cifEmpresa, puestoTrabajo, fechaAntiguedad, null);
        }
        
        /// <summary>
        /// This overload has no XML attribute on fechaBaja. InvokeAsync looks up the same operation
        /// by name, so the message layout, including how a null fechaBaja is written, comes from
        /// the attributed method above.
        /// </summary>
        public void ProcesoSincronizacionAsync(bool crearCentro, string codigoCentro, string nombreCentro, string direccionCentro, string nssCentro, int idEmpresa, bool nuevoTrabajador, string nombreApellidosTrabajador, string nifTrabajador, string nssTrabajador, string emailTrabajador, double horasContratoTrabajador, int tiempoParcialTrabajador, string iniciales, string claveCodificada, string tlf, System.DateTime fechaingreso, string cpCentro, System.Nullable<System.DateTime> fechaBaja, string cifEmpresa, string puestoTrabajo, System.DateTime fechaAntiguedad, object userState) {
            // The callback is created once and shared by every later asynchronous synchronization
            // call.
            if ((this.ProcesoSincronizacionOperationCompleted == null)) {
                this.ProcesoSincronizacionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProcesoSincronizacionOperationCompleted);
            }
            // Same positional order as the blocking call. Any mismatch between the two arrays
            // would send the values under different element names.
            this.InvokeAsync("ProcesoSincronizacion", new object[] {
                        crearCentro,
                        codigoCentro,
                        nombreCentro,
                        direccionCentro,
                        nssCentro,
                        idEmpresa,
                        nuevoTrabajador,
                        nombreApellidosTrabajador,
                        nifTrabajador,
                        nssTrabajador,
                        emailTrabajador,
                        horasContratoTrabajador,
                        tiempoParcialTrabajador,
                        iniciales,
                        claveCodificada,
                        tlf,
                        fechaingreso,
                        cpCentro,
                        fechaBaja,
                        cifEmpresa,
                        puestoTrabajo,
                        fechaAntiguedad}, this.ProcesoSincronizacionOperationCompleted, userState);
        }
        
        private void OnProcesoSincronizacionOperationCompleted(object arg) {
            // With no subscriber, a failed synchronization produces no visible error.
            if ((this.ProcesoSincronizacionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Reports only error, cancellation and user state, since the operation has no
                // return value.
                this.ProcesoSincronizacionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Has the same 22 parameters as ProcesoSincronizacion plus fechaNacimiento as the 23rd,
        /// and calls its own server action. fechaBaja is again sent as nil when null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcesoSincronizacionBRIVAZO", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ProcesoSincronizacionBRIVAZO(bool crearCentro, string codigoCentro, string nombreCentro, string direccionCentro, string nssCentro, int idEmpresa, bool nuevoTrabajador, string nombreApellidosTrabajador, string nifTrabajador, string nssTrabajador, string emailTrabajador, double horasContratoTrabajador, int tiempoParcialTrabajador, string iniciales, string claveCodificada, string tlf, System.DateTime fechaingreso, string cpCentro, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> fechaBaja, string cifEmpresa, string puestoTrabajo, System.DateTime fechaAntiguedad, System.DateTime fechaNacimiento) {
            // The order matches ProcesoSincronizacion, with fechaNacimiento appended last.
            this.Invoke("ProcesoSincronizacionBRIVAZO", new object[] {
                        crearCentro,
                        codigoCentro,
                        nombreCentro,
                        direccionCentro,
                        nssCentro,
                        idEmpresa,
                        nuevoTrabajador,
                        nombreApellidosTrabajador,
                        nifTrabajador,
                        nssTrabajador,
                        emailTrabajador,
                        horasContratoTrabajador,
                        tiempoParcialTrabajador,
                        iniciales,
                        claveCodificada,
                        tlf,
                        fechaingreso,
                        cpCentro,
                        fechaBaja,
                        cifEmpresa,
                        puestoTrabajo,
                        fechaAntiguedad,
                        fechaNacimiento});
        }
        
        public void ProcesoSincronizacionBRIVAZOAsync(bool crearCentro, string codigoCentro, string nombreCentro, string direccionCentro, string nssCentro, int idEmpresa, bool nuevoTrabajador, string nombreApellidosTrabajador, string nifTrabajador, string nssTrabajador, string emailTrabajador, double horasContratoTrabajador, int tiempoParcialTrabajador, string iniciales, string claveCodificada, string tlf, System.DateTime fechaingreso, string cpCentro, System.Nullable<System.DateTime> fechaBaja, string cifEmpresa, string puestoTrabajo, System.DateTime fechaAntiguedad, System.DateTime fechaNacimiento) {
            // Forwards all 23 values with a null user state.
            this.ProcesoSincronizacionBRIVAZOAsync(crearCentro, codigoCentro, nombreCentro, direccionCentro, nssCentro, idEmpresa, nuevoTrabajador, nombreApellidosTrabajador, nifTrabajador, nssTrabajador, emailTrabajador, horasContratoTrabajador, tiempoParcialTrabajador, iniciales, claveCodificada, tlf, fechaingreso, cpCentro, fechaBaja, cifEmpresa, puestoTrabajo, fechaAntiguedad, fechaNacimiento, null);
        }
        
        /// <summary>
        /// Serialization follows the attributed blocking method of the same name, including nil for
        /// a null fechaBaja.
        /// </summary>
        public void ProcesoSincronizacionBRIVAZOAsync(bool crearCentro, string codigoCentro, string nombreCentro, string direccionCentro, string nssCentro, int idEmpresa, bool nuevoTrabajador, string nombreApellidosTrabajador, string nifTrabajador, string nssTrabajador, string emailTrabajador, double horasContratoTrabajador, int tiempoParcialTrabajador, string iniciales, string claveCodificada, string tlf, System.DateTime fechaingreso, string cpCentro, System.Nullable<System.DateTime> fechaBaja, string cifEmpresa, string puestoTrabajo, System.DateTime fechaAntiguedad, System.DateTime fechaNacimiento, object userState) {
            // A separate callback field from ProcesoSincronizacion, so completions of the two
            // variants never reach each other's events.
            if ((this.ProcesoSincronizacionBRIVAZOOperationCompleted == null)) {
                this.ProcesoSincronizacionBRIVAZOOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProcesoSincronizacionBRIVAZOOperationCompleted);
            }
            // The array must stay identical in order to the blocking variant's array.
            this.InvokeAsync("ProcesoSincronizacionBRIVAZO", new object[] {
                        crearCentro,
                        codigoCentro,
                        nombreCentro,
                        direccionCentro,
                        nssCentro,
                        idEmpresa,
                        nuevoTrabajador,
                        nombreApellidosTrabajador,
                        nifTrabajador,
                        nssTrabajador,
                        emailTrabajador,
                        horasContratoTrabajador,
                        tiempoParcialTrabajador,
                        iniciales,
                        claveCodificada,
                        tlf,
                        fechaingreso,
                        cpCentro,
                        fechaBaja,
                        cifEmpresa,
                        puestoTrabajo,
                        fechaAntiguedad,
                        fechaNacimiento}, this.ProcesoSincronizacionBRIVAZOOperationCompleted, userState);
        }
        
        private void OnProcesoSincronizacionBRIVAZOOperationCompleted(object arg) {
            // Raised only when a handler is attached.
            if ((this.ProcesoSincronizacionBRIVAZOCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain completion arguments, since the operation returns nothing.
                this.ProcesoSincronizacionBRIVAZOCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Extends ProcesoSincronizacionBRIVAZO with fechaOperacion as the 24th and last parameter,
        /// under a separate SOAP action. Null fechaBaja handling is the same as in the other two
        /// variants.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcesoSincronizacionBRIVAZOConFechaOperacion", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ProcesoSincronizacionBRIVAZOConFechaOperacion(bool crearCentro, string codigoCentro, string nombreCentro, string direccionCentro, string nssCentro, int idEmpresa, bool nuevoTrabajador, string nombreApellidosTrabajador, string nifTrabajador, string nssTrabajador, string emailTrabajador, double horasContratoTrabajador, int tiempoParcialTrabajador, string iniciales, string claveCodificada, string tlf, System.DateTime fechaingreso, string cpCentro, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> fechaBaja, string cifEmpresa, string puestoTrabajo, System.DateTime fechaAntiguedad, System.DateTime fechaNacimiento, System.DateTime fechaOperacion) {
            // The first 23 positions match ProcesoSincronizacionBRIVAZO exactly, and
            // fechaOperacion follows them.
            this.Invoke("ProcesoSincronizacionBRIVAZOConFechaOperacion", new object[] {
                        crearCentro,
                        codigoCentro,
                        nombreCentro,
                        direccionCentro,
                        nssCentro,
                        idEmpresa,
                        nuevoTrabajador,
                        nombreApellidosTrabajador,
                        nifTrabajador,
                        nssTrabajador,
                        emailTrabajador,
                        horasContratoTrabajador,
                        tiempoParcialTrabajador,
                        iniciales,
                        claveCodificada,
                        tlf,
                        fechaingreso,
                        cpCentro,
                        fechaBaja,
                        cifEmpresa,
                        puestoTrabajo,
                        fechaAntiguedad,
                        fechaNacimiento,
                        fechaOperacion});
        }
        
        public void ProcesoSincronizacionBRIVAZOConFechaOperacionAsync(bool crearCentro, string codigoCentro, string nombreCentro, string direccionCentro, string nssCentro, int idEmpresa, bool nuevoTrabajador, string nombreApellidosTrabajador, string nifTrabajador, string nssTrabajador, string emailTrabajador, double horasContratoTrabajador, int tiempoParcialTrabajador, string iniciales, string claveCodificada, string tlf, System.DateTime fechaingreso, string cpCentro, System.Nullable<System.DateTime> fechaBaja, string cifEmpresa, string puestoTrabajo, System.DateTime fechaAntiguedad, System.DateTime fechaNacimiento, System.DateTime fechaOperacion) {
            // Forwards all 24 values with a null user state.
            this.ProcesoSincronizacionBRIVAZOConFechaOperacionAsync(crearCentro, codigoCentro, nombreCentro, direccionCentro, nssCentro, idEmpresa, nuevoTrabajador, nombreApellidosTrabajador, nifTrabajador, nssTrabajador, emailTrabajador, horasContratoTrabajador, tiempoParcialTrabajador, iniciales, claveCodificada, tlf, fechaingreso, cpCentro, fechaBaja, cifEmpresa, puestoTrabajo, fechaAntiguedad, fechaNacimiento, fechaOperacion, null);
        }
        
        /// <summary>
        /// As with the other variants, the attributed blocking method with this name governs how
        /// the values are written.
        /// </summary>
        public void ProcesoSincronizacionBRIVAZOConFechaOperacionAsync(bool crearCentro, string codigoCentro, string nombreCentro, string direccionCentro, string nssCentro, int idEmpresa, bool nuevoTrabajador, string nombreApellidosTrabajador, string nifTrabajador, string nssTrabajador, string emailTrabajador, double horasContratoTrabajador, int tiempoParcialTrabajador, string iniciales, string claveCodificada, string tlf, System.DateTime fechaingreso, string cpCentro, System.Nullable<System.DateTime> fechaBaja, string cifEmpresa, string puestoTrabajo, System.DateTime fechaAntiguedad, System.DateTime fechaNacimiento, System.DateTime fechaOperacion, object userState) {
            // The callback is created on first use and kept only for this variant.
            if ((this.ProcesoSincronizacionBRIVAZOConFechaOperacionOperationCompleted == null)) {
                this.ProcesoSincronizacionBRIVAZOConFechaOperacionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProcesoSincronizacionBRIVAZOConFechaOperacionOperationCompleted);
            }
            // Same 24-value order as the blocking call, finished by the shared callback and
            // userState.
            this.InvokeAsync("ProcesoSincronizacionBRIVAZOConFechaOperacion", new object[] {
                        crearCentro,
                        codigoCentro,
                        nombreCentro,
                        direccionCentro,
                        nssCentro,
                        idEmpresa,
                        nuevoTrabajador,
                        nombreApellidosTrabajador,
                        nifTrabajador,
                        nssTrabajador,
                        emailTrabajador,
                        horasContratoTrabajador,
                        tiempoParcialTrabajador,
                        iniciales,
                        claveCodificada,
                        tlf,
                        fechaingreso,
                        cpCentro,
                        fechaBaja,
                        cifEmpresa,
                        puestoTrabajo,
                        fechaAntiguedad,
                        fechaNacimiento,
                        fechaOperacion}, this.ProcesoSincronizacionBRIVAZOConFechaOperacionOperationCompleted, userState);
        }
        
        private void OnProcesoSincronizacionBRIVAZOConFechaOperacionOperationCompleted(object arg) {
            // With no subscriber attached, the result of this variant is dropped.
            if ((this.ProcesoSincronizacionBRIVAZOConFechaOperacionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only error, cancellation and user state are reported, because nothing is
                // returned.
                this.ProcesoSincronizacionBRIVAZOConFechaOperacionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
