/*
 * Describes a method by name and by its input and output elements, and invokes it on an object;
 * MethodInvoke matches Invoke's signature.
 */
namespace EvteTo.VimAutomation.Sdk.Util10Ps.ObjectCustomization
{
   public delegate object MethodInvoke(object obj, params object[] arguments);

   public interface MethodInfo
   {
      string Name { get; }
      ElementInfo Output { get; }
      ElementInfo[] Input { get; }

      object Invoke(object obj, params object[] arguments);
   }
}
