namespace RalmeRix.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Default")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string StatusFilter {
            get {
                return ((string)(this["StatusFilter"]));
            }
            set {
                this["StatusFilter"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("All")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string DateFilter {
            get {
                return ((string)(this["DateFilter"]));
            }
            set {
                this["DateFilter"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.DateTime DateFilterStart {
            get {
                return ((global::System.DateTime)(this["DateFilterStart"]));
            }
            set {
                this["DateFilterStart"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.DateTime DateFilterEnd {
            get {
                return ((global::System.DateTime)(this["DateFilterEnd"]));
            }
            set {
                this["DateFilterEnd"] = value;
            }
        }
    }
}

namespace RalmeRix.Properties {
    
    
    /// <summary>
    /// This class is just to allow us to reference the settings from anywhere and any partial class
    /// that may be compiled in the project.
    /// </summary>
    internal sealed partial class Settings {
        private void SettingChangingEventHandler(object sender, System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e) {
        }

        internal ZentaRa.StatusFilterType StatusFilterType
        {
            get
            {
                string statusFilter = this.StatusFilter;
                if (0 < statusFilter.Length)
                {
                    try
                    {
                        object statusFilterType = System.Enum.Parse(typeof(ZentaRa.StatusFilterType), statusFilter);
                        if (statusFilterType is ZentaRa.StatusFilterType)
                            return (ZentaRa.StatusFilterType)statusFilterType;
                    }
                    catch
                    {
                    }
                }
                return ZentaRa.StatusFilterType.All;
            }
            set
            {
                this["StatusFilter"] = value.ToString();
            }
        }
        internal ZentaRa.DateFilterType DateFilterEnum
        {
            get
            {
                string dateFilter = this.DateFilter;
                if (0 < dateFilter.Length)
                {
                    try
                    {
                        object enumDateFilter = System.Enum.Parse(typeof(ZentaRa.DateFilterType), dateFilter);
                        if (enumDateFilter is ZentaRa.DateFilterType)
                            return (ZentaRa.DateFilterType)enumDateFilter;
                    }
                    catch
                    {
                    }
                }
                return ZentaRa.DateFilterType.All;
            }
            set
            {
                this["DateFilter"] = value.ToString();
            }
        }

        internal ZentaRa.ScheduleFilter ScheduleFilterSettings
        {
            get
            {
                ZentaRa.ScheduleFilter result = new ZentaRa.ScheduleFilter();
                result.StatusFilter = this.StatusFilterType;
                result.DateFilter = this.DateFilterEnum;
                if (null != this["DateFilterStart"])
                    result.StartTimeUTC = this.DateFilterStart;
                if (null != this["DateFilterEnd"])
                    result.EndTimeUTC = this.DateFilterEnd;
                return result;
            }
            set
            {
                if (null != value)
                {
                    this["StatusFilter"] = value.StatusFilter.ToString();
                    this["DateFilter"] = value.DateFilter.ToString();
                    this["DateFilterStart"] = value.StartTimeUTC;
                    this["DateFilterEnd"] = value.EndTimeUTC;
                }
            }
        }
    }
}
