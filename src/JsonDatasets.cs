/*
 * Wraps one page of datasets, a JsonDataset array plus a hasNext flag telling whether a further
 * page follows, and converts it to and from JSON through the inherited helpers. Each element is
 * read and written under the same data contract as a standalone JsonDataset.
 */
using lorrevia.com.DTS.Common;
using System.Runtime.Serialization;

namespace lorrevia.com.DTS.Json
{
    /// <summary>
    /// データセット一覧
    /// </summary>
    [DataContract]
    public class JsonDatasets : lorrevia.com.Bridge.Json.JsonBase
    {
        /// <summary>
        /// JSON文字列からオブジェクトを作成
        /// </summary>
        /// <param name="inJsonString">JSON文字列</param>
        /// <returns>オブジェクト</returns>
        public static JsonDatasets GetObject(string inJsonString)
        {
            // Reading builds each nested dataset as well. The text must hold both Datasets and
            // hasNext, because both are marked required.
            return Deserialize<JsonDatasets>(inJsonString);
        }

        /// <summary>
        /// オブジェクトからJSON文字列を作成
        /// </summary>
        /// <param name="inJsonDatasets">オブジェクト</param>
        /// <returns>JSON文字列</returns>
        public static string GetJsonString(JsonDatasets inJsonDatasets)
        {
            // Datasets is both required and not emitted when null. Under data contract rules,
            // writing an object whose array is null fails. An empty array is written as an empty
            // list.
            return Serialize(inJsonDatasets);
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
        /// データセット一覧
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public JsonDataset[] Datasets { get; set; }
        /// <summary>
        /// 次リストの存在フラグ
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public bool hasNext { get; set; }
    }
}
