/*
 * Holds one download record as a data contract that round-trips through the inherited Serialize
 * and Deserialize helpers, with no validation on either side. Times travel as plain numbers. Each
 * time number has a paired UTCDateTime property that is left out of the contract and converts on
 * every get and set through the inherited GetUTCDateTime and GetTimeNumber, so the number is the
 * only stored state. Identity, user and status members are marked required, while host details,
 * heartbeat, timeout, progress, end time and comments are optional.
 */
using lorrevia.com.Bridge.Common;
using lorrevia.com.Bridge.Json;
using System;
using System.Runtime.Serialization;

namespace lorrevia.com.DTS.Json
{

    [DataContract]
    public class JsonDownload : JsonBase
    {
        /// <summary>
        /// Deserializes without any JsonCommon checks, unlike the action and start request types,
        /// so every value is taken as sent.
        /// </summary>
        public static JsonDownload GetObject(String inJsonString)
        {
            return Deserialize<JsonDownload>(inJsonString);
        }
        public static String GetJsonString(JsonDownload inJsonDownload)
        {
            return Serialize(inJsonDownload);
        }

        public JsonDownload() { }

        public override string GetJsonString()
        {
            return GetJsonString(this);
        }

        /// <summary>
        /// String members with EmitDefaultValue false are left out of the output when null, while
        /// IsRequired still marks them mandatory in the contract.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public String DownloadID { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public String DatasetID { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public String UploadID { get; set; }

        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public DownloadAgentTypeCode DownloadAgentType { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public String HostID { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public String HostName { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public String UserCD { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public String UserName { get; set; }

        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public DownloadStatusCode DownloadStatus { get; set; }

        /// <summary>
        /// This member is non-nullable and is emitted even at its default, so a start time of 0 is
        /// still written. It is the only time number in this type that can never be absent.
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public long DownloadStartTime { get; set; }

        [IgnoreDataMember]
        public UTCDateTime DownloadStartTime_UTCDateTime
        {
            // No null branch is needed because the number cannot be null, and each read converts
            // the stored number again.
            get { return GetUTCDateTime(DownloadStartTime); }
            set { DownloadStartTime = GetTimeNumber(value); }
        }

        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public Int64? DownloadBeatTime { get; set; }

        [IgnoreDataMember]
        public UTCDateTime DownloadBeatTime_UTCDateTime
        {
            get
            {
                // A missing heartbeat number maps to a null UTCDateTime instead of being passed to
                // the converter. The setter has no such guard and hands any value, null included,
                // to GetTimeNumber.
                if (DownloadBeatTime == null) return null;
                else return GetUTCDateTime(DownloadBeatTime);
            }
            set
            {
                DownloadBeatTime = GetTimeNumber(value);
            }
        }

        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public Int64? DownloadTimeoutOccurredTime { get; set; }

        [IgnoreDataMember]
        public UTCDateTime DownloadTimeoutOccurredTime_UTCDateTime
        {
            get
            {
                if (DownloadTimeoutOccurredTime == null) return null;
                else return GetUTCDateTime(DownloadTimeoutOccurredTime);
            }
            set
            {
                DownloadTimeoutOccurredTime = GetTimeNumber(value);
            }
        }

        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public Int32? DownloadProgress { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public Int64? DownloadEndTime { get; set; }

        [IgnoreDataMember]
        public UTCDateTime DownloadEndTime_UTCDateTime
        {
            get
            {
                if (DownloadEndTime == null) return null;
                else return GetUTCDateTime(DownloadEndTime);
            }
            set
            {
                DownloadEndTime = GetTimeNumber(value);
            }
        }

        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public String StatusComments { get; set; }
    }

}
