/*
 * Wraps a task name string, which ToString returns unchanged, even when it is null.
 */
namespace EvteTo.VimAutomation.Sdk.Interop.V1.Task
{
    public class CmdletTaskName
    {
        private readonly string _name;

        public CmdletTaskName(string name)
        {
            _name = name;
        }

        public override string ToString()
        {
            return _name;
        }
    }
}
