/*
 * Reports usage totals as three counters (download host count, download count and download size),
 * with no checks on parsing.
 */
using lorrevia.com.Bridge.Json;
using System;
using System.Runtime.Serialization;

namespace lorrevia.com.DTS.Json
{

    [DataContract]
    public class JsonDownload_UseInfo : JsonBase
    {
        public static JsonDownload_UseInfo GetObject(String inJsonString)
        {
            return Deserialize<JsonDownload_UseInfo>(inJsonString);
        }
        public static String GetJsonString(JsonDownload_UseInfo inJsonDownload_UseInfo)
        {
            return Serialize(inJsonDownload_UseInfo);
        }

        public JsonDownload_UseInfo() { }

        public override string GetJsonString()
        {
            return GetJsonString(this);
        }

        /// <summary>
        /// All three counters are non-nullable and emitted at their default, so a zero still
        /// appears in the output rather than being left out. DownloadSize is Int64, while the two
        /// counts are Int32.
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public Int32 DownloadHostCount { get; set; }

        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public Int32 DownloadCount { get; set; }

        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public Int64 DownloadSize { get; set; }
    }

}
