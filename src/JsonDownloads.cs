/*
 * Wraps an array of JsonDownload records together with a hasNext flag, parsed and built with no
 * checks. Each element goes through JsonDownload's own contract.
 */
using lorrevia.com.Bridge.Common;
using lorrevia.com.Bridge.Json;
using System;
using System.Runtime.Serialization;

namespace lorrevia.com.DTS.Json
{
    [DataContract]
    public class JsonDownloads : JsonBase
    {
        public static JsonDownloads GetObject(String inJsonString)
        {
            return Deserialize<JsonDownloads>(inJsonString);
        }
        public static String GetJsonString(JsonDownloads inJsonDownloads)
        {
            return Serialize(inJsonDownloads);
        }

        public JsonDownloads() { }

        public override string GetJsonString()
        {
            return GetJsonString(this);
        }
        
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public JsonDownload[] Downloads { get; set; }
        
        /// <summary>
        /// Written even when false. No Name is given, so in JSON it keeps this property's
        /// lower-case-first name.
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public Boolean hasNext { get; set; }
    }
}
