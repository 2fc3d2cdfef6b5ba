/*
 * Describes one upload record: the dataset and upload IDs, agent and host, file size, path and
 * name, the position and length reached, piece length, owner, status, download permissions,
 * removal state, and the storage access settings. It converts the record to and from JSON. Each
 * timestamp is kept as an Int64 data member, which is what the JSON carries. Each is paired with
 * an ignored UTCDateTime property whose getter and setter convert through the inherited
 * GetUTCDateTime and GetTimeNumber. For the nullable timestamps, the getter returns null when no
 * number is held.
 */
using lorrevia.com.Bridge.Common;
using lorrevia.com.DTS.Common;
using System;
using System.Runtime.Serialization;

namespace lorrevia.com.DTS.Json
{
    /// <summary>
    /// アップロード情報を格納する
    /// </summary>
    [DataContract]
    public class JsonUpload : lorrevia.com.Bridge.Json.JsonBase
    {
        /// <summary>
        /// JSON文字列からオブジェクトを作成
        /// </summary>
        /// <param name="inJsonString">JSON文字列</param>
        /// <returns>オブジェクト</returns>
        public static JsonUpload GetObject(string inJsonString)
        {
            // Only the contract's required members are enforced here; no JsonCommon checks run.
            // With this many required members, text holding only part of a record fails to read
            // rather than filling the gaps with defaults.
            return Deserialize<JsonUpload>(inJsonString);
        }

        /// <summary>
        /// オブジェクトからJSON文字列を作成
        /// </summary>
        /// <param name="inJsonUpload">オブジェクト</param>
        /// <returns>JSON文字列</returns>
        public static string GetJsonString(JsonUpload inJsonUpload)
        {
            // HostID and HostName are optional and not emitted when null, as for an upload from
            // the Web screen.
            return Serialize(inJsonUpload);
        }

        /// <summary>
        /// 文字列復元
        /// </summary>
        /// <returns>オブジェクト</returns>
        public override string GetJsonString()
        {
            // Forwards to the static overload, so a caller holding this object as a JsonBase gets
            // the full record.
            return GetJsonString(this);
        }

        #region UploadTable

        /// <summary>
        /// データセットID
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string DatasetID { get; set; }
        /// <summary>
        /// アップロードID
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string UploadID { get; set; }
        /// <summary>
        /// アップロードエージェント種別（0:ブリッジアプリ,1:Web画面）
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public UploadAgentTypeCode UploadAgentType { get; set; }
        /// <summary>
        /// ホストID（ブリッジアプリが発行するホストに一意なGUID、Web画面の場合null
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public string HostID { get; set; }
        /// <summary>
        /// ホスト名（ブリッジアプリがデータ転送中のホスト名、Web画面の場合null）
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public string HostName { get; set; }

        /// <summary>
        /// ファイルID
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string FileID { get; set; }
        /// <summary>
        /// ファイルサイズ
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public Int64 FileLength { get; set; }
        /// <summary>
        /// フォルダパス（"/"区切り)
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string FolderPath { get; set; }
        /// <summary>
        /// ファイル名
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string FileName { get; set; }
        /// <summary>
        /// アップロード位置
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public Int64 UploadPosition { get; set; }
        /// <summary>
        /// アップロードデータ長
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public Int64 UploadLength { get; set; }
        /// <summary>
        /// ファイル作成タイムスタンプ
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public Int64 FileCreateTime { get; set; }
        /// <summary>
        /// IgnoreDataMember keeps this converted view out of the JSON, so the file creation time
        /// appears only once in the text, as its number.
        /// </summary>
        [IgnoreDataMember]
        public UTCDateTime FileCreateTime_UTCDateTime
        {
            // Converts on each read and caches nothing. A later change to FileCreateTime shows up
            // here straight away.
            get { return GetUTCDateTime(FileCreateTime); }
            // The setter writes back the number form, so the Int64 member stays the single stored
            // value behind both properties.
            set { FileCreateTime = GetTimeNumber(value); }
        }
        /// <summary>
        /// ファイル更新タイムスタンプ
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public Int64 FileUpdateTime { get; set; }
        /// <summary>
        /// Same pairing as the creation time. The converted view is excluded from the JSON, and
        /// only FileUpdateTime is written.
        /// </summary>
        [IgnoreDataMember]
        public UTCDateTime FileUpdateTime_UTCDateTime
        {
            get { return GetUTCDateTime(FileUpdateTime); }
            set { FileUpdateTime = GetTimeNumber(value); }
        }
        /// <summary>
        /// パート長
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public Int32 PieceLength { get; set; }
        /// <summary>
        /// データセットに紐付くユーザーCD
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string UserCD { get; set; }
        /// <summary>
        /// データセットに紐付くユーザー名
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string UserName { get; set; }
        /// <summary>
        /// アップロードステータス
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public UploadStatusCode UploadStatus { get; set; }
        /// <summary>
        /// アップロード開始時刻
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public Int64 UploadStartTime { get; set; }
        /// <summary>
        /// UploadStartTime is a required, non-nullable Int64. The getter converts whatever number
        /// is held, including 0 on an object whose start time was never assigned.
        /// </summary>
        [IgnoreDataMember]
        public UTCDateTime UploadStartTime_UTCDateTime
        {
            get { return GetUTCDateTime(UploadStartTime); }
            set { UploadStartTime = GetTimeNumber(value); }
        }
        /// <summary>
        /// アップロードエージェント生存時刻
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public Nullable<Int64> UploadBeatTime { get; set; }
        /// <summary>
        /// From here on, the timestamps are nullable and left out of the JSON when null. Each
        /// converted view therefore tests for a missing value before converting.
        /// </summary>
        [IgnoreDataMember]
        public UTCDateTime UploadBeatTime_UTCDateTime
        {
            get
            {
                // Returns null when no beat time is held, so that "no heartbeat recorded" stays
                // distinct from any real time instead of reaching the conversion.
                if (!UploadBeatTime.HasValue)
                    return null;
                return GetUTCDateTime(UploadBeatTime);
            }
            // The setter has no null test of its own. What a null value becomes in UploadBeatTime
            // is decided by GetTimeNumber.
            set { UploadBeatTime = GetTimeNumber(value); }
        }
        /// <summary>
        /// アップロードタイムアウト発生時刻
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public Nullable<Int64> UploadTimeoutOccurredTime { get; set; }
        [IgnoreDataMember]
        public UTCDateTime UploadTimeoutOccurredTime_UTCDateTime
        {
            get
            {
                // Null here means no upload timeout has been recorded. The getter passes that on
                // rather than converting.
                if (!UploadTimeoutOccurredTime.HasValue)
                    return null;
                return GetUTCDateTime(UploadTimeoutOccurredTime);
            }
            set { UploadTimeoutOccurredTime = GetTimeNumber(value); }
        }
        /// <summary>
        /// アップロード進捗率
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public Nullable<int> UploadProgress { get; set; }
        /// <summary>
        /// アップロード終了時刻
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public Nullable<Int64> UploadEndTime { get; set; }
        [IgnoreDataMember]
        public UTCDateTime UploadEndTime_UTCDateTime
        {
            get
            {
                // The view stays null until UploadEndTime is set. For example, a record read from
                // text that omits the end time returns null here.
                if (!UploadEndTime.HasValue)
                    return null;
                return GetUTCDateTime(UploadEndTime);
            }
            set { UploadEndTime = GetTimeNumber(value); }
        }
        /// <summary>
        /// ダウンロード可否
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public bool AllowDownload { get; set; }
        /// <summary>
        /// パイプラインダウンロード許可フラグ
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public bool AllowPipelineDownload { get; set; }
        /// <summary>
        /// ブラウザダウンロード許可フラグ
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public bool AllowBrowserDownload { get; set; }

