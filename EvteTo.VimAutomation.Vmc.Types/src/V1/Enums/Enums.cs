/*
 * Declares the enums of the VMC cmdlet objects. Each starts at zero with its first member, so an
 * unset field reads as that member (I3Metal, Medium, Enabled and so on).
 */
namespace EvteTo.VimAutomation.Vmc.Types.V1.Enums
{
   public enum VmcHostTypeEnum
   {
      I3Metal,
      I3enMetal,
      I4iMetal
   }

   public enum VmcSddcSizeEnum
   {
      Medium,
      Large,
      /// <summary>
      /// Aliases of the two values above, so parsing either spelling gives the same value.
      /// </summary>
      MEDIUM = Medium,
      LARGE = Large
   }

   public enum VmcSddcAccessState
   {
      Enabled,
      Disabled
   }

   public enum VmcAccountLinkState
   {
      Delayed,
      Active
   }

   public enum VmcSddcDeploymentState
   {
      Deploying,
      Ready,
      Failed,
      Deleting,
      Deleted
   }

   public enum VmcSddcGroupState
   {
      Created,
      Deleted
   }

   public enum VmcSddcGroupConnectivityState
   {
      Connected,
      Disconnected
   }

   public enum VmcSddcGroupMemberConnectivityStatus
   {
      Connected,
      Disconnected
   }

   public enum VCenterLinkingStatus
   {
      Linked,
      Unlinked
   }

   public enum AwsConnectionStatus
   {
      Unknown,
      Connected,
      Disconnected
   }

   public enum VmcOutpostReadiness
   {
      Unknown,
      Ready
   }
}
