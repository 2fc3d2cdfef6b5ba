/*
 * Holds a request to start a download of an upload, and the reply carrying a DownloadID. GetObject
 * checks UploadID and the agent type first, then picks host handling by type. The two browser
 * types have HostID and HostName replaced with empty strings, while any other type must supply a
 * checked HostID and a host name that passes CheckHostName. The result type extends JsonAccessInfo
 * with the download ID, key file string and pipeline flag, and is parsed without checks.
 */
using lorrevia.com.Bridge.Json;
using System;
using System.Runtime.Serialization;

namespace lorrevia.com.DTS.Json
{

    [DataContract]
    public class JsonDownload_Start : JsonBase
    {
        public static JsonDownload_Start GetObject(String inJsonString)
        {
            JsonDownload_Start aJsonDownload_Start = Deserialize<JsonDownload_Start>(inJsonString);
            aJsonDownload_Start.UploadID = JsonCommon.CheckGUID("UploadID", aJsonDownload_Start.UploadID);
            // The agent type is checked before the branch below because that branch depends on it.
            aJsonDownload_Start.DownloadAgentType = JsonCommon.CheckDownloadAgentType(aJsonDownload_Start.DownloadAgentType);
            if (aJsonDownload_Start.DownloadAgentType == DownloadAgentTypeCode.Browser)
            {
                // Host details sent with a browser request are discarded rather than checked; for
                // example, a Browser request carrying HostID "x" comes back with HostID "".
                aJsonDownload_Start.HostID = string.Empty;
                aJsonDownload_Start.HostName = string.Empty;
            }
            else if (aJsonDownload_Start.DownloadAgentType == DownloadAgentTypeCode.AnonymousBrowser)
            {
                aJsonDownload_Start.HostID = string.Empty;
                aJsonDownload_Start.HostName = string.Empty;
            }
            else
            {
                // For every non-browser type the host must identify itself: HostID takes the
                // check's return value, while HostName stays as sent.
                aJsonDownload_Start.HostID = JsonCommon.CheckGUID("HostID", aJsonDownload_Start.HostID);
                JsonCommon.CheckHostName(aJsonDownload_Start.HostName);
            }
            return aJsonDownload_Start;
        }

        public static String GetJsonString(JsonDownload_Start inJsonDownloadStart)
        {
            return Serialize(inJsonDownloadStart);
        }

        public JsonDownload_Start() { }

        public override string GetJsonString()
        {
            return GetJsonString(this);
        }

        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public String UploadID { get; set; }

        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public DownloadAgentTypeCode DownloadAgentType { get; set; }

        /// <summary>
        /// Optional in the contract because browser requests need no host; GetObject checks it only
        /// for the other types.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public String HostID { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public String HostName { get; set; }
    }

    [DataContract]
    public class JsonDownload_Start_Result : JsonAccessInfo
    {
        public static JsonDownload_Start_Result GetObject(String inJsonString)
        {
            return Deserialize<JsonDownload_Start_Result>(inJsonString);
        }

        public static String GetJsonString(JsonDownload_Start_Result inJsonDownload_Start_Result)
        {
            return Serialize(inJsonDownload_Start_Result);
        }

        public JsonDownload_Start_Result() { }

        public override string GetJsonString()
        {
            return GetJsonString(this);
        }
        
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public String DownloadID { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public String KeyFileString { get; set; }

        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public Boolean AllowPipelineDownload { get; set; }
    }

}
