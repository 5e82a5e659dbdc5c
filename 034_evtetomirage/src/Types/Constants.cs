using EvteTo.Mirage.Types.Utils;

namespace EvteTo.Mirage.Types
{
   /// <summary>
   /// The id tags of ConstantStrings, and whether unit tests run (then no service is loaded).
   /// </summary>
   public class Constants : ConstantStrings
   {
      public static bool IsUnitTest { get; set; }
   }
}
