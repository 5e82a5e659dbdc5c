/*
 * Implements VasaProvider over only the string passed to StringWrapperImpl. Construction works,
 * and any read of a provider member raises at that read.
 */
using System;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;

namespace EvteTo.VimAutomation.Storage.Types.V1.StringWrapper
{
    /// <summary>
    /// <see cref="VasaProvider"/> named by a string given for a parameter; every member throws NotImplementedException.
    /// </summary>
    public class StringWrapperVasaProvider : StringWrapperImpl, VasaProvider
    {
        public StringWrapperVasaProvider(string str) : base(str) { }

        public string Uid => throw new NotImplementedException();

        public string Id => throw new NotImplementedException();

        public string Name => throw new NotImplementedException();

        public string Description => throw new NotImplementedException();

        /// <summary>
        /// LastSyncTime is nullable but still throws; it never reports null.
        /// </summary>
        public DateTime? LastSyncTime => throw new NotImplementedException();

        public string Namespace => throw new NotImplementedException();

        public string ProviderId => throw new NotImplementedException();

        public string Status => throw new NotImplementedException();

        /// <summary>
        /// SupportedProviderProfile throws instead of returning an empty array.
        /// </summary>
        public VasaProviderProfileType[] SupportedProviderProfile => throw new NotImplementedException();

        /// <summary>
        /// Url throws, so no connection address can be taken from this object.
        /// </summary>
        public string Url => throw new NotImplementedException();

        public string VasaVersion => throw new NotImplementedException();

        public string Version => throw new NotImplementedException();

        /// <summary>
        /// ProviderType throws rather than yielding the enum's default member.
        /// </summary>
        public VasaProviderType ProviderType => throw new NotImplementedException();
    }
}