        /// <summary>
        /// 匿名ダウンロード可否
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public bool AllowAnonymousDownload { get; set; }
        /// <summary>
        /// 匿名ダウンロード有効期限
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public Nullable<Int64> AnonymousDownloadExpireTime { get; set; }
        [IgnoreDataMember]
        public UTCDateTime AnonymousDownloadExpireTime_UTCDateTime
        {
            get
            {
                // Null when no anonymous download expiry is held. Because the number is optional
                // and not emitted when null, text without it reads back to this case.
                if (!AnonymousDownloadExpireTime.HasValue)
                    return null;
                return GetUTCDateTime(AnonymousDownloadExpireTime);
            }
            set { AnonymousDownloadExpireTime = GetTimeNumber(value); }
        }

        /// <summary>
        /// 削除リクエスト：0 = 通常（削除リクエストなし）実行済み,  1=削除リクエスト済み,  2=削除リクエスト実行中
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public RemoveRequestCode RemoveRequest { get; set; }
        /// <summary>
        /// データ有効期限
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public Nullable<Int64> DataExpireTime { get; set; }
        [IgnoreDataMember]
        public UTCDateTime DataExpireTime_UTCDateTime
        {
            get
            {
                // Returns null when the record carries no data expiry time.
                if (!DataExpireTime.HasValue)
                    return null;
                return GetUTCDateTime(DataExpireTime);
            }
            set { DataExpireTime = GetTimeNumber(value); }
        }
        /// <summary>
        /// データ削除指示時刻
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public Nullable<Int64> DataRemoveOrderTime { get; set; }
        /// <summary>
        /// データ削除指示時刻_UTC時刻型
        /// </summary>
        [IgnoreDataMember]
        public UTCDateTime DataRemoveOrderTime_UTCDateTime
        {
            get
            {
                // Unlike the center action command, this view has no special case for -1. Such a
                // number is converted like any other time.
                if (!DataRemoveOrderTime.HasValue)
                    return null;
                return GetUTCDateTime(DataRemoveOrderTime);
            }
            set { DataRemoveOrderTime = GetTimeNumber(value); }
        }
        /// <summary>
        /// データ削除完了時刻
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public Nullable<Int64> DataRemoveEndTime { get; set; }
        [IgnoreDataMember]
        public UTCDateTime DataRemoveEndTime_UTCDateTime
        {
            get
            {
                // Returns null until a removal end time is recorded.
                if (!DataRemoveEndTime.HasValue)
                    return null;
                return GetUTCDateTime(DataRemoveEndTime);
            }
            set { DataRemoveEndTime = GetTimeNumber(value); }
        }
        /// <summary>
        /// ステータスコメント
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public string StatusComments { get; set; }

        #endregion

        #region アクセス情報

        /// <summary>
        /// 実ファイルの格納しているストレージタイプ
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public StorageAccessTypeCode StorageAccessType { get; set; }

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

        #endregion
    }
}
