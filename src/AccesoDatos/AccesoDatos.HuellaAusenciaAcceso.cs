/*
 * Partial SOAP client class for a web service, covering fingerprint records (Huella_*), absence
 * history (AusenciaHist_*) and access records (UsuarioAcceso_*), plus a long list of completion
 * events for other service operations. Each operation comes in three forms: a blocking method that
 * calls Invoke and casts the first result, an Async overload that only forwards a null user state,
 * and an Async overload that starts InvokeAsync with a cached SendOrPostCallback. When an async
 * call finishes, the On...OperationCompleted callback repackages the InvokeCompletedEventArgs into
 * the operation's typed event args and raises the public ...Completed event, but only if a handler
 * is attached. Handlers must therefore be attached before the Async call starts, or the result is
 * dropped. Warning 1591, which reports public members without XML documentation, is switched off
 * until the matching restore at the end.
 */
#pragma warning disable 1591

namespace MiviLix.Droid.AccesoDatos {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class AccesoDatos : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// The events from here to the end of the list follow the event-based async pattern used by
        /// the operations below: a caller subscribes, then starts the matching ...Async call, and
        /// the handler receives the outcome instead of a return value. This first group covers the
        /// Usuario list queries, which differ by filter (code or id of the company, active users or
        /// all) and by ordering.
        /// </summary>
        public event Usuario_GetUsuariosTodosPorCodigoEmpresaOrdenadoPorEmpresaCentroTrabajadorCompletedEventHandler Usuario_GetUsuariosTodosPorCodigoEmpresaOrdenadoPorEmpresaCentroTrabajadorCompleted;
        
        public event Usuario_GetUsuariosAltaPorIdEmpresaOrdenadoPorEmpresaCentroTrabajadorCompletedEventHandler Usuario_GetUsuariosAltaPorIdEmpresaOrdenadoPorEmpresaCentroTrabajadorCompleted;
        
        public event Usuario_GetUsuariosAltaPorIdEmpresaEIdPuestoOrdenadoPorEmpresaCentroTrabajadorCompletedEventHandler Usuario_GetUsuariosAltaPorIdEmpresaEIdPuestoOrdenadoPorEmpresaCentroTrabajadorCompleted;
        
        public event Usuario_GetUsuariosTodosPorIdEmpresaOrdenadoPorEmpresaCentroTrabajadorCompletedEventHandler Usuario_GetUsuariosTodosPorIdEmpresaOrdenadoPorEmpresaCentroTrabajadorCompleted;
        
        public event Usuario_GetUsuariosAltaPorCodigoEmpresaOrdenadoPorEmpresaCentroTrabajadorInformeAusenciasCompletedEventHandler Usuario_GetUsuariosAltaPorCodigoEmpresaOrdenadoPorEmpresaCentroTrabajadorInformeAusenciasCompleted;
        
        public event Usuario_GetUsuariosAltaPorIdEmpresaOrdenadoPorEmpresaCentroTrabajadorInformeAusenciasCompletedEventHandler Usuario_GetUsuariosAltaPorIdEmpresaOrdenadoPorEmpresaCentroTrabajadorInformeAusenciasCompleted;
        
        public event Usuario_GetUsuariosTodosPorCodigoEmpresaOrdenadoPorEmpresaCentroTrabajadorInformeAusenciasCompletedEventHandler Usuario_GetUsuariosTodosPorCodigoEmpresaOrdenadoPorEmpresaCentroTrabajadorInformeAusenciasCompleted;
        
        public event Usuario_GetUsuariosTodosPorIdEmpresaOrdenadoPorEmpresaCentroTrabajadorInformeAusenciasCompletedEventHandler Usuario_GetUsuariosTodosPorIdEmpresaOrdenadoPorEmpresaCentroTrabajadorInformeAusenciasCompleted;
        
        public event Usuario_GetUsuariosAltaPorCodigoEmpresaCompletedEventHandler Usuario_GetUsuariosAltaPorCodigoEmpresaCompleted;
        
        public event Usuario_GetUsuariosAltaPorCodigoEmpresaDiasVacacionesPendCompletedEventHandler Usuario_GetUsuariosAltaPorCodigoEmpresaDiasVacacionesPendCompleted;
        
        public event Usuario_GetUsuariosAltaPorCodigoEmpresaComercialCompletedEventHandler Usuario_GetUsuariosAltaPorCodigoEmpresaComercialCompleted;
        
