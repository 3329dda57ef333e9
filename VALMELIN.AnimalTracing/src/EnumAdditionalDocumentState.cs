using System.CodeDom.Compiler;
using System.Runtime.Serialization;
namespace VALMELIN.AnimalTracing
{



	[GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
	[DataContract(Name="EnumAdditionalDocumentState", Namespace="http://schemas.datacontract.org/2004/07/Server.Domain.DataObjects.Enum")]
	public enum EnumAdditionalDocumentState : byte
	{
		[EnumMember]
		Unknown,
		[EnumMember]
		DestinationReached,
		[EnumMember]
		AnimalDataChanged,
		[EnumMember]
		ClosedBySystem,
		[EnumMember]
		TransferredToPaper
	}
}
