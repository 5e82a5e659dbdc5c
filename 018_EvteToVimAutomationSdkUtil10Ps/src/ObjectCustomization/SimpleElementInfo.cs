/*
 * Holds an element's type name, name and optional flag, set only by the constructor and read-only
 * from outside the class.
 */
namespace EvteTo.VimAutomation.Sdk.Util10Ps.ObjectCustomization
{
   public class SimpleElementInfo : ElementInfo
   {
      public SimpleElementInfo(string type, string name, bool optional)
      {
         Type = type;
         Name = name;
         Optional = optional;
      }
      
      public string Type
      {
         get; private set;
      }
      public string Name
      {
         get;private set;
      }

      public bool Optional
      {
         get;
         private set;
      }
   }
}
