using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

using lorrevia.com.Bridge.Common;
using lorrevia.com.Bridge.Json;

namespace lorrevia.com.DTS.Json
{
    #region Class

    /// <summary>
    /// Upload_UseInfo処理(/upload/useInfo.json)レスポンスの JSON オブジェクトを表します。
    /// </summary>
    [DataContract]
    public class JsonUpload_UseInfo : JsonBase
    {
        #region Methods
        /// <summary>
        /// Json 文字列から JsonUpload_UseInfo オブジェクトを生成します。
        /// </summary>
        /// <param name="inJsonString">Json 文字列</param>
        /// <returns>JsonUpload_UseInfo オブジェクト</returns>
        public static JsonUpload_UseInfo GetObject(string inJsonString)
        {
            // Unlike the start request, the usage counts are taken as received with no range
            // checks, so zero or negative values pass through.
            return Deserialize<JsonUpload_UseInfo>(inJsonString);
        }

        /// <summary>
        /// JSON 文字列を取得します。
        /// </summary>
        /// <param name="inJsonUpload_UseInfo">JsonUpload_UseInfo</param>
        /// <returns>JSON 文字列</returns>
        public static string GetJsonString(JsonUpload_UseInfo inJsonUpload_UseInfo)
        {
            // All three members use EmitDefaultValue = true, so counts of zero are still written
            // out rather than dropped.
            return Serialize<JsonUpload_UseInfo>(inJsonUpload_UseInfo);
        }

        /// <summary>
        /// JSON 文字列を取得します。
        /// </summary>
        /// <returns>JSON 文字列</returns>
        public override string GetJsonString()
        {
            // Overrides the JsonBase entry point so callers holding a base reference get this
            // type's contract.
            return JsonUpload_UseInfo.GetJsonString(this);
        }

        #endregion
        #region DataMembers
        /// <summary>
        /// アップロードホスト数
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public int UploadHostCount { get; set; }
        /// <summary>
        /// アップロード数
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public int UploadCount { get; set; }
        /// <summary>
        /// アップロードサイズ
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public long UploadSize { get; set; }

        #endregion
    }
    #endregion

    #region Defenitions
    /// <summary>
    /// データ集合種別コード
    /// </summary>
    public enum DatasetTypeCode
    {
        /// <summary>
        /// 標準
        /// </summary>
        Standard = 100,
        /// <summary>
        /// 拡張
        /// </summary>
        Extension = 200
    }

    /// <summary>
    /// 延長種別コード
    /// </summary>
    public enum ExtensionTypeCode
    {
        /// <summary>
        /// None is the only zero member, so it is also the value of an unset ExtensionTypeCode
        /// field.
        /// </summary>
        None = 0,
        /// <summary>
        /// The sizes step by 100 while Custom sits apart at 999; stored or transmitted numbers
        /// depend on these exact values, so they must not be renumbered.
        /// </summary>
        Minimum = 100,
        Small = 200,
        Medium = 300,
        Large = 400,
        Custom = 999
    }

    /// <summary>
    /// アクセス種別コード
    /// </summary>
    public enum StorageAccessTypeCode
    {
        /// <summary>
        /// Amazon S3
        /// </summary>
        AmazonS3 = 100,
    }

    /// <summary>
    /// ストレージ種別コード
    /// </summary>
    public enum StorageTypeCode
    {
        /// <summary>
        /// Holds a single member; any value stored or transmitted for this type must match 100
        /// exactly.
        /// </summary>
        AmazonS3_Users = 100,
    }

    /// <summary>
    /// アップロードクライアント種別コード
    /// </summary>
    public enum UploadAgentTypeCode
    {
        /// <summary>
        /// Helper for Windows (コマンド実行)
        /// </summary>
        WindowsCommand = 100,
        /// <summary>
        /// Helper for Windows (サービス実行)
        /// </summary>
        WindowsService = 200
    }

    /// <summary>
    /// アップロード操作コード
    /// </summary>
    public enum UploadCenterActionCode
    {
        /// <summary>
        /// キャンセル要求
        /// </summary>
        RequestCancel = 1000,
        /// <summary>
        /// キャンセル完了
        /// </summary>
        SetCancel = 1010,
        /// <summary>
        /// 再試行
        /// </summary>
        Retry = 1100,
        /// <summary>
        /// オーダーを削除する
        /// </summary>
        RemoveOrder = 1200,
        /// <summary>
        /// ダウンロード可能にする
        /// </summary>
        AllowDownload = 1300,
        /// <summary>
        /// ダウンロード不可能にする
        /// </summary>
        DenyDownload = 1310,
        /// <summary>
        /// 匿名ダウンロードを許可する
        /// </summary>
        AllowAnonymous = 1400,
        /// <summary>
        /// 匿名ダウンロードを許可しない
        /// </summary>
        DenyAnonymous = 1410
    }

