/*
 * Stores a CIS object's uid and name, set by the constructor and changeable only by subclasses
 * through protected setters, and meets the versioned-object contract by treating the instance
 * itself as any version its runtime type can be cast to.
 */
using System;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.VersionedObjectInterop;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Util.V1;
using VersionedObject = EvteTo.VimAutomation.Sdk.Types.V1.VersionedObject;

namespace EvteTo.VimAutomation.Cis.Core.Impl.V1
{
    /// <summary>
    /// Cis object implementation class for internal managed objects
    /// </summary>
    internal class CisObjectImpl : CisObjectInterop, VersionedObjectInterop
    {
        private string _name;
        private string _uid;

        public CisObjectImpl(string uid, string name)
        {
            _uid = uid;
            _name = name;
        }

        public virtual string Name
        {
            get
            {
                return _name;
            }
            protected set
            {
                _name = value;
            }
        }

        public virtual string Uid
        {
            get
            {
                return _uid;
            }
            protected set
            {
                _uid = value;

            }
        }

        #region VersionedObject implementation

        /// <summary>
        /// Returns this same instance, not a copy; the cast through object lets an unconstrained T
        /// compile, and it throws InvalidCastException unless IsConvertableTo(typeof(T)) would
        /// return true.
        /// </summary>
        T VersionedObjectInterop.ConvertToVersion<T>()
        {
            return (T)(object)this;
        }

        /// <summary>
        /// True when the runtime type of this instance is toType or derives from or implements it,
        /// so typeof(CisObjectInterop) always yields true.
        /// </summary>
        bool VersionedObjectInterop.IsConvertableTo(Type toType)
        {
            return toType.IsInstanceOfType(this);
        }

        #endregion
    }
}
