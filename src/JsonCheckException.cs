using lorrevia.com.Bridge.Common;

namespace lorrevia.com.DTS.Json
{
	/// <summary>
	/// 入力Jsonチェック例外
	/// </summary>
	public class JsonCheckException : UserException
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="inMessage">例外メッセージ</param>
		public JsonCheckException(string inMessage)
			: base(inMessage)
		{
		}
	}
}
