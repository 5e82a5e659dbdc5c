/*
 * Defines the cmdlet task descriptors for CNS volume operations. Each carries a fixed
 * CmdletTaskName that identifies the kind of task, and some also carry the volume name and type.
 * Every concrete class derives from the empty CnsTaskInfo marker and meets StorageCmdletTaskInfo
 * through its Name property.
 */
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Task.Cns
{
    /// <summary>
    /// Base of the task infos of CNS volume tasks.
    /// </summary>
    internal abstract class CnsTaskInfo { }

    internal class CnsVolumeTaskInfo : CnsTaskInfo, StorageCmdletTaskInfo
    {
      private readonly string _volumeName;
      private readonly CnsVolumeType _volumeType;
      /// <summary>
      /// Each object gets its own name instance when it is constructed, and it is never replaced.
      /// </summary>
      private readonly CmdletTaskName _name = new CmdletTaskName("CnsVolumeTask");

      public string VolumeName
      {
        get
        {
          return _volumeName;
        }
      }

      public CnsVolumeType VolumeType
      {
        get
        {
          return _volumeType;
        }
      }

      public CmdletTaskName Name
      {
        get
        {
          return _name;
        }
      }

      /// <summary>
      /// The volume name and type given here are returned unchanged by VolumeName and VolumeType.
      /// </summary>
      public CnsVolumeTaskInfo(string name, CnsVolumeType volumeType)
      {
        this._volumeName = name;
        this._volumeType = volumeType;
      }

      /// <summary>
      /// Constructor for compatibility
      /// </summary>
      /// <param name="name">Name of the volume</param>
      public CnsVolumeTaskInfo(string name)
      {
        // _volumeType is not assigned here, so VolumeType returns the enum's default value, the
        // member with value zero.
        this._volumeName = name;
      }
    }

    internal class SetCnsVolumeTaskInfo : CnsTaskInfo, StorageCmdletTaskInfo
    {
      private readonly string _volumeName;
      private readonly CmdletTaskName _name = new CmdletTaskName("SetCnsVolumeTask");

      public SetCnsVolumeTaskInfo(string name)
      {
        this._volumeName = name;
      }

      public CmdletTaskName Name
      {
        get { return this._name; }
      }
    }

    /// <summary>
    /// The removal and attachment descriptors hold no volume data; only their task names tell them
    /// apart.
    /// </summary>
    internal class RemoveCnsVolumeTaskInfo : CnsTaskInfo, StorageCmdletTaskInfo
    {
      private readonly CmdletTaskName _name = new CmdletTaskName("RemoveCnsVolumeTask");

      public CmdletTaskName Name
      {
        get { return this._name; }
      }
    }

    internal class AddCnsVolumeAttachmentTaskInfo : CnsTaskInfo, StorageCmdletTaskInfo
    {
      private readonly CmdletTaskName _name = new CmdletTaskName("AddCnsVolumeAttachmentTask");

      public CmdletTaskName Name
      {
        get { return this._name; }
      }
    }

    internal class RemoveCnsVolumeAttachmentTaskInfo : CnsTaskInfo, StorageCmdletTaskInfo
    {
      private readonly CmdletTaskName _name = new CmdletTaskName("RemoveCnsVolumeAttachmentTask");

      public CmdletTaskName Name
      {
        get { return this._name; }
      }
    }
}
