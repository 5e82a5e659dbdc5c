/*
 * Extends StoragePolicy with creator and updater names, creation and update times, a nullable
 * Version, rule sets, common rules, common components and a category. Version is the only nullable
 * value-type member.
 */
using System;
using EvteTo.VimAutomation.ViCore.Types.V1.Storage;

namespace EvteTo.VimAutomation.Storage.Types.V1.Spbm
{
    public interface SpbmStoragePolicy : StoragePolicy
    {
        string CreatedBy { get; }

        DateTime CreationTime { get; }

        string Description { get; }

        string LastUpdatedBy { get; }

        DateTime LastUpdatedTime { get; }

        long? Version { get; }

        SpbmRuleSet[] AnyOfRuleSets { get; }

        SpbmRule[] CommonRule { get; }

        SpbmStoragePolicyComponent[] CommonStoragePolicyComponent { get; }

        SpbmStoragePolicyCategoryType PolicyCategory { get; }
    }
}
