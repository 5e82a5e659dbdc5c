/*
 * Provides the process-wide IMirageComponentServiceInterop, created once by the static constructor
 * from EvteTo.Mirage.Impl.dll beside this assembly. Under unit tests loading is skipped, and the
 * service stays null until SetMirageComponentServiceForUtOnly injects one.
 */
namespace EvteTo.Mirage.Interop
{
   using System;
   using System.Diagnostics;
   using System.IO;
   using System.Reflection;

   public static class MirageComponentServiceFactory
   {
      private const string ExportedClassName = "EvteTo.Mirage.Impl.MirageComponentService";

      static MirageComponentServiceFactory()
      {
         if (Types.Constants.IsUnitTest)
         {
            return;
         }

         var assemblyDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location ?? ".");
         var dll = Path.Combine(assemblyDir, "EvteTo.Mirage.Impl.dll");
         // A missing DLL, or a type that doesn't implement the interface, throws inside the static
         // constructor, so first use of the class fails with TypeInitializationException.
         _mirageComponentService = (IMirageComponentServiceInterop)Activator
            .CreateInstanceFrom(dll, ExportedClassName).Unwrap();
      }

      private static readonly IMirageComponentServiceInterop _mirageComponentService;
      public static IMirageComponentServiceInterop MirageComponentService { [DebuggerStepThrough] get { return _mirageComponentService; } }

      public static void SetMirageComponentServiceForUtOnly(IMirageComponentServiceInterop mirageComponentService)
      {
         // Reflection is needed because the backing field is static readonly and ordinary code
         // can't assign it.
         FieldInfo field = typeof(MirageComponentServiceFactory).GetField(
             "_mirageComponentService",
             BindingFlags.NonPublic | BindingFlags.Static);
         if (field != null)
         {
            field.SetValue(null, mirageComponentService);
         }
      }
   }
}