        public event Usuario_GetUsuariosBajaPorCodigoEmpresaCompletedEventHandler Usuario_GetUsuariosBajaPorCodigoEmpresaCompleted;
        
        public event Usuario_GetUsuariosTodosPorCodigoEmpresaCompletedEventHandler Usuario_GetUsuariosTodosPorCodigoEmpresaCompleted;
        
        /// <summary>
        /// Events for creating, importing and editing users. Each event is separate, so a screen
        /// that starts several of these calls needs a handler on each event it waits for.
        /// </summary>
        public event Usuario_NuevoUsuarioCompletedEventHandler Usuario_NuevoUsuarioCompleted;
        
        public event Usuario_AltaUsuariosImportacionCompletedEventHandler Usuario_AltaUsuariosImportacionCompleted;
        
        public event Usuario_EditarUsuarioCompletedEventHandler Usuario_EditarUsuarioCompleted;
        
        public event Usuario_ExisteUsuarioAltaEmpresaPorNifIdEmpresaCompletedEventHandler Usuario_ExisteUsuarioAltaEmpresaPorNifIdEmpresaCompleted;
        
        public event Usuario_ActivarCuentaCompletedEventHandler Usuario_ActivarCuentaCompleted;
        
        public event Usuario_EditaTelefonoInicialesEmailCompletedEventHandler Usuario_EditaTelefonoInicialesEmailCompleted;
        
        /// <summary>
        /// Password recovery and token events. The handler name on the next line but one contains a
        /// non-ASCII letter (ñ), so a subscriber must use that exact identifier.
        /// </summary>
        public event Usuario_RecuperaPasswordCompletedEventHandler Usuario_RecuperaPasswordCompleted;
        
        public event Usuario_GenerarTokenUsuarioCompletedEventHandler Usuario_GenerarTokenUsuarioCompleted;
        
        public event Usu_EnvioEmailRecuperarContraseñaCompletedEventHandler Usu_EnvioEmailRecuperarContraseñaCompleted;
        
        public event Usuario_ModificarPasswordPorOlvidoCompletedEventHandler Usuario_ModificarPasswordPorOlvidoCompleted;
        
        public event Usuario_ComprobarTokenCompletedEventHandler Usuario_ComprobarTokenCompleted;
        
        public event Usuario_ModificarHorarioCompletedEventHandler Usuario_ModificarHorarioCompleted;
        
        /// <summary>
        /// Events for user lists that also carry fingerprint data (YHuella), split by company id or
        /// company code and by active or all users.
        /// </summary>
        public event Usuario_GetUsuariosYHuellaPorIdEmpresaCompletedEventHandler Usuario_GetUsuariosYHuellaPorIdEmpresaCompleted;
        
        public event Usuario_GetUsuariosYHuellaPorCodigoEmpresaCompletedEventHandler Usuario_GetUsuariosYHuellaPorCodigoEmpresaCompleted;
        
        public event Usuario_GetUsuariosAltaYHuellaPorCodigoEmpresaCompletedEventHandler Usuario_GetUsuariosAltaYHuellaPorCodigoEmpresaCompleted;
        
        public event Usuario_GetUsuariosAltaYHuellaPorIdEmpresaCompletedEventHandler Usuario_GetUsuariosAltaYHuellaPorIdEmpresaCompleted;
        
        public event Usuario_ActualizaSubrogacionBrivazoCompletedEventHandler Usuario_ActualizaSubrogacionBrivazoCompleted;
        
        /// <summary>
        /// Vacation-day queries for the current, next and previous year each have their own
        /// completion event, so a screen that shows all three years needs three subscriptions.
        /// </summary>
        public event Usuario_GetNumDiasVacacionesAnyoActualCompletedEventHandler Usuario_GetNumDiasVacacionesAnyoActualCompleted;
        
        public event Usuario_GetNumDiasVacacionesAnyoProximoCompletedEventHandler Usuario_GetNumDiasVacacionesAnyoProximoCompleted;
        
        public event Usuario_GetNumDiasVacacionesAnyoAnteriorCompletedEventHandler Usuario_GetNumDiasVacacionesAnyoAnteriorCompleted;

        public event Usuario_GetDatosVacacionesActualCompletedEventHandler Usuario_GetDatosVacacionesActualCompleted;

