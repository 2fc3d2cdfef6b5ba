/*
 * Parses and validates a key file JSON string in its constructor. Empty input, unreadable JSON, a
 * missing KeyHead, or a PieceLength of zero or less each become InvalidKeyFileException. Otherwise
 * only KeyHead is copied from a temporary deserialised instance. KeyFileString serialises the
 * current state each time it is read.
 */
using lorrevia.com.Bridge.Json;
using System;
using System.Runtime.Serialization;

namespace lorrevia.com.DTS.Common
{
	/// <summary>
	/// キーファイル(アップロードファイル1件分)
	/// </summary>
	[DataContract]
	public class KeyFile : JsonBase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="inKeyFileString">キーファイル文字列(Json)</param>
		public KeyFile(string inKeyFileString)
		{
			if (string.IsNullOrEmpty(inKeyFileString))
			{
				throw new InvalidKeyFileException("KeyFileString is Empty");
			}

			KeyFile keyFile;
			try
			{
				// DataContractJsonSerializer creates the instance without running this
				// constructor, so there is no recursion here.
				keyFile = Deserialize<KeyFile>(inKeyFileString);
			}
			catch (Exception e)
			{
				// Json不正、KeyHead・PieceLength欠落
				throw new InvalidKeyFileException("Invalid Json: " + e.Message);
			}

			// The JSON text "null" deserialises to a null object, which is reported here.
			if (keyFile == null || keyFile.KeyHead == null)
			{
				throw new InvalidKeyFileException("KeyHead is Null");
			}
			if (keyFile.KeyHead.PieceLength <= 0)
			{
				throw new InvalidKeyFileException("Invalid PieceLength:" + keyFile.KeyHead.PieceLength.ToString());
			}
			KeyHead = keyFile.KeyHead;
		}

		/// <summary>
		/// Json文字列取得
		/// </summary>
		/// <returns>Json文字列</returns>
		public override string GetJsonString()
		{
			return Serialize(this);
		}

		/// <summary>
		/// キーファイルヘッダ
		/// </summary>
		[DataMember(EmitDefaultValue = false, IsRequired = true)]
		public KeyHead KeyHead { get; set; }

		/// <summary>
		/// キーファイル文字列(Json)
		/// </summary>
		public string KeyFileString
		{
			get { return GetJsonString(); }
		}
	}
}
