/*
 * Server API levels as single-bit flags, so several can be combined into one value and tested
 * bitwise.
 */
using System;
namespace EvteTo.VimAutomation.ViCore.Interop.V1
{
    [Flags]
    public enum ApiVersion
    {
        Api20 = 1,

        Api25 = 2,

        Api40 = 4,

        Api41 = 8,

        Api50 = 16,

        Api55 = 32,

        Api60 = 64,

        Api65 = 128,

        Api67 = 256,

        Api70 = 512,

        Api701 = 1024,

        Api80 = 2048,

        /// <summary>
        /// ~0 sets every bit, so All includes each level above.
        /// </summary>
        All = ~0
    }
}
