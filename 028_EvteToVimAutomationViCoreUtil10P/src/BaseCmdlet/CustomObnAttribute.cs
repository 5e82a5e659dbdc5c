using System;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;

namespace EvteTo.VimAutomation.ViCore.Util10Ps.BaseCmdlet
{
    /// <summary>
    /// Represents an attribute that is used to transform object names to their respective objects
    /// for the core system cmdlets.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class CustomObnAttribute : ArgumentTransformationAttribute
    {
        #region Fields

        /// <summary>
        /// Underlying transformation object that this attribute uses.
        /// </summary>
        readonly ObnArgumentTransformationAttribute _obnTransform;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the CustomObnAttribute class.
        /// </summary>
        /// <param name="targetType">
        /// The types of objects that this transformation attribute attempts to resolve names to.
        /// </param>
        public CustomObnAttribute(params Type[] targetType)
        {
            // All transformation work is delegated to the SDK attribute, which is given the same
            // target types.
            _obnTransform = new ObnArgumentTransformationAttribute(targetType);
        }

        #endregion

        #region ArgumentTransformationAttribute members

        /// <summary>
        /// Overridden method, responsible for transformation of the argument.
        /// </summary>
        public override Object Transform(EngineIntrinsics engineIntrinsics, Object inputData)
        {
            // Name-to-object resolution follows the SDK attribute's rules exactly. Nothing is
            // added here.
            return _obnTransform.Transform(engineIntrinsics, inputData);
        }

        #endregion
    }
}
