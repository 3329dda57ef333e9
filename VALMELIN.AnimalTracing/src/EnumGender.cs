using System.CodeDom.Compiler;
using System.Runtime.Serialization;
namespace VALMELIN.AnimalTracing
{



	[GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
	[DataContract(Name="EnumGender", Namespace="http://www.taldara.ch/enumerations")]
	public enum EnumGender
	{
		[EnumMember]
		Female,
		[EnumMember]
		Male
	}
}
