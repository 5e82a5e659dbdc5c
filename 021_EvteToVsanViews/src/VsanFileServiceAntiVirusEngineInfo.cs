/*
 * Names an antivirus engine's vendor and its virus definition version string.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    public class VsanFileServiceAntiVirusEngineInfo : DynamicData
    {
        public string VendorName { get; set; }
        public string VirusDefinitionVersion { get; set; }
    }

}
