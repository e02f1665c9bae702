namespace Cylarel.ShapeFileEditor.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        public Settings()
        {
            this.SettingChanging += this.SettingChangingEventHandler;
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }
        private void SettingChangingEventHandler(object sender, System.Configuration.SettingChangingEventArgs e)
        {
        }
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e)
        {
        }
        public static Settings Default => defaultInstance;
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("700")]
        public double MainWindowHeight {
            get { return ((double)(this["MainWindowHeight"])); }
            set { this["MainWindowHeight"] = value; }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("900")]
        public double MainWindowWidth {
            get { return ((double)(this["MainWindowWidth"])); }
            set { this["MainWindowWidth"] = value; }
        }
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public double MainWindowTop {
            get { return ((double)(this["MainWindowTop"])); }
            set { this["MainWindowTop"] = value; }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("150")]
        public double MainWindowLeft {
            get { return ((double)(this["MainWindowLeft"])); }
            set { this["MainWindowLeft"] = value; }
        }
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string LogFilePath {
            get { return ((string)(this["LogFilePath"])); }
            set { this["LogFilePath"] = value; }
        }
        [global::System.Configuration.DefaultSettingValueAttribute("Info")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::Cylarel.Logger.LogLevel LogLevel {
            get { return ((global::Cylarel.Logger.LogLevel)(this["LogLevel"])); }
            set { this["LogLevel"] = value; }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DataDirectory {
            get { return ((string)(this["DataDirectory"])); }
            set { this["DataDirectory"] = value; }
        }
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int ExtendedDataPageSize {
            get { return ((int)(this["ExtendedDataPageSize"])); }
            set { this["ExtendedDataPageSize"] = value; }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public global::System.Collections.Specialized.StringCollection Libraries {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["Libraries"])); }
            set { this["Libraries"] = value; }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public double MapObjectBasePointSize {
            get { return ((double)(this["MapObjectBasePointSize"])); }
            set { this["MapObjectBasePointSize"] = value; }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::Cylarel.ShapeFileEditor.Models.ControlPointSettings BasePointSettings {
            get { return ((global::Cylarel.ShapeFileEditor.Models.ControlPointSettings)(this["BasePointSettings"])); }
            set { this["BasePointSettings"] = value; }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::Cylarel.ShapeFileEditor.Models.ControlPointSettings FigurePointSettings {
            get { return ((global::Cylarel.ShapeFileEditor.Models.ControlPointSettings)(this["FigurePointSettings"])); }
            set { this["FigurePointSettings"] = value; }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::Cylarel.ShapeFileEditor.Models.ControlPointSettings ShapePointSettings {
            get { return ((global::Cylarel.ShapeFileEditor.Models.ControlPointSettings)(this["ShapePointSettings"])); }
            set { this["ShapePointSettings"] = value; }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int ExportZoomLevel {
            get { return ((int)(this["ExportZoomLevel"])); }
            set { this["ExportZoomLevel"] = value; }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int ExportMaxPoints {
            get { return ((int)(this["ExportMaxPoints"])); }
            set { this["ExportMaxPoints"] = value; }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::Cylarel.ShapeFileEditor.Models.RullersSettings RullersSettings {
            get { return ((global::Cylarel.ShapeFileEditor.Models.RullersSettings)(this["RullersSettings"])); }
            set { this["RullersSettings"] = value; }
        }
    }
}
