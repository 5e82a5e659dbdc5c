// Stand-in for the maker's vSphere REST API binding library.
namespace EvteTo.Bindings.vSphere.Api
{
   /// <summary>
   /// The REST client of a connected server that ConnectivityService.GetVApiRestClient returns.
   /// </summary>
   public class Client
   {
   }
}
