/*
 * Holds a restart request from a host and the reply to it. The request's GetObject writes back the
 * checked HostID and checks HostName without reassigning it. The result type adds a key file
 * string and a pipeline flag to the members it inherits from JsonAccessInfo, and it is parsed
 * without checks.
 */
using lorrevia.com.Bridge.Json;
using System;
using System.Runtime.Serialization;

namespace lorrevia.com.DTS.Json
{

    [DataContract]
    public class JsonDownload_Restart : JsonBase
    {
        public static JsonDownload_Restart GetObject(String inJsonString)
        {
            JsonDownload_Restart aJsonDownload_Restart = Deserialize<JsonDownload_Restart>(inJsonString);
            aJsonDownload_Restart.HostID = JsonCommon.CheckGUID("HostID", aJsonDownload_Restart.HostID);
            // HostName is checked but left as sent, since the check's return value is not
            // assigned.
            JsonCommon.CheckHostName(aJsonDownload_Restart.HostName);
            return aJsonDownload_Restart;
        }

        public static String GetJsonString(JsonDownload_Restart inJsonDownload_Restart)
        {
            return Serialize(inJsonDownload_Restart);
        }

        public JsonDownload_Restart() { }

        public override string GetJsonString()
        {
            return GetJsonString(this);
        }

        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public String HostID { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public String HostName { get; set; }
    }

    /// <summary>
    /// Inherits from JsonAccessInfo rather than JsonBase, so its JSON also carries whatever members
    /// that base defines, alongside the two declared below.
    /// </summary>
    [DataContract]
    public class JsonDownload_Restart_Result : JsonAccessInfo
    {
        public static JsonDownload_Restart_Result GetObject(String inJsonString)
        {
            return Deserialize<JsonDownload_Restart_Result>(inJsonString);
        }

        public static String GetJsonString(JsonDownload_Restart_Result inJsonDownload_Restart_Result)
        {
            return Serialize(inJsonDownload_Restart_Result);
        }

        public JsonDownload_Restart_Result() { }

        public override string GetJsonString()
        {
            return GetJsonString(this);
        }

        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public String KeyFileString { get; set; }

        /// <summary>
        /// The flag is written even when false, so a reply always states whether pipeline download
        /// is allowed.
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public Boolean AllowPipelineDownload { get; set; }
    }

}
