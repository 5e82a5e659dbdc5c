/*
 * Two enums with no named values, so only 0 or cast integers can occupy them.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.Ovf
{
   public enum VAppStorageFormat
   {
   }

   public enum SHAAlgorithm
   {
   }
}
