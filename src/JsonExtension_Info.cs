/*
 * Describes an extension's price and limits in two shapes. JsonExtension_Info reports all seven
 * values as plain integers that are always written, with no checks on parsing.
 * JsonExtension_Update makes those values nullable so that a missing field can be told apart from
 * zero. Its GetObject enforces an all-or-nothing rule tied to the type: a Custom extension must
 * send every value, and any other type must send none.
 */
using lorrevia.com.Bridge.Json;
using System;
using System.Runtime.Serialization;

namespace lorrevia.com.DTS.Json
{

    [DataContract]
    public class JsonExtension_Info : JsonBase
    {
        public static JsonExtension_Info GetObject(String inJsonString)
        {
            return Deserialize<JsonExtension_Info>(inJsonString);
        }
        public static String GetJsonString(JsonExtension_Info inJsonExtensionInfo)
        {
            return Serialize(inJsonExtensionInfo);
        }

        public JsonExtension_Info() { }

        public override string GetJsonString()
        {
            return GetJsonString(this);
        }

        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public ExtensionTypeCode ExtensionType { get; set; }

        /// <summary>
        /// These seven values are non-nullable and always written, so a 0 appears explicitly in the
        /// output.
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public Int32 PricePerMonth { get; set; }

        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public Int32 MaximumUploadHostCount { get; set; }

        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public Int32 MaximumUploadCount { get; set; }

        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public Int32 MaximumUploadSizeGB { get; set; }

        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public Int32 MaximumDownloadHostCount { get; set; }

        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public Int32 MaximumDownloadCount { get; set; }

        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public Int32 MaximumDownloadSizeGB { get; set; }
    }

    [DataContract]
    public class JsonExtension_Update : JsonBase
    {
        public static JsonExtension_Update GetObject(String inJsonString)
        {
            JsonExtension_Update aJsonExtension_Update = Deserialize<JsonExtension_Update>(inJsonString);

            // The enum is checked by its number, since a C# enum can hold a value that has no
            // named member. For example, input carrying a number outside the defined codes throws
            // "Invalid ExtensionType" before any field check runs.
            if (!Bridge.Common.EnumMethod.IsDefined_Number<ExtensionTypeCode>((int)aJsonExtension_Update.ExtensionType))
            {
                throw new JsonCheckException("Invalid ExtensionType");
            }
            // Custom is the only type that may carry values. The checks run in order and the first
            // null throws, so a Custom request missing both PricePerMonth and
            // MaximumDownloadSizeGB reports only "PricePerMonth is Null".
            if (aJsonExtension_Update.ExtensionType == ExtensionTypeCode.Custom)
            {
                if (aJsonExtension_Update.PricePerMonth == null) throw new JsonCheckException("PricePerMonth is Null");
                if (aJsonExtension_Update.MaximumUploadHostCount == null) throw new JsonCheckException("MaximumUploadHostCount is Null");
                if (aJsonExtension_Update.MaximumUploadCount == null) throw new JsonCheckException("MaximumUploadCount is Null");
                if (aJsonExtension_Update.MaximumUploadSizeGB == null) throw new JsonCheckException("MaximumUploadSizeGB is Null");
                if (aJsonExtension_Update.MaximumDownloadHostCount == null) throw new JsonCheckException("MaximumDownloadHostCount is Null");
                if (aJsonExtension_Update.MaximumDownloadCount == null) throw new JsonCheckException("MaximumDownloadCount is Null");
                if (aJsonExtension_Update.MaximumDownloadSizeGB == null) throw new JsonCheckException("MaximumDownloadSizeGB is Null");
            }
            else
            {
                // For every other type each value must be absent. A value of 0 still counts as
                // present, so PricePerMonth 0 with a non-Custom type throws "PricePerMonth Not
                // Null".
                if (aJsonExtension_Update.PricePerMonth != null) throw new JsonCheckException("PricePerMonth Not Null");
                if (aJsonExtension_Update.MaximumUploadHostCount != null) throw new JsonCheckException("MaximumUploadHostCount Not Null");
                if (aJsonExtension_Update.MaximumUploadCount != null) throw new JsonCheckException("MaximumUploadCount Not Null");
                if (aJsonExtension_Update.MaximumUploadSizeGB != null) throw new JsonCheckException("MaximumUploadSizeGB Not Null");
                if (aJsonExtension_Update.MaximumDownloadHostCount != null) throw new JsonCheckException("MaximumDownloadHostCount Not Null");
                if (aJsonExtension_Update.MaximumDownloadCount != null) throw new JsonCheckException("MaximumDownloadCount Not Null");
                if (aJsonExtension_Update.MaximumDownloadSizeGB != null) throw new JsonCheckException("MaximumDownloadSizeGB Not Null");
            }
            return aJsonExtension_Update;
        }
        /// <summary>
        /// No checks run on the way out, so an object that breaks the rule above can still be
        /// serialized; it is rejected only when read back through GetObject.
        /// </summary>
        public static String GetJsonString(JsonExtension_Update inJsonExtensionInfo)
        {
            return Serialize(inJsonExtensionInfo);
        }

        public JsonExtension_Update() { }

        public override string GetJsonString()
        {
            return GetJsonString(this);
        }

        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public ExtensionTypeCode ExtensionType { get; set; }

        /// <summary>
        /// Nullable with EmitDefaultValue false, so a null value is left out of the JSON and a
        /// missing field reads back as null, which the type rule in GetObject relies on.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public Int32? PricePerMonth { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public Int32? MaximumUploadHostCount { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public Int32? MaximumUploadCount { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public Int32? MaximumUploadSizeGB { get; set; }
        
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public Int32? MaximumDownloadHostCount { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public Int32? MaximumDownloadCount { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public Int32? MaximumDownloadSizeGB { get; set; }
    }
}
