namespace EvteTo.VimAutomation.Srm.Types.V1.StringWrappers
{
   /// <summary>
   /// Base of the SRM string wrappers; the commands component registers each StringWrapper... class
   /// of this namespace for the interface its name ends with.
   /// </summary>
   public class StringWrapperImpl : Sdk.Util10.Surrogate.StringWrapperImpl
   {
      public StringWrapperImpl(string str) : base(str)
      {
      }
   }
}
