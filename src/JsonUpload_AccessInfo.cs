/*
 * Extends the base access settings (storage access type, credential and S3 members) with a
 * required KeyFileString member. It supplies its own read and write methods so that the extra
 * member takes part in the JSON.
 */
using lorrevia.com.DTS.Common;
using System.Runtime.Serialization;

namespace lorrevia.com.DTS.Json
{
    [DataContract]
    public class JsonUpload_AccessInfo : JsonAccessInfo
    {
        /// <summary>
        /// JSON文字列からオブジェクトを作成
        /// </summary>
        /// <param name="inJsonString">JSON文字列</param>
        /// <returns>オブジェクト</returns>
        new public static JsonUpload_AccessInfo GetObject(string inJsonString)
        {
            // The new modifier hides the base GetObject. Calling GetObject through JsonAccessInfo
            // would build a base object, with no KeyFileString.
            return Deserialize<JsonUpload_AccessInfo>(inJsonString);
        }

        /// <summary>
        /// オブジェクトからJSON文字列を作成
        /// </summary>
        /// <param name="inJsonUpload_AccessInfo">オブジェクト</param>
        /// <returns>JSON文字列</returns>
        public static string GetJsonString(JsonUpload_AccessInfo inJsonUpload_AccessInfo)
        {
            // Written as this subclass, so the output carries the inherited access members as well
            // as KeyFileString. KeyFileString is required and not emitted when null, so it must be
            // set before writing.
            return Serialize(inJsonUpload_AccessInfo);
        }

        /// <summary>
        /// 文字列復元
        /// </summary>
        /// <returns>オブジェクト</returns>
        public override string GetJsonString()
        {
            // Overrides the base instance method, so a JsonAccessInfo reference to this object
            // still writes KeyFileString.
            return GetJsonString(this);
        }

        /// <summary>
        /// ブリッジがAWSへアクセスするための情報
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string KeyFileString { get; set; }
    }
}
