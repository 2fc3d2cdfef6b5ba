/*
 * Carries an upload heartbeat: a host ID and an optional progress figure. Reading stores the
 * checked host ID back into the object and passes the progress to a check without reassigning it.
 * Writing serializes the object unchanged.
 */
using lorrevia.com.DTS.Common;
using System;
using System.Runtime.Serialization;

namespace lorrevia.com.DTS.Json
{
    /// <summary>
    /// アップロード生存情報受信コマンド
    /// </summary>
    [DataContract]
    public class JsonUpload_HeartBeat : lorrevia.com.Bridge.Json.JsonBase
    {
        /// <summary>
        /// JSON文字列からオブジェクトを作成
        /// </summary>
        /// <param name="inJsonString">JSON文字列</param>
        /// <returns>オブジェクト</returns>
        public static JsonUpload_HeartBeat GetObject(string inJsonString)
        {
            // 基本検証
            var result = Deserialize<JsonUpload_HeartBeat>(inJsonString);
            // HostID is required, so text without it fails to read before this check runs. The
            // value the GUID check returns then replaces the field.
            result.HostID = JsonCommon.CheckGUID("HostID", result.HostID);
            // Progress is nullable and optional, so the check receives it as read, including null
            // when the text left it out. Nothing from this call is stored back.
            JsonCommon.CheckProgress(result.Progress);

            return result;
        }

        /// <summary>
        /// オブジェクトからJSON文字列を作成
        /// </summary>
        /// <param name="inJsonUpload_HeartBeat">オブジェクト</param>
        /// <returns>JSON文字列</returns>
        public static string GetJsonString(JsonUpload_HeartBeat inJsonUpload_HeartBeat)
        {
            // Progress is not emitted when null, so a heartbeat without a figure carries only
            // HostID.
            return Serialize(inJsonUpload_HeartBeat);
        }

        /// <summary>
        /// 文字列復元
        /// </summary>
        /// <returns>オブジェクト</returns>
        public override string GetJsonString()
        {
            return GetJsonString(this);
        }

        /// <summary>
        /// ホストID
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string HostID { get; set; }
        /// <summary>
        /// アップロード進捗率
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public Nullable<int> Progress { get; set; }
    }
}
