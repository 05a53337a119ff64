/*
 * Wraps SOAP operations of the sAPPTecnico service for the commercial agenda, plus one
 * asynchronous update. The synchronous methods block in Invoke, which sends the argument array and
 * returns the reply values; the first value is the result. The asynchronous path builds a
 * completion callback once and hands it to InvokeAsync. That callback turns the library's
 * InvokeCompletedEventArgs into the operation's own event args and then raises the completed
 * event.
 */
namespace MiviLix.Droid.AccesoDatosTecnico {
    using System.Web.Services;
    using System.Web.Services.Protocols;


    public partial class sAPPTecnico : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public void modificarDatosProcedimentoTrabajoSeguroAsync(string id, string descripcion, string keyverificacion, object userState) {
            // The callback delegate is created on the first call and reused afterwards, so
            // repeated calls don't allocate a new one.
            if ((this.modificarDatosProcedimentoTrabajoSeguroOperationCompleted == null)) {
                this.modificarDatosProcedimentoTrabajoSeguroOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmodificarDatosProcedimentoTrabajoSeguroOperationCompleted);
            }
            // Returns without waiting. The reply, an error or a cancellation arrives later through
            // the callback, together with userState, which lets handlers tell concurrent calls
            // apart.
            this.InvokeAsync("modificarDatosProcedimentoTrabajoSeguro", new object[] {
                        id,
                        descripcion,
                        keyverificacion}, this.modificarDatosProcedimentoTrabajoSeguroOperationCompleted, userState);
        }
        
        /// <summary>
        /// When no handler is subscribed, nothing is raised and the reply is dropped.
        /// </summary>
        private void OnmodificarDatosProcedimentoTrabajoSeguroOperationCompleted(object arg) {
            if ((this.modificarDatosProcedimentoTrabajoSeguroCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Errors are not thrown here. The event args keep them and throw only when a
                // handler reads Result.
                this.modificarDatosProcedimentoTrabajoSeguroCompleted(this, new modificarDatosProcedimentoTrabajoSeguroCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/agendaComercialListado", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet agendaComercialListado(string nif, string fechaInicio, string fechaFin, string estado, string gestor) {
            // The array order must match this method's parameter order, because Invoke maps the
            // values by position onto the request elements.
            object[] results = this.Invoke("agendaComercialListado", new object[] {
                        nif,
                        fechaInicio,
                        fechaFin,
                        estado,
                        gestor});
            // A reply that isn't a DataSet fails this cast with InvalidCastException. A SOAP fault
            // from the service is thrown by Invoke before this line is reached.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/agendaComercialDetalle", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet agendaComercialDetalle(string codAgenda, string keyverificacion) {
            object[] results = this.Invoke("agendaComercialDetalle", new object[] {
                        codAgenda,
                        keyverificacion});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/inicioVisitaAgendaComercial", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string inicioVisitaAgendaComercial(string codAgenda, string hora, float latitud, double longitud, string keyverificacion) {
            // Latitude and longitude are passed as numbers, not text, so XML serialization writes
            // them in invariant format whatever the device culture.
            object[] results = this.Invoke("inicioVisitaAgendaComercial", new object[] {
                        codAgenda,
                        hora,
                        latitud,
                        longitud,
                        keyverificacion});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/finVisitaAgendaComercial", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string finVisitaAgendaComercial(string codAgenda, string hora, float latitud, double longitud, string keyverificacion) {
            // Takes the same argument layout as inicioVisitaAgendaComercial, so both ends of a
            // visit are reported with the same shape of data.
            object[] results = this.Invoke("finVisitaAgendaComercial", new object[] {
                        codAgenda,
                        hora,
                        latitud,
                        longitud,
                        keyverificacion});
            return ((string)(results[0]));
        }
    }
}
