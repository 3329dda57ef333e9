/*
 * An immutable pair of program and agent IDs, set once by the constructor because both properties
 * are get-only.
 */
using Newtonsoft.Json;

namespace IxnoVan.Webservice.Requests
{
    public class ZoOrderCertificateMkRequest
    {
        /// <summary>
        /// Json.NET can still serialize the get-only values, and both are Required.Always.
        /// </summary>
        public ZoOrderCertificateMkRequest(int programId, int agentId)
        {
            ProgramId = programId;
            AgentId = agentId;
        } 
        [JsonProperty("programID", Required = Required.Always)]
        public int ProgramId { get; }

        [JsonProperty("agentID", Required = Required.Always)]
        public int AgentId { get; }
    }
}
