/*
 * Accepts a GUID written as bare hex: exactly 32 hexadecimal digits with no hyphens or braces, and
 * null fails.
 */
using System;

namespace lorrevia.com.Bridge.Common
{
	/// <summary>
	/// GUID共通メソッド
	/// </summary>
	public class GUID
	{
		/// <summary>
		/// 書式なしGUID文字列 チェック
		/// </summary>
		/// <param name="inGUIDString">GUID文字列(ハイフン、括弧なし)</param>
		/// <returns>16進数32桁の場合true</returns>
		public static bool CheckGUIDString_UnFormat(string inGUIDString)
		{
			if (inGUIDString == null || inGUIDString.Length != 32)
			{
				return false;
			}
			foreach (char c in inGUIDString)
			{
				// Uri.IsHexDigit accepts upper- and lower-case hex digits alike.
				if (!Uri.IsHexDigit(c))
				{
					return false;
				}
			}
			return true;
		}
	}
}
