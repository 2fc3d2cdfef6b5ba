/*
 * Validates and normalizes single fields of deserialized JSON request objects, and throws
 * JsonCheckException when a value is malformed, out of range, or present or absent against the
 * rules. The message names the field and, where a check returns one, its result code. Most methods
 * return the normalized value so the caller can write it back onto the object being checked. Some
 * checks depend on a value normalized earlier: storage type depends on dataset type, and the AWS
 * certificate and S3 fields depend on storage type, so callers must normalize those first and pass
 * the results in. Optional integer settings share one range helper that turns an absent value into
 * -1.
 */
using lorrevia.com.Bridge.Common;
using lorrevia.com.Bridge.Json;
using lorrevia.com.DTS.Common;
using System;
using System.IO;

namespace lorrevia.com.DTS.Json
{
	/// <summary>
	/// Json共通メソッド
	/// </summary>
	public class JsonCommon
	{
		/// <summary>
		/// データセットCD チェック
		/// </summary>
		/// <param name="inDatasetCD">データセットCD</param>
		/// <returns>正規化データセットCD</returns>
		public static string CheckDatasetCD(string inDatasetCD)
		{
			string normalizeDatasetCD;
			// Code_DatasetCD does the format check and also produces the normalized form that is
			// returned. The result code's name goes into the exception message, so the specific
			// reason for the failure reaches the client along with the rejected input.
			Code_DatasetCD.CheckResultCode result = Code_DatasetCD.Check(inDatasetCD, out normalizeDatasetCD);
			if(result != Code_DatasetCD.CheckResultCode.OK)
			{
				throw new JsonCheckException("Invalid DatasetCD(" + result.ToString() + "):" + inDatasetCD);
			}
			return normalizeDatasetCD;
		}

		/// <summary>
		/// データセット名 チェック
		/// </summary>
		/// <param name="inDatasetName">データセット名</param>
		/// <returns>正規化データセット名</returns>
		public static string CheckDatasetName(string inDatasetName)
		{
			string normalizeDatasetName;
			// Same pattern as CheckDatasetCD: Code_DatasetName decides validity, and its
			// normalized output replaces the input.
			Code_DatasetName.CheckResultCode result = Code_DatasetName.Check(inDatasetName, out normalizeDatasetName);
			if (result != Code_DatasetName.CheckResultCode.OK)
			{
				throw new JsonCheckException("Invalid DatasetName(" + result.ToString() + "):" + inDatasetName);
			}
			return normalizeDatasetName;
		}

		/// <summary>
		/// データセット種別 チェック
		/// </summary>
		/// <param name="inDatasetType">データセット種別</param>
		/// <returns>正規化データセット種別</returns>
		public static DatasetTypeCode CheckDatasetType(DatasetTypeCode? inDatasetType)
		{
			// An omitted dataset type defaults to Standard, which in turn makes CheckStorageType
			// reject any storage type that is supplied.
			if(inDatasetType == null)
			{
				return DatasetTypeCode.Standard;
			}
			int datasetType = (int)inDatasetType;

			DatasetTypeCode typeCode;
			// An enum variable can hold any integer, so the number is passed to
			// EnumMethod.TryParse_Number, and a failure is reported as an invalid type together
			// with the raw number.
			if(!EnumMethod.TryParse_Number(datasetType, out typeCode))
			{
				throw new JsonCheckException("Invalid DatasetType:" + datasetType.ToString());
			}

			return typeCode;
		}

		/// <summary>
		/// ストレージ種別 チェック
		/// </summary>
		/// <param name="inDatasetType">データセット種別</param>
		/// <param name="inStorageType">ストレージ種別</param>
		/// <returns>正規化ストレージ種別</returns>
		public static StorageTypeCode? CheckStorageType(DatasetTypeCode inDatasetType, StorageTypeCode? inStorageType)
		{
			// Storage type applies only to non-Standard datasets. A Standard dataset must not
			// specify one and gets null, while every other dataset type must supply one.
			if(inDatasetType == DatasetTypeCode.Standard)
			{
				if(inStorageType != null)
				{
					throw new JsonCheckException("Specified StorageType");
				}

				// 標準データセットの場合は、そのまま戻る
				return null;
			}

			if(inStorageType == null)
			{
				throw new JsonCheckException("Not Specified StorageType");
			}
			// Same enum number check as CheckDatasetType, this time against StorageTypeCode.
			int storageType = (int)inStorageType;

			StorageTypeCode typeCode;
			if(!EnumMethod.TryParse_Number(storageType, out typeCode))
			{
				throw new JsonCheckException("Invalid StorageType:" + storageType.ToString());
			}

			return typeCode;
		}

