namespace AlneTia.Data.Import.UI.WinForms.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlneTia.Data.Import.UI.WinForms.Resources.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Garvidor_Germany {
            get {
                return ResourceManager.GetString("Garvidor.Germany", resourceCulture);
            }
        }
        
        internal static string btnCancel {
            get {
                return ResourceManager.GetString("btnCancel", resourceCulture);
            }
        }
        
        internal static string btnChangeFilterColumns {
            get {
                return ResourceManager.GetString("btnChangeFilterColumns", resourceCulture);
            }
        }
        
        internal static string btnOk {
            get {
                return ResourceManager.GetString("btnOk", resourceCulture);
            }
        }
        
        internal static string btnRefresh {
            get {
                return ResourceManager.GetString("btnRefresh", resourceCulture);
            }
        }
        
        internal static string DAT_Germany {
            get {
                return ResourceManager.GetString("DAT.Germany", resourceCulture);
            }
        }
        
        internal static string DataTable_CalculationNr_Text {
            get {
                return ResourceManager.GetString("DataTable_CalculationNr_Text", resourceCulture);
            }
        }
        
        internal static string DataTable_Code_Text {
            get {
                return ResourceManager.GetString("DataTable_Code_Text", resourceCulture);
            }
        }
        
        internal static string DataTable_Color_Text {
            get {
                return ResourceManager.GetString("DataTable_Color_Text", resourceCulture);
            }
        }
        
        internal static string DataTable_Date_Text {
            get {
                return ResourceManager.GetString("DataTable_Date_Text", resourceCulture);
            }
        }
        
        internal static string DataTable_FileNumber_Text {
            get {
                return ResourceManager.GetString("DataTable_FileNumber_Text", resourceCulture);
            }
        }
        
        internal static string DataTable_ID_Text {
            get {
                return ResourceManager.GetString("DataTable_ID_Text", resourceCulture);
            }
        }
        
        internal static string DataTable_Make_Text {
            get {
                return ResourceManager.GetString("DataTable_Make_Text", resourceCulture);
            }
        }
        
        internal static string DataTable_Mileage_Text {
            get {
                return ResourceManager.GetString("DataTable_Mileage_Text", resourceCulture);
            }
        }
        
        internal static string DataTable_Model_Text {
            get {
                return ResourceManager.GetString("DataTable_Model_Text", resourceCulture);
            }
        }
        
        internal static string DataTable_YearOfConstruction_Text {
            get {
                return ResourceManager.GetString("DataTable_YearOfConstruction_Text", resourceCulture);
            }
        }
        
        internal static string Error_LoadListSettings {
            get {
                return ResourceManager.GetString("Error_LoadListSettings", resourceCulture);
            }
        }
        
        internal static string Error_SaveListSettings {
            get {
                return ResourceManager.GetString("Error_SaveListSettings", resourceCulture);
            }
        }
        
        internal static string Heading_LoadListSettings {
            get {
                return ResourceManager.GetString("Heading_LoadListSettings", resourceCulture);
            }
        }
        
        internal static string Heading_SaveListSettings {
            get {
                return ResourceManager.GetString("Heading_SaveListSettings", resourceCulture);
            }
        }
        
        internal static string Import_ZeroLengthFile {
            get {
                return ResourceManager.GetString("Import_ZeroLengthFile", resourceCulture);
            }
        }
        
        internal static string lblTimeSpan {
            get {
                return ResourceManager.GetString("lblTimeSpan", resourceCulture);
            }
        }
    }
}
