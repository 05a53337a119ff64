/*
 * Client-side SOAP proxy operations for checklists: saving checklist data, saving the company and
 * technician signatures (optionally with contact details), listing services for an advisory or
 * advisory type, and adding or changing service units on a checklist. Every operation follows one
 * pattern. A blocking method calls Invoke and casts the first result. Two Async overloads lazily
 * create a cached SendOrPostCallback field and call InvokeAsync. A private On...Completed handler
 * turns the base completion arguments into typed event args and raises the operation's Completed
 * event. The callback fields and Completed events are per-instance state shared between each Async
 * overload and its handler.
 */
namespace MiviLix.Droid.AccesoDatosTecnico {
    using System;
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    public partial class sAPPTecnico : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completion callback for asynchronous obtenerCheckListPorEmpresa calls. It copies the
        /// base completion data into obtenerCheckListPorEmpresaCompletedEventArgs and raises
        /// obtenerCheckListPorEmpresaCompleted. When nobody has subscribed, nothing is raised and
        /// the outcome, including any Error, goes unseen.
        /// </summary>
        private void OnobtenerCheckListPorEmpresaOperationCompleted(object arg) {
            if ((this.obtenerCheckListPorEmpresaCompleted != null)) {
                // InvokeAsync hands this callback an InvokeCompletedEventArgs. Its Results array,
                // Error, Cancelled flag and the caller's userState are passed through unchanged,
                // so subscribers must check Error and Cancelled before reading the result.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = arg as System.Web.Services.Protocols.InvokeCompletedEventArgs;
                this.obtenerCheckListPorEmpresaCompleted(this, new obtenerCheckListPorEmpresaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/guardarCheckListEmpresa", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string guardarCheckListEmpresa(string arrayDatos, string keyverificacion) {
            // Invoke blocks until the response arrives and maps the array by position onto this
            // method's parameters, so the array order must match the signature: arrayDatos first,
            // then keyverificacion. A SOAP fault surfaces as a thrown SoapException rather than a
            // return value.
            object[] results = this.Invoke("guardarCheckListEmpresa", new object[] {
                        arrayDatos,
                        keyverificacion});
            // With the wrapped parameter style, the single return value comes back as element 0 of
            // the results array.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void guardarCheckListEmpresaAsync(string arrayDatos, string keyverificacion) {
            // Passing a null userState means the completion event carries no caller token to tell
            // this call apart from other pending ones.
            this.guardarCheckListEmpresaAsync(arrayDatos, keyverificacion, null);
        }
        
        /// <remarks/>
        public void guardarCheckListEmpresaAsync(string arrayDatos, string keyverificacion, object userState) {
            // The delegate is built on the first asynchronous call and cached in the field, so
            // later calls reuse the same callback instance.
            if ((this.guardarCheckListEmpresaOperationCompleted == null)) {
                this.guardarCheckListEmpresaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnguardarCheckListEmpresaOperationCompleted);
            }
            // InvokeAsync returns at once. The cached callback runs when the response or an error
            // arrives, and userState travels to the completion args and can be handed to
            // CancelAsync to abort this call.
            this.InvokeAsync("guardarCheckListEmpresa", new object[] {
                        arrayDatos,
                        keyverificacion}, this.guardarCheckListEmpresaOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises guardarCheckListEmpresaCompleted with the string result wrapped in
        /// guardarCheckListEmpresaCompletedEventArgs. Without subscribers the result is discarded.
        /// </summary>
        private void OnguardarCheckListEmpresaOperationCompleted(object arg) {
            if ((this.guardarCheckListEmpresaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = arg as System.Web.Services.Protocols.InvokeCompletedEventArgs;
                this.guardarCheckListEmpresaCompleted(this, new guardarCheckListEmpresaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/guardarCheckListFirmaEmpresa", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string guardarCheckListFirmaEmpresa(string contrato, string cifEmpresa, string firmaEmpresa, string keyverificacion) {
            // Four values are sent positionally: contrato, cifEmpresa, firmaEmpresa and
            // keyverificacion. The signature value is passed as a plain string with no encoding or
            // validation here.
            object[] results = this.Invoke("guardarCheckListFirmaEmpresa", new object[] {
                        contrato,
                        cifEmpresa,
                        firmaEmpresa,
                        keyverificacion});
            // The server's string reply is returned as-is, with no interpretation on the client
            // side.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void guardarCheckListFirmaEmpresaAsync(string contrato, string cifEmpresa, string firmaEmpresa, string keyverificacion) {
            // Same as the five-argument overload with a null userState.
            this.guardarCheckListFirmaEmpresaAsync(contrato, cifEmpresa, firmaEmpresa, keyverificacion, null);
        }
        
        /// <remarks/>
        public void guardarCheckListFirmaEmpresaAsync(string contrato, string cifEmpresa, string firmaEmpresa, string keyverificacion, object userState) {
            // Lazily creates and caches the completion delegate, mirroring the other operations.
            if ((this.guardarCheckListFirmaEmpresaOperationCompleted == null)) {
                this.guardarCheckListFirmaEmpresaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnguardarCheckListFirmaEmpresaOperationCompleted);
            }
            // Positional order in this array must stay aligned with the synchronous method's
            // parameters, because both describe the same SOAP message.
            this.InvokeAsync("guardarCheckListFirmaEmpresa", new object[] {
                        contrato,
                        cifEmpresa,
                        firmaEmpresa,
                        keyverificacion}, this.guardarCheckListFirmaEmpresaOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises guardarCheckListFirmaEmpresaCompleted only when a handler is attached.
        /// </summary>
        private void OnguardarCheckListFirmaEmpresaOperationCompleted(object arg) {
            if ((this.guardarCheckListFirmaEmpresaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = arg as System.Web.Services.Protocols.InvokeCompletedEventArgs;
                this.guardarCheckListFirmaEmpresaCompleted(this, new guardarCheckListFirmaEmpresaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/guardarCheckListFirmaEmpresaConContacto", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string guardarCheckListFirmaEmpresaConContacto(string contrato, string cifEmpresa, string firmaEmpresa, string nombreContacto, string nifContacto, string telefonoContacto, string keyverificacion) {
            // Seven positional values: the same leading contract, CIF and signature as
            // guardarCheckListFirmaEmpresa, plus nombreContacto, nifContacto and telefonoContacto,
            // then keyverificacion last. Reordering the parameters without regenerating the
            // message mapping would send values under the wrong element names.
            object[] results = this.Invoke("guardarCheckListFirmaEmpresaConContacto", new object[] {
                        contrato,
                        cifEmpresa,
                        firmaEmpresa,
                        nombreContacto,
                        nifContacto,
                        telefonoContacto,
                        keyverificacion});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void guardarCheckListFirmaEmpresaConContactoAsync(string contrato, string cifEmpresa, string firmaEmpresa, string nombreContacto, string nifContacto, string telefonoContacto, string keyverificacion) {
            // Null userState variant of the eight-argument overload.
            this.guardarCheckListFirmaEmpresaConContactoAsync(contrato, cifEmpresa, firmaEmpresa, nombreContacto, nifContacto, telefonoContacto, keyverificacion, null);
        }
        
        /// <remarks/>
        public void guardarCheckListFirmaEmpresaConContactoAsync(string contrato, string cifEmpresa, string firmaEmpresa, string nombreContacto, string nifContacto, string telefonoContacto, string keyverificacion, object userState) {
            // First asynchronous use creates the callback, and later uses reuse it.
            if ((this.guardarCheckListFirmaEmpresaConContactoOperationCompleted == null)) {
                this.guardarCheckListFirmaEmpresaConContactoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnguardarCheckListFirmaEmpresaConContactoOperationCompleted);
            }
            // The array must list the seven values in signature order, the same as the blocking
            // call.
            this.InvokeAsync("guardarCheckListFirmaEmpresaConContacto", new object[] {
                        contrato,
                        cifEmpresa,
                        firmaEmpresa,
                        nombreContacto,
                        nifContacto,
                        telefonoContacto,
                        keyverificacion}, this.guardarCheckListFirmaEmpresaConContactoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion into guardarCheckListFirmaEmpresaConContactoCompletedEventArgs and
        /// raises the matching event.
        /// </summary>
        private void OnguardarCheckListFirmaEmpresaConContactoOperationCompleted(object arg) {
            if ((this.guardarCheckListFirmaEmpresaConContactoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = arg as System.Web.Services.Protocols.InvokeCompletedEventArgs;
                this.guardarCheckListFirmaEmpresaConContactoCompleted(this, new guardarCheckListFirmaEmpresaConContactoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/guardarCheckListFirmaTecnico", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string guardarCheckListFirmaTecnico(string contrato, string cifEmpresa, string firmaTecnico, string keyverificacion) {
            // Sends the technician's signature with the same contract and CIF pairing used for the
            // company signature, in signature order.
            object[] results = this.Invoke("guardarCheckListFirmaTecnico", new object[] {
                        contrato,
                        cifEmpresa,
                        firmaTecnico,
                        keyverificacion});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void guardarCheckListFirmaTecnicoAsync(string contrato, string cifEmpresa, string firmaTecnico, string keyverificacion) {
            // Null userState variant.
            this.guardarCheckListFirmaTecnicoAsync(contrato, cifEmpresa, firmaTecnico, keyverificacion, null);
        }
        
        /// <remarks/>
        public void guardarCheckListFirmaTecnicoAsync(string contrato, string cifEmpresa, string firmaTecnico, string keyverificacion, object userState) {
            // Caches the callback for technician-signature completions.
            if ((this.guardarCheckListFirmaTecnicoOperationCompleted == null)) {
                this.guardarCheckListFirmaTecnicoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnguardarCheckListFirmaTecnicoOperationCompleted);
            }
            // Non-blocking send. The outcome is reported through
            // guardarCheckListFirmaTecnicoCompleted.
            this.InvokeAsync("guardarCheckListFirmaTecnico", new object[] {
                        contrato,
                        cifEmpresa,
                        firmaTecnico,
                        keyverificacion}, this.guardarCheckListFirmaTecnicoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Only raises the event when at least one subscriber exists.
        /// </summary>
        private void OnguardarCheckListFirmaTecnicoOperationCompleted(object arg) {
            if ((this.guardarCheckListFirmaTecnicoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = arg as System.Web.Services.Protocols.InvokeCompletedEventArgs;
                this.guardarCheckListFirmaTecnicoCompleted(this, new guardarCheckListFirmaTecnicoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/obtenerServiciosPorAsesoramiento", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public object[] obtenerServiciosPorAsesoramiento(string idAsesoramiento, string keyverificacion) {
            // Unlike the save operations, this one returns an array. Its element types are
            // whatever the SOAP serializer produces from the response, so callers must cast each
            // element themselves.
            object[] results = this.Invoke("obtenerServiciosPorAsesoramiento", new object[] {
                        idAsesoramiento,
                        keyverificacion});
            // Element 0 of the results array holds the returned array itself, not its first item.
            return ((object[])(results[0]));
        }
        
        /// <remarks/>
        public void obtenerServiciosPorAsesoramientoAsync(string idAsesoramiento, string keyverificacion) {
            // Null userState variant.
            this.obtenerServiciosPorAsesoramientoAsync(idAsesoramiento, keyverificacion, null);
        }
        
        /// <remarks/>
        public void obtenerServiciosPorAsesoramientoAsync(string idAsesoramiento, string keyverificacion, object userState) {
            // Lazily builds the completion delegate for this query.
            if ((this.obtenerServiciosPorAsesoramientoOperationCompleted == null)) {
                this.obtenerServiciosPorAsesoramientoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnobtenerServiciosPorAsesoramientoOperationCompleted);
            }
            // The completion args expose the same object array through
            // obtenerServiciosPorAsesoramientoCompletedEventArgs.
            this.InvokeAsync("obtenerServiciosPorAsesoramiento", new object[] {
                        idAsesoramiento,
                        keyverificacion}, this.obtenerServiciosPorAsesoramientoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the Results array, Error, Cancelled flag and userState into the typed args,
        /// then raises the event.
        /// </summary>
        private void OnobtenerServiciosPorAsesoramientoOperationCompleted(object arg) {
            if ((this.obtenerServiciosPorAsesoramientoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = arg as System.Web.Services.Protocols.InvokeCompletedEventArgs;
                this.obtenerServiciosPorAsesoramientoCompleted(this, new obtenerServiciosPorAsesoramientoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/obtenerServiciosPorTipoAsesoramiento", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public object[] obtenerServiciosPorTipoAsesoramiento(string tipoAsesoramiento, string keyverificacion) {
            // Same shape as obtenerServiciosPorAsesoramiento, but filtered by tipoAsesoramiento
            // instead of an advisory id.
            object[] results = this.Invoke("obtenerServiciosPorTipoAsesoramiento", new object[] {
                        tipoAsesoramiento,
                        keyverificacion});
            // Returns the array held in element 0, typed only as object[].
            return ((object[])(results[0]));
        }
        
        /// <remarks/>
        public void obtenerServiciosPorTipoAsesoramientoAsync(string tipoAsesoramiento, string keyverificacion) {
            // Null userState variant.
            this.obtenerServiciosPorTipoAsesoramientoAsync(tipoAsesoramiento, keyverificacion, null);
        }
        
        /// <remarks/>
        public void obtenerServiciosPorTipoAsesoramientoAsync(string tipoAsesoramiento, string keyverificacion, object userState) {
            // Caches the completion callback on first use.
            if ((this.obtenerServiciosPorTipoAsesoramientoOperationCompleted == null)) {
                this.obtenerServiciosPorTipoAsesoramientoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnobtenerServiciosPorTipoAsesoramientoOperationCompleted);
            }
            // Asynchronous form of the type-based service query.
            this.InvokeAsync("obtenerServiciosPorTipoAsesoramiento", new object[] {
                        tipoAsesoramiento,
                        keyverificacion}, this.obtenerServiciosPorTipoAsesoramientoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises obtenerServiciosPorTipoAsesoramientoCompleted when subscribed.
        /// </summary>
        private void OnobtenerServiciosPorTipoAsesoramientoOperationCompleted(object arg) {
            if ((this.obtenerServiciosPorTipoAsesoramientoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = arg as System.Web.Services.Protocols.InvokeCompletedEventArgs;
                this.obtenerServiciosPorTipoAsesoramientoCompleted(this, new obtenerServiciosPorTipoAsesoramientoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/nuevoAsesoramientoServicioCheckList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string nuevoAsesoramientoServicioCheckList(string idAsesoramiento, string idServicio, string unidades, string keyverificacion) {
            // unidades is sent as a string, so any numeric format or range check is up to the
            // caller or the server. The four values go in signature order.
            object[] results = this.Invoke("nuevoAsesoramientoServicioCheckList", new object[] {
                        idAsesoramiento,
                        idServicio,
                        unidades,
                        keyverificacion});
            // Returns the server's string reply unchanged.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void nuevoAsesoramientoServicioCheckListAsync(string idAsesoramiento, string idServicio, string unidades, string keyverificacion) {
            // Null userState variant.
            this.nuevoAsesoramientoServicioCheckListAsync(idAsesoramiento, idServicio, unidades, keyverificacion, null);
        }
        
        /// <remarks/>
        public void nuevoAsesoramientoServicioCheckListAsync(string idAsesoramiento, string idServicio, string unidades, string keyverificacion, object userState) {
            // Caches the completion delegate for this operation.
            if ((this.nuevoAsesoramientoServicioCheckListOperationCompleted == null)) {
                this.nuevoAsesoramientoServicioCheckListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnnuevoAsesoramientoServicioCheckListOperationCompleted);
            }
            // Positional order matches the blocking method: idAsesoramiento, idServicio, unidades,
            // keyverificacion.
            this.InvokeAsync("nuevoAsesoramientoServicioCheckList", new object[] {
                        idAsesoramiento,
                        idServicio,
                        unidades,
                        keyverificacion}, this.nuevoAsesoramientoServicioCheckListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises nuevoAsesoramientoServicioCheckListCompleted with the typed args.
        /// </summary>
        private void OnnuevoAsesoramientoServicioCheckListOperationCompleted(object arg) {
            if ((this.nuevoAsesoramientoServicioCheckListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = arg as System.Web.Services.Protocols.InvokeCompletedEventArgs;
                this.nuevoAsesoramientoServicioCheckListCompleted(this, new nuevoAsesoramientoServicioCheckListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/modificarAsesoramientoServicioCheckList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string modificarAsesoramientoServicioCheckList(string id, string unidades, string keyverificacion) {
            // Takes a single id plus unidades rather than the advisory and service ids used when
            // creating a line. The three values are sent in that order.
            object[] results = this.Invoke("modificarAsesoramientoServicioCheckList", new object[] {
                        id,
                        unidades,
                        keyverificacion});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void modificarAsesoramientoServicioCheckListAsync(string id, string unidades, string keyverificacion) {
            // Null userState variant.
            this.modificarAsesoramientoServicioCheckListAsync(id, unidades, keyverificacion, null);
        }
        
        /// <remarks/>
        public void modificarAsesoramientoServicioCheckListAsync(string id, string unidades, string keyverificacion, object userState) {
            // Lazily creates and caches the completion delegate.
            if ((this.modificarAsesoramientoServicioCheckListOperationCompleted == null)) {
                this.modificarAsesoramientoServicioCheckListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmodificarAsesoramientoServicioCheckListOperationCompleted);
            }
            // Non-blocking update. The outcome arrives through
            // modificarAsesoramientoServicioCheckListCompleted.
            this.InvokeAsync("modificarAsesoramientoServicioCheckList", new object[] {
                        id,
                        unidades,
                        keyverificacion}, this.modificarAsesoramientoServicioCheckListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the modification event only when a handler is attached.
        /// </summary>
        private void OnmodificarAsesoramientoServicioCheckListOperationCompleted(object arg) {
            if ((this.modificarAsesoramientoServicioCheckListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = arg as System.Web.Services.Protocols.InvokeCompletedEventArgs;
                this.modificarAsesoramientoServicioCheckListCompleted(this, new modificarAsesoramientoServicioCheckListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            // Forwards to the base implementation. A pending InvokeAsync started with the same
            // userState is aborted, and its completion handler then sees Cancelled set to true.
            base.CancelAsync(userState);
        }
        
        /// <summary>
        /// Reports whether a URL points at localhost on a port of 1024 or above.
        /// </summary>
        private bool IsLocalFileSystemWebService(string url) {
            // Null or empty input returns false before reaching the Uri constructor, which would
            // throw on those values.
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            // A relative or malformed URL makes the Uri constructor throw UriFormatException
            // instead of returning false.
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