        public event Usuario_GetDatosVacacionesAnteriorCompletedEventHandler Usuario_GetDatosVacacionesAnteriorCompleted;

        public event Usuario_GetDatosVacacionesSiguienteCompletedEventHandler Usuario_GetDatosVacacionesSiguienteCompleted;

        /// <summary>
        /// Events for vacation requests: listing, enjoyed days, accrual date and the state changes
        /// (cancel, reject, delete, bulk update).
        /// </summary>
        public event Usuario_DevuelveSolicitudVacacionesCompletedEventHandler Usuario_DevuelveSolicitudVacacionesCompleted;

        public event Usuario_DevuelveSolicitudVacacionesAllCompletedEventHandler Usuario_DevuelveSolicitudVacacionesAllCompleted;

        public event Usuario_DevuelveVacacionesDisfrutadasCompletedEventHandler Usuario_DevuelveVacacionesDisfrutadasCompleted;

        public event Usuario_DevuelveFechaDevengoAnyoActualCompletedEventHandler Usuario_DevuelveFechaDevengoAnyoActualCompleted;

        public event Usuario_GetNumDiasDisfrutadosCompletedEventHandler Usuario_GetNumDiasDisfrutadosCompleted;

        public event Usuario_CancelarSolicitudCompletedEventHandler Usuario_CancelarSolicitudCompleted;

        public event Usuario_RechazarSolicitudCompletedEventHandler Usuario_RechazarSolicitudCompleted;

        public event Usuario_EliminarSolicitudCompletedEventHandler Usuario_EliminarSolicitudCompleted;

        public event Usuario_ActualizarEstadoSolicitudMasivoCompletedEventHandler Usuario_ActualizarEstadoSolicitudMasivoCompleted;

        public event Usuario_DevuelveVacacionesAprobadasAnyoCompletedEventHandler Usuario_DevuelveVacacionesAprobadasAnyoCompleted;
        
        /// <summary>
        /// Events for pending-vacation lists, supervised-user lists, extra days and further user
        /// lookups.
        /// </summary>
        public event Usuario_GetUsuariosVacacionesPendientesPorCodigoEmpresaCompletedEventHandler Usuario_GetUsuariosVacacionesPendientesPorCodigoEmpresaCompleted;
        
        public event Usuario_GetUsuariosAltaPorCifEmpresaParaBrivazoLaboralCompletedEventHandler Usuario_GetUsuariosAltaPorCifEmpresaParaBrivazoLaboralCompleted;
        
        public event Usuario_GetUsuariosSupervisadosCompletedEventHandler Usuario_GetUsuariosSupervisadosCompleted;
        
        public event Usuario_GetUsuariosVacacionesPendientesSupervisadosCompletedEventHandler Usuario_GetUsuariosVacacionesPendientesSupervisadosCompleted;
        
        public event Usuario_AnadirDiasExtrasCompletedEventHandler Usuario_AnadirDiasExtrasCompleted;
        
        public event Usuario_EsDirectorComercialBrivazoCompletedEventHandler Usuario_EsDirectorComercialBrivazoCompleted;

        public event Usuario_DevuelveUsuarioPorEmpresaAccesosCompletedEventHandler Usuario_DevuelveUsuarioPorEmpresaAccesosCompleted;

        public event sacarEmailUsuarioCompletedEventHandler sacarEmailUsuarioCompleted;
        
        public event Usuario_TokenNuevaContratacionLaboralCompletedEventHandler Usuario_TokenNuevaContratacionLaboralCompleted;
        
        public event Usuario_GetNumDiasAusenciasCompletedEventHandler Usuario_GetNumDiasAusenciasCompleted;

        public event Usuario_GetAccesosDesdeDelegacionCompletedEventHandler Usuario_GetAccesosDesdeDelegacionCompleted;

        /// <summary>
        /// Events for the CentroTrabajo operations: centre lookups by company, id, employee or
        /// supervisor, including the Combo variants, and centre creation and editing.
        /// </summary>
        public event CentroTrabajo_DevuelveCentroPorIdEmpresaCompletedEventHandler CentroTrabajo_DevuelveCentroPorIdEmpresaCompleted;
        
        public event CentroTrabajo_DevuelveCentroPorCodigoEmpresaCompletedEventHandler CentroTrabajo_DevuelveCentroPorCodigoEmpresaCompleted;
        
