/*
 * Declares internal copies of the nullable-annotation attributes in
 * System.Runtime.CompilerServices. They are wrapped in CS0436 suppression, so clashes with an
 * imported type of the same name give no warning. NullableAttribute stores its flags as a byte
 * array, and NullableContextAttribute stores a single flag byte.
 */
using System;

namespace System.Runtime.CompilerServices
{
    #pragma warning disable CS0436 // Type conflicts with imported type
    [AttributeUsage(
        AttributeTargets.Class |
        AttributeTargets.Property |
        AttributeTargets.Field |
        AttributeTargets.Event |
        AttributeTargets.Parameter |
        AttributeTargets.ReturnValue |
        AttributeTargets.GenericParameter
        , AllowMultiple = false,
        Inherited = false
        )]
    internal sealed partial class NullableAttribute : Attribute
    {
        public NullableAttribute(byte P0)
        {
            // A single byte is wrapped in a one-element array, so NullableFlags has the same array
            // shape whichever constructor was used.
            NullableFlags = new byte[] { P0 };
        }

        public NullableAttribute(byte[] P0)
        {
            // The caller's array reference is stored as given, so later changes to that array show
            // through NullableFlags.
            NullableFlags = P0;
        }
    }
    #pragma warning restore CS0436 // Type conflicts with imported type
    #pragma warning disable CS0436 // Type conflicts with imported type
    [AttributeUsage(
        AttributeTargets.Class |
        AttributeTargets.Struct |
        AttributeTargets.Method |
        AttributeTargets.Interface |
        AttributeTargets.Delegate
        , AllowMultiple = false,
        Inherited = false
        )]
    internal sealed partial class NullableContextAttribute : Attribute
    {
        public NullableContextAttribute(byte P0)
        {
            Flag = P0;
        }
    }
    #pragma warning restore CS0436 // Type conflicts with imported type
}
