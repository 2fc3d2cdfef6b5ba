using System;

namespace lorrevia.com.Bridge.Common
{
	/// <summary>
	/// 列挙型共通メソッド
	/// </summary>
	public class EnumMethod
	{
		/// <summary>
		/// 数値から列挙値へ変換
		/// </summary>
		/// <typeparam name="T">列挙型</typeparam>
		/// <param name="inNumber">数値</param>
		/// <param name="outValue">列挙値</param>
		/// <returns>定義済みの値の場合true</returns>
		public static bool TryParse_Number<T>(int inNumber, out T outValue) where T : struct
		{
			if (!IsDefined_Number<T>(inNumber))
			{
				outValue = default(T);
				return false;
			}
			outValue = (T)Enum.ToObject(typeof(T), inNumber);
			return true;
		}

		/// <summary>
		/// 数値の定義確認
		/// </summary>
		/// <typeparam name="T">列挙型</typeparam>
		/// <param name="inNumber">数値</param>
		/// <returns>定義済みの値の場合true</returns>
		public static bool IsDefined_Number<T>(int inNumber) where T : struct
		{
			return Enum.IsDefined(typeof(T), inNumber);
		}
	}
}
