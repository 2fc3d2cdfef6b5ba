namespace lorrevia.com.DTS.Common
{
	/// <summary>
	/// 匿名ダウンロードパスワード
	/// </summary>
	public class Code_AnonymousDownloadPassword
	{
		/// <summary>
		/// チェック結果コード
		/// </summary>
		public enum CheckResultCode
		{
			/// <summary>
			/// 正常
			/// </summary>
			OK,
			/// <summary>
			/// 文字数不足(8文字)
			/// </summary>
			TooShort,
			/// <summary>
			/// 文字数超過(32文字)
			/// </summary>
			TooLong,
			/// <summary>
			/// 使用不可文字('!'～'~'以外)
			/// </summary>
			InvalidChar
		}

		/// <summary>
		/// チェック
		/// </summary>
		/// <param name="inValue">匿名ダウンロードパスワード</param>
		/// <param name="outNormalize">正規化匿名ダウンロードパスワード(入力のまま)</param>
		/// <returns>チェック結果コード</returns>
		public static CheckResultCode Check(string inValue, out string outNormalize)
		{
			outNormalize = inValue;
			if (inValue == null || inValue.Length < 8)
			{
				return CheckResultCode.TooShort;
			}
			if (inValue.Length > 32)
			{
				return CheckResultCode.TooLong;
			}
			foreach (char c in inValue)
			{
				if (c < '!' || c > '~')
				{
					return CheckResultCode.InvalidChar;
				}
			}
			return CheckResultCode.OK;
		}
	}
}
