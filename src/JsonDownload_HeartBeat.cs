/*
 * Carries a heartbeat from a download host, made of its host ID and an optional progress value.
 * GetObject deserializes the text and runs the progress check, but HostID gets no check here.
 */
using lorrevia.com.Bridge.Json;
using System;
using System.Runtime.Serialization;

namespace lorrevia.com.DTS.Json
{

    [DataContract]
    public class JsonDownload_HeartBeat : JsonBase
    {
        public static JsonDownload_HeartBeat GetObject(String inJsonString)
        {
            JsonDownload_HeartBeat aJsonDownload_HeartBeat = Deserialize<JsonDownload_HeartBeat>(inJsonString);
            // The check's result is not stored back, so Progress keeps the deserialized value,
            // which is null when the sender left the field out.
            JsonCommon.CheckProgress(aJsonDownload_HeartBeat.Progress);
            return aJsonDownload_HeartBeat;
        }

        public static String GetJsonString(JsonDownload_HeartBeat inJsonDownload_HeartBeat)
        {
            return Serialize(inJsonDownload_HeartBeat);
        }

        public JsonDownload_HeartBeat() { }

        public override string GetJsonString()
        {
            return GetJsonString(this);
        }

        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public String HostID { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public Int32? Progress { get; set; }
    }

}
