using System.CodeDom.Compiler;
using System.Runtime.Serialization;
namespace VALMELIN.AnimalTracing
{



	[GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
	[DataContract(Name="EnumEquidTypeOfUse", Namespace="http://www.taldara.ch/enumerations")]
	public enum EnumEquidTypeOfUse : byte
	{
		[EnumMember]
		Undefined,
		[EnumMember]
		Nutztier,
		[EnumMember]
		Heimtier
	}
}
