namespace TorraLix {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class TorraLix {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TorraLix() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TorraLix.TorraLix", typeof(TorraLix).Assembly);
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
        
        internal static string AppName {
            get {
                return ResourceManager.GetString("AppName", resourceCulture);
            }
        }
        
        internal static string BlankID {
            get {
                return ResourceManager.GetString("BlankID", resourceCulture);
            }
        }
        
        internal static string CannotApplyInvalidWSParams {
            get {
                return ResourceManager.GetString("CannotApplyInvalidWSParams", resourceCulture);
            }
        }
        
        internal static string CaptionsNotFound {
            get {
                return ResourceManager.GetString("CaptionsNotFound", resourceCulture);
            }
        }
        
        internal static string ConfirmApplyAll {
            get {
                return ResourceManager.GetString("ConfirmApplyAll", resourceCulture);
            }
        }
        
        internal static string ConfirmDataXWSDelete {
            get {
                return ResourceManager.GetString("ConfirmDataXWSDelete", resourceCulture);
            }
        }
        
        internal static string ContentsWSName {
            get {
                return ResourceManager.GetString("ContentsWSName", resourceCulture);
            }
        }
        
        internal static string DataXParamsReset {
            get {
                return ResourceManager.GetString("DataXParamsReset", resourceCulture);
            }
        }
        
        internal static string DataXWSDoesNotExist {
            get {
                return ResourceManager.GetString("DataXWSDoesNotExist", resourceCulture);
            }
        }
        
        internal static string DuplicateColumn {
            get {
                return ResourceManager.GetString("DuplicateColumn", resourceCulture);
            }
        }
        
        internal static string NORRITIXDataXWorksheet {
            get {
                return ResourceManager.GetString("NORRITIXDataXWorksheet", resourceCulture);
            }
        }
        
        internal static string ExportMetaDataWSName {
            get {
                return ResourceManager.GetString("ExportMetaDataWSName", resourceCulture);
            }
        }
        
        internal static string ExportTemplateWSName {
            get {
                return ResourceManager.GetString("ExportTemplateWSName", resourceCulture);
            }
        }
        
        internal static string FileAlreadyExists {
            get {
                return ResourceManager.GetString("FileAlreadyExists", resourceCulture);
            }
        }
        
        internal static string FormulaHelperWSName {
            get {
                return ResourceManager.GetString("FormulaHelperWSName", resourceCulture);
            }
        }
        
        internal static string GlobalOptionWarning {
            get {
                return ResourceManager.GetString("GlobalOptionWarning", resourceCulture);
            }
        }
        
        internal static string IDFieldNotMapped {
            get {
                return ResourceManager.GetString("IDFieldNotMapped", resourceCulture);
            }
        }
        
        internal static string InconsistentDataAndCaptionRange {
            get {
                return ResourceManager.GetString("InconsistentDataAndCaptionRange", resourceCulture);
            }
        }
        
        internal static string InvalidCaptionRange {
            get {
                return ResourceManager.GetString("InvalidCaptionRange", resourceCulture);
            }
        }
        
        internal static string InvalidDataRange {
            get {
                return ResourceManager.GetString("InvalidDataRange", resourceCulture);
            }
        }
        
        internal static string InvalidExcelVersion {
            get {
                return ResourceManager.GetString("InvalidExcelVersion", resourceCulture);
            }
        }
        
        internal static string InvalidLoadVoltage {
            get {
                return ResourceManager.GetString("InvalidLoadVoltage", resourceCulture);
            }
        }
        
        internal static string InvalidVoltageValue {
            get {
                return ResourceManager.GetString("InvalidVoltageValue", resourceCulture);
            }
        }
        
        internal static string LoadVoltageUnitNotSpecified {
            get {
                return ResourceManager.GetString("LoadVoltageUnitNotSpecified", resourceCulture);
            }
        }
        
        internal static string MergedColumn {
            get {
                return ResourceManager.GetString("MergedColumn", resourceCulture);
            }
        }
        
        internal static string MissingFormatTemplate {
            get {
                return ResourceManager.GetString("MissingFormatTemplate", resourceCulture);
            }
        }
        
        internal static string MSG_ColNotMapped {
            get {
                return ResourceManager.GetString("MSG_ColNotMapped", resourceCulture);
            }
        }
        
        internal static string PropertiesNotExportedFrolordeLin {
            get {
                return ResourceManager.GetString("PropertiesNotExportedFrolordeLin", resourceCulture);
            }
        }
        
        internal static string SelectWorksheetRow {
            get {
                return ResourceManager.GetString("SelectWorksheetRow", resourceCulture);
            }
        }
    }
}
