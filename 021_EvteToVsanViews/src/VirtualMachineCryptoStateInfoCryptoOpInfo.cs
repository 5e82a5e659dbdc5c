/*
 * Holds policy ids, a crypto spec and an integer progress value, which is zero unless set.
 */
using System;
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    public class VirtualMachineCryptoStateInfoCryptoOpInfo : DynamicData
    {
        public string[] PolicyId { get; set; }
        public CryptoSpec CryptoSpec { get; set; }
        public int Progress { get; set; }
    }

}
