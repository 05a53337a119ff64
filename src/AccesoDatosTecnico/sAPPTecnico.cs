namespace MiviLix.Droid.AccesoDatosTecnico {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="sAPPTecnicoSoap", Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(object[]))]
    public partial class sAPPTecnico : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback eliminarAsesoramientoServicioCheckListOperationCompleted;
        
        private System.Threading.SendOrPostCallback obtenerDatosEstudiosPsicosocialesOperationCompleted;
        
        private System.Threading.SendOrPostCallback obtenerDatosProcedimentoTrabajoSeguroOperationCompleted;
        
        private System.Threading.SendOrPostCallback modificarDatosEstudiosPsicosocialesOperationCompleted;
        
        private System.Threading.SendOrPostCallback modificarDatosProcedimentoTrabajoSeguroOperationCompleted;
        
        private System.Threading.SendOrPostCallback obtenerDatosEnergiaOperationCompleted;
        
        private System.Threading.SendOrPostCallback modificarDatosEnergiaOperationCompleted;
        
        private System.Threading.SendOrPostCallback obtenerDatosLOPDOperationCompleted;
        
        private System.Threading.SendOrPostCallback modificarDatosLOPDOperationCompleted;
        
        private System.Threading.SendOrPostCallback obtenerDatosCheckINOperationCompleted;
        
        private System.Threading.SendOrPostCallback modificarDatosCheckINOperationCompleted;
        
        private System.Threading.SendOrPostCallback modificarFechaAgendaHoyOperationCompleted;
        
        private System.Threading.SendOrPostCallback agendaComercialListadoOperationCompleted;
        
        private System.Threading.SendOrPostCallback parteComercialListadoOperationCompleted;
        
        private System.Threading.SendOrPostCallback agendaComercialDetalleOperationCompleted;
        
        private System.Threading.SendOrPostCallback inicioVisitaAgendaComercialOperationCompleted;
        
        private System.Threading.SendOrPostCallback finVisitaAgendaComercialOperationCompleted;
        
        private System.Threading.SendOrPostCallback accesoTecnicoOperationCompleted;
        
        private System.Threading.SendOrPostCallback datosTecnicoAppOperationCompleted;
        
        private System.Threading.SendOrPostCallback TecnicosToken_GuardaTokenOperationCompleted;
        
        private System.Threading.SendOrPostCallback dameAgendaTecnicoPeriodoOperationCompleted;
        
        private System.Threading.SendOrPostCallback agendaTecnicoListadoOperationCompleted;
        
        private System.Threading.SendOrPostCallback parteTecnicoListadoOperationCompleted;
        
        private System.Threading.SendOrPostCallback agendaTecnicoDetalleOperationCompleted;
        
        private System.Threading.SendOrPostCallback dameDatosEmpresaSelecionadaOperationCompleted;
        
        private System.Threading.SendOrPostCallback dameCodigoPostalesOperationCompleted;
        
        private System.Threading.SendOrPostCallback dameActividadesOperationCompleted;
        
        private System.Threading.SendOrPostCallback cambioPrecioAppTecnicosOperationCompleted;
        
        private System.Threading.SendOrPostCallback obtenerPosicionamientoAnteriorOperationCompleted;
        
        private System.Threading.SendOrPostCallback obtenerUltimaPosicionAgendaOperationCompleted;
        
        private System.Threading.SendOrPostCallback convertirAParteOperationCompleted;
        
        private System.Threading.SendOrPostCallback convertirAParteVisitaAnuladaOperationCompleted;
        
        private System.Threading.SendOrPostCallback convertirAParteHorasOperationCompleted;
        
        private System.Threading.SendOrPostCallback convertirAParteOficinaOperationCompleted;
        
        private System.Threading.SendOrPostCallback insertarKmsCheckInOperationCompleted;
        
        private System.Threading.SendOrPostCallback registraPosicionAgendaTecnicaOperationCompleted;
        
        private System.Threading.SendOrPostCallback registrarErrorAppUbicacionOperationCompleted;
        
        private System.Threading.SendOrPostCallback envioPlantillaTrabajadoresOperationCompleted;
        
        private System.Threading.SendOrPostCallback hojaGastosListadoOperationCompleted;
        
        private System.Threading.SendOrPostCallback kmsListadoOperationCompleted;
        
        private System.Threading.SendOrPostCallback subirHojaGastosOperationCompleted;
        
        private System.Threading.SendOrPostCallback subirHojaGastosTicketOperationCompleted;
        
        private System.Threading.SendOrPostCallback tieneVisitasAbiertasOperationCompleted;
        
        private System.Threading.SendOrPostCallback enviarSMSFirmaContratoOperationCompleted;
        
        private System.Threading.SendOrPostCallback enviarEmailFirmaContratoOperationCompleted;
        
        private System.Threading.SendOrPostCallback guardarFirmaVisitaOperationCompleted;
        
        private System.Threading.SendOrPostCallback guardarFirmaVisitaConContactoOperationCompleted;
        
        private System.Threading.SendOrPostCallback obtenerFirmaVisitaOperationCompleted;
        
        private System.Threading.SendOrPostCallback modificarCTOperationCompleted;
        
        private System.Threading.SendOrPostCallback crearCTOperationCompleted;
        
        private System.Threading.SendOrPostCallback eliminarCTOperationCompleted;
        
        private System.Threading.SendOrPostCallback dameCentrosTrabajoContratosOperationCompleted;
        
        private System.Threading.SendOrPostCallback dameCentrosTrabajoContratoDataSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback obtenerNumTrabajadoresPteCitarPorContratoOperationCompleted;
        
        private System.Threading.SendOrPostCallback obtenerNumTrabajadoresPteCitarOperationCompleted;
        
        private System.Threading.SendOrPostCallback obtenerCitasMedicasPorEmpresaOperationCompleted;
        
        private System.Threading.SendOrPostCallback obtenerCitasMedicasPorEmpresaContratoOperationCompleted;
        
        private System.Threading.SendOrPostCallback citasPendientesDelContratoOperationCompleted;
        
        private System.Threading.SendOrPostCallback obtenerUnidadesMedicasParaCitacionManualOperationCompleted;
        
        private System.Threading.SendOrPostCallback obtenerFechasLibresCitacionManualOperationCompleted;
        
        private System.Threading.SendOrPostCallback obtenerListaHorasCitacionManualOperationCompleted;
        
        private System.Threading.SendOrPostCallback crearCitaManualWebOperationCompleted;
        
        private System.Threading.SendOrPostCallback crearCitaManualOperationCompleted;
        
        private System.Threading.SendOrPostCallback eliminarCitaManualOperationCompleted;
        
        private System.Threading.SendOrPostCallback obtenerClinicaPorDefectoEmpresaOperationCompleted;
        
        private System.Threading.SendOrPostCallback calculaTarifaVigilanciaOperationCompleted;
        
        private System.Threading.SendOrPostCallback calculaTarifaPrevencionOperationCompleted;
        
        private System.Threading.SendOrPostCallback calculaTarifaVigilanciaSinRecoOperationCompleted;
        
        private System.Threading.SendOrPostCallback actualizaEmpresaNccOperationCompleted;
        
        private System.Threading.SendOrPostCallback actualizaEmpresaActividadOperationCompleted;
        
        private System.Threading.SendOrPostCallback cambiaPrecioPrevencionOperationCompleted;
        
        private System.Threading.SendOrPostCallback cambiaPrecioVigilanciaSinRecoOperationCompleted;
        
        private System.Threading.SendOrPostCallback cambiaPrecioVigilanciaOperationCompleted;
        
        private System.Threading.SendOrPostCallback cambiaCentrosTrabajoOperationCompleted;
        
        private System.Threading.SendOrPostCallback obtenerContratoRenovacionOperationCompleted;
        
        private System.Threading.SendOrPostCallback obtenerDatosEmpresaRenovacionOperationCompleted;
        
        private System.Threading.SendOrPostCallback obtenerRiesgoActividadOperationCompleted;
        
        private System.Threading.SendOrPostCallback actualizaRiesgoContratosOperationCompleted;
        
        private System.Threading.SendOrPostCallback actualizaEmpresaRenovacionCentroTrabajoOperationCompleted;
        
        private System.Threading.SendOrPostCallback envioEmailDatosModificadosOperationCompleted;
        
        private System.Threading.SendOrPostCallback envioEmailRenovacionOperationCompleted;
        
        private System.Threading.SendOrPostCallback registrarRenovacionAppTecnicosBrivazoOperationCompleted;
        
        private System.Threading.SendOrPostCallback registrarRenovacionAppTecnicosBrivazoUMOperationCompleted;
        
        private System.Threading.SendOrPostCallback registrarRenovacionAppTecnicosOperationCompleted;
        
        private System.Threading.SendOrPostCallback registrarRenovacionAppTecnicosEmailOperationCompleted;
        
        private System.Threading.SendOrPostCallback FirmaContratoOperationCompleted;
        
        private System.Threading.SendOrPostCallback puedeReducirContratoOperationCompleted;
        
        private System.Threading.SendOrPostCallback numeroDiasAntesAgendaOperationCompleted;
        
        private System.Threading.SendOrPostCallback rellenaComboMotivoNoRenovacionOperationCompleted;
        
        private System.Threading.SendOrPostCallback actualizaContratoMotivoNoRenovacionOperationCompleted;
        
        private System.Threading.SendOrPostCallback actualizaContratoMotivoNoRenovacionTecnicoOperationCompleted;
        
        private System.Threading.SendOrPostCallback obtenerCheckListPorEmpresaOperationCompleted;
        
        private System.Threading.SendOrPostCallback guardarCheckListEmpresaOperationCompleted;
        
        private System.Threading.SendOrPostCallback guardarCheckListFirmaEmpresaOperationCompleted;
        
        private System.Threading.SendOrPostCallback guardarCheckListFirmaEmpresaConContactoOperationCompleted;
        
        private System.Threading.SendOrPostCallback guardarCheckListFirmaTecnicoOperationCompleted;
        
        private System.Threading.SendOrPostCallback obtenerServiciosPorAsesoramientoOperationCompleted;
        
        private System.Threading.SendOrPostCallback obtenerServiciosPorTipoAsesoramientoOperationCompleted;
        
        private System.Threading.SendOrPostCallback nuevoAsesoramientoServicioCheckListOperationCompleted;
        
        private System.Threading.SendOrPostCallback modificarAsesoramientoServicioCheckListOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public sAPPTecnico() {
            this.Url = string.IsNullOrEmpty(System.Environment.GetEnvironmentVariable("FICHAJESWS_URL")) ? "https://www.field-services.example/wsspp/sAPPtecnico.asmx" : System.Environment.GetEnvironmentVariable("FICHAJESWS_URL").TrimEnd('/') + "/wsspp/sAPPtecnico.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event eliminarAsesoramientoServicioCheckListCompletedEventHandler eliminarAsesoramientoServicioCheckListCompleted;
        
        public event obtenerDatosEstudiosPsicosocialesCompletedEventHandler obtenerDatosEstudiosPsicosocialesCompleted;
        
        public event obtenerDatosProcedimentoTrabajoSeguroCompletedEventHandler obtenerDatosProcedimentoTrabajoSeguroCompleted;
        
        public event modificarDatosEstudiosPsicosocialesCompletedEventHandler modificarDatosEstudiosPsicosocialesCompleted;
        
        public event modificarDatosProcedimentoTrabajoSeguroCompletedEventHandler modificarDatosProcedimentoTrabajoSeguroCompleted;
        
        public event obtenerDatosEnergiaCompletedEventHandler obtenerDatosEnergiaCompleted;
        
        public event modificarDatosEnergiaCompletedEventHandler modificarDatosEnergiaCompleted;
        
        public event obtenerDatosLOPDCompletedEventHandler obtenerDatosLOPDCompleted;
        
        public event modificarDatosLOPDCompletedEventHandler modificarDatosLOPDCompleted;
        
        public event obtenerDatosCheckINCompletedEventHandler obtenerDatosCheckINCompleted;
        
        public event modificarDatosCheckINCompletedEventHandler modificarDatosCheckINCompleted;
        
        public event modificarFechaAgendaHoyCompletedEventHandler modificarFechaAgendaHoyCompleted;
        
        public event agendaComercialListadoCompletedEventHandler agendaComercialListadoCompleted;
        
        public event parteComercialListadoCompletedEventHandler parteComercialListadoCompleted;
        
        public event agendaComercialDetalleCompletedEventHandler agendaComercialDetalleCompleted;
        
        public event inicioVisitaAgendaComercialCompletedEventHandler inicioVisitaAgendaComercialCompleted;
        
        public event finVisitaAgendaComercialCompletedEventHandler finVisitaAgendaComercialCompleted;
        
        public event accesoTecnicoCompletedEventHandler accesoTecnicoCompleted;
        
        public event datosTecnicoAppCompletedEventHandler datosTecnicoAppCompleted;
        
        public event TecnicosToken_GuardaTokenCompletedEventHandler TecnicosToken_GuardaTokenCompleted;
        
        public event dameAgendaTecnicoPeriodoCompletedEventHandler dameAgendaTecnicoPeriodoCompleted;
        
        public event agendaTecnicoListadoCompletedEventHandler agendaTecnicoListadoCompleted;
        
        public event parteTecnicoListadoCompletedEventHandler parteTecnicoListadoCompleted;
        
        public event agendaTecnicoDetalleCompletedEventHandler agendaTecnicoDetalleCompleted;
        
        public event dameDatosEmpresaSelecionadaCompletedEventHandler dameDatosEmpresaSelecionadaCompleted;
        
        public event dameCodigoPostalesCompletedEventHandler dameCodigoPostalesCompleted;
        
        public event dameActividadesCompletedEventHandler dameActividadesCompleted;
        
        public event cambioPrecioAppTecnicosCompletedEventHandler cambioPrecioAppTecnicosCompleted;
        
        public event obtenerPosicionamientoAnteriorCompletedEventHandler obtenerPosicionamientoAnteriorCompleted;
        
        public event obtenerUltimaPosicionAgendaCompletedEventHandler obtenerUltimaPosicionAgendaCompleted;
        
        public event convertirAParteCompletedEventHandler convertirAParteCompleted;
        
        public event convertirAParteVisitaAnuladaCompletedEventHandler convertirAParteVisitaAnuladaCompleted;
        
        public event convertirAParteHorasCompletedEventHandler convertirAParteHorasCompleted;
        
        public event convertirAParteOficinaCompletedEventHandler convertirAParteOficinaCompleted;
        
        public event insertarKmsCheckInCompletedEventHandler insertarKmsCheckInCompleted;
        
        public event registraPosicionAgendaTecnicaCompletedEventHandler registraPosicionAgendaTecnicaCompleted;
        
        public event registrarErrorAppUbicacionCompletedEventHandler registrarErrorAppUbicacionCompleted;
        
        public event envioPlantillaTrabajadoresCompletedEventHandler envioPlantillaTrabajadoresCompleted;
        
        public event hojaGastosListadoCompletedEventHandler hojaGastosListadoCompleted;
        
        public event kmsListadoCompletedEventHandler kmsListadoCompleted;
        
        public event subirHojaGastosCompletedEventHandler subirHojaGastosCompleted;
        
        public event subirHojaGastosTicketCompletedEventHandler subirHojaGastosTicketCompleted;
        
        public event tieneVisitasAbiertasCompletedEventHandler tieneVisitasAbiertasCompleted;
        
        public event enviarSMSFirmaContratoCompletedEventHandler enviarSMSFirmaContratoCompleted;
        
        public event enviarEmailFirmaContratoCompletedEventHandler enviarEmailFirmaContratoCompleted;
        
        public event guardarFirmaVisitaCompletedEventHandler guardarFirmaVisitaCompleted;
        
        public event guardarFirmaVisitaConContactoCompletedEventHandler guardarFirmaVisitaConContactoCompleted;
        
        public event obtenerFirmaVisitaCompletedEventHandler obtenerFirmaVisitaCompleted;
        
        public event modificarCTCompletedEventHandler modificarCTCompleted;
        
        public event crearCTCompletedEventHandler crearCTCompleted;
        
        public event eliminarCTCompletedEventHandler eliminarCTCompleted;
        
        public event dameCentrosTrabajoContratosCompletedEventHandler dameCentrosTrabajoContratosCompleted;
        
        public event dameCentrosTrabajoContratoDataSetCompletedEventHandler dameCentrosTrabajoContratoDataSetCompleted;
        
        public event obtenerNumTrabajadoresPteCitarPorContratoCompletedEventHandler obtenerNumTrabajadoresPteCitarPorContratoCompleted;
        
        public event obtenerNumTrabajadoresPteCitarCompletedEventHandler obtenerNumTrabajadoresPteCitarCompleted;
        
        public event obtenerCitasMedicasPorEmpresaCompletedEventHandler obtenerCitasMedicasPorEmpresaCompleted;
        
        public event obtenerCitasMedicasPorEmpresaContratoCompletedEventHandler obtenerCitasMedicasPorEmpresaContratoCompleted;
        
        public event citasPendientesDelContratoCompletedEventHandler citasPendientesDelContratoCompleted;
        
        public event obtenerUnidadesMedicasParaCitacionManualCompletedEventHandler obtenerUnidadesMedicasParaCitacionManualCompleted;
        
        public event obtenerFechasLibresCitacionManualCompletedEventHandler obtenerFechasLibresCitacionManualCompleted;
        
        public event obtenerListaHorasCitacionManualCompletedEventHandler obtenerListaHorasCitacionManualCompleted;
        
        public event crearCitaManualWebCompletedEventHandler crearCitaManualWebCompleted;
        
        public event crearCitaManualCompletedEventHandler crearCitaManualCompleted;
        
        public event eliminarCitaManualCompletedEventHandler eliminarCitaManualCompleted;
        
        public event obtenerClinicaPorDefectoEmpresaCompletedEventHandler obtenerClinicaPorDefectoEmpresaCompleted;
        
        public event calculaTarifaVigilanciaCompletedEventHandler calculaTarifaVigilanciaCompleted;
        
        public event calculaTarifaPrevencionCompletedEventHandler calculaTarifaPrevencionCompleted;
        
        public event calculaTarifaVigilanciaSinRecoCompletedEventHandler calculaTarifaVigilanciaSinRecoCompleted;
        
        public event actualizaEmpresaNccCompletedEventHandler actualizaEmpresaNccCompleted;
        
        public event actualizaEmpresaActividadCompletedEventHandler actualizaEmpresaActividadCompleted;
        
        public event cambiaPrecioPrevencionCompletedEventHandler cambiaPrecioPrevencionCompleted;
        
        public event cambiaPrecioVigilanciaSinRecoCompletedEventHandler cambiaPrecioVigilanciaSinRecoCompleted;
        
        public event cambiaPrecioVigilanciaCompletedEventHandler cambiaPrecioVigilanciaCompleted;
        
        public event cambiaCentrosTrabajoCompletedEventHandler cambiaCentrosTrabajoCompleted;
        
        public event obtenerContratoRenovacionCompletedEventHandler obtenerContratoRenovacionCompleted;
        
        public event obtenerDatosEmpresaRenovacionCompletedEventHandler obtenerDatosEmpresaRenovacionCompleted;
        
        public event obtenerRiesgoActividadCompletedEventHandler obtenerRiesgoActividadCompleted;
        
        public event actualizaRiesgoContratosCompletedEventHandler actualizaRiesgoContratosCompleted;
        
        public event actualizaEmpresaRenovacionCentroTrabajoCompletedEventHandler actualizaEmpresaRenovacionCentroTrabajoCompleted;
        
        public event envioEmailDatosModificadosCompletedEventHandler envioEmailDatosModificadosCompleted;
        
        public event envioEmailRenovacionCompletedEventHandler envioEmailRenovacionCompleted;
        
        public event registrarRenovacionAppTecnicosBrivazoCompletedEventHandler registrarRenovacionAppTecnicosBrivazoCompleted;
        
        public event registrarRenovacionAppTecnicosBrivazoUMCompletedEventHandler registrarRenovacionAppTecnicosBrivazoUMCompleted;
        
        public event registrarRenovacionAppTecnicosCompletedEventHandler registrarRenovacionAppTecnicosCompleted;
        
        public event registrarRenovacionAppTecnicosEmailCompletedEventHandler registrarRenovacionAppTecnicosEmailCompleted;
        
        public event FirmaContratoCompletedEventHandler FirmaContratoCompleted;
        
        public event puedeReducirContratoCompletedEventHandler puedeReducirContratoCompleted;
        
        public event numeroDiasAntesAgendaCompletedEventHandler numeroDiasAntesAgendaCompleted;
        
        public event rellenaComboMotivoNoRenovacionCompletedEventHandler rellenaComboMotivoNoRenovacionCompleted;
        
        public event actualizaContratoMotivoNoRenovacionCompletedEventHandler actualizaContratoMotivoNoRenovacionCompleted;
        
        public event actualizaContratoMotivoNoRenovacionTecnicoCompletedEventHandler actualizaContratoMotivoNoRenovacionTecnicoCompleted;
        
        public event obtenerCheckListPorEmpresaCompletedEventHandler obtenerCheckListPorEmpresaCompleted;
        
        public event guardarCheckListEmpresaCompletedEventHandler guardarCheckListEmpresaCompleted;
        
        public event guardarCheckListFirmaEmpresaCompletedEventHandler guardarCheckListFirmaEmpresaCompleted;
        
        public event guardarCheckListFirmaEmpresaConContactoCompletedEventHandler guardarCheckListFirmaEmpresaConContactoCompleted;
        
        public event guardarCheckListFirmaTecnicoCompletedEventHandler guardarCheckListFirmaTecnicoCompleted;
        
        public event obtenerServiciosPorAsesoramientoCompletedEventHandler obtenerServiciosPorAsesoramientoCompleted;
        
        public event obtenerServiciosPorTipoAsesoramientoCompletedEventHandler obtenerServiciosPorTipoAsesoramientoCompleted;
        
        public event nuevoAsesoramientoServicioCheckListCompletedEventHandler nuevoAsesoramientoServicioCheckListCompleted;
        
        public event modificarAsesoramientoServicioCheckListCompletedEventHandler modificarAsesoramientoServicioCheckListCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/eliminarAsesoramientoServicioCheckList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string eliminarAsesoramientoServicioCheckList(string id, string keyverificacion) {
            object[] results = this.Invoke("eliminarAsesoramientoServicioCheckList", new object[] {
                        id,
                        keyverificacion});
            return ((string)(results[0]));
        }
        
        public void eliminarAsesoramientoServicioCheckListAsync(string id, string keyverificacion) {
            this.eliminarAsesoramientoServicioCheckListAsync(id, keyverificacion, null);
        }
        
        public void eliminarAsesoramientoServicioCheckListAsync(string id, string keyverificacion, object userState) {
            if ((this.eliminarAsesoramientoServicioCheckListOperationCompleted == null)) {
                this.eliminarAsesoramientoServicioCheckListOperationCompleted = new System.Threading.SendOrPostCallback(this.OneliminarAsesoramientoServicioCheckListOperationCompleted);
            }
            this.InvokeAsync("eliminarAsesoramientoServicioCheckList", new object[] {
                        id,
                        keyverificacion}, this.eliminarAsesoramientoServicioCheckListOperationCompleted, userState);
        }
        
        private void OneliminarAsesoramientoServicioCheckListOperationCompleted(object arg) {
            if ((this.eliminarAsesoramientoServicioCheckListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.eliminarAsesoramientoServicioCheckListCompleted(this, new eliminarAsesoramientoServicioCheckListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/obtenerDatosEstudiosPsicosociales", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public object[] obtenerDatosEstudiosPsicosociales(string idAsesoramiento, string keyverificacion) {
            object[] results = this.Invoke("obtenerDatosEstudiosPsicosociales", new object[] {
                        idAsesoramiento,
                        keyverificacion});
            return ((object[])(results[0]));
        }
        
        public void obtenerDatosEstudiosPsicosocialesAsync(string idAsesoramiento, string keyverificacion) {
            this.obtenerDatosEstudiosPsicosocialesAsync(idAsesoramiento, keyverificacion, null);
        }
        
        public void obtenerDatosEstudiosPsicosocialesAsync(string idAsesoramiento, string keyverificacion, object userState) {
            if ((this.obtenerDatosEstudiosPsicosocialesOperationCompleted == null)) {
                this.obtenerDatosEstudiosPsicosocialesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnobtenerDatosEstudiosPsicosocialesOperationCompleted);
            }
            this.InvokeAsync("obtenerDatosEstudiosPsicosociales", new object[] {
                        idAsesoramiento,
                        keyverificacion}, this.obtenerDatosEstudiosPsicosocialesOperationCompleted, userState);
        }
        
        private void OnobtenerDatosEstudiosPsicosocialesOperationCompleted(object arg) {
            if ((this.obtenerDatosEstudiosPsicosocialesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.obtenerDatosEstudiosPsicosocialesCompleted(this, new obtenerDatosEstudiosPsicosocialesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/obtenerDatosProcedimentoTrabajoSeguro", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public object[] obtenerDatosProcedimentoTrabajoSeguro(string idAsesoramiento, string keyverificacion) {
            object[] results = this.Invoke("obtenerDatosProcedimentoTrabajoSeguro", new object[] {
                        idAsesoramiento,
                        keyverificacion});
            return ((object[])(results[0]));
        }
        
        public void obtenerDatosProcedimentoTrabajoSeguroAsync(string idAsesoramiento, string keyverificacion) {
            this.obtenerDatosProcedimentoTrabajoSeguroAsync(idAsesoramiento, keyverificacion, null);
        }
        
        public void obtenerDatosProcedimentoTrabajoSeguroAsync(string idAsesoramiento, string keyverificacion, object userState) {
            if ((this.obtenerDatosProcedimentoTrabajoSeguroOperationCompleted == null)) {
                this.obtenerDatosProcedimentoTrabajoSeguroOperationCompleted = new System.Threading.SendOrPostCallback(this.OnobtenerDatosProcedimentoTrabajoSeguroOperationCompleted);
            }
            this.InvokeAsync("obtenerDatosProcedimentoTrabajoSeguro", new object[] {
                        idAsesoramiento,
                        keyverificacion}, this.obtenerDatosProcedimentoTrabajoSeguroOperationCompleted, userState);
        }
        
        private void OnobtenerDatosProcedimentoTrabajoSeguroOperationCompleted(object arg) {
            if ((this.obtenerDatosProcedimentoTrabajoSeguroCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.obtenerDatosProcedimentoTrabajoSeguroCompleted(this, new obtenerDatosProcedimentoTrabajoSeguroCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/modificarDatosEstudiosPsicosociales", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string modificarDatosEstudiosPsicosociales(string id, string numCentros, string numGrupos, string numTrabajadores, string keyverificacion) {
            object[] results = this.Invoke("modificarDatosEstudiosPsicosociales", new object[] {
                        id,
                        numCentros,
                        numGrupos,
                        numTrabajadores,
                        keyverificacion});
            return ((string)(results[0]));
        }
        
        public void modificarDatosEstudiosPsicosocialesAsync(string id, string numCentros, string numGrupos, string numTrabajadores, string keyverificacion) {
            this.modificarDatosEstudiosPsicosocialesAsync(id, numCentros, numGrupos, numTrabajadores, keyverificacion, null);
        }
        
        public void modificarDatosEstudiosPsicosocialesAsync(string id, string numCentros, string numGrupos, string numTrabajadores, string keyverificacion, object userState) {
            if ((this.modificarDatosEstudiosPsicosocialesOperationCompleted == null)) {
                this.modificarDatosEstudiosPsicosocialesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmodificarDatosEstudiosPsicosocialesOperationCompleted);
            }
            this.InvokeAsync("modificarDatosEstudiosPsicosociales", new object[] {
                        id,
                        numCentros,
                        numGrupos,
                        numTrabajadores,
                        keyverificacion}, this.modificarDatosEstudiosPsicosocialesOperationCompleted, userState);
        }
        
        private void OnmodificarDatosEstudiosPsicosocialesOperationCompleted(object arg) {
            if ((this.modificarDatosEstudiosPsicosocialesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.modificarDatosEstudiosPsicosocialesCompleted(this, new modificarDatosEstudiosPsicosocialesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/modificarDatosProcedimentoTrabajoSeguro", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string modificarDatosProcedimentoTrabajoSeguro(string id, string descripcion, string keyverificacion) {
            object[] results = this.Invoke("modificarDatosProcedimentoTrabajoSeguro", new object[] {
                        id,
                        descripcion,
                        keyverificacion});
            return ((string)(results[0]));
        }
        
        public void modificarDatosProcedimentoTrabajoSeguroAsync(string id, string descripcion, string keyverificacion) {
            this.modificarDatosProcedimentoTrabajoSeguroAsync(id, descripcion, keyverificacion, null);
        }
    }
}