		/// <summary>
		/// AWS証明書ID チェック
		/// </summary>
		/// <param name="inStorageType">ストレージ種別</param>
		/// <param name="inAWSCertificateID">AWS証明書ID</param>
		/// <returns>正規化AWS証明書ID</returns>
		public static string CheckAWSCertificateID(StorageTypeCode? inStorageType, string inAWSCertificateID)
		{
			// This three-way rule is shared by the S3-related checks. With no storage type, or
			// with any storage type other than AmazonS3_Users, the field must be absent and null
			// is returned. With AmazonS3_Users the field is required and is validated.
			if(inStorageType == null)
			{
				if (inAWSCertificateID != null)
				{
					throw new JsonCheckException("Specified AWSCertificateID");
				}

				// ストレージ種別がない場合は、そのまま戻る
				return null;
			}

			if(inStorageType != StorageTypeCode.AmazonS3_Users)
			{
				if (inAWSCertificateID != null)
				{
					throw new JsonCheckException("Specified AWSCertificateID");
				}

				// ストレージ種別が、Amazon S3以外の場合は、そのまま戻る
				return null;
			}

			if(inAWSCertificateID == null)
			{
				throw new JsonCheckException("Not Specified AWSCertificateID");
			}

			// Upper-casing before validation means lower-case hex letters in the input are
			// accepted, and the stored ID always comes out in upper case.
			string normalizeAWSCertificateID = inAWSCertificateID.ToUpper();

			if(!Bridge.Common.GUID.CheckGUIDString_UnFormat(normalizeAWSCertificateID))
			{
				throw new JsonCheckException("Invalid AWSCertificateID");
			}

			return normalizeAWSCertificateID;
		}

		/// <summary>
		/// S3サーバー側暗号化 チェック
		/// </summary>
		/// <param name="inStorageType">ストレージ種別</param>
		/// <param name="inS3ServerSideEncoding">S3サーバー側暗号化</param>
		public static void CheckS3ServerSideEncoding(StorageTypeCode? inStorageType, bool? inS3ServerSideEncoding)
		{
			// Same presence rules as CheckAWSCertificateID. A bool needs no normalization, so only
			// presence is checked and nothing is returned.
			if (inStorageType == null)
			{
				if (inS3ServerSideEncoding != null)
				{
					throw new JsonCheckException("Specified S3ServerSideEncoding");
				}

				// ストレージ種別がない場合は、そのまま戻る
				return;
			}

			if(inStorageType != StorageTypeCode.AmazonS3_Users)
			{
				if (inS3ServerSideEncoding != null)
				{
					throw new JsonCheckException("Specified S3ServerSideEncoding");
				}

				// ストレージ種別が、Amazon S3以外の場合は、そのまま戻る
				return;
			}

			if(inS3ServerSideEncoding == null)
			{
				throw new JsonCheckException("Not Specified S3ServerSideEncoding");
			}
		}

