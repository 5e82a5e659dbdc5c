using System.Collections.Generic;

using EvteTo.VimAutomation.Sdk.Interop.V1.Task;

namespace EvteTo.VimAutomation.Sdk.Util10.Task
{
    /// <summary>
    /// The implementation of the <see cref="TracedTask"/>
    /// interface on the Core service side.
    /// </summary>
    public class TracedTaskImpl : TracedTask
    {
        /// <summary>
        /// The traced task.
        /// </summary>
        public TaskInterop Task { get; set; }

        /// <summary>
        /// Locators of the traced task; the constructor stores the caller's list itself, not a
        /// copy.
        /// </summary>
        public IList<string> Locators { get; set; }
                
        /// <summary>
        /// Parameterless constructor leaves Task and Locators null until they are set through the
        /// properties.
        /// </summary>
        public TracedTaskImpl()
        {
        }

        /// <summary>
        /// Creates an instance of <see cref="TracedTaskImpl"/> for the specified task and locators.
        /// </summary>
        /// 
        /// <param name="task">an instance of <see cref="TaskInterop"/></param>
        /// <param name="locatorList">a list of locators of the task</param>
        public TracedTaskImpl(TaskInterop task, IList<string> locatorList)
        {
            // Both values are stored as given, with no null checks.
            this.Task = task;
            // The list is shared with the caller, so changes on either side are visible to the
            // other.
            this.Locators = locatorList;
         }
    }
}
