/*
 * Holds one dataset's settings and converts them to and from JSON through the inherited
 * Deserialize and Serialize helpers. GetObject reads text into a new instance, and the instance
 * GetJsonString forwards to the static one. Identifiers, name, type and the permission flags are
 * required members. Timeouts, retry counts, expiry days, generation limit, storage type and the
 * AWS and S3 settings are optional nullable or string members, marked so they can be left out of
 * the text when null.
 */
using lorrevia.com.DTS.Common;
using System;
using System.Runtime.Serialization;

namespace lorrevia.com.DTS.Json
{
    /// <summary>
    /// データセットを表すクラス
    /// </summary>
    [DataContract]
    public class JsonDataset : lorrevia.com.Bridge.Json.JsonBase
    {
        /// <summary>
        /// JSON文字列からオブジェクトを作成
        /// </summary>
        /// <param name="inJsonString">JSON文字列</param>
        /// <returns>オブジェクト</returns>
        public static JsonDataset GetObject(string inJsonString)
        {
            // No member checks follow the read, unlike the upload command types that pass their
            // fields through JsonCommon. The returned values are whatever the text held. Under
            // data contract rules, text missing any required member, such as DatasetCD or
            // AllowPipelineDownload, fails to read rather than yielding defaults.
            return Deserialize<JsonDataset>(inJsonString);
        }

        /// <summary>
        /// オブジェクトからJSON文字列を作成
        /// </summary>
        /// <param name="inJsonDataset">オブジェクト</param>
        /// <returns>JSON文字列</returns>
        public static string GetJsonString(JsonDataset inJsonDataset)
        {
            // Members marked EmitDefaultValue = false are left out when null. An unset timeout,
            // expiry, storage type or S3 setting is therefore absent from the text rather than
            // written as null, and reading such text gives back null for those members.
            return Serialize(inJsonDataset);
        }

        /// <summary>
        /// 文字列復元
        /// </summary>
        /// <returns>オブジェクト</returns>
        public override string GetJsonString()
        {
            // Overrides the base member, so code that holds this object as a JsonBase still gets
            // this type's members in the output. It forwards to the static overload, so both paths
            // produce the same text.
            return GetJsonString(this);
        }

        /// <summary>
        /// データセットID
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string DatasetID { get; set; }
        /// <summary>
        /// データセットCD
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string DatasetCD { get; set; }
        /// <summary>
        /// データセット名
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string DatasetName { get; set; }
        /// <summary>
        /// アップロード可能フラグ
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public bool AllowUpload { get; set; }
        /// <summary>
        /// データセット種別
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public DatasetTypeCode DatasetType { get; set; }
        /// <summary>
        /// アップロード生存確認タイムアウト値（分）
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public Nullable<int> UploadTimeout { get; set; }
        /// <summary>
        /// アップロード生存確認タイムアウト再試行回数（回）
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public Nullable<int> UploadTimeoutRepeat { get; set; }
        /// <summary>
        /// ダウンロード生存タイムアウト値（分）
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public Nullable<int> DownloadTimeout { get; set; }
        /// <summary>
        /// ダウンロード生存確認タイムアウト再試行回数（回）
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public Nullable<int> DownloadTimeoutRepeat { get; set; }
        /// <summary>
        /// 他アップロード参照
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public bool AllowUploadOtherLinkUsers { get; set; }
        /// <summary>
        /// 他ダウンロード参照
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public bool AllowDownloadOtherLinkUsers { get; set; }
        /// <summary>
        /// データ有効期限日数（日）
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public Nullable<int> DataExpireDays { get; set; }
        /// <summary>
        /// データ最大世代数
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public Nullable<int> DataMaximumGeneration { get; set; }
        /// <summary>
        /// パイプラインダウンロード許可フラグ
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public bool AllowPipelineDownload { get; set; }
        /// <summary>
        /// ストレージ種別
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public Nullable<StorageTypeCode> StorageType { get; set; }
        /// <summary>
        /// AWS認証情報ID
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public string AWSCertificateID { get; set; }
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
    }
}