		/// <summary>
		/// S3リージョンシステム名称 チェック
		/// </summary>
		/// <param name="inStorageType">ストレージ種別</param>
		/// <param name="inS3RegionSystemName">S3リージョンシステム名称</param>
		/// <returns>正規化S3リージョンシステム名称</returns>
		public static string CheckS3RegironSystemName(StorageTypeCode? inStorageType, string inS3RegionSystemName)
		{
			if(inStorageType == null)
			{
				if (inS3RegionSystemName != null)
				{
					throw new JsonCheckException("Specified S3RegionSystemName");
				}

				// ストレージ種別がない場合は、そのまま戻る
				return null;
			}

			if(inStorageType != StorageTypeCode.AmazonS3_Users)
			{
				if (inS3RegionSystemName != null)
				{
					throw new JsonCheckException("Specified S3RegionSystemName");
				}

				// ストレージ種別が、Amazon S3以外の場合は、そのまま戻る
				return null;
			}

			if(inS3RegionSystemName == null)
			{
				throw new JsonCheckException("Not Specified S3RegionSystemName");
			}

			string normalize;
			// Code_AWSRegionSystemName decides the region name's validity, and its normalized form
			// replaces the input.
			if (Bridge.Common.Code_AWSRegionSystemName.Check(inS3RegionSystemName, out normalize) != Bridge.Common.Code_AWSRegionSystemName.CheckResultCode.OK)
			{
				throw new JsonCheckException("Invalid S3RegionSystemName:" + inS3RegionSystemName);
			}

			return normalize;
		}

		/// <summary>
		/// S3バケット名 チェック
		/// </summary>
		/// <param name="inStorageType">ストレージ種別</param>
		/// <param name="inS3BucketName">S3バケット名</param>
		/// <returns>正規化S3バケット名</returns>
		public static string CheckS3BucketName(StorageTypeCode? inStorageType, string inS3BucketName)
		{
			if(inStorageType == null)
			{
				if (inS3BucketName != null)
				{
					throw new JsonCheckException("Specified S3BucketName");
				}

				// ストレージ種別がない場合は、そのまま戻る
				return null;
			}

			if(inStorageType != StorageTypeCode.AmazonS3_Users)
			{
				if (inS3BucketName != null)
				{
					throw new JsonCheckException("Specified S3BucketName");
				}

				// ストレージ種別が、Amazon S3以外の場合は、そのまま戻る
				return null;
			}

			if(inS3BucketName == null)
			{
				throw new JsonCheckException("Not Specified S3BucketName");
			}

			string normalizeS3BucketName;
			// Code_AWSS3BucketName validates the bucket name. Its result code appears in the
			// message and its normalized name is returned.
			Bridge.Common.Code_AWSS3BucketName.CheckResultCode result = Bridge.Common.Code_AWSS3BucketName.Check(inS3BucketName, out normalizeS3BucketName);
			if(result != Bridge.Common.Code_AWSS3BucketName.CheckResultCode.OK)
			{
				throw new JsonCheckException("Invalid S3BucketName(" + result.ToString() + "):" + inS3BucketName);
			}

			return normalizeS3BucketName;
		}

		/// <summary>
		/// アップロードタイムアウト秒数 チェック
		/// </summary>
		/// <param name="inUploadTimeout">アップロードタイムアウト秒数</param>
		/// <returns>アップロードタイムアウト秒数</returns>
		public static int CheckUploadTimeout(int? inUploadTimeout)
		{
			// The range is 5 to 7200 seconds (60*60*2) inclusive, and an absent value comes back
			// as -1.
			return doCheckInt(inUploadTimeout, "UploadTimeout", 5, 60 * 60 * 2);
		}

		/// <summary>
		/// アップロードタイムアウト繰り返し回数 チェック
		/// </summary>
		/// <param name="inUploadTimeout">アップロードタイムアウト秒数</param>
		/// <param name="inUploadTimeoutRepeat">アップロードタイムアウト繰り返し回数</param>
		/// <returns>アップロードタイムアウト繰り返し回数</returns>
		public static int CheckUploadTimeoutRepeat(int inUploadTimeout, int? inUploadTimeoutRepeat)
		{
			// When given, the repeat count must lie in 15..60. If the timeout itself was omitted
			// (-1 from CheckUploadTimeout), a repeat count is not allowed either. For example,
			// timeout absent with repeat 20 throws, while timeout 30 with repeat absent returns
			// -1.
			int timeoutRepeat = doCheckInt(inUploadTimeoutRepeat, "UploadTimeoutRepeat", 15, 60);
			if(inUploadTimeout == -1)
			{
				if(timeoutRepeat != -1)
				{
					throw new JsonCheckException("Specified UploadTimeoutRepeat");
				}
			}
			return timeoutRepeat;
		}

