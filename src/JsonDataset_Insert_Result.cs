using lorrevia.com.Bridge.Json;
using System.Runtime.Serialization;

namespace lorrevia.com.DTS.Json
{
	/// <summary>
	/// A result payload; GetObject applies no validation beyond deserialisation.
	/// </summary>
	[DataContract]
	/// <summary>
	/// Json データセット登録結果
	/// </summary>
	public class JsonDataset_Insert_Result : JsonBase
	{
		/// <summary>
		/// JsonDataset_Insert_Resultオブジェクト取得
		/// </summary>
		/// <param name="inJsonString">Json文字列</param>
		/// <returns>JsonDataset_Insert_Resultオブジェクト</returns>
		public static JsonDataset_Insert_Result GetObject(string inJsonString)
		{
			// DatasetID is IsRequired, so a payload without it fails deserialisation.
			return Deserialize<JsonDataset_Insert_Result>(inJsonString);
		}

		/// <summary>
		/// Json文字列取得
		/// </summary>
		/// <param name="inJsonDataset_Insert_Result">JsonDataset_Insert_Resultオブジェクト</param>
		/// <returns>Json文字列</returns>
		public static string GetJsonString(JsonDataset_Insert_Result inJsonDataset_Insert_Result)
		{
			return Serialize(inJsonDataset_Insert_Result);
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public JsonDataset_Insert_Result()
			: base()
		{
		}

		/// <summary>
		/// Json文字列取得
		/// </summary>
		/// <returns>Json文字列</returns>
		public override string GetJsonString()
		{
			// Delegates to the static overload so both serialisation paths match.
			return GetJsonString(this);
		}

		/// <summary>
		/// データセットID
		/// </summary>
		[DataMember(IsRequired = true, EmitDefaultValue = false)]
		public string DatasetID { get; set; }
	}
}
