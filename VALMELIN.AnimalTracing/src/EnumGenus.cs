using System.CodeDom.Compiler;
using System.Runtime.Serialization;
namespace VALMELIN.AnimalTracing
{



	[GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
	[DataContract(Name="EnumGenus", Namespace="http://www.taldara.ch/enumerations")]
	public enum EnumGenus
	{
		[EnumMember]
		Unknow,
		[EnumMember]
		Cattle,
		[EnumMember]
		Pig,
		[EnumMember]
		Sheep,
		[EnumMember]
		Goat,
		[EnumMember]
		Camelid,
		[EnumMember]
		Game,
		[EnumMember]
		Equid,
		[EnumMember]
		Bee,
		[EnumMember]
		Fish,
		[EnumMember]
		Poultry,
		[EnumMember]
		Others
	}
}
