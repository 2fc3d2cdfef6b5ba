/*
 * Holds a single required upload status and converts it to and from JSON through the inherited
 * helpers.
 */
using lorrevia.com.DTS.Common;
using System.Runtime.Serialization;

namespace lorrevia.com.DTS.Json
{
    /// <summary>
    /// アップロード生存情報受信コマンド
    /// </summary>
    [DataContract]
    public class JsonUpload_HeartBeat_Result : lorrevia.com.Bridge.Json.JsonBase
    {
        /// <summary>
        /// JSON文字列からオブジェクトを作成
        /// </summary>
        /// <param name="inJsonString">JSON文字列</param>
        /// <returns>オブジェクト</returns>
        public static JsonUpload_HeartBeat_Result GetObject(string inJsonString)
        {
            // UploadStatus is required, so text without it fails to read. No further checks run on
            // the value.
            return Deserialize<JsonUpload_HeartBeat_Result>(inJsonString);
        }

        /// <summary>
        /// オブジェクトからJSON文字列を作成
        /// </summary>
        /// <param name="inJsonUpload_HeartBeat_Result">オブジェクト</param>
        /// <returns>JSON文字列</returns>
        public static string GetJsonString(JsonUpload_HeartBeat_Result inJsonUpload_HeartBeat_Result)
        {
            // EmitDefaultValue = true makes the status appear in the text even when it holds the
            // enum's default value.
            return Serialize(inJsonUpload_HeartBeat_Result);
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
        /// アップロードステータス
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public UploadStatusCode UploadStatus { get; set; }
    }
}
