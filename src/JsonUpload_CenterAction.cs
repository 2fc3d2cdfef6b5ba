/*
 * Carries a center-side action on an upload: an action code, an anonymous download expiry and
 * password, a data removal order time and a comment. Reading checks the action first, then checks
 * the expiry, password and removal time against that action. The action, password and comment are
 * replaced with what their checks return, while the expiry and removal time are only checked.
 * Writing shrinks the comment in place. The removal time's converted view maps -1 to
 * UTCDateTime.MaxDateTime and back.
 */
using lorrevia.com.Bridge.Common;
using lorrevia.com.DTS.Common;
using System;
using System.Runtime.Serialization;

namespace lorrevia.com.DTS.Json
{
    [DataContract]
    public class JsonUpload_CenterAction : lorrevia.com.Bridge.Json.JsonBase
    {
        /// <summary>
        /// JSON文字列からオブジェクトを作成
        /// </summary>
        /// <param name="inJsonString">JSON文字列</param>
        /// <returns>オブジェクト</returns>
        public static JsonUpload_CenterAction GetObject(string inJsonString)
        {
            // 基本検証
            var result = Deserialize<JsonUpload_CenterAction>(inJsonString);
            // The action is checked and stored first, because each of the following checks is
            // given result.Action.
            result.Action = JsonCommon.CheckUploadCenterAction(result.Action);
            // The expiry and, below, the removal time are only checked. Nothing is reassigned from
            // these calls, so both stay exactly as read.
            JsonCommon.CheckAnonymousDownloadExpireTime(result.Action, result.AnonymousDownloadExpireTime);
            result.AnonymousDownloadPassword = JsonCommon.CheckAnonymousDownloadPassword(result.Action, result.AnonymousDownloadPassword);
            JsonCommon.CheckDataRemoveOrderTime(result.Action, result.DataRemoveOrderTime);
            // Checked under the name CenterComments, although the member itself is called
            // Comments.
            result.Comments = JsonCommon.CheckDTSComments("CenterComments", result.Comments);

            return result;
        }

        /// <summary>
        /// オブジェクトからJSON文字列を作成
        /// </summary>
        /// <param name="inJsonUpload_CenterAction">オブジェクト</param>
        /// <returns>JSON文字列</returns>
        public static string GetJsonString(JsonUpload_CenterAction inJsonUpload_CenterAction)
        {
            // コメントの一時保存容量削減
            inJsonUpload_CenterAction.Comments = Code_DTSComments.ShrinkComments(inJsonUpload_CenterAction.Comments);

            // Modifies the passed object, so the caller's Comments stays shrunk after writing.
            return Serialize(inJsonUpload_CenterAction);
        }

        /// <summary>
        /// 文字列復元
        /// </summary>
        /// <returns>オブジェクト</returns>
        public override string GetJsonString()
        {
            return GetJsonString(this);
        }

        /// <summary>
        /// センター動作区分
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public UploadCenterActionCode Action { get; set; }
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
                if (!AnonymousDownloadExpireTime.HasValue)
                    return null;
                return GetUTCDateTime(AnonymousDownloadExpireTime);
            }
            set { AnonymousDownloadExpireTime = GetTimeNumber(value); }
        }
        /// <summary>
        /// 匿名ダウンロード用パスワード
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public string AnonymousDownloadPassword { get; set; }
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
                if (!DataRemoveOrderTime.HasValue)
                    return null;
                // The number -1 does not stand for a real instant. Mapping it to
                // UTCDateTime.MaxDateTime keeps it from being converted as an ordinary time.
                if (DataRemoveOrderTime == -1)
                    return UTCDateTime.MaxDateTime;
                return GetUTCDateTime(DataRemoveOrderTime);
            }
            set
            {
                // The cast to object makes this a plain reference null test, which bypasses any ==
                // operator UTCDateTime may define.
                if ((object)value == null)
                {
                    DataRemoveOrderTime = null;
                }
                else if (value.DateTime == UTCDateTime.MaxDateTime.DateTime)
                {
                    // The comparison is on DateTime, so any value equal to the maximum stores -1.
                    // For example, setting UTCDateTime.MaxDateTime stores -1, and reading it back
                    // returns MaxDateTime again.
                    DataRemoveOrderTime = -1;
                }
                else
                {
                    // All other times go through the normal number conversion.
                    DataRemoveOrderTime = GetTimeNumber(value);
                }
            }
        }
        /// <summary>
        /// コメント(利用者入力）
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public string Comments { get; set; }
    }
}
