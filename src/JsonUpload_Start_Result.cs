using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

using lorrevia.com.Bridge.Common;
using lorrevia.com.Bridge.Json;

namespace lorrevia.com.DTS.Json
{
    #region Class

    /// <summary>
    /// Upload_Start処理(/upload/start.json)レスポンスの JSON オブジェクトを表します。
    /// </summary>
    [DataContract]
    public class JsonUpload_Start_Result : JsonAccessInfo
    {
        #region Methods
        /// <summary>
        /// Json 文字列から JsonUpload_Start_Result オブジェクトを生成します。
        /// </summary>
        /// <param name="inJsonString">Json 文字列</param>
        /// <returns>JsonUpload_Start_Result オブジェクト</returns>
        public static JsonUpload_Start_Result GetObject(string inJsonString)
        {
            // No field checks are applied to the response; UploadID is returned exactly as
            // deserialized.
            return Deserialize<JsonUpload_Start_Result>(inJsonString);
        }

        /// <summary>
        /// JSON 文字列を取得します。
        /// </summary>
        /// <param name="inJsonUpload_Start_Result">JsonUpload_Start_Result</param>
        /// <returns>JSON 文字列</returns>
        public static string GetJsonString(JsonUpload_Start_Result inJsonUpload_Start_Result)
        {
            // UploadID has EmitDefaultValue = false, so a null UploadID is left out of the output
            // even though it is marked required.
            return Serialize<JsonUpload_Start_Result>(inJsonUpload_Start_Result);
        }

        /// <summary>
        /// JSON 文字列を取得します。
        /// </summary>
        /// <returns>JSON 文字列</returns>
        public override string GetJsonString()
        {
            // Members inherited from JsonAccessInfo are serialized with UploadID through the same
            // contract.
            return JsonUpload_Start_Result.GetJsonString(this);
        }
        #endregion

        #region DataMembers
        /// <summary>
        /// アップロード ID
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string UploadID { get; set; }
        #endregion
    }
    #endregion
}
