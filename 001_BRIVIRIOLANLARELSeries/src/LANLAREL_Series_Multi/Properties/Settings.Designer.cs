namespace LANLAREL_Series_Multi.Properties {
    
    
    /// <summary>
    /// アプリケーション設定。既定値はこのクラスの属性に持ち、ユーザーが変えた値はユーザー設定ファイルに保存される。
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.3.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// 最後に使ったビデオウォールパターンのファイル
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastUsedPatternPath {
            get {
                return ((string)(this["LastUsedPatternPath"]));
            }
            set {
                this["LastUsedPatternPath"] = value;
            }
        }
        
        /// <summary>
        /// マルチウィンドウ画面の横の分割数
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int DivisionHorizontalNumber {
            get {
                return ((int)(this["DivisionHorizontalNumber"]));
            }
            set {
                this["DivisionHorizontalNumber"] = value;
            }
        }
        
        /// <summary>
        /// マルチウィンドウ画面の縦の分割数
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int DivisionVerticalNumber {
            get {
                return ((int)(this["DivisionVerticalNumber"]));
            }
            set {
                this["DivisionVerticalNumber"] = value;
            }
        }
        
        /// <summary>
        /// 分割線の色
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Red")]
        public global::System.Drawing.Color BorderColor {
            get {
                return ((global::System.Drawing.Color)(this["BorderColor"]));
            }
            set {
                this["BorderColor"] = value;
            }
        }
        
        /// <summary>
        /// ウィンドウが分割線に吸着する幅（ピクセル）
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int AttachWidth {
            get {
                return ((int)(this["AttachWidth"]));
            }
            set {
                this["AttachWidth"] = value;
            }
        }
        
        /// <summary>
        /// ウィンドウを分割線に吸着させるか
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SetPositionOnBorder {
            get {
                return ((bool)(this["SetPositionOnBorder"]));
            }
            set {
                this["SetPositionOnBorder"] = value;
            }
        }
    }
}
