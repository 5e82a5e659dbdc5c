using System;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;

namespace EvteTo.VimAutomation.Storage.Types.V1.StringWrapper
{
    /// <summary>
    /// <see cref="SpbmEntityConfiguration"/> named by a string given for a parameter; every member throws NotImplementedException.
    /// </summary>
    public class StringWrapperSpbmEntityConfiguration : StringWrapperImpl, SpbmEntityConfiguration
    {
        public StringWrapperSpbmEntityConfiguration(string str) : base(str) { }

        public string Uid => throw new NotImplementedException();

        public string Id => throw new NotImplementedException();

        public string Name => throw new NotImplementedException();

        public VIObject Entity => throw new NotImplementedException();
    }
}
