namespace lorrevia.com.Bridge.Common
{
	/// <summary>
	/// チェック共通メソッド
	/// </summary>
	public class CheckMethod
	{
		/// <summary>
		/// 制御文字の含有確認
		/// </summary>
		/// <param name="inValue">文字列</param>
		/// <returns>制御文字を含む場合true</returns>
		public static bool Include_ControlChar(string inValue)
		{
			foreach (char c in inValue)
			{
				if (char.IsControl(c))
				{
					return true;
				}
			}
			return false;
		}
	}
}
