using System.CodeDom.Compiler;
using System.Runtime.Serialization;
namespace VALMELIN.AnimalTracing
{



	[GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
	[DataContract(Name="EnumEquidColor", Namespace="http://www.taldara.ch/enumerations")]
	public enum EnumEquidColor : byte
	{
		[EnumMember]
		Unclassified,
		[EnumMember]
		Rappe,
		[EnumMember]
		Braun,
		[EnumMember]
		Fuchs,
		[EnumMember]
		Schimmel,
		[EnumMember]
		Schecke,
		[EnumMember]
		Grau,
		[EnumMember]
		OtherColor
	}
}