        public event CentroTrabajo_DevuelveCentroPorIdCompletedEventHandler CentroTrabajo_DevuelveCentroPorIdCompleted;
        
        public event CentroTrabajo_DevuelvePermisoInformesPorIdEmpleadoCompletedEventHandler CentroTrabajo_DevuelvePermisoInformesPorIdEmpleadoCompleted;
        
        public event CentroTrabajo_NuevoCentroTrabajoCompletedEventHandler CentroTrabajo_NuevoCentroTrabajoCompleted;
        
        public event CentroTrabajo_EditarCentroTrabajoCompletedEventHandler CentroTrabajo_EditarCentroTrabajoCompleted;
        
        public event CentroTrabajo_DevuelveIdCentroPorNssCentroYEmpresaIdCompletedEventHandler CentroTrabajo_DevuelveIdCentroPorNssCentroYEmpresaIdCompleted;
        
        public event CentroTrabajo_DevuelveIdCentroPorCodigoYEmpresaIdCompletedEventHandler CentroTrabajo_DevuelveIdCentroPorCodigoYEmpresaIdCompleted;
        
        public event CentroTrabajo_DevuelveCentroPorIdEmpleadoCompletedEventHandler CentroTrabajo_DevuelveCentroPorIdEmpleadoCompleted;
        
        public event CentroTrabajo_DevuelveCentroPorIdEmpleadoComboCompletedEventHandler CentroTrabajo_DevuelveCentroPorIdEmpleadoComboCompleted;
        
        public event CentroTrabajo_DevuelveCentroPorIdEmpleadoIdEmpresaComboCompletedEventHandler CentroTrabajo_DevuelveCentroPorIdEmpleadoIdEmpresaComboCompleted;
        
        public event CentroTrabajo_DevuelveCentroPorIdSupervisorComboCompletedEventHandler CentroTrabajo_DevuelveCentroPorIdSupervisorComboCompleted;
        
        /// <summary>
        /// Events for the CentroTrabajo holiday operations (lookup, delete, create, edit) and the
        /// province and per-user centre lists.
        /// </summary>
        public event CentroTrabajo_DevuelveFestivoPorIdCompletedEventHandler CentroTrabajo_DevuelveFestivoPorIdCompleted;
        
        public event CentroTrabajo_DevuelveFestivosPorIdCentroCompletedEventHandler CentroTrabajo_DevuelveFestivosPorIdCentroCompleted;
        
        public event CentroTrabajo_BorrarFestivoCompletedEventHandler CentroTrabajo_BorrarFestivoCompleted;
        
        public event CentroTrabajo_NuevoFestivoCompletedEventHandler CentroTrabajo_NuevoFestivoCompleted;
        
        public event CentroTrabajo_EditarFestivoCompletedEventHandler CentroTrabajo_EditarFestivoCompleted;
        
        public event CentroTrabajo_DevuelveProvinciaTodasComboCompletedEventHandler CentroTrabajo_DevuelveProvinciaTodasComboCompleted;
        
        public event CentroTrabajo_DevuelveCentrosPorUsuarioCompletedEventHandler CentroTrabajo_DevuelveCentrosPorUsuarioCompleted;
        
        /// <summary>
        /// Events for the Empresa operations: web login, lookups by id, user, code or CIF, and
        /// company creation.
        /// </summary>
        public event Empresa_LoginPorWebCompletedEventHandler Empresa_LoginPorWebCompleted;
        
        public event Empresa_DevuelveEmpresaPorIdCompletedEventHandler Empresa_DevuelveEmpresaPorIdCompleted;
        
        public event Empresa_DevuelveEmpresaPorIdUsuarioCompletedEventHandler Empresa_DevuelveEmpresaPorIdUsuarioCompleted;
        
        public event Empresa_DevuelveEmpresaPorIdUsuarioPuertaCompletedEventHandler Empresa_DevuelveEmpresaPorIdUsuarioPuertaCompleted;
        
        public event Empresa_DevuelveEmpresaPorCodigoCompletedEventHandler Empresa_DevuelveEmpresaPorCodigoCompleted;
        
        public event Empresa_DevuelveEmpresaAltaPorCodigoCompletedEventHandler Empresa_DevuelveEmpresaAltaPorCodigoCompleted;
        
