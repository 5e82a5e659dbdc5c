/*
 * VIB installation spec for one host: a metadata URL and a VIB URL, each paired with a SHA-1
 * checksum string.
 */
#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Vsan VIB installation spec.
    /// </summary>
    public class VsanVibSpec : EvteTo.Vim.DynamicData
    {
        public EvteTo.Vim.ManagedObjectReference Host { get; set; }
        public string MetaUrl { get; set; }
        public string MetaSha1Sum { get; set; }
        public string VibUrl { get; set; }
        public string VibSha1Sum { get; set; }
    }
}
