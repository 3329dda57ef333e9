using System.CodeDom.Compiler;
using System.Runtime.Serialization;
namespace VALMELIN.AnimalTracing
{



	[GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
	[DataContract(Name="EnumEquidPassType", Namespace="http://www.taldara.ch/enumerations")]
	public enum EnumEquidPassType : byte
	{
		[EnumMember]
		Unknown,
		[EnumMember]
		FirstPass,
		[EnumMember]
		Substitute,
		[EnumMember]
		Duplicate
	}
}