        public event Empresa_DevuelveEmpresaPorCifCompletedEventHandler Empresa_DevuelveEmpresaPorCifCompleted;
        
        public event Empresa_DevuelveEmpresaPorCodigoOrdenadaUsuarioCompletedEventHandler Empresa_DevuelveEmpresaPorCodigoOrdenadaUsuarioCompleted;
        
        /// <summary>
        /// Events for the per-company IP records (list, single lookup, edit, create, delete), mixed
        /// with further company creation and update events.
        /// </summary>
        public event Empresa_DevuelveIPsPorIdEmpresaCompletedEventHandler Empresa_DevuelveIPsPorIdEmpresaCompleted;
        
        public event Empresa_DevuelveIPPorIdCompletedEventHandler Empresa_DevuelveIPPorIdCompleted;
        
        public event Empresa_EditarIpCompletedEventHandler Empresa_EditarIpCompleted;
        
        public event Empresa_NuevaIpCompletedEventHandler Empresa_NuevaIpCompleted;
        
        public event Empresa_NuevaEmpresaCompletedEventHandler Empresa_NuevaEmpresaCompleted;
        
        public event Empresa_NuevaEmpresaDesdeBrivazoCompletedEventHandler Empresa_NuevaEmpresaDesdeBrivazoCompleted;

        public event Empresa_NuevaEmpresaDesdeBrivazoNew2025CompletedEventHandler Empresa_NuevaEmpresaDesdeBrivazoNew2025Completed;

        public event Empresa_BorrarIpCompletedEventHandler Empresa_BorrarIpCompleted;
        
        public event Empresa_EditarEmpresaCompletedEventHandler Empresa_EditarEmpresaCompleted;
        
        /// <summary>
        /// Events for the Empresa operations that change company state: CIF lookup, worker changes,
        /// deactivation and reactivation, including the New2025 variants.
        /// </summary>
        public event Empresa_DevuelveCifPorCodigoCompletedEventHandler Empresa_DevuelveCifPorCodigoCompleted;
        
        public event Empresa_DevuelveEmpresaParaModificarTrabajadoresCompletedEventHandler Empresa_DevuelveEmpresaParaModificarTrabajadoresCompleted;
        
        public event Empresa_ModificarTrabajadoresCompletedEventHandler Empresa_ModificarTrabajadoresCompleted;
        
        public event Empresa_ModificarDarDeBajaCompletedEventHandler Empresa_ModificarDarDeBajaCompleted;
        
        public event Empresa_DevuelveAltaBajaParaBrivazoCompletedEventHandler Empresa_DevuelveAltaBajaParaBrivazoCompleted;
        
        public event Empresa_ReactivarContratoBrivazoCompletedEventHandler Empresa_ReactivarContratoBrivazoCompleted;
        
        public event Empresa_ModificarDarDeBajaNew2025CompletedEventHandler Empresa_ModificarDarDeBajaNew2025Completed;

        public event Empresa_ReactivarEmpresaCompletedEventHandler Empresa_ReactivarEmpresaCompleted;

        /// <summary>
        /// Events for message retrieval and for entry/exit registration.
        /// </summary>
        public event Mensaje_GetMensajesCompletedEventHandler Mensaje_GetMensajesCompleted;

