using System.CodeDom.Compiler;
using System.Runtime.Serialization;
namespace VALMELIN.AnimalTracing
{



	[GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
	[DataContract(Name="EnumDocumentState", Namespace="http://schemas.datacontract.org/2004/07/Server.Domain.DataObjects.Enum")]
	public enum EnumDocumentState : byte
	{
		[EnumMember]
		Undefined,
		[EnumMember]
		Approved,
		[EnumMember]
		Loaded,
		[EnumMember]
		Unloaded,
		[EnumMember]
		Closed
	}
}
