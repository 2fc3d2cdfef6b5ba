using System;

namespace lorrevia.com.Bridge.Common
{
	/// <summary>
	/// UTC時刻
	/// </summary>
	public class UTCDateTime
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="inDateTime">日時(Localの場合はUTCへ変換、それ以外はUTCとみなす)</param>
		public UTCDateTime(DateTime inDateTime)
		{
			if (inDateTime.Kind == DateTimeKind.Local)
			{
				DateTime = inDateTime.ToUniversalTime();
			}
			else
			{
				DateTime = DateTime.SpecifyKind(inDateTime, DateTimeKind.Utc);
			}
		}

		/// <summary>
		/// 日時(UTC)
		/// </summary>
		public DateTime DateTime { get; private set; }

		/// <summary>
		/// 現在日時
		/// </summary>
		public static UTCDateTime NowDateTime
		{
			get { return new UTCDateTime(DateTime.UtcNow); }
		}

		/// <summary>
		/// 最大日時
		/// </summary>
		public static UTCDateTime MaxDateTime
		{
			get { return new UTCDateTime(DateTime.MaxValue); }
		}
	}
}
