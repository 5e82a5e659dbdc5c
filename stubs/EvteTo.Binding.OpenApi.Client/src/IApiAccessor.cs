// Stand-in for the maker's OpenAPI client runtime library.
namespace EvteTo.Binding.OpenApi.Client
{
   /// <summary>
   /// An API proxy of a generated OpenAPI binding; ConnectivityService.CreateApiProxy hands these out.
   /// </summary>
   public interface IApiAccessor
   {
   }
}
