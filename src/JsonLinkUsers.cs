/*
 * Holds a list of link users as a JsonLinkUser array and converts it to and from JSON through the
 * inherited helpers.
 */
using lorrevia.com.DTS.Common;
using System.Runtime.Serialization;

namespace lorrevia.com.DTS.Json
{
    /// <summary>
    /// 紐付先ユーザー一覧
    /// </summary>
    [DataContract]
    public class JsonLinkUsers : lorrevia.com.Bridge.Json.JsonBase
    {
        /// <summary>
        /// JSON文字列からオブジェクトを作成
        /// </summary>
        /// <param name="inJsonString">JSON文字列</param>
        /// <returns>オブジェクト</returns>
        public static JsonLinkUsers GetObject(string inJsonString)
        {
            // LinkUsers uses the default DataMember settings, so it is not required. Text without
            // it reads into an object whose array is null rather than failing.
            return Deserialize<JsonLinkUsers>(inJsonString);
        }

        /// <summary>
        /// オブジェクトからJSON文字列を作成
        /// </summary>
        /// <param name="inJsonLinkUsers">オブジェクト</param>
        /// <returns>JSON文字列</returns>
        public static string GetJsonString(JsonLinkUsers inJsonLinkUsers)
        {
            // With the default settings, a null array is written out as an explicit null rather
            // than left out of the text.
            return Serialize(inJsonLinkUsers);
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
        /// 紐付先ユーザー一覧
        /// </summary>
        [DataMember]
        public JsonLinkUser[] LinkUsers { get; set; }
    }
}
