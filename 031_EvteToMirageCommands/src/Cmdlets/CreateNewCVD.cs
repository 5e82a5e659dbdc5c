/*
 * Creates CVDs for pending devices from a policy and an optional volume, or provisions those
 * devices with a base layer and optional app layers. Provisioning applies when Domain or WorkGroup
 * is given, which are bound only in the two provisioning parameter sets. Provisioning parameters
 * are validated first. Each device then gets a target carrying its join settings and an optional
 * generated machine name. The targets go to either the download-only or the full provisioning
 * call, and each returned CVD is written to the pipeline.
 */
using EvteTo.Mirage.Interop;
using EvteTo.Mirage.Types;
using EvteTo.Mirage.Types.Utils;
using System.Management.Automation;
using System.Linq;
using evteto.mirage.mit.types;
using System.Collections.Generic;

namespace EvteTo.Mirage.Commands.Cmdlets
{
   [OutputType(typeof(CvdInfo))]
   [Cmdlet(VerbsCommon.New, CmdletNouns.MirageCvd, DefaultParameterSetName = DefaultParameterSet)]
   public class CreateNewCvd : MirageBaseCmdlet
   {
      /// <summary>
      /// The three parameter sets split plain creation from provisioning that joins a domain or a
      /// workgroup. Provisioning-only parameters belong to the last two sets only.
      /// </summary>
      private const string DefaultParameterSet = "DefaultParameterSet";
      private const string ProvisonAndJoinDomainParameterSet = "ProvisionAndJoinDomainParameterSet";
      private const string ProvisonAndJoinWorkGroupParameterSet = "ProvisionAndJoinWorkGroupParameterSet";

      [Parameter(Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = DefaultParameterSet)]
      [Parameter(Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = ProvisonAndJoinWorkGroupParameterSet)]
      [Parameter(Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = ProvisonAndJoinDomainParameterSet)]
      [ValidateNotNull]
      public DeviceInfo[] Device { get; set; }

      [Parameter(Mandatory = true)]
      [ValidateNotNull]
      public PolicyInfo Policy { get; set; }

      [Parameter]
      public VolumeInfo Volume { get; set; }

      [Parameter(ParameterSetName = ProvisonAndJoinDomainParameterSet)]
      [Parameter(ParameterSetName = ProvisonAndJoinWorkGroupParameterSet)]
      public SwitchParameter Force;

      [Parameter(ParameterSetName = ProvisonAndJoinDomainParameterSet)]
      [Parameter(ParameterSetName = ProvisonAndJoinWorkGroupParameterSet)]
      public SwitchParameter Provision;

      [Parameter(ParameterSetName = ProvisonAndJoinDomainParameterSet, Mandatory = true)]
      public string Domain { get; set; }

      [Parameter(ParameterSetName = ProvisonAndJoinDomainParameterSet)]
      public string OrganizationUnit { get; set; }

      [Parameter(ParameterSetName = ProvisonAndJoinDomainParameterSet, Mandatory = true)]
      public string User { get; set; }

      [Parameter(ParameterSetName = ProvisonAndJoinDomainParameterSet, Mandatory = true)]
      public string Password { get; set; }

      [Parameter(ParameterSetName = ProvisonAndJoinWorkGroupParameterSet, Mandatory = true)]
      [Parameter(ParameterSetName = ProvisonAndJoinDomainParameterSet, Mandatory = true)]
      [ValidateNotNull]
      public BaseLayerInfo BaseLayer { get; set; }

      [Parameter(ParameterSetName = ProvisonAndJoinDomainParameterSet)]
      [Parameter(ParameterSetName = ProvisonAndJoinWorkGroupParameterSet)]
      public AppLayerInfo[] AppLayer { get; set; }

      [Parameter(ParameterSetName = ProvisonAndJoinWorkGroupParameterSet, Mandatory = true)]
      public string WorkGroup { get; set; }

      [Parameter(ParameterSetName = ProvisonAndJoinDomainParameterSet)]
      [Parameter(ParameterSetName = ProvisonAndJoinWorkGroupParameterSet)]
      public string MachineNamePrefix { get; set; }
       
      [Parameter(ParameterSetName = ProvisonAndJoinDomainParameterSet)]
      [Parameter(ParameterSetName = ProvisonAndJoinWorkGroupParameterSet)]
      public uint MachineNameStartIndex { get; set; }

      [Parameter(ParameterSetName = ProvisonAndJoinWorkGroupParameterSet)]
      [Parameter(ParameterSetName = ProvisonAndJoinDomainParameterSet)]
      public SwitchParameter DownloadOnly;

