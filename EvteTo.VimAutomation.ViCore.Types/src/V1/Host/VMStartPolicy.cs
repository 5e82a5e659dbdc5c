/*
 * VMHostStartPolicy and VMStartPolicy extend StartPolicy without adding members, and the two
 * action enums declare no values.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.Host.VMStartPolicy
{
   public interface StartPolicy : V1.ExtensionData
   {
   }

   public interface VMHostStartPolicy : StartPolicy
   {
   }

   public interface VMStartPolicy : StartPolicy
   {
   }

   public enum VmStartAction
   {
   }

   public enum VmStopAction
   {
   }
}
