/*
 * Sets up a SOAP-over-HTTP client based on SoapHttpClientProtocol. The constructor picks the
 * endpoint address, then decides whether to use default credentials, and the class declares one
 * completion event per remote operation name. The Url and UseDefaultCredentials wrappers share the
 * useDefaultCredentialsSetExplicitly flag. False means default credentials were turned on
 * automatically; true means a caller chose them or the start address needed no choice. Only while
 * the flag is false does moving the address away from one that IsLocalFileSystemWebService accepts
 * turn default credentials off. Warning 1591, for public members without XML documentation, stays
 * disabled until the restore after the namespace.
 */
#pragma warning disable 1591

namespace MiviLix.Droid.AccesoDatos {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class AccesoDatos : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The base-class constructor runs before this body. Url is assigned before the credential
        /// branch because the branch reads this.Url.
        /// </summary>
        public AccesoDatos() {
            // The address goes through this class's Url property, so the credential check in its
            // setter already runs during construction. At that point base.Url holds whatever the
            // base class starts with. Every instance starts at this fixed address, unless the
            // environment variable FICHAJESWS_URL is set (for example "http://127.0.0.1:5123"):
            // then it starts at that address plus the same path. To reach another endpoint, set
            // Url after construction, and keep in mind the credential rules in the setter.
            this.Url = string.IsNullOrEmpty(System.Environment.GetEnvironmentVariable("FICHAJESWS_URL")) ? "https://www.fichajes.example/FichajesWS/AccesoDatos.asmx" : System.Environment.GetEnvironmentVariable("FICHAJESWS_URL").TrimEnd('/') + "/FichajesWS/AccesoDatos.asmx";
            // This branch decides who owns the credential setting from here on. A start address
            // that IsLocalFileSystemWebService accepts gets default credentials marked as
            // automatic, so a later move to another address can undo them. Any other start address
            // is marked as a caller's choice, so the Url setter leaves credentials alone.
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                // This write goes through this class's UseDefaultCredentials setter, which also
                // sets the flag to true. That is why the next statement has to run after this one.
                this.UseDefaultCredentials = true;
                // Puts the flag back to false so the value just set counts as automatic. If the
                // two statements were swapped, the setter would leave the flag true, and a later
                // move to a non-local address would keep default credentials on.
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                // The Url setter acts only when base.Url passes IsLocalFileSystemWebService and
                // the flag is false. The flag is true here, and nothing in these members sets it
                // back to false after construction. So for such instances, later Url changes never
                // switch credentials off, even after moving to a local address.
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <summary>
        /// Hides base.Url with new rather than overriding it. The credential check therefore runs
        /// only when the object is used through a reference typed as AccesoDatos. Code holding it
        /// through a base-class reference such as SoapHttpClientProtocol sets base.Url directly and
        /// skips the check.
        /// </summary>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                // All three tests must hold. Example: the client was built with a local address,
                // so the flag is false and default credentials are on. Setting Url to an address
                // IsLocalFileSystemWebService rejects turns them off, while setting it to another
                // accepted address leaves them on. If UseDefaultCredentials was ever assigned
                // through this class, the flag is true and nothing changes.
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    // Writes the base property rather than this class's setter, so the flag stays
                    // false. Credentials are only ever switched off here, never back on, so
                    // returning to a local address later does not restore them. Because base.Url
                    // is then non-local, the first test fails on every further change.
                    base.UseDefaultCredentials = false;
                }
                // Stored only after the test, because the test must see the old address in
                // base.Url. Assigning first would test the new address on both sides, and the
                // first and third tests could never pass together.
                base.Url = value;
            }
        }
        
        /// <summary>
        /// Hides the base property with new. As with Url, only writes through an AccesoDatos-typed
        /// reference mark the flag.
        /// </summary>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                // Any write counts as a caller's choice, even false or the value already held.
                // From then on the Url setter leaves credentials untouched.
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <summary>
        /// Each event below is a field-like event whose delegate type is its own name plus
        /// EventHandler. With no subscribers its backing delegate is null, so raising code has to
        /// check before invoking. A handler added twice runs twice, and -= removes only its last
        /// occurrence. Handlers run one after another in the order they were added, and an
        /// exception from one stops the rest. The client keeps every subscriber reachable until it
        /// unsubscribes.
        /// </summary>
        public event Huella_NuevaHuellaCompletedEventHandler Huella_NuevaHuellaCompleted;
        
        /// <summary>
        /// Distinct from Huella_EditarCompleted further down, which has its own delegate type. A
        /// handler attached to one is not called for the other.
        /// </summary>
        public event Huella_EditarHuellaCompletedEventHandler Huella_EditarHuellaCompleted;
        
        public event AusenciaHist_ActualizaMensajesPorNifEmpleadoCompletedEventHandler AusenciaHist_ActualizaMensajesPorNifEmpleadoCompleted;
        
        public event AusenciaHist_DevuelveAusenciasPorNifEmpleadoCompletedEventHandler AusenciaHist_DevuelveAusenciasPorNifEmpleadoCompleted;
        
        public event AusenciaHist_ActualizaAlEnviarNotifPushCompletedEventHandler AusenciaHist_ActualizaAlEnviarNotifPushCompleted;
        
        public event UsuarioAcceso_NuevoCompletedEventHandler UsuarioAcceso_NuevoCompleted;
        
        public event UsuarioAcceso_DevuelveLogAccesosCompletedEventHandler UsuarioAcceso_DevuelveLogAccesosCompleted;
        
        public event UsuarioToken_DevuelveTokenPorNifEmpleadoCompletedEventHandler UsuarioToken_DevuelveTokenPorNifEmpleadoCompleted;
        
        public event UsuarioToken_DevuelveTokenEmpleadosBrivazoCompletedEventHandler UsuarioToken_DevuelveTokenEmpleadosBrivazoCompleted;
        
        /// <summary>
        /// A separate event from UsuarioToken_DevuelveTokenEmpleadosBrivazoCompleted just above,
        /// despite the shared stem. Each has its own subscriber list.
        /// </summary>
        public event UsuarioToken_DevuelveTokenEmpleadosBrivazoBorrarCompletedEventHandler UsuarioToken_DevuelveTokenEmpleadosBrivazoBorrarCompleted;
        
        /// <summary>
        /// The identifier contains ñ, which C# accepts. The source must be saved in an encoding
        /// that preserves it, and subscribing code must use the same character.
        /// </summary>
        public event UsuarioToken_DevuelveTokenCumpleañosBrivazoCompletedEventHandler UsuarioToken_DevuelveTokenCumpleañosBrivazoCompleted;
        
        public event UsuarioToken_DevuelveTokenAntiguedadBrivazoCompletedEventHandler UsuarioToken_DevuelveTokenAntiguedadBrivazoCompleted;
        
        public event UsuarioToken_DevuelveTokenAntiguedadBrivazoPorNombreCompletedEventHandler UsuarioToken_DevuelveTokenAntiguedadBrivazoPorNombreCompleted;
        
        public event UsuarioToken_DevuelveUsuarioTokenAusenciasCompletedEventHandler UsuarioToken_DevuelveUsuarioTokenAusenciasCompleted;
        
        public event TokenNuevoEmpleado_ObtenerTokenCompletedEventHandler TokenNuevoEmpleado_ObtenerTokenCompleted;
        
        public event TokenNuevoEmpleado_ActualizarTokenCompletedEventHandler TokenNuevoEmpleado_ActualizarTokenCompleted;
        
        public event AusenciaComentario_DevuelveNoLeidosAdminCompletedEventHandler AusenciaComentario_DevuelveNoLeidosAdminCompleted;
        
        public event AusenciaComentario_DevuelveNoLeidosAusenciaAdminCompletedEventHandler AusenciaComentario_DevuelveNoLeidosAusenciaAdminCompleted;
        
        public event AusenciaComentario_DevuelveNoLeidosUsuarioCompletedEventHandler AusenciaComentario_DevuelveNoLeidosUsuarioCompleted;
        
        public event AusenciaComentario_DevuelveNoLeidosAusenciaUsuarioCompletedEventHandler AusenciaComentario_DevuelveNoLeidosAusenciaUsuarioCompleted;
        
        public event AusenciaComentario_MarcaLeidosAdminCompletedEventHandler AusenciaComentario_MarcaLeidosAdminCompleted;
        
        public event AusenciaComentario_MarcaLeidosUsuarioCompletedEventHandler AusenciaComentario_MarcaLeidosUsuarioCompleted;
        
        public event AusenciaComentario_NuevoComentarioAdminCompletedEventHandler AusenciaComentario_NuevoComentarioAdminCompleted;
        
        public event AusenciaComentario_NuevoComentarioEmpleadoCompletedEventHandler AusenciaComentario_NuevoComentarioEmpleadoCompleted;
        
        public event AusenciaComentario_DevuelveComentariosAusenciaCompletedEventHandler AusenciaComentario_DevuelveComentariosAusenciaCompleted;
        
        public event Festivo_GetFestivosCompletedEventHandler Festivo_GetFestivosCompleted;
        
        public event PermisosVacaciones_ObtenerEmpleadosPorCodigoEmpresaCompletedEventHandler PermisosVacaciones_ObtenerEmpleadosPorCodigoEmpresaCompleted;
        
        public event PermisosVacaciones_ObtenerUsuarioAreaPuestoCentroCompletedEventHandler PermisosVacaciones_ObtenerUsuarioAreaPuestoCentroCompleted;
        
        public event PermisosVacaciones_ObtenerAreasPuestosCentrosCompletedEventHandler PermisosVacaciones_ObtenerAreasPuestosCentrosCompleted;
        
        public event PermisosVacaciones_ObtenerDatosUsuarioCompletedEventHandler PermisosVacaciones_ObtenerDatosUsuarioCompleted;
        
        public event PermisosVacaciones_InsertarPermisosEmpleadosCompletedEventHandler PermisosVacaciones_InsertarPermisosEmpleadosCompleted;
        
        public event PermisosVacaciones_EliminarUsuarioAreaPuestoCentroCompletedEventHandler PermisosVacaciones_EliminarUsuarioAreaPuestoCentroCompleted;
        
        public event PermisosVacaciones_ObtenerListadoPermisosSeleccionadosCompletedEventHandler PermisosVacaciones_ObtenerListadoPermisosSeleccionadosCompleted;
        
        public event PropuestaVacaciones_GetPropuestaPorUsuarioCompletedEventHandler PropuestaVacaciones_GetPropuestaPorUsuarioCompleted;
        
        /// <summary>
        /// Both the singular prefix PropuestaVacaciones and the plural PropuestasVacaciones appear
        /// among these events. Subscribers must match the exact spelling of each event.
        /// </summary>
        public event PropuestasVacaciones_ObtenerPropuestasCompletedEventHandler PropuestasVacaciones_ObtenerPropuestasCompleted;
        
        public event PropuestasVacaciones_InsertarNuevaPropuestaCompletedEventHandler PropuestasVacaciones_InsertarNuevaPropuestaCompleted;
        
        public event PropuestaVacaciones_ObtenerEntornosPorEmpleadoCompletedEventHandler PropuestaVacaciones_ObtenerEntornosPorEmpleadoCompleted;
        
        public event PropuestaVacaciones_ObtenerEntornosPorEmpresaCompletedEventHandler PropuestaVacaciones_ObtenerEntornosPorEmpresaCompleted;
        
        public event PropuestasVacaciones_EliminarPropuestaCompletedEventHandler PropuestasVacaciones_EliminarPropuestaCompleted;
        
        public event PropuestaVacaciones_ObtenerListadoEmpleadosCompletedEventHandler PropuestaVacaciones_ObtenerListadoEmpleadosCompleted;
        
        public event PanelControl_ObtenerDatosVacacionesPorCentroCompletedEventHandler PanelControl_ObtenerDatosVacacionesPorCentroCompleted;
        
        public event PanelControl_ObtenerDatosVacacionesPorCentroYSupervisorVacacionesCompletedEventHandler PanelControl_ObtenerDatosVacacionesPorCentroYSupervisorVacacionesCompleted;
        
        public event PanelControl_ObtenerEmpleadosVacacionesPorFechaYCentroCompletedEventHandler PanelControl_ObtenerEmpleadosVacacionesPorFechaYCentroCompleted;
        
        public event PanelControl_ObtenerDatosUsuarioCompletedEventHandler PanelControl_ObtenerDatosUsuarioCompleted;
        
        public event Tecnico_GetPosicionPorUsuarioYfechaCompletedEventHandler Tecnico_GetPosicionPorUsuarioYfechaCompleted;
        
        public event Tecnico_GetDatosRegistroPorDiaYTecnicoMiviLixCompletedEventHandler Tecnico_GetDatosRegistroPorDiaYTecnicoMiviLixCompleted;
        
        public event Tecnico_DevolverRutasRegistroCompletedEventHandler Tecnico_DevolverRutasRegistroCompleted;
        
        public event Tecnico_GetDesgloseInformeDeKmsCompletedEventHandler Tecnico_GetDesgloseInformeDeKmsCompleted;
        
        public event Usuario_DevuelveListaNifYHorasPorNifParaSustituirEnSeguimientosCompletedEventHandler Usuario_DevuelveListaNifYHorasPorNifParaSustituirEnSeguimientosCompleted;
        
        public event Anticipo_DevuelveAnticiposCompletedEventHandler Anticipo_DevuelveAnticiposCompleted;
        
        /// <summary>
        /// Like a few other events here, CargaParametrosCompleted has no prefix ending in an
        /// underscore, so searching by prefix will not find it.
        /// </summary>
        public event CargaParametrosCompletedEventHandler CargaParametrosCompleted;
        
        public event AplicacionApp_GetDatosAppCompletedEventHandler AplicacionApp_GetDatosAppCompleted;
        
        /// <summary>
        /// RegistroUsuario_EntradaSalida2024Completed, RegistroUsuario_EntradaSalidaPorDniCompleted
        /// and RegistroUsuario_EntradaSalidaPorDni2024Completed are three separate events with
        /// three delegate types. Attaching to one does not cover the others.
        /// </summary>
        public event RegistroUsuario_EntradaSalida2024CompletedEventHandler RegistroUsuario_EntradaSalida2024Completed;
        
        public event RegistroUsuario_EntradaSalidaPorDniCompletedEventHandler RegistroUsuario_EntradaSalidaPorDniCompleted;
        
        public event RegistroUsuario_EntradaSalidaPorDni2024CompletedEventHandler RegistroUsuario_EntradaSalidaPorDni2024Completed;
        
        public event RegistroUsuario_EntradaSalidaWebCompletedEventHandler RegistroUsuario_EntradaSalidaWebCompleted;
        
        public event RegistroUsuario_GetRegistrosPorUsuarioCompletedEventHandler RegistroUsuario_GetRegistrosPorUsuarioCompleted;
        
        public event RegistroUsuario_GetRegistrosPorUsuarioGridViewCompletedEventHandler RegistroUsuario_GetRegistrosPorUsuarioGridViewCompleted;
        
        public event RegistroUsuario_GetRegistrosPorFechaGridViewCompletedEventHandler RegistroUsuario_GetRegistrosPorFechaGridViewCompleted;
        
        public event RegistroUsuario_GetRegistrosPorFechaGridViewAmpliadoCompletedEventHandler RegistroUsuario_GetRegistrosPorFechaGridViewAmpliadoCompleted;
        
        public event RegistroUsuario_GetRegistrosPorFechaGridViewObrasCompletedEventHandler RegistroUsuario_GetRegistrosPorFechaGridViewObrasCompleted;
        
        public event RegistroUsuario_GetRegistrosPorFechaGridViewAmpliadoBrivazoNetCompletedEventHandler RegistroUsuario_GetRegistrosPorFechaGridViewAmpliadoBrivazoNetCompleted;
        
        public event RegistroUsuario_GetRegistrosPorFechaGridViewMedianteNifCompletedEventHandler RegistroUsuario_GetRegistrosPorFechaGridViewMedianteNifCompleted;
        
        public event RegistroUsuario_GetRegistrosPorFechaInformeCompletedEventHandler RegistroUsuario_GetRegistrosPorFechaInformeCompleted;
        
        public event RegistroUsuario_GetRegistrosPorPeriodoInformeCompletedEventHandler RegistroUsuario_GetRegistrosPorPeriodoInformeCompleted;
        
        public event RegistroUsuario_GetRegistrosPorPeriodoEmpresaCentroInformeCompletedEventHandler RegistroUsuario_GetRegistrosPorPeriodoEmpresaCentroInformeCompleted;
        
        /// <summary>
        /// Uses the singular Registro, unlike the GetRegistros events around it. That one letter
        /// selects a different event and delegate type.
        /// </summary>
        public event RegistroUsuario_GetRegistroPorIdRegistroCompletedEventHandler RegistroUsuario_GetRegistroPorIdRegistroCompleted;
        
        public event RegistroUsuario_GetRegistrosPorUsuarioYFechaCompletedEventHandler RegistroUsuario_GetRegistrosPorUsuarioYFechaCompleted;
        
        public event RegistroUsuario_GetRegistrosPorUsuarioYFechaNowCompletedEventHandler RegistroUsuario_GetRegistrosPorUsuarioYFechaNowCompleted;
        
        public event RegistroUsuario_GetRegistrosPorUsuarioYFechaDesgloseCompletedEventHandler RegistroUsuario_GetRegistrosPorUsuarioYFechaDesgloseCompleted;
        
        public event RegistroUsuario_GetRegistrosPorUsuarioYFechaPorDniCompletedEventHandler RegistroUsuario_GetRegistrosPorUsuarioYFechaPorDniCompleted;
        
        public event RegistroUsuario_GetRegistrosPorUsuarioYFechaYFiltroCompletedEventHandler RegistroUsuario_GetRegistrosPorUsuarioYFechaYFiltroCompleted;
        
        public event RegistroUsuario_GetUltimoRegistroPorUsuarioCompletedEventHandler RegistroUsuario_GetUltimoRegistroPorUsuarioCompleted;
        
        public event RegistroUsuario_EntradaSalidaBrivazoCompletedEventHandler RegistroUsuario_EntradaSalidaBrivazoCompleted;
        
        public event RegistroUsuario_GetRegistrosPorUsuarioYFechaWebCompletedEventHandler RegistroUsuario_GetRegistrosPorUsuarioYFechaWebCompleted;
        
        public event RegistroUsuario_EditarFechaRegistroUsuarioCompletedEventHandler RegistroUsuario_EditarFechaRegistroUsuarioCompleted;
        
        public event RegistroUsuario_AnadirRegistroPorOlvidoCompletedEventHandler RegistroUsuario_AnadirRegistroPorOlvidoCompleted;
        
        public event RegistroUsuario_AnadirRegistroPorOlvidoMultipleCompletedEventHandler RegistroUsuario_AnadirRegistroPorOlvidoMultipleCompleted;
        
        public event RegistroUsuario_GetRegistrosIPsInvalidasCompletedEventHandler RegistroUsuario_GetRegistrosIPsInvalidasCompleted;
        
        public event RegistroUsuario_GetRegistrosIPsInvalidasPorFechasCompletedEventHandler RegistroUsuario_GetRegistrosIPsInvalidasPorFechasCompleted;
        
        public event CalculoHorasTrabajadasParaLaboralCompletedEventHandler CalculoHorasTrabajadasParaLaboralCompleted;
        
        public event DetallesParaLaboralCompletedEventHandler DetallesParaLaboralCompleted;
        
        public event RegistroUsuario_GetRegistrosPorPeriodoInformeIncFechaAltaBajaCompletedEventHandler RegistroUsuario_GetRegistrosPorPeriodoInformeIncFechaAltaBajaCompleted;
        
        public event RegistroUsuario_GetRegistrosPorPeriodoInformeIncFechaDesdeHastaCompletedEventHandler RegistroUsuario_GetRegistrosPorPeriodoInformeIncFechaDesdeHastaCompleted;
        
        public event RegistroUsuario_GetRegistrosPorPeriodoInformeAusenciasIncFechaDesdeHastaCompletedEventHandler RegistroUsuario_GetRegistrosPorPeriodoInformeAusenciasIncFechaDesdeHastaCompleted;
        
        public event RegistroUsuario_GetRegistrosAccesosErroneosCompletedEventHandler RegistroUsuario_GetRegistrosAccesosErroneosCompleted;
        
        public event RegistroUsuario_GetRegistrosAccesosErroneosDesdeHastaCompletedEventHandler RegistroUsuario_GetRegistrosAccesosErroneosDesdeHastaCompleted;
        
        public event RegistroUsuario_EliminarRegistroIdCompletedEventHandler RegistroUsuario_EliminarRegistroIdCompleted;
        
        public event Area_DevuelveAreasPorIdEmpresaCompletedEventHandler Area_DevuelveAreasPorIdEmpresaCompleted;
        
        public event Area_DevuelveAreasPorCodigoEmpresaCompletedEventHandler Area_DevuelveAreasPorCodigoEmpresaCompleted;
        
        public event Area_DevuelveAreasPorIdPuestoTrabajoCompletedEventHandler Area_DevuelveAreasPorIdPuestoTrabajoCompleted;
        
        public event Area_DevuelveAreasPorIdPuestoTrabajoCodigoEmpresaGridViewCompletedEventHandler Area_DevuelveAreasPorIdPuestoTrabajoCodigoEmpresaGridViewCompleted;
        
        public event Area_DevuelveAreaPorIdCompletedEventHandler Area_DevuelveAreaPorIdCompleted;
        
        public event Area_NuevaAreaCompletedEventHandler Area_NuevaAreaCompleted;
        
        public event Area_EditarAreaCompletedEventHandler Area_EditarAreaCompleted;
        
        public event Area_EliminaAreaPorIdCompletedEventHandler Area_EliminaAreaPorIdCompleted;
        
        public event Area_DevuelvePuestosTrabajoPorIdAreaCompletedEventHandler Area_DevuelvePuestosTrabajoPorIdAreaCompleted;
        
        public event Area_DevuelvePuestoTrabajoPorIdAreaUnionIdPuestoCompletedEventHandler Area_DevuelvePuestoTrabajoPorIdAreaUnionIdPuestoCompleted;
        
        public event Area_DevuelvePuestoTrabajoPorIdCompletedEventHandler Area_DevuelvePuestoTrabajoPorIdCompleted;
        
        public event Area_DevuelvePuestosTrabajoPorCodigoEmpresaCompletedEventHandler Area_DevuelvePuestosTrabajoPorCodigoEmpresaCompleted;
        
        public event Area_NuevoPuestoTrabajoCompletedEventHandler Area_NuevoPuestoTrabajoCompleted;
        
        public event Area_EditarPuestoTrabajoCompletedEventHandler Area_EditarPuestoTrabajoCompleted;
        
        public event Area_EliminaPuestoTrabajoPorIdCompletedEventHandler Area_EliminaPuestoTrabajoPorIdCompleted;
        
        public event PuestoTrabajo_DevuelvePuestosTrabajoPorUsuarioAreaPuestoCentroCompletedEventHandler PuestoTrabajo_DevuelvePuestosTrabajoPorUsuarioAreaPuestoCentroCompleted;
        
        public event Obra_DevuelveObrasPorCodigoEmpresaCompletedEventHandler Obra_DevuelveObrasPorCodigoEmpresaCompleted;
        
        public event Obra_NuevaObraCompletedEventHandler Obra_NuevaObraCompleted;
        
        public event Obra_DevuelveObraPorIdCompletedEventHandler Obra_DevuelveObraPorIdCompleted;
        
        public event Obra_EditarObraCompletedEventHandler Obra_EditarObraCompleted;
        
        public event Obra_EliminaObraPorIdCompletedEventHandler Obra_EliminaObraPorIdCompleted;
        
        public event Obra_DevuelveTrabajadoresDeObraPorIdCompletedEventHandler Obra_DevuelveTrabajadoresDeObraPorIdCompleted;
        
        public event Obra_AddNuevoTrabajadorCompletedEventHandler Obra_AddNuevoTrabajadorCompleted;
        
        public event Obra_EliminaTrabajadorObraPorIdCompletedEventHandler Obra_EliminaTrabajadorObraPorIdCompleted;
        
        public event Sesion_DevuelveCadenaCompletedEventHandler Sesion_DevuelveCadenaCompleted;
        
        /// <summary>
        /// A separate event from Sesion_DevuelveCadenaCompleted, not an alias of it.
        /// </summary>
        public event Sesion_DevuelveCadenaNewCompletedEventHandler Sesion_DevuelveCadenaNewCompleted;
        
        public event Usuario_ListadoPorCifEmpresaCompletedEventHandler Usuario_ListadoPorCifEmpresaCompleted;
        
        public event Usuario_ListadoTodosUsuariosPorCifEmpresaCompletedEventHandler Usuario_ListadoTodosUsuariosPorCifEmpresaCompleted;
        
        public event DevuelveDatosMiviLixCompletedEventHandler DevuelveDatosMiviLixCompleted;
        
        /// <summary>
        /// Unrelated in code to Usuario_BajaUsuarioPorIdCompleted and
        /// Usuario_BajaUsuarioPorIdFechaCompleted further down. Each has its own delegate type and
        /// subscriber list.
        /// </summary>
        public event BajaUsuarioCompletedEventHandler BajaUsuarioCompleted;
        
        public event ProcesoSincronizacionCompletedEventHandler ProcesoSincronizacionCompleted;
        
        /// <summary>
        /// C# names are case-sensitive, so the BRIVAZO spelling here and the Brivazo spelling in
        /// other event names are not interchangeable when subscribing.
        /// </summary>
        public event ProcesoSincronizacionBRIVAZOCompletedEventHandler ProcesoSincronizacionBRIVAZOCompleted;
        
        public event ProcesoSincronizacionBRIVAZOConFechaOperacionCompletedEventHandler ProcesoSincronizacionBRIVAZOConFechaOperacionCompleted;
        
        public event ProcesoSincronizacionEdicionCompletedEventHandler ProcesoSincronizacionEdicionCompleted;
        
        public event Incidencias_SincronizacionCompletedEventHandler Incidencias_SincronizacionCompleted;
        
        public event Error_NuevoCompletedEventHandler Error_NuevoCompleted;
        
        /// <summary>
        /// A separate event from Error_NuevoCompleted, with its own delegate type.
        /// </summary>
        public event Error_NuevoAppCompletedEventHandler Error_NuevoAppCompleted;
        
        public event Empresa_LoginCompletedEventHandler Empresa_LoginCompleted;
        
        public event Empresa_CambiarPasswordCompletedEventHandler Empresa_CambiarPasswordCompleted;
        
        public event RegistroUsuario_Login_RegistrosPorUsuarioCompletedEventHandler RegistroUsuario_Login_RegistrosPorUsuarioCompleted;
        
        public event UsuarioToken_GuardaTokenCompletedEventHandler UsuarioToken_GuardaTokenCompleted;
        
        public event Empresa_CompruebaClaveCompletedEventHandler Empresa_CompruebaClaveCompleted;
        
        public event Empresa_ActualizarDatosCompletedEventHandler Empresa_ActualizarDatosCompleted;
        
        public event Empresa_ObtenerLogoCompletedEventHandler Empresa_ObtenerLogoCompleted;
        
        public event Usuario_DevuelveUsuariosAltaCompletedEventHandler Usuario_DevuelveUsuariosAltaCompleted;
        
        public event Huella_DevuelveHuellaCompletedEventHandler Huella_DevuelveHuellaCompleted;
        
        /// <summary>
        /// Huella_NuevaCompleted and Huella_NuevaHuellaCompleted, the first event in the class, are
        /// separate events. A handler for one never hears the other.
        /// </summary>
        public event Huella_NuevaCompletedEventHandler Huella_NuevaCompleted;
        
        public event Huella_EditarCompletedEventHandler Huella_EditarCompleted;
        
        public event Huella_BorrarCompletedEventHandler Huella_BorrarCompleted;
        
        public event Incidencia_DevuelveIncidenciasUsuarioFechaCompletedEventHandler Incidencia_DevuelveIncidenciasUsuarioFechaCompleted;
        
        public event Incidencia_DevuelveIncidenciasUsuarioFechaNoVacacionesCompletedEventHandler Incidencia_DevuelveIncidenciasUsuarioFechaNoVacacionesCompleted;
        
        public event Incidencia_DevuelveIncidenciasUsuarioFechaNoVacacionesNiAbsentismoCompletedEventHandler Incidencia_DevuelveIncidenciasUsuarioFechaNoVacacionesNiAbsentismoCompleted;
        
        public event Incidencia_DevuelveVacacionesUsuarioFechaCompletedEventHandler Incidencia_DevuelveVacacionesUsuarioFechaCompleted;
        
        public event Incidencia_DevuelveAusenciasUsuarioFechaDesdeAdminCompletedEventHandler Incidencia_DevuelveAusenciasUsuarioFechaDesdeAdminCompleted;
        
        public event Incidencia_DevuelveAusenciasUsuarioFechaCompletedEventHandler Incidencia_DevuelveAusenciasUsuarioFechaCompleted;
        
        public event Incidencia_DevuelveIncidenciasITUsuarioFechaCompletedEventHandler Incidencia_DevuelveIncidenciasITUsuarioFechaCompleted;
        
        public event Incidencia_DevuelvePermisosRetUsuarioFechaCompletedEventHandler Incidencia_DevuelvePermisosRetUsuarioFechaCompleted;
        
        public event Incidencia_DevuelveIncidenciasFechaCompletedEventHandler Incidencia_DevuelveIncidenciasFechaCompleted;
        
        public event Incidencia_DevuelveIncidenciasFechaSoloITCompletedEventHandler Incidencia_DevuelveIncidenciasFechaSoloITCompleted;
        
        public event Incidencia_DevuelveIncidenciasFechaSoloITSinMaterPaterCompletedEventHandler Incidencia_DevuelveIncidenciasFechaSoloITSinMaterPaterCompleted;
        
        public event Incidencia_DevuelveIncidenciasFechaNoVacacionesCompletedEventHandler Incidencia_DevuelveIncidenciasFechaNoVacacionesCompleted;
        
        public event Incidencia_DevuelveIncidenciasFechaNoVacacionesNiAbsentismoCompletedEventHandler Incidencia_DevuelveIncidenciasFechaNoVacacionesNiAbsentismoCompleted;
        
        public event Incidencia_DevuelveVacacionesFechaCompletedEventHandler Incidencia_DevuelveVacacionesFechaCompleted;
        
        public event Incidencia_DevuelveAusenciasFechaCompletedEventHandler Incidencia_DevuelveAusenciasFechaCompleted;
        
        /// <summary>
        /// The OrdenadoEmpresaCentroTrabajador events stand alongside the same-named events without
        /// that suffix. For example, handlers attached to
        /// Incidencia_DevuelveIncidenciasFechaNoVacacionesCompleted are not called for this one.
        /// </summary>
        public event Incidencia_DevuelveIncidenciasFechaNoVacacionesOrdenadoEmpresaCentroTrabajadorCompletedEventHandler Incidencia_DevuelveIncidenciasFechaNoVacacionesOrdenadoEmpresaCentroTrabajadorCompleted;
        
        public event Incidencia_DevuelveIncidenciasFechaSoloITOrdenadoEmpresaCentroTrabajadorCompletedEventHandler Incidencia_DevuelveIncidenciasFechaSoloITOrdenadoEmpresaCentroTrabajadorCompleted;
        
        public event Incidencia_DevuelveIncidenciasFechaSoloITSinMaterPaterOrdenadoEmpresaCentroTrabajadorCompletedEventHandler Incidencia_DevuelveIncidenciasFechaSoloITSinMaterPaterOrdenadoEmpresaCentroTrabajadorCompleted;
        
        public event Incidencia_DevuelveIncidenciasFechaSoloFaltasOrdenadoEmpresaCentroTrabajadorCompletedEventHandler Incidencia_DevuelveIncidenciasFechaSoloFaltasOrdenadoEmpresaCentroTrabajadorCompleted;
        
        public event Incidencia_DevuelveVacacionesFechaOrdenadoEmpresaCentroTrabajadorCompletedEventHandler Incidencia_DevuelveVacacionesFechaOrdenadoEmpresaCentroTrabajadorCompleted;
        
        public event Incidencia_DevuelveVacacionesFechaOrdenadoTrabajadorFechaCompletedEventHandler Incidencia_DevuelveVacacionesFechaOrdenadoTrabajadorFechaCompleted;
        
        public event Incidencia_DevuelveAusenciasFechaOrdenadoEmpresaCentroTrabajadorCompletedEventHandler Incidencia_DevuelveAusenciasFechaOrdenadoEmpresaCentroTrabajadorCompleted;
        
        public event Incidencia_DevuelveIncidenciaIdCompletedEventHandler Incidencia_DevuelveIncidenciaIdCompleted;
        
        public event Incidencia_DevuelveIncidenciaPorCodigoCompletedEventHandler Incidencia_DevuelveIncidenciaPorCodigoCompleted;
        
        public event Incidencia_NuevaIncidenciaCompletedEventHandler Incidencia_NuevaIncidenciaCompleted;
        
        public event Incidencia_NuevasIncidenciasCompletedEventHandler Incidencia_NuevasIncidenciasCompleted;
        
        public event Incidencia_AsignacionPropiaVacacionesCompletedEventHandler Incidencia_AsignacionPropiaVacacionesCompleted;
        
        public event EnviarEmailNuevaContratacionCompletedEventHandler EnviarEmailNuevaContratacionCompleted;
        
        public event Incidencia_EditarIncidenciaCompletedEventHandler Incidencia_EditarIncidenciaCompleted;
        
        public event Incidencia_DevuelveIncidenciasComboCompletedEventHandler Incidencia_DevuelveIncidenciasComboCompleted;
        
        public event Incidencia_DevuelveAusenciasComboCompletedEventHandler Incidencia_DevuelveAusenciasComboCompleted;
        
        public event Incidencia_DevuelveSubTiposIncidenciasComboCompletedEventHandler Incidencia_DevuelveSubTiposIncidenciasComboCompleted;
        
        public event Incidencia_EliminarIncidenciaIdCompletedEventHandler Incidencia_EliminarIncidenciaIdCompleted;
        
        public event Incidencia_InsertaLogVacacionesBrivazoCompletedEventHandler Incidencia_InsertaLogVacacionesBrivazoCompleted;
        
        public event Incidencia_DevuelveSubTiposPorPermisoCompletedEventHandler Incidencia_DevuelveSubTiposPorPermisoCompleted;
        
        public event AuditoriaApp_InsertarCompletedEventHandler AuditoriaApp_InsertarCompleted;
        
        public event Version_DevuelveVersionCompletedEventHandler Version_DevuelveVersionCompleted;
        
        /// <summary>
        /// A separate event from Version_DevuelveVersionCompleted just above.
        /// </summary>
        public event Version_DevuelveVersionAppCompletedEventHandler Version_DevuelveVersionAppCompleted;
        
        public event Huella_DevuelveHuellaPorIdentificadorUsuarioCompletedEventHandler Huella_DevuelveHuellaPorIdentificadorUsuarioCompleted;
        
        /// <summary>
        /// Usuario_Login, Usuario_LoginPrueba, Usuario_LoginPorWeb and
        /// Usuario_LoginPorWebTipoAdmin, each with the Completed suffix, are four events with
        /// separate subscriber lists.
        /// </summary>
        public event Usuario_LoginCompletedEventHandler Usuario_LoginCompleted;
        
        public event Usuario_LoginPruebaCompletedEventHandler Usuario_LoginPruebaCompleted;
        
        public event Usuario_LoginPorWebCompletedEventHandler Usuario_LoginPorWebCompleted;
        
        public event Usuario_LoginPorWebTipoAdminCompletedEventHandler Usuario_LoginPorWebTipoAdminCompleted;
        
        /// <summary>
        /// Usuario_DevuelveUsuarioPorIdCompleted and Usuario_GetUsuarioPorIdCompleted differ only
        /// in the verb part of their names. They are still separate events with separate delegate
        /// types.
        /// </summary>
        public event Usuario_DevuelveUsuarioPorIdCompletedEventHandler Usuario_DevuelveUsuarioPorIdCompleted;
        
        public event Usuario_DevuelveUsuarioPorIdInformeCompletedEventHandler Usuario_DevuelveUsuarioPorIdInformeCompleted;
        
        public event Usuario_DevuelveUsuarioPorIdWebCompletedEventHandler Usuario_DevuelveUsuarioPorIdWebCompleted;
        
        public event Usuario_EsPassCorrectaCompletedEventHandler Usuario_EsPassCorrectaCompleted;
        
        public event Usuario_ResetearPasswordCompletedEventHandler Usuario_ResetearPasswordCompleted;
        
        public event Usuario_CambiarPasswordCompletedEventHandler Usuario_CambiarPasswordCompleted;
        
        public event Usuario_CambiarEMailUsuarioCompletedEventHandler Usuario_CambiarEMailUsuarioCompleted;
        
        public event Usuario_GetUsuarioPorIdCompletedEventHandler Usuario_GetUsuarioPorIdCompleted;
        
        public event Usuario_CompruebaIdentificadorCompletedEventHandler Usuario_CompruebaIdentificadorCompleted;
        
        public event Usuario_BajaUsuarioPorIdCompletedEventHandler Usuario_BajaUsuarioPorIdCompleted;
        
        public event Usuario_BajaUsuarioPorIdFechaCompletedEventHandler Usuario_BajaUsuarioPorIdFechaCompleted;
        
        public event Usuario_ReactivarUsuarioPorIdCompletedEventHandler Usuario_ReactivarUsuarioPorIdCompleted;
        
        public event Usuario_GetUsuariosAltaPorIdEmpresaCompletedEventHandler Usuario_GetUsuariosAltaPorIdEmpresaCompleted;
        
        public event Usuario_GetUsuarioPorCodigoEmpresaYNifTrabajadorCompletedEventHandler Usuario_GetUsuarioPorCodigoEmpresaYNifTrabajadorCompleted;
        
        public event Usuario_GetUsuariosAltaPorIdCentroCompletedEventHandler Usuario_GetUsuariosAltaPorIdCentroCompleted;
        
        public event Usuario_GetUsuariosTodosPorIdCentroCompletedEventHandler Usuario_GetUsuariosTodosPorIdCentroCompleted;
        
        public event Usuario_GetUsuariosAltaPorIdSupervisorCompletedEventHandler Usuario_GetUsuariosAltaPorIdSupervisorCompleted;
        
        public event Usuario_GetUsuariosBajaPorIdEmpresaCompletedEventHandler Usuario_GetUsuariosBajaPorIdEmpresaCompleted;
        
        public event Usuario_GetUsuariosTodosPorIdEmpresaCompletedEventHandler Usuario_GetUsuariosTodosPorIdEmpresaCompleted;
        
        /// <summary>
        /// Last event in the class body. New events placed here follow the same pattern: a delegate
        /// type named after the event plus EventHandler.
        /// </summary>
        public event Usuario_GetUsuariosAltaPorCodigoEmpresaOrdenadoPorEmpresaCentroTrabajadorCompletedEventHandler Usuario_GetUsuariosAltaPorCodigoEmpresaOrdenadoPorEmpresaCentroTrabajadorCompleted;
    }
}

#pragma warning restore 1591
