/*
 * Holds an immutable message with its id, default text and localized text. It is built either from
 * three strings or by reading them from a vAPI LocalizableMessage.
 */
namespace EvteTo.VimAutomation.Storage.Impl.V1.Encryption
{
    using ViCore.Types.V1.Security;

    internal class LocalizableMessageImpl : LocalizableMessage
    {
        private readonly string _msgId;
        private readonly string _defaultMsg;
        private readonly string _localMsg;

        internal LocalizableMessageImpl(string msgId, string defaultMsg, string localMsg)
        {
            _msgId = msgId;
            _defaultMsg = defaultMsg;
            _localMsg = localMsg;
        }

        /// <summary>
        /// The vAPI message must be non-null because its three getters are called directly, each
        /// one once.
        /// </summary>
        internal LocalizableMessageImpl(evteto.vapi.std.LocalizableMessage localizedMessage)
        {
            _msgId = localizedMessage.GetId();
            _defaultMsg = localizedMessage.GetDefaultMessage();
            _localMsg = localizedMessage.GetLocalized();
        }

        public string MessageId
        {
            get
            {
                return _msgId;
            }
        }

        public string DefaultMessage
        {
            get
            {
                return _defaultMsg;
            }
        }

        public string LocalizedMessage
        {
            get
            {
                return _localMsg;
            }
        }
    }
}
