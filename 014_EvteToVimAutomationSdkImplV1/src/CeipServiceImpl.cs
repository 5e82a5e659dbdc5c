/*
 * Sets up the Ceip program when the service is constructed, and again after a user joins, but only
 * when SettingsManager.ActualParticipateInCEIP is true. Setup loads the three support assemblies
 * from the folder of the executing assembly, then calls CeipManager.StartCeip. Setup failures are
 * caught, kept in InitializationError and written to diagnostics, so constructing the service
 * never throws because of them.
 */
using System;
using System.Reflection;
using EvteTo.VimAutomation.Ceip;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.ViCore.Util10;

namespace EvteTo.VimAutomation.Sdk.Impl.V1
{
    class CeipServiceImpl : CeipService
    {
        private Interop.V1.Diagnostics.DiagnosticService Diagnostics
        {
            get
            {
                // Null while the core service is still being created.
                return CoreServiceFactory.CoreService?.Diagnostics;
            }
        }

        public CeipServiceImpl()
        {
            InitializeCeip();
        }

        public Exception InitializationError { get; set; }

        void InitializeCeip()
        {
            try
            {
                if (SettingsManager.ActualParticipateInCEIP)
                {
                    // Loading errors are caught inside this call, so StartCeip still runs after a
                    // failed load; a failure in StartCeip reaches the catch below.
                    LoadCeipAssemblies();

                    StartCeip();
                }
            }
            catch (Exception e)
            {
                InitializationError = e;
                Diagnostics?.WriteInfo("Error while initializing Ceip", e);
            }
        }

        private void LoadCeipAssemblies()
        {
            try
            {
                // The three assemblies are expected in the same folder as this assembly.
                var baseLocation = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                var loadingAssemblies = new string[] {
                                                          "log4net.dll",
                                                          "phclient.dll",
                                                          "EvteTo.VimAutomation.Ceip.dll",
                                                      };
                foreach (var assemblyName in loadingAssemblies)
                {
                    // Loaded in the listed order; if one load throws, the loop stops and the later
                    // assemblies are not loaded here.
                    System.Reflection.Assembly.LoadFrom(System.IO.Path.Combine(baseLocation, assemblyName));
                }
            }
            catch (Exception e)
            {
                Diagnostics?.WriteInfo("Error while loading Ceip assemblies", e);
            }
        }

        static private void StartCeip()
        {
            CeipManager.StartCeip();
        }

        /// <summary>
        /// Writes true to both the session and user settings and saves the user settings, then
        /// reruns the same setup, which starts Ceip only if ActualParticipateInCEIP now reports
        /// true.
        /// </summary>
        public void JoinCeipProgram()
        {
            SettingsManager.SessionSettings.AddSetting(SettingsManager.SettingName.ParticipateInCEIP.ToString(), true);
            SettingsManager.UserSettings.AddSetting(SettingsManager.SettingName.ParticipateInCEIP.ToString(), true);
            SettingsManager.UserSettings.Save();

            InitializeCeip();
        }
    }
}
