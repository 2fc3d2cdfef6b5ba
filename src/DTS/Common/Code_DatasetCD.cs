namespace lorrevia.com.DTS.Common
{
	/// <summary>
	/// データセットCD
	/// </summary>
	public class Code_DatasetCD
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
			/// 未入力
			/// </summary>
			Empty,
			/// <summary>
			/// 文字数超過(32文字)
			/// </summary>
			TooLong,
			/// <summary>
			/// 使用不可文字(英数字、'-'、'_'以外)
			/// </summary>
			InvalidChar
		}

		/// <summary>
		/// チェック
		/// </summary>
		/// <param name="inValue">データセットCD</param>
		/// <param name="outNormalize">正規化データセットCD(前後空白除去)</param>
		/// <returns>チェック結果コード</returns>
		public static CheckResultCode Check(string inValue, out string outNormalize)
		{
			outNormalize = (inValue ?? string.Empty).Trim();
			if (outNormalize.Length == 0)
			{
				return CheckResultCode.Empty;
			}
			if (outNormalize.Length > 32)
			{
				return CheckResultCode.TooLong;
			}
			foreach (char c in outNormalize)
			{
				if (!((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || c == '-' || c == '_'))
				{
					return CheckResultCode.InvalidChar;
				}
			}
			return CheckResultCode.OK;
		}
	}
}
