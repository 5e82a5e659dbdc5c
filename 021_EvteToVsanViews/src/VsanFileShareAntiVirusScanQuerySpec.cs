/*
 * Query spec that selects by domain name, UUIDs or names, with offset and limit values that are
 * nullable and so can be left unset.
 */
using System;
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    public class VsanFileShareAntiVirusScanQuerySpec : DynamicData
    {
        public string DomainName { get; set; }
        public string[] Uuids { get; set; }
        public string[] Names { get; set; }
        public System.Nullable<int> Offset { get; set; }
        public System.Nullable<int> Limit { get; set; }
    }

}