      protected override void DoWorkImpl(MirageServer server)
      {
         // Device and policy ids are parsed up front because both the creation path and the
         // provisioning path use them.
         Id[] deviceIds = Device.Select(d => IdParser.GetId(d.Id, ConstantStrings.Device)).ToArray();
         ImageId policyImageId = IdParser.GetImageId(Policy.ImageId, ConstantStrings.Policy);
         // Volume is optional, and a null volume id is passed through to the service as is.
         Id volumeId = (Volume == null) ? null : IdParser.GetId(Volume.Id, ConstantStrings.Volume);

         // Each provisioning set makes either Domain or WorkGroup mandatory, so both being null
         // means plain creation, and the method returns here.
         if (Domain == null && WorkGroup == null)
         {
            IEnumerable<CvdInfo> cvds = MirageComponentServiceFactory.MirageComponentService.CreateNewCvd(server, deviceIds, policyImageId, volumeId);
            this.WriteObject(cvds, true);
            return;
         }

         // Throws before any ids are parsed or targets are built, so an invalid provisioning
         // request sends nothing to the server.
         this.CheckProvisonParameters();
         ImageId baseImageId = IdParser.GetImageId(this.BaseLayer.ImageId, Constants.Base);
         // AppLayer is optional, and a null list is passed on as null rather than as an empty
         // array.
         ImageId[] appImagIds = (this.AppLayer == null) ? null : this.AppLayer.Select(layer => IdParser.GetImageId(layer.ImageId, Constants.App)).ToArray();
         // The set name decides the join type. In the workgroup set, OU, User and Password stay
         // null in every target.
         bool joinDomain = this.ParameterSetName == ProvisonAndJoinDomainParameterSet;
         // GenerateMachineName is called once per device, in input order. With prefix "PC" and
         // start index 5, three devices get PC5, PC6 and PC7.
         ProvisionTarget[] provisonTargets = Device.
                                             Select(d => new ProvisionTarget
                                                         {
                                                            PendingDeviceId = IdParser.GetId(d.Id, ConstantStrings.Device),
                                                            IdentityInfo = new MachineIdentityInfo()
                                                                           {
                                                                              DomainMember = joinDomain,
                                                                              DomainOrWorkgroupName = joinDomain ? this.Domain : this.WorkGroup,
                                                                              OU = this.OrganizationUnit,
                                                                              User = this.User,
                                                                              Password = this.Password,
                                                                              MachineName = this.GenerateMachineName()
                                                                           }
                                                         }).ToArray();

         // Both calls receive the same targets, layers and Force flag; DownloadOnly only chooses
         // which service method runs.
         if (DownloadOnly)
         {
            IEnumerable<CvdInfo> cvds = MirageComponentServiceFactory.MirageComponentService.ProvisionDeviceDownloadOnly(server, provisonTargets, policyImageId, volumeId, baseImageId, appImagIds, Force);
            this.WriteObject(cvds, true);
         }
         else
         {
            IEnumerable<CvdInfo> cvds = MirageComponentServiceFactory.MirageComponentService.ProvisionDevice(server, provisonTargets, policyImageId, volumeId, baseImageId, appImagIds, Force);
            this.WriteObject(cvds, true);
         }
      }

      private string GenerateMachineName()
      {
         // Without a prefix no name is generated, and the start index is not advanced.
         if (string.IsNullOrEmpty(this.MachineNamePrefix))
         {
            return null;
         }

         // The post-increment writes back to MachineNameStartIndex, so each call uses the current
         // value and then moves it on by one. When the parameter is not bound, numbering starts at
         // 0.
         return string.Format("{0}{1}", this.MachineNamePrefix, this.MachineNameStartIndex++);
      }

      /// <summary>
      /// Throws InvalidParameterForProvision at the first failed rule. The rules are checked in
      /// this order: the Provision switch, exactly one of Domain or WorkGroup, User and Password
      /// for a domain join, a base layer image id, then a valid image id on every app layer.
      /// </summary>
      private void CheckProvisonParameters()
      {
         // Supplying Domain or WorkGroup alone is not enough; provisioning must be requested
         // explicitly.
         if (!Provision)
         {
            throw new InvalidParameterForProvision(Strings.NeedToProvideParameterProvision);
         }

         // The XOR is true only when exactly one of the two is empty. Both empty or both filled
         // falls to the DomainOrGroup error.
         if (string.IsNullOrEmpty(Domain) ^ string.IsNullOrEmpty(WorkGroup)) // one and only one of domain and workgrop is supplied.
         {
            if (!string.IsNullOrEmpty(Domain) && (string.IsNullOrEmpty(User) || string.IsNullOrEmpty(Password)))
            {
               throw new InvalidParameterForProvision(Strings.JoinDomainRequirement);
            }
         }
         else
         {
            throw new InvalidParameterForProvision(Strings.DomainOrGroup);
         }

         // BaseLayer itself is guarded by ValidateNotNull, so only its image id needs checking
         // here.
         if (string.IsNullOrEmpty(this.BaseLayer.ImageId))
         {
            throw new InvalidParameterForProvision(Strings.NullBaseLayer);
         }

         // A single null entry, or an entry with an empty image id, rejects the whole AppLayer
         // list.
         if ((this.AppLayer != null) && this.AppLayer.Any(appLayer => (appLayer == null) || (string.IsNullOrEmpty(appLayer.ImageId))))
         {
            throw new InvalidParameterForProvision(Strings.NullApplayer);
         }
      }
   }
}
