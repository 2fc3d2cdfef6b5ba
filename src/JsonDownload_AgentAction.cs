/*
 * Parses and builds an agent's action message for a download. GetObject deserializes the text and
 * then replaces Action, HostID and Comments with the values that the JsonCommon checks return, so
 * the caller receives the checked forms. Serializing first shrinks Comments on the very object
 * passed in, which changes that instance as a side effect.
 */
using lorrevia.com.Bridge.Common;
using lorrevia.com.Bridge.Json;
using System;
using System.Runtime.Serialization;

namespace lorrevia.com.DTS.Json
{

    [DataContract]
    public class JsonDownload_AgentAction : JsonBase
    {
        public static JsonDownload_AgentAction GetObject(String inJsonString)
        {
            JsonDownload_AgentAction aJsonDownload_AgentAction = Deserialize<JsonDownload_AgentAction>(inJsonString);
            // Each check's return value is written back, so whatever form a check produces
            // replaces the raw deserialized value.
            aJsonDownload_AgentAction.Action = JsonCommon.CheckDownloadAgentAction(aJsonDownload_AgentAction.Action);
            aJsonDownload_AgentAction.HostID = JsonCommon.CheckGUID("HostID", aJsonDownload_AgentAction.HostID);
            aJsonDownload_AgentAction.Comments = JsonCommon.CheckDTSComments("Comments", aJsonDownload_AgentAction.Comments);
            return aJsonDownload_AgentAction;
        }

        public static String GetJsonString(JsonDownload_AgentAction inJsonDownload_AgentAction)
        {
            // Shrinking runs before Serialize, so the output carries the shrunk text rather than
            // the original.
            inJsonDownload_AgentAction.Comments = Code_DTSComments.ShrinkComments(inJsonDownload_AgentAction.Comments);
            return Serialize(inJsonDownload_AgentAction);
        }

        public JsonDownload_AgentAction() { }

        public override string GetJsonString()
        {
            return GetJsonString(this);
        }

        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public DownloadAgentActionCode Action { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public String HostID { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public String Comments { get; set; }
    }
}
