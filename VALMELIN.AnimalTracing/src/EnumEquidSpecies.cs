using System.CodeDom.Compiler;
using System.Runtime.Serialization;
namespace VALMELIN.AnimalTracing
{



	[GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
	[DataContract(Name="EnumEquidSpecies", Namespace="http://www.taldara.ch/enumerations")]
	public enum EnumEquidSpecies : byte
	{
		[EnumMember]
		Undefined,
		[EnumMember]
		Pferd,
		[EnumMember]
		Esel,
		[EnumMember]
		Maultier,
		[EnumMember]
		Maulesel
	}
}
