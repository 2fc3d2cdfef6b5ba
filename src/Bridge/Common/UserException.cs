using System;

namespace lorrevia.com.Bridge.Common
{
	/// <summary>
	/// 利用者入力エラー例外
	/// </summary>
	public class UserException : Exception
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="inMessage">例外メッセージ</param>
		public UserException(string inMessage)
			: base(inMessage)
		{
		}
	}
}
