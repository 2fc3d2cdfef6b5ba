using System;

namespace lorrevia.com.DTS.Common
{
	/// <summary>
	/// キーファイル不正例外
	/// </summary>
	public class InvalidKeyFileException : Exception
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="inMessage">例外メッセージ</param>
		public InvalidKeyFileException(string inMessage)
			: base(inMessage)
		{
		}
	}
}
