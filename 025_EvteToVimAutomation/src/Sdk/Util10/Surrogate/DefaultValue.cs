namespace EvteTo.VimAutomation.Sdk.Util10.Surrogate
{
   /// <summary>
   /// Marks a parameter value that stands for "use the default".
   /// </summary>
   public interface DefaultValue
   {
   }
}
