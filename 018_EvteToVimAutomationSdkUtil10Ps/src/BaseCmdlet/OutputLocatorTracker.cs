/*
 * Records which locators a caller asked for and warns about those no task produced. Callers
 * register locators with AddRequestedLocators, pass each TracedTask to TrackObject to strike off
 * the locators it carries, then call ReportNotFoundLocators for what remains.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using System.Collections;
using EvteTo.VimAutomation.Sdk.Util10.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Util10Ps.Resources;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet
{
    public class OutputLocatorTracker
    {
        /// <summary>
        /// Used as a set: keys are the still-unproduced locators and values are always null.
        /// </summary>
        readonly Dictionary<string, string> _locatorSet = new Dictionary<string, string>();
        
        public void AddRequestedLocators(IEnumerable<string> locators)
        {
            foreach (string locator in locators)
            {
                // Indexer assignment instead of Add, so a duplicate locator is stored once and
                // does not throw.
                _locatorSet[locator] = null;
            }
        }

        public void ReportNotFoundLocators()
        {
            if (_locatorSet.Count > 0)
            {
                foreach (string key in _locatorSet.Keys)
                {
                    // One warning per leftover locator; e.g. requesting "a" and "b" and tracking a
                    // task carrying "a" reports only "b".
                    VimException vimException = new VimException(
                        "Client20_OutputTracker_ReportNotFoundLocators_LocatorNotProduced",
                        ErrorCategory.ObjectNotFound,
                        String.Format(Strings.Client20_OutputTracker_ReportNotFoundLocators_LocatorNotProduced, key),
                        VimExceptionSeverity.Warning,
                        null,
                        null,
                        null,
                        null);
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
                }
            }
        }

        public void TrackObject(TracedTask tracedTask)
        {
            // A task without locators leaves the set unchanged.
            if (tracedTask.Locators != null)
            {
                foreach (string locator in tracedTask.Locators)
                {
                    if (_locatorSet.ContainsKey(locator))
                    {
                        _locatorSet.Remove(locator);
                    }
                }
            }
        }
    }
}
