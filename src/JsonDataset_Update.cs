/*
 * Request contract for updating a dataset, checked field by field through JsonCommon in the same
 * way as registration. Dataset type and storage type are not part of this contract. The caller
 * passes in the dataset's storage type, and the AWS certificate and S3 fields are required or
 * forbidden according to it. Omitted optional integer settings come back as -1.
 */
using lorrevia.com.Bridge.Json;
using System.Runtime.Serialization;

namespace lorrevia.com.DTS.Json
{
	/// <summary>
	/// Json データセット更新内容
	/// </summary>
	[DataContract]
	public class JsonDataset_Update : JsonBase
	{
		/// <summary>
		/// JsonDataset_Updateオブジェクト取得
		/// </summary>
		/// <param name="inStorageType">StorageType</param>
		/// <param name="inJsonString">Json文字列</param>
		/// <returns>JsonDataset_Updateオブジェクト</returns>
		public static JsonDataset_Update GetObject(StorageTypeCode? inStorageType, string inJsonString)
		{
			// Every check below throws JsonCheckException on failure, so callers receive either a
			// fully normalized object or an exception.
			JsonDataset_Update json = Deserialize<JsonDataset_Update>(inJsonString);

			json.DatasetCD = JsonCommon.CheckDatasetCD(json.DatasetCD);
			json.DatasetName = JsonCommon.CheckDatasetName(json.DatasetName);
			// Storage type comes from the inStorageType argument, not from the JSON. Passing null
			// or any type other than AmazonS3_Users makes every supplied AWS or S3 field an error,
			// while AmazonS3_Users makes all four required.
			json.AWSCertificateID = JsonCommon.CheckAWSCertificateID(inStorageType, json.AWSCertificateID);
			JsonCommon.CheckS3ServerSideEncoding(inStorageType, json.S3ServerSideEncoding);
			json.S3RegionSystemName = JsonCommon.CheckS3RegironSystemName(inStorageType, json.S3RegionSystemName);
			json.S3BucketName = JsonCommon.CheckS3BucketName(inStorageType, json.S3BucketName);
			// After this call UploadTimeout is never null, because an absent timeout becomes -1.
			// This makes .Value on the next line safe and lets the repeat check forbid a repeat
			// count given without a timeout.
			json.UploadTimeout = JsonCommon.CheckUploadTimeout(json.UploadTimeout);
			json.UploadTimeoutRepeat = JsonCommon.CheckUploadTimeoutRepeat(json.UploadTimeout.Value, json.UploadTimeoutRepeat);
			// Same pairing for downloads: an absent DownloadTimeout becomes -1, and a
			// DownloadTimeoutRepeat given without it is rejected.
			json.DownloadTimeout = JsonCommon.CheckDownloadTimeout(json.DownloadTimeout);
			json.DownloadTimeoutRepeat = JsonCommon.CheckDownloadTimeoutRepeat(json.DownloadTimeout.Value, json.DownloadTimeoutRepeat);
			// Expire days and maximum generation are range-checked and become -1 when omitted.
			json.DataExpireDays = JsonCommon.CheckDataExpireDays(json.DataExpireDays);
			json.DataMaximumGeneration = JsonCommon.CheckDataMaximumGeneration(json.DataMaximumGeneration);
			return json;
		}

		/// <summary>
		/// Json文字列取得
		/// </summary>
		/// <param name="inJsonDataset_Update">JsonDataset_Updateオブジェクト</param>
		/// <returns>Json文字列</returns>
		public static string GetJsonString(JsonDataset_Update inJsonDataset_Update)
		{
			// JsonBase.Serialize writes the object, including any -1 values set by GetObject.
			return Serialize(inJsonDataset_Update);
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public JsonDataset_Update()
			: base()
		{
		}

		/// <summary>
		/// Json文字列取得
		/// </summary>
		/// <returns>Json文字列</returns>
		public override string GetJsonString()
		{
			return GetJsonString(this);
		}

		/// <summary>
		/// データセットCD
		/// </summary>
		[DataMember(IsRequired = true, EmitDefaultValue = false)]
		public string DatasetCD { get; set; }

		/// <summary>
		/// データセット名
		/// </summary>
		[DataMember(IsRequired = true, EmitDefaultValue = false)]
		public string DatasetName { get; set; }

		/// <summary>
		/// アップロード可
		/// </summary>
		[DataMember(IsRequired = true, EmitDefaultValue = true)]
		public bool AllowUpload { get; set; }

		/// <summary>
		/// アップロードタイムアウト(秒)
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public int? UploadTimeout { get; set; }

		/// <summary>
		/// アップロードタイムアウト繰り返し回数
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public int? UploadTimeoutRepeat { get; set; }

		/// <summary>
		/// ダウンロードタイムアウト(秒)
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public int? DownloadTimeout { get; set; }

		/// <summary>
		/// ダウンロードタイムアウト繰り返し回数
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public int? DownloadTimeoutRepeat { get; set; }

		/// <summary>
		/// 他リンクユーザー アップロード可
		/// </summary>
		[DataMember(IsRequired = true, EmitDefaultValue = true)]
		public bool AllowUploadOtherLinkUsers { get; set; }

		/// <summary>
		/// 他リンクユーザー ダウンロード可
		/// </summary>
		[DataMember(IsRequired = true, EmitDefaultValue = true)]
		public bool AllowDownloadOtherLinkUsers { get; set; }

		/// <summary>
		/// データ有効期限切れ日数
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public int? DataExpireDays { get; set; }

		/// <summary>
		/// データ最大保存世代数
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public int? DataMaximumGeneration { get; set; }

		/// <summary>
		/// パイプラインダウンロード可
		/// </summary>
		[DataMember(IsRequired = true, EmitDefaultValue = true)]
		public bool AllowPipelineDownload { get; set; }

		/// <summary>
		/// AWS証明書ID
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public string AWSCertificateID { get; set; }

		/// <summary>
		/// サーバー側暗号化
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public bool? S3ServerSideEncoding { get; set; }

		/// <summary>
		/// S3リージョン
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public string S3RegionSystemName { get; set; }

		/// <summary>
		/// S3バケット名
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public string S3BucketName { get; set; }
	}
}
