/*
 * Carries an upload agent's action request: the action code, the sending host ID and an optional
 * comment. Reading runs each field through a JsonCommon check and stores the returned value back,
 * so the object handed out holds the checked forms. Writing first replaces the comment with the
 * shrunk form from Code_DTSComments and then serializes.
 */
using lorrevia.com.Bridge.Common;
using lorrevia.com.DTS.Common;
using System;
using System.Runtime.Serialization;

namespace lorrevia.com.DTS.Json
{
    [DataContract]
    public class JsonUpload_AgentAction : lorrevia.com.Bridge.Json.JsonBase
    {
        /// <summary>
        /// JSON文字列からオブジェクトを作成
        /// </summary>
        /// <param name="inJsonString">JSON文字列</param>
        /// <returns>オブジェクト</returns>
        public static JsonUpload_AgentAction GetObject(string inJsonString)
        {
            // 基本検証
            var result = Deserialize<JsonUpload_AgentAction>(inJsonString);
            // Each check's result replaces the field, so any normalizing a check performs is kept
            // in the returned object.
            result.Action = JsonCommon.CheckUploadAgentAction(result.Action);
            result.HostID = JsonCommon.CheckGUID("HostID", result.HostID);
            // The comment is checked under the name Comments. The center action command checks its
            // comment under CenterComments instead.
            result.Comments = JsonCommon.CheckDTSComments("Comments", result.Comments);

            return result;
        }

        /// <summary>
        /// オブジェクトからJSON文字列を作成
        /// </summary>
        /// <param name="inJsonUpload_AgentAction">オブジェクト</param>
        /// <returns>JSON文字列</returns>
        public static string GetJsonString(JsonUpload_AgentAction inJsonUpload_AgentAction)
        {
            // コメントの一時保存容量削減
            inJsonUpload_AgentAction.Comments = Code_DTSComments.ShrinkComments(inJsonUpload_AgentAction.Comments);

            // The passed object is altered here, because its Comments is replaced before
            // serializing. The caller's instance keeps the shrunk comment afterwards.
            return Serialize(inJsonUpload_AgentAction);
        }

        /// <summary>
        /// 文字列復元
        /// </summary>
        /// <returns>オブジェクト</returns>
        public override string GetJsonString()
        {
            // The instance form takes the same path, so calling it also shrinks this object's own
            // Comments.
            return GetJsonString(this);
        }

        /// <summary>
        /// アップロードエージェント動作区分
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public UploadAgentActionCode Action { get; set; }
        /// <summary>
        /// ホストID
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string HostID { get; set; }
        /// <summary>
        /// コメント(利用者入力）
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public string Comments { get; set; }
    }
}
