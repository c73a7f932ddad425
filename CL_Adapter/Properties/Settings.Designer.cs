namespace CL_Adapter.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=.\\SQLEXPRESS;AttachDbFilename=\"C:\\Documents and Settings\\Jalvizo\\Des" +
            "ktop\\ArticoloValmeNia\\EsempioMVC\\App_Data\\DatabaseEsempio.mdf\";Integrated Security" +
            "=True;User Instance=True")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        public string DatabaseEsempioConnectionString {
            get {
                return ((string)(this["DatabaseEsempioConnectionString"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=.\\SQLEXPRESS;AttachDbFilename=D:\\brabedor\\lavoro\\EltaDor\\Belrera\\A" +
            "rticolo_per_ValmeNia\\EsempioMVCValmeNia\\WebEsempioMVC\\App_Data\\DatabaseEsempio.m" +
            "df;Integrated Security=True;User Instance=True")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        public string DatabaseEsempioConnectionString1 {
            get {
                return ((string)(this["DatabaseEsempioConnectionString1"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=.\\SQLEXPRESS;AttachDbFilename=D:\\brabedor\\lavoro\\EltaDor\\Belrera\\E" +
            "sempio_per_ValmeNia\\EsempioMVCValmeNia\\WebEsempioMVC\\App_Data\\DatabaseEsempio.md" +
            "f;Integrated Security=True;User Instance=True")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        public string DatabaseEsempioConnectionString2 {
            get {
                return ((string)(this["DatabaseEsempioConnectionString2"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=.\\SQLEXPRESS;AttachDbFilename=\"D:\\Lavoro\\Lavori Finiti\\Articolo" +
            " ValmeNia\\Esempio_per_ValmeNia\\Esempio_per_ValmeNia\\EsempioMVCValmeNia\\WebEs" +
            "empioMVC\\App_Data\\DatabaseEsempio.mdf\";Integrated Security=True;User Instance=True" +
            "")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        public string DatabaseEsempioConnectionString3 {
            get {
                return ((string)(this["DatabaseEsempioConnectionString3"]));
            }
        }
    }
}
