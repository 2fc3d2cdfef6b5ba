namespace lorrevia.com.Bridge.Common
{
	/// <summary>
	/// DTS備考(エージェント・中継サーバー動作のコメント)
	/// </summary>
	public class Code_DTSComments
	{
		/// <summary>
		/// 最大文字数
		/// </summary>
		private const int MaximumLength = 1000;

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
			/// 文字数超過
			/// </summary>
			TooLong,
			/// <summary>
			/// 使用不可文字(CR、LF、タブ以外の制御文字)
			/// </summary>
			InvalidChar
		}

		/// <summary>
		/// チェック
		/// </summary>
		/// <param name="inValue">DTS備考</param>
		/// <param name="outNormalize">正規化DTS備考(前後空白除去)</param>
		/// <returns>チェック結果コード</returns>
		public static CheckResultCode Check(string inValue, out string outNormalize)
		{
			outNormalize = (inValue ?? string.Empty).Trim();
			if (outNormalize.Length > MaximumLength)
			{
				return CheckResultCode.TooLong;
			}
			foreach (char c in outNormalize)
			{
				if (char.IsControl(c) && c != '\r' && c != '\n' && c != '\t')
				{
					return CheckResultCode.InvalidChar;
				}
			}
			return CheckResultCode.OK;
		}

		/// <summary>
		/// 保存容量削減(前後空白除去、最大文字数で切り捨て、空の場合null)
		/// </summary>
		/// <param name="inComments">DTS備考</param>
		/// <returns>削減後DTS備考</returns>
		public static string ShrinkComments(string inComments)
		{
			if (inComments == null)
			{
				return null;
			}
			string comments = inComments.Trim();
			if (comments.Length > MaximumLength)
			{
				comments = comments.Substring(0, MaximumLength);
			}
			return comments.Length == 0 ? null : comments;
		}
	}
}
