using lorrevia.com.Bridge.Json;
using System.Runtime.Serialization;

namespace lorrevia.com.DTS.Json
{
	/// <summary>
	/// A result payload, so GetObject only deserialises; no JsonCommon checks are applied.
	/// </summary>
	[DataContract]
	/// <summary>
	/// Json データセット権限一覧取得結果
	/// </summary>
	public class JsonDataset_Permit_Result : JsonBase
	{
		/// <summary>
		/// JsonDataset_Permit_Resultオブジェクト取得
		/// </summary>
		/// <param name="inJsonString">Json文字列</param>
		/// <returns>JsonDataset_Permit_Resultオブジェクト</returns>
		public static JsonDataset_Permit_Result GetObject(string inJsonString)
		{
			// Both flags are IsRequired, so the serializer rejects a payload that leaves either
			// out.
			return Deserialize<JsonDataset_Permit_Result>(inJsonString);
		}

		/// <summary>
		/// Json文字列取得
		/// </summary>
		/// <param name="inJsonDataset_Permit_Result">JsonDataset_Permit_Resultオブジェクト</param>
		/// <returns>Json文字列</returns>
		public static string GetJsonString(JsonDataset_Permit_Result inJsonDataset_Permit_Result)
		{
			return Serialize(inJsonDataset_Permit_Result);
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public JsonDataset_Permit_Result()
			: base()
		{
		}

		/// <summary>
		/// Json文字列取得
		/// </summary>
		/// <returns>Json文字列</returns>
		public override string GetJsonString()
		{
			// Routes through the static overload so both paths share one serialisation.
			return GetJsonString(this);
		}

		/// <summary>
		/// アップロード権限
		/// </summary>
		[DataMember(IsRequired = true, EmitDefaultValue = true)]
		public bool AllowUpload { get; set; }

		/// <summary>
		/// ダウンロード権限
		/// </summary>
		[DataMember(IsRequired = true, EmitDefaultValue = true)]
		public bool AllowDownload { get; set; }

	}
}