		/// <summary>
		/// ダウンロードタイムアウト秒数 チェック
		/// </summary>
		/// <param name="inDownloadTimeout">ダウンロードタイムアウト秒数</param>
		/// <returns>ダウンロードタイムアウト秒数</returns>
		public static int CheckDownloadTimeout(int? inDownloadTimeout)
		{
			// Same 5..7200 second range as the upload timeout.
			return doCheckInt(inDownloadTimeout, "DownloadTimeout", 5, 60 * 60 * 2);
		}

		/// <summary>
		/// ダウンロードタイムアウト繰り返し回数 チェック
		/// </summary>
		/// <param name="inDownloadTimeout">ダウンロードタイムアウト秒数</param>
		/// <param name="inDownloadTimeoutRepeat">ダウンロードタイムアウト繰り返し回数</param>
		/// <returns>ダウンロードタイムアウト繰り返し回数</returns>
		public static int CheckDownloadTimeoutRepeat(int inDownloadTimeout, int? inDownloadTimeoutRepeat)
		{
			// Same pairing as CheckUploadTimeoutRepeat: a repeat count given without a download
			// timeout is rejected.
			int timeoutRepeat = doCheckInt(inDownloadTimeoutRepeat, "DownloadTimeoutRepeat", 15, 60);
			if(inDownloadTimeout == -1)
			{
				if (timeoutRepeat != -1)
				{
					throw new JsonCheckException("Specified DownloadTimeoutRepeat");
				}
			}
			return timeoutRepeat;
		}

		/// <summary>
		/// データ有効期限切れ日数 チェック
		/// </summary>
		/// <param name="inDataExpireDays">データ有効期限切れ日数</param>
		/// <returns>データ有効期限切れ日数</returns>
		public static int CheckDataExpireDays(int? inDataExpireDays)
		{
			// The range is 1 to 3650 days (365*10) inclusive, and -1 is returned when absent.
			return doCheckInt(inDataExpireDays, "DataExpireDays", 1, 365*10);
		}

		/// <summary>
		/// データ最大保存世代数 チェック
		/// </summary>
		/// <param name="inDataMaximumGeneration">データ最大保存世代数</param>
		/// <returns>データ最大保存世代数</returns>
		public static int CheckDataMaximumGeneration(int? inDataMaximumGeneration)
		{
			// The range is 1 to 999 generations inclusive, and -1 is returned when absent.
			return doCheckInt(inDataMaximumGeneration, "DataMaximumGeneration", 1, 999);
		}

		/// <summary>
		/// Int チェック
		/// </summary>
		/// <param name="inInt">Int</param>
		/// <param name="inFieldName">フィールド名</param>
		/// <param name="inMinimum">最小値</param>
		/// <param name="inMaximum">最大値</param>
		/// <returns>Int(未指定の場合は-1)</returns>
		private static int doCheckInt(int? inInt, string inFieldName, int inMinimum, int inMaximum)
		{
			// Absence is encoded as -1 rather than null so callers can store a plain int. Every
			// minimum passed in by the callers here is positive, so a supplied -1 fails the
			// minimum check, and a returned -1 always means absent.
			if(inInt == null)
			{
				return -1;
			}

			int value = (int)inInt;
			// Both bounds are inclusive. For UploadTimeout, 5 and 7200 pass, while 4 or 7201 throw
			// with a Minimum or Maximum error.
			if (value < inMinimum)
			{
				throw new JsonCheckException(String.Format("Invalid {0}(Minimum Error):{1}", inFieldName, value.ToString()));
			}
			if (value > inMaximum)
			{
				throw new JsonCheckException(String.Format("Invalid {0}(Maximum Error):{1}", inFieldName, value.ToString()));
			}

			return value;
		}

