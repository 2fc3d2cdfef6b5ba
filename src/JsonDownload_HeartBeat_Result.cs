/*
 * Wraps a single DownloadStatusCode as a contract, parsed and built with no checks.
 */
using lorrevia.com.Bridge.Json;
using System;
using System.Runtime.Serialization;

namespace lorrevia.com.DTS.Json
{

    [DataContract]
    public class JsonDownload_HeartBeat_Result : JsonBase
    {
        public static JsonDownload_HeartBeat_Result GetObject(String inJsonString)
        {
            return Deserialize<JsonDownload_HeartBeat_Result>(inJsonString);
        }

        public static String GetJsonString(JsonDownload_HeartBeat_Result inJsonDownload_HeartBeat_Result)
        {
            return Serialize(inJsonDownload_HeartBeat_Result);
        }

        public JsonDownload_HeartBeat_Result() { }

        public override string GetJsonString()
        {
            return GetJsonString(this);
        }

        /// <summary>
        /// Emitted even at the enum's default value, so the status is always present in the output;
        /// because it is required, input that omits it does not meet the contract.
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public DownloadStatusCode DownloadStatus { get; set; }
    }

}