        public event RegistroUsuario_EntradaSalidaCompletedEventHandler RegistroUsuario_EntradaSalidaCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Huella_NuevaHuella", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Huella_NuevaHuella([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] h1, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] h2, string codigo, string identi, string idUser, string codeEmpresa) {
            // Invoke locates this method by the name passed and reads its SoapDocumentMethod
            // attribute for the SOAP action and namespaces. The string must therefore match the C#
            // method name, and the array order must match the parameter order. The two byte arrays
            // go over the wire as base64 because of their XmlElement DataType. The call blocks the
            // calling thread until the response arrives, and a SOAP fault surfaces as an exception
            // thrown here.
            object[] results = this.Invoke("Huella_NuevaHuella", new object[] {
                        h1,
                        h2,
                        codigo,
                        identi,
                        idUser,
                        codeEmpresa});
            // With the wrapped parameter style, results[0] holds the return value. A null or
            // non-boolean value makes this unboxing cast throw instead of returning false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void Huella_NuevaHuellaAsync(byte[] h1, byte[] h2, string codigo, string identi, string idUser, string codeEmpresa) {
            // Convenience overload: passes a null user state, so the completion handler cannot
            // tell this call apart from other calls started the same way.
            this.Huella_NuevaHuellaAsync(h1, h2, codigo, identi, idUser, codeEmpresa, null);
        }
        
        /// <remarks/>
        public void Huella_NuevaHuellaAsync(byte[] h1, byte[] h2, string codigo, string identi, string idUser, string codeEmpresa, object userState) {
            // The completion delegate is created on first use and kept in the field, so later
            // calls reuse one delegate instead of allocating a new one each time.
            if ((this.Huella_NuevaHuellaOperationCompleted == null)) {
                this.Huella_NuevaHuellaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnHuella_NuevaHuellaOperationCompleted);
            }
            // Starts the request without blocking. When the response, a fault or a cancellation
            // arrives, the cached callback receives an InvokeCompletedEventArgs carrying the
            // results, the error, the cancelled flag and the userState passed here.
            this.InvokeAsync("Huella_NuevaHuella", new object[] {
                        h1,
                        h2,
                        codigo,
                        identi,
                        idUser,
                        codeEmpresa}, this.Huella_NuevaHuellaOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for Huella_NuevaHuella. It does nothing unless a handler is attached
        /// to Huella_NuevaHuellaCompleted, so an outcome that arrives with no subscriber is
        /// discarded.
        /// </summary>
        private void OnHuella_NuevaHuellaOperationCompleted(object arg) {
            if ((this.Huella_NuevaHuellaCompleted != null)) {
                // The argument is always the InvokeCompletedEventArgs produced by InvokeAsync, so
                // the cast holds for callbacks started by the Async method above.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed on whole to the typed args, together with the Error, Cancelled
                // and UserState values. A handler should check Error and Cancelled before using
                // the result.
                this.Huella_NuevaHuellaCompleted(this, new Huella_NuevaHuellaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Huella_EditarHuella", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Huella_EditarHuella([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] h1, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] h2, string codigo, string identi) {
            // Same call shape as Huella_NuevaHuella but with four arguments: the two base64
            // fingerprint arrays, codigo and identi. No user id or company code is sent.
            object[] results = this.Invoke("Huella_EditarHuella", new object[] {
                        h1,
                        h2,
                        codigo,
                        identi});
            // As above, the first result element is unboxed as bool, and a null response throws
            // here.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void Huella_EditarHuellaAsync(byte[] h1, byte[] h2, string codigo, string identi) {
            // Forwards with a null user state, like the other parameterless-state overloads.
            this.Huella_EditarHuellaAsync(h1, h2, codigo, identi, null);
        }
        
        /// <remarks/>
        public void Huella_EditarHuellaAsync(byte[] h1, byte[] h2, string codigo, string identi, object userState) {
            // Lazily creates and caches the completion delegate for Huella_EditarHuella, one per
            // client instance.
            if ((this.Huella_EditarHuellaOperationCompleted == null)) {
                this.Huella_EditarHuellaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnHuella_EditarHuellaOperationCompleted);
            }
            // Argument order must stay h1, h2, codigo, identi to line up with the parameters that
            // Invoke serializes for this operation.
            this.InvokeAsync("Huella_EditarHuella", new object[] {
                        h1,
                        h2,
                        codigo,
                        identi}, this.Huella_EditarHuellaOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises Huella_EditarHuellaCompleted only when it has subscribers, wrapping the raw
        /// results in Huella_EditarHuellaCompletedEventArgs.
        /// </summary>
        private void OnHuella_EditarHuellaOperationCompleted(object arg) {
            if ((this.Huella_EditarHuellaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Huella_EditarHuellaCompleted(this, new Huella_EditarHuellaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AusenciaHist_ActualizaMensajesPorNifEmpleado", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AusenciaHist_ActualizaMensajesPorNifEmpleado(string nif) {
            // Sends a single nif string. A null nif is passed into the request array unchanged,
            // and this method does not check it.
            object[] results = this.Invoke("AusenciaHist_ActualizaMensajesPorNifEmpleado", new object[] {
                        nif});
            // The bool result is read from the first slot of the response array.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void AusenciaHist_ActualizaMensajesPorNifEmpleadoAsync(string nif) {
            // Delegates to the userState overload with null.
            this.AusenciaHist_ActualizaMensajesPorNifEmpleadoAsync(nif, null);
        }
        
        /// <remarks/>
        public void AusenciaHist_ActualizaMensajesPorNifEmpleadoAsync(string nif, object userState) {
            // The callback field starts out null and is filled on the first async call for this
            // operation.
            if ((this.AusenciaHist_ActualizaMensajesPorNifEmpleadoOperationCompleted == null)) {
                this.AusenciaHist_ActualizaMensajesPorNifEmpleadoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAusenciaHist_ActualizaMensajesPorNifEmpleadoOperationCompleted);
            }
            // Starts the AusenciaHist_ActualizaMensajesPorNifEmpleado request asynchronously. The
            // outcome reaches only handlers attached to the matching Completed event.
            this.InvokeAsync("AusenciaHist_ActualizaMensajesPorNifEmpleado", new object[] {
                        nif}, this.AusenciaHist_ActualizaMensajesPorNifEmpleadoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the outcome to AusenciaHist_ActualizaMensajesPorNifEmpleadoCompleted only if a
        /// handler is attached.
        /// </summary>
        private void OnAusenciaHist_ActualizaMensajesPorNifEmpleadoOperationCompleted(object arg) {
            if ((this.AusenciaHist_ActualizaMensajesPorNifEmpleadoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AusenciaHist_ActualizaMensajesPorNifEmpleadoCompleted(this, new AusenciaHist_ActualizaMensajesPorNifEmpleadoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AusenciaHist_DevuelveAusenciasPorNifEmpleado", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public dsAusenciaHist AusenciaHist_DevuelveAusenciasPorNifEmpleado(string Nif) {
            // The parameter here is spelled Nif, with a capital N. With the wrapped style the
            // parameter name becomes the element name in the request, so it must match what the
            // service expects.
            object[] results = this.Invoke("AusenciaHist_DevuelveAusenciasPorNifEmpleado", new object[] {
                        Nif});
            // The response is deserialized into a dsAusenciaHist and cast. A null response yields
            // null instead of an empty dataset, so callers must check for it.
            return ((dsAusenciaHist)(results[0]));
        }
        
        /// <remarks/>
        public void AusenciaHist_DevuelveAusenciasPorNifEmpleadoAsync(string Nif) {
            // Null user state overload for the absence-history query.
            this.AusenciaHist_DevuelveAusenciasPorNifEmpleadoAsync(Nif, null);
        }
        
        /// <remarks/>
        public void AusenciaHist_DevuelveAusenciasPorNifEmpleadoAsync(string Nif, object userState) {
            // Caches the completion delegate for this query on first use.
            if ((this.AusenciaHist_DevuelveAusenciasPorNifEmpleadoOperationCompleted == null)) {
                this.AusenciaHist_DevuelveAusenciasPorNifEmpleadoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAusenciaHist_DevuelveAusenciasPorNifEmpleadoOperationCompleted);
            }
            // Starts the absence-history query. The dataset arrives later through
            // AusenciaHist_DevuelveAusenciasPorNifEmpleadoCompletedEventArgs.
            this.InvokeAsync("AusenciaHist_DevuelveAusenciasPorNifEmpleado", new object[] {
                        Nif}, this.AusenciaHist_DevuelveAusenciasPorNifEmpleadoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the raw results in the typed args and raises the event only when someone is
        /// subscribed.
        /// </summary>
        private void OnAusenciaHist_DevuelveAusenciasPorNifEmpleadoOperationCompleted(object arg) {
            if ((this.AusenciaHist_DevuelveAusenciasPorNifEmpleadoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AusenciaHist_DevuelveAusenciasPorNifEmpleadoCompleted(this, new AusenciaHist_DevuelveAusenciasPorNifEmpleadoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AusenciaHist_ActualizaAlEnviarNotifPush", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AusenciaHist_ActualizaAlEnviarNotifPush() {
            // The operation takes no parameters, so an empty array is passed. Invoke expects an
            // array here, and an empty one sends a request with no child elements.
            object[] results = this.Invoke("AusenciaHist_ActualizaAlEnviarNotifPush", new object[0]);
            // Returns the first result element unboxed as bool.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void AusenciaHist_ActualizaAlEnviarNotifPushAsync() {
            // Forwards with a null user state.
            this.AusenciaHist_ActualizaAlEnviarNotifPushAsync(null);
        }
        
        /// <remarks/>
        public void AusenciaHist_ActualizaAlEnviarNotifPushAsync(object userState) {
            // Lazily creates the callback used for the parameterless push-notification update.
            if ((this.AusenciaHist_ActualizaAlEnviarNotifPushOperationCompleted == null)) {
                this.AusenciaHist_ActualizaAlEnviarNotifPushOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAusenciaHist_ActualizaAlEnviarNotifPushOperationCompleted);
            }
            // Starts the call with the same empty argument array as the blocking version.
            this.InvokeAsync("AusenciaHist_ActualizaAlEnviarNotifPush", new object[0], this.AusenciaHist_ActualizaAlEnviarNotifPushOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises AusenciaHist_ActualizaAlEnviarNotifPushCompleted only when a handler is attached.
        /// </summary>
        private void OnAusenciaHist_ActualizaAlEnviarNotifPushOperationCompleted(object arg) {
            if ((this.AusenciaHist_ActualizaAlEnviarNotifPushCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AusenciaHist_ActualizaAlEnviarNotifPushCompleted(this, new AusenciaHist_ActualizaAlEnviarNotifPushCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UsuarioAcceso_Nuevo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UsuarioAcceso_Nuevo(dsUsuarioAcceso ds) {
            // Sends a whole dsUsuarioAcceso dataset as the single argument. The XML serializer
            // writes it into the request body, so a large dataset makes a large request.
            object[] results = this.Invoke("UsuarioAcceso_Nuevo", new object[] {
                        ds});
            // The bool result is unboxed from the first response element.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UsuarioAcceso_NuevoAsync(dsUsuarioAcceso ds) {
            // Null user state overload for UsuarioAcceso_Nuevo.
            this.UsuarioAcceso_NuevoAsync(ds, null);
        }
        
        /// <remarks/>
        public void UsuarioAcceso_NuevoAsync(dsUsuarioAcceso ds, object userState) {
            // Caches the completion delegate for UsuarioAcceso_Nuevo on first use.
            if ((this.UsuarioAcceso_NuevoOperationCompleted == null)) {
                this.UsuarioAcceso_NuevoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUsuarioAcceso_NuevoOperationCompleted);
            }
            // Starts the asynchronous save of the dataset. The result is delivered only through
            // UsuarioAcceso_NuevoCompleted.
            this.InvokeAsync("UsuarioAcceso_Nuevo", new object[] {
                        ds}, this.UsuarioAcceso_NuevoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the outcome of UsuarioAcceso_Nuevo to its event, and drops it when no handler is
        /// attached.
        /// </summary>
        private void OnUsuarioAcceso_NuevoOperationCompleted(object arg) {
            if ((this.UsuarioAcceso_NuevoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UsuarioAcceso_NuevoCompleted(this, new UsuarioAcceso_NuevoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UsuarioAcceso_DevuelveLogAccesos", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public dsUsuario UsuarioAcceso_DevuelveLogAccesos(string dni) {
            // Queries by dni and returns a dsUsuario, not a dataset of its own type.
            object[] results = this.Invoke("UsuarioAcceso_DevuelveLogAccesos", new object[] {
                        dni});
            // Casts the deserialized response to dsUsuario. A null response comes back as null.
            return ((dsUsuario)(results[0]));
        }
        
        /// <remarks/>
        public void UsuarioAcceso_DevuelveLogAccesosAsync(string dni) {
            // Forwards with a null user state.
            this.UsuarioAcceso_DevuelveLogAccesosAsync(dni, null);
        }
        
        /// <remarks/>
        public void UsuarioAcceso_DevuelveLogAccesosAsync(string dni, object userState) {
            // Creates the completion delegate once per client instance and reuses it for later
            // calls.
            if ((this.UsuarioAcceso_DevuelveLogAccesosOperationCompleted == null)) {
                this.UsuarioAcceso_DevuelveLogAccesosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUsuarioAcceso_DevuelveLogAccesosOperationCompleted);
            }
            // Starts the log query asynchronously with the dni and the caller's userState. The
            // userState comes back unchanged in the completion args, so callers can match
            // responses to requests.
            this.InvokeAsync("UsuarioAcceso_DevuelveLogAccesos", new object[] {
                        dni}, this.UsuarioAcceso_DevuelveLogAccesosOperationCompleted, userState);
        }
    }
}

#pragma warning restore 1591
