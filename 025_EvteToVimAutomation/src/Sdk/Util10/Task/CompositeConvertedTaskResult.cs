/*
 * Gathers converted task results into one list, filled from a given collection or one at a time
 * through Add.
 */
using System.Collections.Generic;

namespace EvteTo.VimAutomation.Sdk.Util10.Task
{
    public class CompositeConvertedTaskResult
    {
        public CompositeConvertedTaskResult(ICollection<object> convertedTaskResults)
        {
            // Copies the input, so later changes to the caller's collection are not seen here; a
            // null argument throws.
            this.ConvertedTaskResults = new List<object>(convertedTaskResults);
        }

        public CompositeConvertedTaskResult()
        {
            this.ConvertedTaskResults = new List<object>();
        }

        public void Add(object convertedTaskResult)
        {
            this.ConvertedTaskResults.Add(convertedTaskResult);
        }

        public ICollection<object> ConvertedTaskResults { get; private set; }
    }
}
