using lorrevia.com.DTS.Common;
using System.Runtime.Serialization;

namespace lorrevia.com.DTS.Json
{
    /// <summary>
    /// アップロード再開コマンド結果（ブリッジのみ）
    /// </summary>
    [DataContract]
    public class JsonUpload_Restart_Result : JsonAccessInfo
    {
        /// <summary>
        /// JSON文字列からオブジェクトを作成
        /// </summary>
        /// <param name="inJsonString">JSON文字列</param>
        /// <returns>オブジェクト</returns>
        new public static JsonUpload_Restart_Result GetObject(string inJsonString)
        {
            // Reads into this derived type so that KeyFileString is kept. Reading fails when it is
            // absent, along with the base class's required members.
            return Deserialize<JsonUpload_Restart_Result>(inJsonString);
        }

        /// <summary>
        /// オブジェクトからJSON文字列を作成
        /// </summary>
        /// <param name="inJsonUpload_Restart_Result">オブジェクト</param>
        /// <returns>JSON文字列</returns>
        public static string GetJsonString(JsonUpload_Restart_Result inJsonUpload_Restart_Result)
        {
            // KeyFileString must be non-null, or serializing throws.
            return Serialize(inJsonUpload_Restart_Result);
        }

        /// <summary>
        /// 文字列復元
        /// </summary>
        /// <returns>オブジェクト</returns>
        public override string GetJsonString()
        {
            // Overrides the base so that an instance held as JsonAccessInfo still serializes as
            // this type.
            return GetJsonString(this);
        }

        /// <summary>
        /// ブリッジがAWSへアクセスするための情報
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string KeyFileString { get; set; }
    }
}
