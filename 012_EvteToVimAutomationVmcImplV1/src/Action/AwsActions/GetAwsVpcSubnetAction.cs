/*
 * Checks three mandatory strings, then asks the contract for the compatible subnets in one account
 * and region. It flattens the returned VPC map into one interop object per subnet. Each object is
 * built from the subnet together with its parent VPC. Missing pieces are skipped rather than
 * failing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using EvteTo.VimAutomation.Vmc.Impl.V1.ErrorHandling;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;

using evteto.vmc.model;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Action.AwsActions
{
    public class GetAwsVpcSubnetAction
    {
        private readonly IGetAwsVpcSubnetActionContract _contract;

        public GetAwsVpcSubnetAction(IGetAwsVpcSubnetActionContract contract)
        {
            _contract = contract ?? throw new ArgumentNullException(nameof(contract));
        }

        public IEnumerable<AwsVpcSubnetInterop> GetAwsVpcSubnet(string organization, string awsAccountId, string region)
        {
            // Empty strings are rejected as well as null. These ArgumentExceptions are thrown
            // before the try, so they are not converted.
            if (string.IsNullOrEmpty(organization))
            {
                throw new ArgumentException("organization parameter is mandatory.");
            }
            if (string.IsNullOrEmpty(awsAccountId))
            {
                throw new ArgumentException("awsAccountId parameter is mandatory.");
            }
            if (string.IsNullOrEmpty(region))
            {
                throw new ArgumentException("region parameter is mandatory.");
            }

            try
            {
                // A null response or a null map makes the result null. A VPC entry with a null
                // value or null subnets contributes nothing, through the Enumerable.Empty
                // fallback. The SelectMany sequence is returned without being materialized. As a
                // result, the CreateAwsVpcSubnet calls run when the caller enumerates it, after
                // this try block has exited.
                return _contract.GetAwsVpcSubnet(organization, awsAccountId, region)
                           ?.GetVpcMap()
                           ?.SelectMany(vpcMapping => vpcMapping.Value?.GetSubnets()
                                                          ?.Select(subnet =>
                                                                  _contract.CreateAwsVpcSubnet(subnet, vpcMapping.Value))
                                                          ?? Enumerable.Empty<AwsVpcSubnetInterop>());
            }
            catch (Exception ex)
            {
                throw ex.ToCisException("Vmc_GetAwsVpcSubnetAction_GetAwsVpcSubnet");
            }
        }

        public interface IGetAwsVpcSubnetActionContract
        {
            /// <summary>
            /// GetAwsVpcSubnet is used to get AWS available VPC and subnet information. These settings are used when
            /// deploying an SDDC.
            /// </summary>
            /// <param name="org">Org Id</param>
            /// <param name="linkedAccountId">Linked account id</param>
            /// <param name="region">AWS deployment region</param>
            /// <returns>AwsCompatibleSubnets</returns>
            AwsCompatibleSubnets GetAwsVpcSubnet(string org, string linkedAccountId, string region);

            AwsVpcSubnetInterop CreateAwsVpcSubnet(SubnetInfo subnetView, VpcInfoSubnets vpcView);
        }
    }
}
