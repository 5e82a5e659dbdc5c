/*
 * Combines per-host version results with an issue flag and a version string. The constructor
 * stores them once, and the getters return them unchanged for both the interop and the public
 * version result interface.
 */
using PublicHealthSystemVersionResult = EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health.VsanHealthSystemVersionResult;
using InteropHealthSystemVersionResult = EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health.VsanHealthSystemVersionResultInterop;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health
{
    internal class VsanHealthSystemVersionResultImpl :
        InteropHealthSystemVersionResult,
        PublicHealthSystemVersionResult
    {
        private readonly VsanHostHealthSystemVersionResult[] _hostResult;
        /// <summary>
        /// _issueFound is a plain bool set by the caller. It is not derived from the host results,
        /// so nothing here keeps it consistent with them.
        /// </summary>
        private readonly bool _issueFound;
        private readonly string _vsanVersion;

        /// <summary>
        /// The third argument, named vcVersion, is stored in _vsanVersion, and it is what
        /// VsanVersion returns.
        /// </summary>
        public VsanHealthSystemVersionResultImpl(VsanHostHealthSystemVersionResult[] hostResult, bool issueFound, string vcVersion)
        {
            _hostResult = hostResult;
            _issueFound = issueFound;
            _vsanVersion = vcVersion;
        }

        #region VsanHealthSystemVersionResult Members

        public VsanHostHealthSystemVersionResult[] HostResult
        {
            get 
            { 
                return _hostResult; 
            }
        }

        public bool IssueFound
        {
            get 
            { 
                return _issueFound; 
            }
        }

        public string VsanVersion
        {
            get 
            { 
                return _vsanVersion; 
            }
        }
        #endregion
    }
}
