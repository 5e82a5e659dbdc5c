/*
 * Declares a single service operation that joins the Ceip program.
 */
namespace EvteTo.VimAutomation.Sdk.Interop.V1
{
    public interface CeipService
    {
        void JoinCeipProgram();
    }
}
