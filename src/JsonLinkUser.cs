/*
 * Holds a linked user's identity and upload and download permissions in three shapes. The first is
 * a full record, the second an insert request keyed by a checked UserID, and the third an update
 * request that carries only the two permission flags. The full record also has a static Compare
 * that orders users by UserCD without regard to case, in the shape of a Comparison delegate for
 * sorting. Only the insert request runs a check on parsing.
 */
using lorrevia.com.Bridge.Json;
using System;
using System.Runtime.Serialization;

namespace lorrevia.com.DTS.Json
{
    [DataContract]
    public class JsonLinkUser : JsonBase
    {
        public static JsonLinkUser GetObject(String inJsonString)
        {
            return Deserialize<JsonLinkUser>(inJsonString);
        }
        public static String GetJsonString(JsonLinkUser inJsonLinkUser)
        {
            return Serialize(inJsonLinkUser);
        }

        public JsonLinkUser() { }

        public override string GetJsonString()
        {
            return GetJsonString(this);
        }

        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public String UserID { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public String UserCD { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public String UserName { get; set; }

        /// <summary>
        /// UserRemoved and the two permission flags are written even when false, so a reader always
        /// sees all three.
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public Boolean UserRemoved { get; set; }

        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public Boolean AllowUpload { get; set; }

        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public Boolean AllowDownload { get; set; }

        /// <summary>
        /// Orders by UserCD ignoring case through String.Compare with ignoreCase true, which uses
        /// the current culture. For example, "abc" against "ABD" gives a negative result, and "abc"
        /// against "ABC" gives 0. A null UserCD sorts before any non-null one, while a null
        /// JsonLinkUser argument throws on the member access.
        /// </summary>
        public static int Compare(JsonLinkUser inX, JsonLinkUser inY)
        {
            return String.Compare(inX.UserCD, inY.UserCD, true);
        }
    }

    [DataContract]
    public class JsonLinkUser_Insert : JsonBase
    {
        public static JsonLinkUser_Insert GetObject(String inJsonString)
        {
            JsonLinkUser_Insert aJsonLinkUser_Insert = Deserialize<JsonLinkUser_Insert>(inJsonString);
            // The value returned by CheckGUID replaces the UserID as sent, as in the other request
            // types.
            aJsonLinkUser_Insert.UserID = JsonCommon.CheckGUID("UserID", aJsonLinkUser_Insert.UserID);
            return aJsonLinkUser_Insert;
        }

        public static String GetJsonString(JsonLinkUser_Insert inJsonLinkUser_Insert)
        {
            return Serialize(inJsonLinkUser_Insert);
        }

        public JsonLinkUser_Insert() { }

        public override string GetJsonString()
        {
            return GetJsonString(this);
        }

        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public String UserID { get; set; }

        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public Boolean AllowUpload { get; set; }

        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public Boolean AllowDownload { get; set; }
    }

    [DataContract]
    public class JsonLinkUser_Update : JsonBase
    {
        public static JsonLinkUser_Update GetObject(String inJsonString)
        {
            return Deserialize<JsonLinkUser_Update>(inJsonString);
        }

        public static String GetJsonString(JsonLinkUser_Update inJsonLinkUser_Update)
        {
            return Serialize(inJsonLinkUser_Update);
        }

        public JsonLinkUser_Update() { }

        public override string GetJsonString()
        {
            return GetJsonString(this);
        }

        /// <summary>
        /// Unlike the insert request, this type has no user ID and no check on parsing, so both
        /// flags are taken as sent.
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public Boolean AllowUpload { get; set; }

        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public Boolean AllowDownload { get; set; }
    }

}
