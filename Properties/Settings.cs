namespace BriveRio.Properties
{
    using System.CodeDom.Compiler;
    using System.Configuration;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;

    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = 
            ((Settings)(SettingsBase.Synchronized(new Settings())));

        public Settings()
        {
        }

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [ApplicationScopedSetting, DefaultSettingValue("Data Source=dbserver.example\\SQL2005;Initial Catalog=DbTordeviaCrm;Integrated Security=True"), DebuggerNonUserCode, SpecialSetting(SpecialSetting.ConnectionString)]
        public string DbTordeviaCrmConnectionString
        {
            get
            {
                return (string)this["DbTordeviaCrmConnectionString"];
            }
        }
    }
}