		/// <summary>
		/// GUID チェック
		/// </summary>
		/// <param name="inFieldName">フィールド名</param>
		/// <param name="inGUID">GUID</param>
		/// <returns>正規化GUID</returns>
		public static string CheckGUID(string inFieldName, string inGUID)
		{
			// Applies the same upper-case normalization as the AWS certificate ID. The field name
			// is used only in the error message.
			string guid = inGUID.ToUpper();
			if(!Bridge.Common.GUID.CheckGUIDString_UnFormat(guid))
			{
				throw new JsonCheckException("Invalid " + inFieldName);
			}
			return guid;
		}

		/// <summary>
		/// アップロードエージェント種別 チェック
		/// </summary>
		/// <param name="inUploadAgentType">アップロードエージェント種別</param>
		/// <returns>正規化アップロードエージェント種別</returns>
		public static UploadAgentTypeCode CheckUploadAgentType(UploadAgentTypeCode inUploadAgentType)
		{
			// TryParse_Number rejects numbers that are not defined UploadAgentTypeCode members.
			int uploadAgentType = (int)inUploadAgentType;

			UploadAgentTypeCode typeCode;
			if(!EnumMethod.TryParse_Number(uploadAgentType, out typeCode))
			{
				throw new JsonCheckException("Invalid UploadAgentType");
			}
			return typeCode;
		}

		/// <summary>
		/// ファイルサイズ チェック
		/// </summary>
		/// <param name="inSize">ファイルサイズ</param>
		public static void CheckSize(long inSize)
		{
			// Zero is allowed; only negative sizes are rejected.
			if(inSize < 0)
			{
				throw new JsonCheckException("Invalid Size");
			}
		}

		/// <summary>
		/// タイムNo チェック
		/// </summary>
		/// <param name="inFieldName">フィールド名</param>
		/// <param name="inTimeNumber">タイムNo</param>
		public static void CheckTimeNumber(string inFieldName, long? inTimeNumber)
		{
			// The nullable value is cast directly, so the field must be present.
			// JsonBase.CheckTimeNumber decides whether the number itself is valid.
			if(!JsonBase.CheckTimeNumber((long)inTimeNumber))
			{
				throw new JsonCheckException("Invalid " + inFieldName);
			}
		}

		/// <summary>
		/// キーファイル文字列 チェック
		/// </summary>
		/// <param name="inKeyFileString">キーファイル文字列</param>
		/// <returns>キーファイル</returns>
		public static KeyFile CheckKeyFile(string inKeyFileString)
		{
			try
			{
				// The KeyFile constructor does the parsing. Its InvalidKeyFileException is
				// rewrapped so the caller sees the same exception type as for every other field
				// check, with the original message kept in parentheses.
				return new KeyFile(inKeyFileString);
			}
			catch (InvalidKeyFileException e)
			{
				throw new JsonCheckException("Invalid KeyFileString(" + e.Message + ")");
			}
		}

		/// <summary>
		/// アップロード位置 チェック
		/// </summary>
		/// <param name="inUploadPosition">アップロード位置</param>
		public static void CheckUploadPosition(long? inUploadPosition)
		{
			// Zero is a valid position. The value is cast without a null check, so the field must
			// be present.
			if((long)inUploadPosition < 0)
			{
				throw new JsonCheckException("Invalid UploadPosition");
			}
		}

		/// <summary>
		/// アップロード長 チェック
		/// </summary>
		/// <param name="inUploadLength">アップロード長</param>
		public static void CheckUploadLength(long? inUploadLength)
		{
			long length = (long)inUploadLength;
			// Zero passes; only negative values are rejected.
			if(inUploadLength < 0)
			{
				throw new JsonCheckException("Invalid UploadLength");
			}
		}

