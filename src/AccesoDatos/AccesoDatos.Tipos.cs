#pragma warning disable 1591

namespace MiviLix.Droid.AccesoDatos {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Empleado {
    }
    
    /// <summary>
    /// The typed DataSets below keep only their names: the tables come from the inline schema of
    /// each reply, so callers read them through Tables[0].
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class dsUsuario : System.Data.DataSet {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class dsUsuarioAcceso : System.Data.DataSet {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class dsAusenciaHist : System.Data.DataSet {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class dsSession : System.Data.DataSet {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class dsUsuarioDetalle : System.Data.DataSet {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class dsMensaje : System.Data.DataSet {
    }
    
    /// <summary>
    /// Clock records. Besides Tables[0], callers read the rows typed through RegistroUsuario, which
    /// is a view over the same first table (newest record first, as the service sends them).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class dsRegistroUsuario : System.Data.DataSet {
        
        public RegistroUsuarioDataTable RegistroUsuario {
            get {
                return new RegistroUsuarioDataTable((this.Tables.Count > 0) ? this.Tables[0] : null);
            }
        }
        
        public partial class RegistroUsuarioDataTable {
            
            private readonly System.Data.DataTable table;
            
            internal RegistroUsuarioDataTable(System.Data.DataTable table) {
                this.table = table;
            }
            
            public int Count {
                get {
                    return (this.table == null) ? 0 : this.table.Rows.Count;
                }
            }
            
            public RegistroUsuarioRow this[int index] {
                get {
                    return new RegistroUsuarioRow(this.table.Rows[index]);
                }
            }
        }
        
        public partial class RegistroUsuarioRow {
            
            private readonly System.Data.DataRow row;
            
            internal RegistroUsuarioRow(System.Data.DataRow row) {
                this.row = row;
            }
            
            /// <summary>"dd/MM/yyyy HH:mm:ss", as the service sends it.</summary>
            public string Fecha {
                get {
                    return this.row["Fecha"].ToString();
                }
            }
            
            /// <summary>"ENTRADA" or "SALIDA".</summary>
            public string TipoRegistro {
                get {
                    return this.row["TipoRegistro"].ToString();
                }
            }
        }
    }
}

#pragma warning restore 1591
