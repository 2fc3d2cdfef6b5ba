/*
 * Wraps one page of upload records, a JsonUpload array plus a hasNext flag telling whether a
 * further page follows. It converts the page to and from JSON through the inherited helpers. Each
 * element follows the same contract as a standalone JsonUpload.
 */
using lorrevia.com.DTS.Common;
using System.Runtime.Serialization;

namespace lorrevia.com.DTS.Json
{
    /// <summary>
    /// アップロード一覧
    /// </summary>
    [DataContract]
    public class JsonUploads : lorrevia.com.Bridge.Json.JsonBase
    {
        /// <summary>
        /// JSON文字列からオブジェクトを作成
        /// </summary>
        /// <param name="inJsonString">JSON文字列</param>
        /// <returns>オブジェクト</returns>
        public static JsonUploads GetObject(string inJsonString)
        {
            // Reading builds each nested upload. Uploads and hasNext are both required, so text
            // lacking either fails.
            return Deserialize<JsonUploads>(inJsonString);
        }

        /// <summary>
        /// オブジェクトからJSON文字列を作成
        /// </summary>
        /// <param name="inJsonUploads">オブジェクト</param>
        /// <returns>JSON文字列</returns>
        public static string GetJsonString(JsonUploads inJsonUploads)
        {
            // Uploads is required and not emitted when null. Writing a page with a null array
            // fails under data contract rules, while an empty array is written as an empty list.
            return Serialize(inJsonUploads);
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
        /// アップロード一覧
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public JsonUpload[] Uploads { get; set; }
        /// <summary>
        /// 次リストの存在フラグ
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public bool hasNext { get; set; }
    }
}
