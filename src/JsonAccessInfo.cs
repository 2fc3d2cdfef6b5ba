using lorrevia.com.DTS.Common;
using System;
using System.Runtime.Serialization;

namespace lorrevia.com.DTS.Json
{
    /// <summary>
    /// AWS用のアクセス情報を格納する
    /// </summary>
    [DataContract]
    public class JsonAccessInfo : lorrevia.com.Bridge.Json.JsonBase
    {
        /// <summary>
        /// JSON文字列からオブジェクトを作成
        /// </summary>
        /// <param name="inJsonString">JSON文字列</param>
        /// <returns>オブジェクト</returns>
        public static JsonAccessInfo GetObject(string inJsonString)
        {
            // Reading fails if a required member is missing from the text, such as
            // StorageAccessType.
            return Deserialize<JsonAccessInfo>(inJsonString);
        }

        /// <summary>
        /// オブジェクトからJSON文字列を作成
        /// </summary>
        /// <param name="inJsonAccessInfo">オブジェクト</param>
        /// <returns>JSON文字列</returns>
        public static string GetJsonString(JsonAccessInfo inJsonAccessInfo)
        {
            // StorageCredential is optional and not emitted when null, as for S3 access.
            return Serialize(inJsonAccessInfo);
        }

        /// <summary>
        /// 文字列復元
        /// </summary>
        /// <returns>オブジェクト</returns>
        public override string GetJsonString()
        {
            // Derived classes override this so that they serialize through their own static
            // overload.
            return GetJsonString(this);
        }

        /// <summary>
        /// EmitDefaultValue is true so that the enum's zero value is still written. Because the
        /// member is required, omitting it would make the text unreadable on the way back in.
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public StorageAccessTypeCode StorageAccessType { get; set; }

        #region ローカルストレージ固有

        /// <summary>
        /// ストレージにアクセス可能なユーザーの持つ認証情報
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public string StorageCredential { get; set; }

        #endregion

        #region S3固有

        /// <summary>
        /// S3サーバサイド暗号化フラグ
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public Nullable<bool> S3ServerSideEncoding { get; set; }
        /// <summary>
        /// S3リージョン識別子
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public string S3RegionSystemName { get; set; }
        /// <summary>
        /// S3バケット名
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public string S3BucketName { get; set; }
        #endregion
    }
}
