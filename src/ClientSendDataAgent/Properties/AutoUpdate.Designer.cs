namespace ClientSendDataAgent.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.0.0.0")]
    internal sealed partial class AutoUpdate : global::System.Configuration.ApplicationSettingsBase {
        
        private static AutoUpdate defaultInstance = ((AutoUpdate)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new AutoUpdate())));
        
        public static AutoUpdate Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.DateTime LastSuccessCheckDate {
            get {
                return ((global::System.DateTime)(this["LastSuccessCheckDate"]));
            }
            set {
                this["LastSuccessCheckDate"] = value;
            }
        }
    }
}
