/*
 * Declares an empty, internal, sealed attribute, with warning CS0436 suppressed for name
 * conflicts.
 */
using System;

namespace Microsoft.CodeAnalysis
{
    #pragma warning disable CS0436 // Type conflicts with imported type
    internal sealed class EmbeddedAttribute : System.Attribute
    {
    }
    #pragma warning restore CS0436 // Type conflicts with imported type
}
