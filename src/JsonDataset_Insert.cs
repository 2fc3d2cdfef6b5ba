/*
 * Request contract for registering a dataset. GetObject deserializes the JSON, then runs each
 * field through JsonCommon and writes the normalized values back, so the returned object is ready
 * to use. The order of checks matters: dataset type decides whether a storage type is allowed, and
 * storage type decides whether the AWS certificate and S3 fields are required or forbidden. After
 * GetObject, omitted optional integer settings hold -1 instead of null, and an omitted dataset
 * type holds Standard.
 */
using lorrevia.com.Bridge.Json;
using System.Runtime.Serialization;

namespace lorrevia.com.DTS.Json
{
	[DataContract]
	/// <summary>
	/// Json データセット登録内容
	/// </summary>
	public class JsonDataset_Insert : JsonBase
	{
		/// <summary>
		/// JsonDataset_Insertオブジェクト取得
		/// </summary>
		/// <param name="inJsonString">Json文字列</param>
		/// <returns>JsonDataset_Insertオブジェクト</returns>
		public static JsonDataset_Insert GetObject(string inJsonString)
		{
			// Every check below throws JsonCheckException on failure, so callers receive either a
			// fully normalized object or an exception.
			JsonDataset_Insert json = Deserialize<JsonDataset_Insert>(inJsonString);

			json.DatasetCD = JsonCommon.CheckDatasetCD(json.DatasetCD);
			json.DatasetName = JsonCommon.CheckDatasetName(json.DatasetName);
			// DatasetType must be normalized before StorageType. CheckDatasetType never returns
			// null, which makes the .Value on the next line safe to read.
			json.DatasetType = JsonCommon.CheckDatasetType(json.DatasetType);
			json.StorageType = JsonCommon.CheckStorageType(json.DatasetType.Value, json.StorageType);
			// The AWS and S3 checks take the already normalized StorageType, which is null for
			// Standard datasets, so those fields must then be absent.
			json.AWSCertificateID = JsonCommon.CheckAWSCertificateID(json.StorageType, json.AWSCertificateID);
			JsonCommon.CheckS3ServerSideEncoding(json.StorageType, json.S3ServerSideEncoding);
			json.S3RegionSystemName = JsonCommon.CheckS3RegironSystemName(json.StorageType, json.S3RegionSystemName);
			json.S3BucketName= JsonCommon.CheckS3BucketName(json.StorageType, json.S3BucketName);
			// CheckUploadTimeout returns -1 for an absent timeout, so UploadTimeout is non-null
			// afterward and .Value below cannot fail. The repeat check uses that -1 to forbid a
			// repeat count given without a timeout.
			json.UploadTimeout = JsonCommon.CheckUploadTimeout(json.UploadTimeout);
			json.UploadTimeoutRepeat = JsonCommon.CheckUploadTimeoutRepeat(json.UploadTimeout.Value, json.UploadTimeoutRepeat);
			// Same as the upload pair: DownloadTimeout becomes -1 when absent, and that value
			// drives the repeat-count rule on the next line.
			json.DownloadTimeout = JsonCommon.CheckDownloadTimeout(json.DownloadTimeout);
			json.DownloadTimeoutRepeat = JsonCommon.CheckDownloadTimeoutRepeat(json.DownloadTimeout.Value, json.DownloadTimeoutRepeat);
			// The remaining optional settings are range-checked and become -1 when absent.
			json.DataExpireDays = JsonCommon.CheckDataExpireDays(json.DataExpireDays);
			json.DataMaximumGeneration = JsonCommon.CheckDataMaximumGeneration(json.DataMaximumGeneration);

			return json;
		}

		/// <summary>
		/// Json文字列取得
		/// </summary>
		/// <param name="inJsonDataset_Insert">JsonDataset_Insertオブジェクト</param>
		/// <returns>Json文字列</returns>
		public static string GetJsonString(JsonDataset_Insert inJsonDataset_Insert)
		{
			// Serialization is done by JsonBase.Serialize. Fields that hold -1 after GetObject are
			// no longer null, so they are written out as -1.
			return Serialize(inJsonDataset_Insert);
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public JsonDataset_Insert()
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
		[DataMember(IsRequired = true,EmitDefaultValue = false)]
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
		/// データセット種別
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public DatasetTypeCode? DatasetType { get; set; }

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
		/// ストレージ種別
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public StorageTypeCode? StorageType { get; set; }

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
