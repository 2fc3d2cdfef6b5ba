/*
 * Base class for the DataContract JSON messages. Derived classes supply GetJsonString, and the
 * protected helpers run DataContractJsonSerializer over UTF-8 bytes in a MemoryStream. The static
 * members convert "time numbers" to and from UTCDateTime. A time number is a long whose decimal
 * digits read as yyyyMMddHHmmss.
 */
using lorrevia.com.Bridge.Common;
using System;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;

namespace lorrevia.com.Bridge.Json
{
	/// <summary>
	/// Jsonメッセージ基底クラス
	/// </summary>
	[DataContract]
	public abstract class JsonBase
	{
		/// <summary>
		/// タイムNoの書式(UTC)
		/// </summary>
		private const string TimeNumberFormat = "yyyyMMddHHmmss";

		/// <summary>
		/// Json文字列取得
		/// </summary>
		/// <returns>Json文字列</returns>
		public abstract string GetJsonString();

		/// <summary>
		/// Json文字列からオブジェクトを作成
		/// </summary>
		/// <typeparam name="T">オブジェクトの型</typeparam>
		/// <param name="inJsonString">Json文字列</param>
		/// <returns>オブジェクト</returns>
		protected static T Deserialize<T>(string inJsonString)
		{
			// A serializer is built per call for typeof(T). ReadObject throws
			// SerializationException on malformed JSON or when an IsRequired member is missing.
			DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));
			using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(inJsonString)))
			{
				return (T)serializer.ReadObject(stream);
			}
		}

		/// <summary>
		/// オブジェクトからJson文字列を作成
		/// </summary>
		/// <typeparam name="T">オブジェクトの型</typeparam>
		/// <param name="inObject">オブジェクト</param>
		/// <returns>Json文字列</returns>
		protected static string Serialize<T>(T inObject)
		{
			DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));
			using (MemoryStream stream = new MemoryStream())
			{
				serializer.WriteObject(stream, inObject);
				return Encoding.UTF8.GetString(stream.ToArray());
			}
		}

		/// <summary>
		/// タイムNo チェック
		/// </summary>
		/// <param name="inTimeNumber">タイムNo</param>
		/// <returns>日時として正しい場合true</returns>
		public static bool CheckTimeNumber(long inTimeNumber)
		{
			DateTime dateTime;
			// The invariant digits must match the 14-digit pattern exactly and form a real date.
			// 20240229000000 passes, while 20250229000000, 0, -1 and 13- or 15-digit values fail
			// without an exception.
			return DateTime.TryParseExact(inTimeNumber.ToString(CultureInfo.InvariantCulture), TimeNumberFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTime);
		}

		/// <summary>
		/// タイムNoからUTC時刻を取得
		/// </summary>
		/// <param name="inTimeNumber">タイムNo</param>
		/// <returns>UTC時刻(タイムNoがnullの場合null)</returns>
		public static UTCDateTime GetUTCDateTime(long? inTimeNumber)
		{
			if (inTimeNumber == null)
			{
				return null;
			}
			// Unlike CheckTimeNumber, ParseExact throws FormatException for an invalid non-null
			// value. The parsed value has Unspecified kind, and UTCDateTime marks it as UTC
			// without shifting it.
			return new UTCDateTime(DateTime.ParseExact(((long)inTimeNumber).ToString(CultureInfo.InvariantCulture), TimeNumberFormat, CultureInfo.InvariantCulture, DateTimeStyles.None));
		}

		/// <summary>
		/// UTC時刻からタイムNoを取得(秒未満は切り捨て)
		/// </summary>
		/// <param name="inUTCDateTime">UTC時刻</param>
		/// <returns>タイムNo</returns>
		public static long GetTimeNumber(UTCDateTime inUTCDateTime)
		{
			// Formatting drops anything below a second. For example, 2026-12-14 03:36:32.789 gives
			// 20261214033632, and DateTime.MaxValue gives 99991231235959.
			return long.Parse(inUTCDateTime.DateTime.ToString(TimeNumberFormat, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
		}
	}
}