		/// <summary>
		/// ピース長 チェック
		/// </summary>
		/// <param name="inKeyFile">キーファイル</param>
		/// <param name="inPieceLength">ピース長</param>
		public static void CheckPieceLength(KeyFile inKeyFile, int? inPieceLength)
		{
			// PieceLength must be present, non-negative, a whole number of mebibytes, and equal to
			// the piece length recorded in the key file's header.
			int length = (int)inPieceLength;

			if(length < 0)
			{
				throw new JsonCheckException("Invalid PieceLength");
			}

			// MB単位チェック
			int mb = length / 1024 / 1024;
			// Integer division truncates, so the product equals the length only for exact
			// multiples of 1048576. For example, 5242880 gives mb 5 and passes, while 5242881 also
			// gives mb 5, multiplies back to 5242880 and throws. Zero passes this check.
			if(length != mb * 1024 * 1024)
			{
				throw new JsonCheckException("Invalid PieceLength (must be in MB)");
			}

			// キーファイルピース長一致チェック
			if(inKeyFile.KeyHead.PieceLength != length)
			{
				throw new JsonCheckException("Invalid PieceLength (KeyFile Unmatch)");
			}
		}

		/// <summary>
		/// ホスト名 チェック
		/// </summary>
		/// <param name="inHostName">ホスト名</param>
		public static void CheckHostName(string inHostName)
		{
			// Null and empty values are rejected. Beyond that, only control characters are checked
			// for; no host-name syntax is checked.
			if (string.IsNullOrEmpty(inHostName))
			{
				throw new JsonCheckException("Invalid HostName(Empty)");
			}

			// 制御文字の含有確認
			if(CheckMethod.Include_ControlChar(inHostName))
			{
				throw new JsonCheckException("Invalid HostName(Invalid Char)");
			}
		}

		/// <summary>
		/// ファイルパス チェック
		/// </summary>
		/// <param name="inFolderPath">フォルダパス</param>
		/// <param name="inFileName">ファイル名</param>
		public static void CheckFilePath(string inFolderPath, string inFileName)
		{
			// The folder and the combined file path are validated by constructing DirectoryInfo
			// and FileInfo objects and treating any exception as invalid. Neither the folder nor
			// the file has to exist. They are checked separately so the message names the part
			// that failed.
			if (string.IsNullOrEmpty(inFolderPath))
			{
				throw new JsonCheckException("Invalid FolderPath(Empty)");
			}
			try
			{
				new DirectoryInfo(inFolderPath);
			}
			catch(Exception)
			{
				throw new JsonCheckException("Invalid FolderPath");
			}

			if (string.IsNullOrEmpty(inFileName))
			{
				throw new JsonCheckException("Invalid FileName(Empty)");
			}
			try
			{
				// The file name is checked together with the folder, so a name that makes the
				// combined path invalid is rejected here.
				new FileInfo(Path.Combine(inFolderPath, inFileName));
			}
			catch (Exception)
			{
				throw new JsonCheckException("Invalid FileName");
			}
		}

		/// <summary>
		/// ダウンロードエージェント種別 チェック
		/// </summary>
		/// <param name="inDownloadAgentType">ダウンロードエージェント種別</param>
		/// <returns>正規化ダウンロードエージェント種別</returns>
		public static DownloadAgentTypeCode CheckDownloadAgentType(DownloadAgentTypeCode inDownloadAgentType)
		{
			int downloadAgentType = (int)inDownloadAgentType;

			DownloadAgentTypeCode typeCode;
			if (!EnumMethod.TryParse_Number(downloadAgentType, out typeCode))
			{
				throw new JsonCheckException("Invalid DownloadAgentType");
			}
			return typeCode;
		}

		/// <summary>
		/// ファイル進捗 チェック
		/// </summary>
		/// <param name="inProgress">ファイル進捗</param>
		public static void CheckProgress(int? inProgress)
		{
			// Progress is optional. When given, it must lie in 0..10000 inclusive: for example,
			// 10000 passes and 10001 throws.
			if(inProgress == null)
			{
				return;
			}

			int progress = (int)inProgress;

			if(progress < 0)
			{
				throw new JsonCheckException("Invalid Progress");
			}
			if(progress > 10000)
			{
				throw new JsonCheckException("Invalid Progress");
			}
		}

		/// <summary>
		/// アップロードエージェント動作コード チェック
		/// </summary>
		/// <param name="inUploadAgentAction">アップロードエージェント動作コード</param>
		/// <returns>正規化アップロードエージェント動作コード</returns>
		public static UploadAgentActionCode CheckUploadAgentAction(UploadAgentActionCode inUploadAgentAction)
		{
			int uploadAgentAction = (int)inUploadAgentAction;

			UploadAgentActionCode actionCode;
			// Same enum number check, against UploadAgentActionCode.
			if (!EnumMethod.TryParse_Number(uploadAgentAction, out actionCode))
			{
				throw new JsonCheckException("Invalid Action");
			}
			return actionCode;
		}

