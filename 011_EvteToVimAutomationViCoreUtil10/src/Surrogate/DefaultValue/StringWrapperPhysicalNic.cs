namespace EvteTo.VimAutomation.ViCore.Util10.Surrogate.DefaultValue
{
   /// <summary>
   /// Surrogate for a physical NIC given by its device name; String holds the name.
   /// </summary>
   internal class StringWrapperPhysicalNic : StringWrapperImpl
   {
      public StringWrapperPhysicalNic(string str) : base(str)
      {
      }
   }
}
