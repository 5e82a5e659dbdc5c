/*
 * Translates between VMVersion values and vmx-NN hardware version strings through one static
 * two-way map, returning Unknown or null for anything outside it.
 */
using System;
using EvteTo.VimAutomation.ViCore.Types.V1.VM;

namespace EvteTo.VimAutomation.ViCore.Util10
{
    /// <summary>
    /// Class for VM version converter.
    /// </summary>
    public class VMVersionConverter
    {
       #region readOnlyVariables
       /// <summary>
       /// Built by collection initializer through TwoWayDictionary.Add, which rejects a repeated
       /// string value, so each string maps back to exactly one version.
       /// </summary>
       static TwoWayDictionary<VMVersion, string> versionMapping
          = new TwoWayDictionary<VMVersion, string>(){ {VMVersion.v4, "vmx-04"},
               {VMVersion.v7, "vmx-07"}, {VMVersion.v8, "vmx-08"}, {VMVersion.v9, "vmx-09"}, 
               {VMVersion.v10, "vmx-10"}, {VMVersion.v11, "vmx-11"},
               {VMVersion.v12, "vmx-12"}, {VMVersion.v13, "vmx-13"},
               {VMVersion.v14, "vmx-14"} };

       #endregion

       /// <summary>
       /// Converts hardware version string to VMVersion.
       /// </summary>
       public static VMVersion ConvertFromString(String hardwareVersion)
       {
            // Matching is exact and case-sensitive: 'vmx-09' gives v9, while 'VMX-09' or 'vmx-05'
            // gives Unknown.
            if (!versionMapping.Contains(hardwareVersion))
            { return VMVersion.Unknown; }
            
          return versionMapping[hardwareVersion];
       }

       /// <summary>
       /// Converts VM version to hardware version string.
       /// </summary>
       public static String ConvertToString(VMVersion vmVersion)
       {
          // A version missing from the map, such as VMVersion.Unknown, yields null.
          if (!versionMapping.Contains(vmVersion))
         { return null; }

          return versionMapping[vmVersion];
       }
    }
}
