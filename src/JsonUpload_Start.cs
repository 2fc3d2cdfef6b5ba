/*
 * Converts the JSON body of an upload-start request to a checked object and back again. GetObject
 * deserializes the text, then rebuilds the key file from its string form. It then runs a
 * JsonCommon check on each field, and where a check returns a value, that value replaces the
 * field. GetJsonString does the reverse: it copies the key file's string into the serialized
 * KeyFileString before writing, so KeyFile must be set first. The two UTCDateTime properties are
 * views over the long time numbers, and only the numbers travel in the JSON.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

using lorrevia.com.Bridge.Common;
using lorrevia.com.Bridge.Json;

using lorrevia.com.DTS.Common;

namespace lorrevia.com.DTS.Json
{
    #region Class

    /// <summary>
    /// Upload_Start処理(/upload/start.json)リクエストの JSON オブジェクトを表します。
    /// </summary>
    [DataContract]
    public class JsonUpload_Start : JsonBase
    {
        #region Methods
        /// <summary>
        /// Json 文字列から JsonUpload_Start オブジェクトを生成します。
        /// </summary>
        /// <param name="inJsonString">Json 文字列</param>
        /// <returns>JsonUpload_Start オブジェクト</returns>
        public static JsonUpload_Start GetObject(string inJsonString)
        {
            // Deserialize comes from JsonBase; all fields hold the raw values from the text until
            // the checks below run.
            JsonUpload_Start jsonUploadStart = Deserialize<JsonUpload_Start>(inJsonString);

            // KeyFile is not a data member, so it exists only after this step; the piece-length
            // check at the end depends on it, so this must stay first.
            jsonUploadStart.KeyFile = JsonCommon.CheckKeyFile(jsonUploadStart.KeyFileString);

            jsonUploadStart.DatasetID = JsonCommon.CheckGUID("DatasetID", jsonUploadStart.DatasetID);
            // UploadID is optional, so a null or empty value is left as it is and skips the GUID
            // check.
            if (!string.IsNullOrEmpty(jsonUploadStart.UploadID))
            {
                // The value returned by the GUID check replaces the field, so the stored ID is
                // whatever CheckGUID gives back, not necessarily the raw text.
                jsonUploadStart.UploadID = JsonCommon.CheckGUID("UploadID", jsonUploadStart.UploadID);
            }
            // The agent type is reassigned from the check's result, like the IDs.
            jsonUploadStart.UploadAgentType = JsonCommon.CheckUploadAgentType(jsonUploadStart.UploadAgentType);
            jsonUploadStart.HostID = JsonCommon.CheckGUID("HostID", jsonUploadStart.HostID);
            // This check's result is not stored, so HostName keeps the value that was sent.
            JsonCommon.CheckHostName(jsonUploadStart.HostName);
            jsonUploadStart.FileID = JsonCommon.CheckGUID("FileID", jsonUploadStart.FileID);
            // Folder path and file name are checked as a pair, not one at a time.
            JsonCommon.CheckFilePath(jsonUploadStart.FolderPath, jsonUploadStart.FileName);
            // The label passed ("CreateTime") differs from the property name FileCreateTime.
            JsonCommon.CheckTimeNumber("CreateTime", jsonUploadStart.FileCreateTime);
            JsonCommon.CheckTimeNumber("UpdateTime", jsonUploadStart.FileUpdateTime);
            JsonCommon.CheckUploadPosition(jsonUploadStart.UploadPosition);
            JsonCommon.CheckUploadLength(jsonUploadStart.UploadLength);
            // PieceLength is judged against the key file built at the start, so that line must run
            // first.
            JsonCommon.CheckPieceLength(jsonUploadStart.KeyFile, jsonUploadStart.PieceLength);

            return jsonUploadStart;
        }

        /// <summary>
        /// JSON 文字列を取得します。
        /// </summary>
        /// <param name="inJsonUploadStart">JsonUpload_Start</param>
        /// <returns>JSON 文字列</returns>
        public static string GetJsonString(JsonUpload_Start inJsonUploadStart)
        {
            // KeyFile is ignored by the serializer, so its string form is copied into
            // KeyFileString here; if KeyFile is null, this line throws NullReferenceException
            // before any JSON is written.
            inJsonUploadStart.KeyFileString = inJsonUploadStart.KeyFile.KeyFileString;
            return Serialize<JsonUpload_Start>(inJsonUploadStart);
        }

        /// <summary>
        /// JSON 文字列を取得します。
        /// </summary>
        /// <returns>JSON 文字列</returns>
        public override string GetJsonString()
        {
            // Delegates to the static form, so callers get the same KeyFileString sync either way.
            return JsonUpload_Start.GetJsonString(this);
        }
        #endregion

        #region DataMembers
        /// <summary>
        /// データ集合 ID
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string DatasetID { get; set; }

        /// <summary>
        /// アップロード ID
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public string UploadID { get; set; }

        /// <summary>
        /// アップロードクライアント種別
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public UploadAgentTypeCode UploadAgentType { get; set; }

        /// <summary>
        /// ホスト ID
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string HostID { get; set; }

        /// <summary>
        /// ホスト名
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string HostName { get; set; }

        /// <summary>
        /// ファイル ID
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string FileID { get; set; }

        /// <summary>
        ///ファイルサイズ
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public long FileLength { get; set; }

        /// <summary>
        /// フォルダ名パス
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string FolderPath { get; set; }

        /// <summary>
        /// ファイル名
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string FileName { get; set; }

        /// <summary>
        /// アップロード継続位置
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public long UploadPosition { get; set; }

        /// <summary>
        /// アップロード長
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public long UploadLength { get; set; }

        /// <summary>
        /// ファイル作成時刻(UTC)
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public long FileCreateTime { get; set; }
        /// <summary>
        /// This property is left out of the JSON and stores nothing of its own: the getter converts
        /// FileCreateTime, and the setter writes the converted number back, so both always agree.
        /// </summary>
        [IgnoreDataMember]
        public UTCDateTime FileCreateTime_UTCDateTime
        {
            get
            {
                return GetUTCDateTime(FileCreateTime);
            }
            set
            {
                FileCreateTime = JsonBase.GetTimeNumber(value);
            }
        }

        /// <summary>
        /// ファイル更新時刻(UTC)
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public long FileUpdateTime { get; set; }
        /// <summary>
        /// This works the same way as the creation-time view, but over FileUpdateTime.
        /// </summary>
        [IgnoreDataMember]
        public UTCDateTime FileUpdateTime_UTCDateTime
        {
            get
            {
                return GetUTCDateTime(FileUpdateTime);
            }
            set
            {
                FileUpdateTime = GetTimeNumber(value);
            }
        }

        /// <summary>
        /// パートサイズ
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public int PieceLength { get; set; }

        /// <summary>
        /// キーファイル文字列
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string KeyFileString { get; set; }
        /// <summary>
        /// キーファイル
        /// </summary>
        [IgnoreDataMember]
        public DTS.Common.KeyFile KeyFile { get; set; }
        #endregion
    }
    #endregion
}
