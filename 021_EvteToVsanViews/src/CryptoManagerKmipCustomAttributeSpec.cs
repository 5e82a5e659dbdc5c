/*
 * Carries key-value attributes as one settable array property.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    public class CryptoManagerKmipCustomAttributeSpec : DynamicData
    {
        public KeyValue[] Attributes { get; set; }
    }

}
