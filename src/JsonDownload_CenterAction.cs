/*
 * Parses and builds a center-side action message for a download, in the same shape as the agent
 * action but without a host. GetObject writes back the checked Action and Comments from
 * JsonCommon. GetJsonString shrinks Comments onto the passed object before serializing it, so that
 * instance is altered.
 */
using lorrevia.com.Bridge.Common;
using lorrevia.com.Bridge.Json;
using System;
using System.Runtime.Serialization;

namespace lorrevia.com.DTS.Json
{

    [DataContract]
    public class JsonDownload_CenterAction : JsonBase
    {
        public static JsonDownload_CenterAction GetObject(String inJsonString)
        {
            JsonDownload_CenterAction aJsonDownload_CenterAction = Deserialize<JsonDownload_CenterAction>(inJsonString);
            // Uses the center action check rather than the agent one, since Action here is a
            // DownloadCenterActionCode.
            aJsonDownload_CenterAction.Action = JsonCommon.CheckDownloadCenterAction(aJsonDownload_CenterAction.Action);
            aJsonDownload_CenterAction.Comments = JsonCommon.CheckDTSComments("AgentComments", aJsonDownload_CenterAction.Comments);
            return aJsonDownload_CenterAction;
        }

        public static String GetJsonString(JsonDownload_CenterAction inJsonDownload_CenterAction)
        {
            inJsonDownload_CenterAction.Comments = Code_DTSComments.ShrinkComments(inJsonDownload_CenterAction.Comments);
            return Serialize(inJsonDownload_CenterAction);
        }

        public JsonDownload_CenterAction() { }

        public override string GetJsonString()
        {
            return GetJsonString(this);
        }

        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public DownloadCenterActionCode Action { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public String Comments { get; set; }
    }
}
