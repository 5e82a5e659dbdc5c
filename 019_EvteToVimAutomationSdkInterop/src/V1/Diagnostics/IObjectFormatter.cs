/*
 * Turns objects into text within a traversal depth limit, and can be extended with custom
 * formatters and member filters.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace EvteTo.VimAutomation.Sdk.Interop.V1.Diagnostics
{
    public interface IObjectFormatter
    {
        string Format(object obj, int maxDataObjectTraverseDepth);

        void AddFormatter(ICustomObjectFormatter customFormatter);

        void AddFilter(IMemberFilter filter);
    }

    public interface ICustomObjectFormatter
    {
        bool CanFormat(object obj);

        /// <summary>
        /// A custom formatter appends to a shared StringBuilder and receives the set of objects
        /// already visited and the depth left.
        /// </summary>
        void Format(object obj, StringBuilder result, HashSet<object> visitedObjects, int traverseDepthLeft);
    }

    public interface IMemberFilter
    {
        bool ShouldFilter(Type objecType, string memberName);
    }
}
