/*
 * Read-only view of one result page: paging info, page count and items.
 */
using EvteTo.VimAutomation.Vmc.Impl.V1.Api.Inventory;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Api
{
    public interface ApiPage<out T>
    {
        Pageable Pageable { get; }

        int TotalPages { get; }

        T[] Content { get; }
    }
}
