/*
 * Data contracts mirroring the SOAP 1.2 fault body, so GetResponseAsync can read a fault reply
 * into a code with optional subcode and a reason text before throwing ServerFaultException.
 */
using System.Runtime.Serialization;

namespace VALMELIN.AnimalTracing
{
	[DataContract(Name = "Fault", Namespace = "http://www.w3.org/2003/05/soap-envelope")]
	public class Fault
	{
		[DataMember]
		public Code Code { get; set; }
		[DataMember]
		public Reason Reason { get; set; }
	}

	[DataContract(Name = "Code", Namespace = "http://www.w3.org/2003/05/soap-envelope")]
	public class Code
	{
		[DataMember]
		public Subcode Subcode { get; set; }
		[DataMember]
		public string Value { get; set; }
	}

	[DataContract(Name = "Subcode", Namespace = "http://www.w3.org/2003/05/soap-envelope")]
	public class Subcode
	{
		[DataMember]
		public string Value { get; set; }
	}

	[DataContract(Name = "Reason", Namespace = "http://www.w3.org/2003/05/soap-envelope")]
	public class Reason
	{
		[DataMember]
		public string Text { get; set; }
	}
}
