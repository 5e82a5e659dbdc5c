/*
 * Of the three enums here, only VMVersion names any values.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.VM
{
   public interface VMQuestion : V1.ExtensionData
   {
   }

   public interface Snapshot : VIObject, V1.ExtensionData
   {
   }

   public enum HTCoreSharing
   {
   }

   public interface RemoteConsoleVM : VIObject
   {
   }

   public enum VMMigrationEncryptionMode
   {
   }

   /// <summary>
   /// Members are ordinals: v4 is 1 and v14 is 9, so casting 14 gives an unnamed value.
   /// </summary>
   public enum VMVersion
   {
      Unknown,
      v4,
      v7,
      v8,
      v9,
      v10,
      v11,
      v12,
      v13,
      v14
   }
}
