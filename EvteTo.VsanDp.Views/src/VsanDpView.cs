using System;
using System.Linq;
using EvteTo.Vim;

namespace EvteTo.VsanDp.Views
{
   /// <summary>
   /// View of one vSAN data protection managed object. Arguments go to the server as binding
   /// types; answers and faults come back as the view types of the same names.
   /// </summary>
   public class VsanDpView : ViewBase
   {
      public VsanDpView(VsanDpClient vsanDpClient, ManagedObjectReference moRef) : base(vsanDpClient.VsanClient.VimClient, moRef)
      {
      }

      protected object InvokeMethod(string method, params object[] args)
      {
         try
         {
            return Convert.ToView(Invoke(method, args.Select(VIConvert.ToVim).ToArray()));
         }
         catch (VimException e)
         {
            throw new VimException(e.Message, (MethodFault)Convert.ToView(e.MethodFault), e);
         }
      }
   }

   internal static class Convert
   {
      /// <summary>
      /// Converts a binding object to the view type of its name in this assembly: arrays item by
      /// item, enums by name, data objects property by property. A type with no view of its name
      /// becomes the VI binding's own type.
      /// </summary>
      internal static object ToView(object source)
      {
         if (source == null) return null;
         var type = source.GetType();
         if (type.IsArray)
         {
            var items = ((Array)source).Cast<object>().Select(ToView).ToArray();
            var element = ViewType(type.GetElementType()) ?? ReflectionCache.GetType(typeof(VIConvert).Assembly, "EvteTo.Vim", type.GetElementType().Name) ?? type.GetElementType();
            var result = Array.CreateInstance(element, items.Length);
            Array.Copy(items, result, items.Length);
            return result;
         }
         var view = ViewType(type);
         if (view == type) return source;
         if (view == null) return VIConvert.ToVim(source);
         if (view.IsEnum) return Enum.Parse(view, source.ToString(), true);
         var instance = Activator.CreateInstance(view);
         var viewProps = ReflectionCache.GetTypeProperties(view);
         foreach (var p in ReflectionCache.GetTypeProperties(type))
         {
            if (viewProps.TryGetValue(p.Key, out var target) && target.CanWrite)
            {
               target.SetValue(instance, ToView(p.Value.GetValue(source)));
            }
         }
         return instance;
      }

      private static Type ViewType(Type type) => ReflectionCache.GetType(typeof(Convert).Assembly, typeof(Convert).Namespace, type.Name);
   }
}