		/// <summary>
		/// アップロード中継サーバー動作コード チェック
		/// </summary>
		/// <param name="inUploadCenterAction">アップロード中継サーバー動作コード</param>
		/// <returns>正規化アップロード中継サーバー動作コード</returns>
		public static UploadCenterActionCode CheckUploadCenterAction(UploadCenterActionCode inUploadCenterAction)
		{
			int uploadCenterAction = (int)inUploadCenterAction;

			UploadCenterActionCode actionCode;
			// Same enum number check, against UploadCenterActionCode.
			if (!EnumMethod.TryParse_Number(uploadCenterAction, out actionCode))
			{
				throw new JsonCheckException("Invalid Action");
			}
			return actionCode;
		}

		/// <summary>
		/// 匿名ダウンロード有効期限日時 チェック
		/// </summary>
		/// <param name="inUploadCenterAction">アップロード中継サーバー動作コード</param>
		/// <param name="inAnonymousDownloadExpireTime">匿名ダウンロード有効期限日時</param>
		public static void CheckAnonymousDownloadExpireTime(UploadCenterActionCode inUploadCenterAction, long? inAnonymousDownloadExpireTime)
		{
			// Expiry time and AllowAnonymous must go together. AllowAnonymous without a time
			// throws, and a time with any other action also throws.
			if(inAnonymousDownloadExpireTime == null)
			{
				if(inUploadCenterAction == UploadCenterActionCode.AllowAnonymous)
				{
					throw new JsonCheckException("Not Specified AnonymousDownloadExpireTime");
				}
				return;
			}
			else
			{
				if (inUploadCenterAction != UploadCenterActionCode.AllowAnonymous)
				{
					throw new JsonCheckException("Specified AnonymousDownloadExpireTime");
				}
			}

			long anonymousDownloadExpireTime = (long)inAnonymousDownloadExpireTime;
			if(!JsonBase.CheckTimeNumber(anonymousDownloadExpireTime))
			{
				throw new JsonCheckException("Invalid AnonymousDownloadExpireTime");
			}

			// The expiry must be strictly later than the current UTC time, so a value equal to now
			// already counts as past.
			if(JsonBase.GetUTCDateTime(anonymousDownloadExpireTime).DateTime <= UTCDateTime.NowDateTime.DateTime)
			{
				throw new JsonCheckException("Invalid AnonymousDownloadExpireTime(is past)");
			}
		}

		/// <summary>
		/// 匿名ダウンロードパスワード チェック
		/// </summary>
		/// <param name="inUploadCenterAction">アップロード中継サーバー動作コード</param>
		/// <param name="inAnonymousDownloadPassword">匿名ダウンロードパスワード</param>
		/// <returns>正規化匿名ダウンロードパスワード</returns>
		public static string CheckAnonymousDownloadPassword(UploadCenterActionCode inUploadCenterAction, string inAnonymousDownloadPassword)
		{
			// Same pairing as the expiry time: the password is required for AllowAnonymous and
			// forbidden for every other action.
			if(inAnonymousDownloadPassword == null)
			{
				if(inUploadCenterAction == UploadCenterActionCode.AllowAnonymous)
				{
					throw new JsonCheckException("Not Specified AnonymousDownloadPassword");
				}
				return null;
			}
			else
			{
				if (inUploadCenterAction != UploadCenterActionCode.AllowAnonymous)
				{
					throw new JsonCheckException("Specified AnonymousDownloadPassword");
				}
			}

			string normalize;
			// Code_AnonymousDownloadPassword validates the password and produces the normalized
			// form that is returned.
			Code_AnonymousDownloadPassword.CheckResultCode result = Code_AnonymousDownloadPassword.Check(inAnonymousDownloadPassword, out normalize);
			if(result != Code_AnonymousDownloadPassword.CheckResultCode.OK)
			{
				throw new JsonCheckException("Invalid AnonymousDownloadPassword (" + result.ToString() + ")");
			}

			return normalize;
		}

