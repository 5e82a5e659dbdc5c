/*
 * Implements SpbmCapability over nothing but the string handed to StringWrapperImpl's constructor.
 * It type-checks wherever an SpbmCapability is expected, yet it fails on the first use of any
 * capability member. Every getter is expression-bodied, so the exception is raised at the read,
 * not at construction.
 */
using System;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;

namespace EvteTo.VimAutomation.Storage.Types.V1.StringWrapper
{
    /// <summary>
    /// <see cref="SpbmCapability"/> named by a string given for a parameter; every member throws NotImplementedException.
    /// </summary>
    public class StringWrapperSpbmCapability : StringWrapperImpl, SpbmCapability
    {
        /// <summary>
        /// The string goes to the base as is; this class adds no checks for null or empty input.
        /// </summary>
        public StringWrapperSpbmCapability(string str) : base(str) { }

        public string Uid => throw new NotImplementedException();

        public string Id => throw new NotImplementedException();

        public string Name => throw new NotImplementedException();

        public string Namespace => throw new NotImplementedException();

        public string Category => throw new NotImplementedException();

        public string Description => throw new NotImplementedException();

        public string FriendlyName => throw new NotImplementedException();

        public SpbmLineOfServiceType SpbmLineOfServiceType => throw new NotImplementedException();

        public string[] CompatibleNamespace => throw new NotImplementedException();

        public Type ValueCollectionType => throw new NotImplementedException();

        public Type ValueType => throw new NotImplementedException();

        /// <summary>
        /// Even value-type members such as Mandatory throw instead of returning false.
        /// </summary>
        public bool Mandatory => throw new NotImplementedException();

        public object AllowedValue => throw new NotImplementedException();

        public object DefaultValue => throw new NotImplementedException();

        public bool? Hint => throw new NotImplementedException();

        public bool? AllowMultipleConstraints => throw new NotImplementedException();

        public string KeyId => throw new NotImplementedException();
    }
}
