using System.CodeDom.Compiler;
using System.Runtime.Serialization;
namespace VALMELIN.AnimalTracing
{



	[GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
	[DataContract(Name="EnumEquidWithersClass", Namespace="http://www.taldara.ch/enumerations")]
	public enum EnumEquidWithersClass : byte
	{
		[EnumMember]
		LessOrEqualThan148cm,
		[EnumMember]
		GreaterThan148cm
	}
}
