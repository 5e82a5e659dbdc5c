/*
 * Notification settings for one cluster reference: a plain enabled flag and a list of email
 * strings.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    public class VsanVcgNotificationConfigSpec : DynamicData
    {
        public bool Enabled { get; set; }
        public string[] EmailList { get; set; }
        public ManagedObjectReference Cluster { get; set; }
    }

}
