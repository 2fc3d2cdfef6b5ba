/*
 * Carries the host ID and host name for an upload restart. Reading stores back the checked host ID
 * and runs a check on the host name without reassigning it. Writing serializes the object
 * unchanged.
 */
using lorrevia.com.DTS.Common;
using System.Runtime.Serialization;

namespace lorrevia.com.DTS.Json
{
    /// <summary>
    /// アップロード再開コマンド（ブリッジのみ）
    /// </summary>
    [DataContract]
    public class JsonUpload_Restart : lorrevia.com.Bridge.Json.JsonBase
    {
        /// <summary>
        /// JSON文字列からオブジェクトを作成
        /// </summary>
        /// <param name="inJsonString">JSON文字列</param>
        /// <returns>オブジェクト</returns>
        public static JsonUpload_Restart GetObject(string inJsonString)
        {
            // 基本検証
            var result = Deserialize<JsonUpload_Restart>(inJsonString);
            // Both members are required, so missing text fails in the read above. The GUID check's
            // result then replaces HostID.
            result.HostID = JsonCommon.CheckGUID("HostID", result.HostID);
            // HostName goes to its check only. Unlike HostID, no returned value replaces it, so it
            // stays as read.
            JsonCommon.CheckHostName(result.HostName);

            return result;
        }

        /// <summary>
        /// オブジェクトからJSON文字列を作成
        /// </summary>
        /// <param name="inJsonUploadRestart">オブジェクト</param>
        /// <returns>JSON文字列</returns>
        public static string GetJsonString(JsonUpload_Restart inJsonUploadRestart)
        {
            // Both members are required and not emitted when null, so both must be set before
            // writing.
            return Serialize(inJsonUploadRestart);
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
        /// ホスト名
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string HostName { get; set; }
    }
}