		/// <summary>
		/// データ削除指示日時 チェック
		/// </summary>
		/// <param name="inUploadCenterAction">アップロード中継サーバー動作コード</param>
		/// <param name="inDataRemoveOrderTime">データ削除指示日時</param>
		public static void CheckDataRemoveOrderTime(UploadCenterActionCode inUploadCenterAction, long? inDataRemoveOrderTime)
		{
			// Unlike the anonymous fields, a remove time is optional even for RemoveOrder. It is
			// rejected only when given with another action.
			if (inDataRemoveOrderTime == null)
			{
				return;
			}

			if(inUploadCenterAction != UploadCenterActionCode.RemoveOrder)
			{
				throw new JsonCheckException("Specified DataRemoveOrderTime");
			}

			long dataRemoveOrderTime = (long)inDataRemoveOrderTime;

			// The value -1 is accepted as is and skips the time-number and future checks below.
			if(dataRemoveOrderTime == -1)
			{
				return;
			}

			if (!JsonBase.CheckTimeNumber(dataRemoveOrderTime))
			{
				throw new JsonCheckException("Invalid DataRemoveOrderTime");
			}

			// Any other remove time must be strictly in the future relative to the current UTC
			// time.
			if (JsonBase.GetUTCDateTime(dataRemoveOrderTime).DateTime <= UTCDateTime.NowDateTime.DateTime)
			{
				throw new JsonCheckException("Invalid DataRemoveOrderTime(is past)");
			}
		}

		/// <summary>
		/// ダウンロードエージェント動作コード チェック
		/// </summary>
		/// <param name="inDownloadAgentAction">ダウンロードエージェント動作コード</param>
		/// <returns>正規化ダウンロードエージェント動作コード</returns>
		public static DownloadAgentActionCode CheckDownloadAgentAction(DownloadAgentActionCode inDownloadAgentAction)
		{
			int downloadAgentAction = (int)inDownloadAgentAction;

			DownloadAgentActionCode actionCode;
			// Same enum number check, against DownloadAgentActionCode.
			if (!EnumMethod.TryParse_Number(downloadAgentAction, out actionCode))
			{
				throw new JsonCheckException("Invalid Action");
			}
			return actionCode;
		}

		/// <summary>
		/// ダウンロード中継サーバー動作コード チェック
		/// </summary>
		/// <param name="inDownloadCenterAction">ダウンロード中継サーバー動作コード</param>
		/// <returns>正規化ダウンロード中継サーバー動作コード</returns>
		public static DownloadCenterActionCode CheckDownloadCenterAction(DownloadCenterActionCode inDownloadCenterAction)
		{
			int downloadCenterAction = (int)inDownloadCenterAction;

			DownloadCenterActionCode actionCode;
			// Same enum number check, against DownloadCenterActionCode.
			if (!EnumMethod.TryParse_Number(downloadCenterAction, out actionCode))
			{
				throw new JsonCheckException("Invalid Action");
			}
			return actionCode;
		}

		/// <summary>
		/// DTS備考 チェック
		/// </summary>
		/// <param name="inFiledName">フィールド名</param>
		/// <param name="inDTSComments">DTS備考</param>
		/// <returns>正規化DTS備考</returns>
		public static string CheckDTSComments(string inFiledName, string inDTSComments)
		{
			// Comments are optional, and null passes through unchanged. Any given value is
			// validated and normalized by Code_DTSComments, and the caller's field name is used in
			// the message.
			if(inDTSComments == null)
			{
				return null;
			}

			string normalize;
			Code_DTSComments.CheckResultCode result = Code_DTSComments.Check(inDTSComments, out normalize);
			if (result != Code_DTSComments.CheckResultCode.OK)
			{
				throw new JsonCheckException("Invalid " + inFiledName + " (" + result.ToString() + ")");
			}

			return normalize;
		}

	}
}
