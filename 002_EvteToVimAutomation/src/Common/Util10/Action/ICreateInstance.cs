namespace EvteTo.VimAutomation.Common.Util10.Action
{
   /// <summary>
   /// Contract for creating instances.
   /// </summary>
   public interface ICreateInstance<TInteropType, TApiType>
   {
      /// <summary>
      /// Creates a view instance from a view object.
      /// </summary>
      TInteropType CreateInstance(TApiType view);
   }
}
