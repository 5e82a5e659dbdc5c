using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace evteto.mirage.mit.query
{
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(Name = "FilterField", Namespace = "evteto.mirage.mit.query")]
  public enum FilterField {
  	[EnumMember] NULL = 0,
  	[EnumMember] VOLUME_ID = 1,
  	[EnumMember] VOLUME_NAME = 2,
  	[EnumMember] VOLUME_PATH = 3,
  	[EnumMember] DEVICE_ID = 4,
  	[EnumMember] DEVICE_NAME = 5,
  	[EnumMember] DEVICE_USER_NAME = 6,
  	[EnumMember] DEVICE_MODEL_NAME = 7,
  	[EnumMember] DEVICE_VENDOR_NAME = 8,
  	[EnumMember] DEVICE_OS_VERSION = 9,
  	[EnumMember] DEVICE_CONNECTION_STATE = 10,
  	[EnumMember] CVD_ID = 11,
  	[EnumMember] CVD_DEVICE_ID = 12,
  	[EnumMember] CVD_POLICY_ID = 13,
  	[EnumMember] CVD_NAME = 14,
  	[EnumMember] CVD_USER_NAME = 15,
  	[EnumMember] CVD_POLICY_NAME = 16,
  	[EnumMember] CVD_DEVICE_CONNECTION_STATE = 17,
  	[EnumMember] CVD_DEVICE_CLIENT_STATUS = 18,
  	[EnumMember] CVD_PROGRESS = 19,
  	[EnumMember] CVD_MACHINE_VERSION = 20,
  	[EnumMember] POLICY_ID = 21,
  	[EnumMember] POLICY_NAME = 22,
  	[EnumMember] BASE_IMAGE_LAYER_ID = 23,
  	[EnumMember] BASE_IMAGE_LAYER_TYPE = 24,
  	[EnumMember] BASE_IMAGE_LAYER_NAME = 25,
  	[EnumMember] POLICY_IMAGEID = 2101,
  	[EnumMember] BASE_IMAGE_LAYER_IMAGEID = 3101,
  	[EnumMember] CVD_POLICY_IMAGEID = 4101,
  	[EnumMember] CVD_CLIENT_STATE = 4102,
  	[EnumMember] CVD_DEVICE_OS = 4103,
  	[EnumMember] COLLECTION_ID = 5101,
  	[EnumMember] COLLECTION_NAME = 5102,
  	[EnumMember] COLLECTION_DESCRIPTION = 5103,
  	[EnumMember] DEVICE_OS = 6101,
  	[EnumMember] DOWNLOAD_ONLY_MIGRATION_STATUS = 7101,
  	[EnumMember] ASSIGNMENT_CVD_ID = 8101,
  	[EnumMember] ASSIGNMENT_CVD_NAME = 8102,
  	[EnumMember] ASSIGNMENT_LAYER_NAME = 8103,
  	[EnumMember] ASSIGNMENT_USERNAME = 8104,
  	[EnumMember] ASSIGNMENT_STATUS = 8105,
  	[EnumMember] ASSIGNMENT_TYPE = 8106,
  	[EnumMember] ASSIGNMENT_TASK_NAME = 8107,
  	[EnumMember] ASSIGNMENT_ID = 8108
  }
  
}
