namespace EvteTo.VimAutomation.Vmc.Commands.Cmdlets
{
   /// <summary>
   /// The nouns of the VMC cmdlets.
   /// </summary>
   internal static class Noun
   {
      public const string Vmc = "Vmc";
      public const string VmcSddc = "VmcSddc";
      public const string VmcOutpost = "VmcOutpost";
      public const string AwsAccount = "AwsAccount";
      public const string VmcClusterEdrsPolicy = "VmcClusterEdrsPolicy";
   }
}