    /// <summary>
    /// アップロード操作コード
    /// </summary>
    public enum UploadAgentActionCode
    {
        /// <summary>
        /// アップロード終了
        /// </summary>
        Complete = 100,
        /// <summary>
        /// 中止
        /// </summary>
        Abort = 200,
        /// <summary>
        /// キャンセル確認
        /// </summary>
        AcceptCancel = 300
    }

    /// <summary>
    /// ダウンロードクライアント種別コード
    /// </summary>
    public enum DownloadAgentTypeCode
    {
        /// <summary>
        /// Helper for Windows (コマンド実行)
        /// </summary>
        WindowsCommand = 100,
        /// <summary>
        /// Helper for Windows (サービス実行)
        /// </summary>
        WindowsService = 200,
        /// <summary>
        /// Browser
        /// </summary>
        Browser = 900,
        /// <summary>
        /// 匿名Browser
        /// </summary>
        AnonymousBrowser = 910
    }

    /// <summary>
    /// ダウンロード操作コード
    /// </summary>
    public enum DownloadCenterActionCode
    {
        /// <summary>
        /// キャンセル要求
        /// </summary>
        RequestCancel = 1000,
        /// <summary>
        /// キャンセル完了
        /// </summary>
        SetCancel = 1010,
        /// <summary>
        /// 再試行
        /// </summary>
        Retry = 1100
    }

    /// <summary>
    /// ダウンロード操作コード
    /// </summary>
    public enum DownloadAgentActionCode
    {
        /// <summary>
        /// ダウンロード終了
        /// </summary>
        Complete = 100,
        /// <summary>
        /// 中止
        /// </summary>
        Abort = 200,
        /// <summary>
        /// キャンセル確認
        /// </summary>
        AcceptCancel = 300,
    }

    /// <summary>
    /// アップロードステータスコード
    /// </summary>
    public enum UploadStatusCode
    {
        /// <summary>
        /// アップロード中
        /// </summary>
        Uploading = 100,
        /// <summary>
        /// アップロード完了
        /// </summary>
        Complete = 700,
        /// <summary>
        /// 再リトライ待ち
        /// </summary>
        WaitingRetry = 800,
        /// <summary>
        /// キャンセル処理中
        /// </summary>
        Canceling = 997,
        /// <summary>
        /// キャンセル完了
        /// </summary>
        Canceled = 998,
        /// <summary>
        /// アップロード中断（処理不能）
        /// </summary>
        Abort = 999,
    }

    /// <summary>
    /// ダウンロードステータスコード
    /// </summary>
    public enum DownloadStatusCode
    {
        /// <summary>
        /// ダウンロード中
        /// </summary>
        Downloading = 100,
        /// <summary>
        /// ダウンロード完了
        /// </summary>
        Complete = 700,
        /// <summary>
        /// 再リトライ待ち
        /// </summary>
        WaitingRetry = 800,
        /// <summary>
        /// キャンセル処理中
        /// </summary>
        Canceling = 997,
        /// <summary>
        /// キャンセル完了
        /// </summary>
        Canceled = 998,
        /// <summary>
        /// ダウンロード中断（処理不能）
        /// </summary>
        Abort = 999
    }

    /// <summary>
    /// データ削除要求コード
    /// </summary>
    public enum RemoveRequestCode
    {
        /// <summary>
        /// 要求なし
        /// </summary>
        NoRequest = 100,
        /// <summary>
        /// 有効期限切れ待ち
        /// </summary>
        WaitExpire = 200,
        /// <summary>
        /// お客様による削除要求
        /// </summary>
        UserRequest = 300,
        /// <summary>
        /// 世代交代
        /// </summary>
        GenerationOver = 400,

        /// <summary>
        /// アップロード途中放棄
        /// </summary>
        UploadIncomplete = 900,
        /// <summary>
        /// 解約による全データ削除(最優先)
        /// </summary>
        ContractClose = 999,
    }
    #endregion
}
