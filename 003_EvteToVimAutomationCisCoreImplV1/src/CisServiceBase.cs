using System.Security.Cryptography.X509Certificates;
using EvteTo.VimAutomation.Sdk.Impl.V1.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Reflection.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Cis.Core.Types.V1;

namespace EvteTo.VimAutomation.Cis.Core.Impl.V1
{
    /// <summary>
    /// Base class for the VAPI services.
    /// </summary>
    internal class CisServiceBase
        : VIObjectCore,
          NamedObject
    {
        /// <summary>
        /// Both values are stored as given with no null check; they are fixed once constructed
        /// because the setters are private.
        /// </summary>
        public CisServiceBase(string uid, string name)
        {
            Uid = uid;
            Name = name;
        }
        
        /// <summary>
        /// Unique identifier of the CIS service.
        /// </summary>
        public string Uid { get; private set; }

        /// <summary>
        /// The name of the CIS service.
        /// </summary>
        public string Name { get; private set;}

    }
}
