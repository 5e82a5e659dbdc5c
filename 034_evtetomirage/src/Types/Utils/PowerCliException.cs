/*
 * Exception types sharing the abstract PowerCliException base, which only passes a message to
 * Exception. Each of the seven concrete subclasses adds nothing but its name, so callers tell
 * failures apart by type. One catch of PowerCliException handles all of them but none of the
 * parser exceptions.
 */
using System;

namespace EvteTo.Mirage.Types.Utils
{
    [Serializable]
    public abstract class PowerCliException : Exception
    {
        /// <summary>
        /// Protected, so this base can only be raised through one of its subclasses.
        /// </summary>
        protected PowerCliException(string msg) : base(msg)
        {
        }
    }

    [Serializable]
    public class NullQueryResultException : PowerCliException
    {
        public NullQueryResultException(string msg)
            : base(msg)
        {
        }
    }
    [Serializable]
    public class NullMigrationResultException : PowerCliException
    {
        public NullMigrationResultException(string msg)
            : base(msg)
        {
        }
    }

    [Serializable]
    public class NullAssignmentResultException : PowerCliException
    {
        public NullAssignmentResultException(string msg)
            : base(msg)
        {
        }
    }

    /// <summary>
    /// This class and the next two lack the Exception suffix but derive the same way.
    /// </summary>
    [Serializable]
    public class InvalidCvdToMigrate : PowerCliException
    {
        public InvalidCvdToMigrate(string msg)
            : base(msg)
        {
        }
    }

    [Serializable]
    public class InvalidParameterForMigration : PowerCliException
    {
        public InvalidParameterForMigration(string msg)
            : base(msg)
        {
        }
    }

    [Serializable]
    public class InvalidParameterForProvision : PowerCliException
    {
        public InvalidParameterForProvision(string msg)
            : base(msg)
        {
        }
    }

    [Serializable]
    public class BatchOperationFailedException : PowerCliException
    {
        public BatchOperationFailedException(string msg)
            : base(msg)
        {
        }
    }
}
