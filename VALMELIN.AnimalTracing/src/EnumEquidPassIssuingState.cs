using System.CodeDom.Compiler;
using System.Runtime.Serialization;
namespace VALMELIN.AnimalTracing
{



	[GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
	[DataContract(Name="EnumEquidPassIssuingState", Namespace="http://www.taldara.ch/enumerations")]
	public enum EnumEquidPassIssuingState : byte
	{
		[EnumMember]
		NotStarted,
		[EnumMember]
		Ordered,
		[EnumMember]
		OrderedAndIssued,
		[EnumMember]
		JustIssued
	}
}
