using System.Text.RegularExpressions;

namespace lorrevia.com.Bridge.Common
{
	/// <summary>
	/// AWSリージョンシステム名称(例: ap-northeast-1)
	/// </summary>
	public class Code_AWSRegionSystemName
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
			/// 書式不正
			/// </summary>
			InvalidFormat
		}

		/// <summary>
		/// 書式(英字2文字、ハイフン区切りの英単語、ハイフンと番号)
		/// </summary>
		private static readonly Regex format = new Regex("^[a-z]{2}(-[a-z]+)+-[0-9]+$");

		/// <summary>
		/// チェック
		/// </summary>
		/// <param name="inValue">AWSリージョンシステム名称</param>
		/// <param name="outNormalize">正規化AWSリージョンシステム名称(前後空白除去、小文字)</param>
		/// <returns>チェック結果コード</returns>
		public static CheckResultCode Check(string inValue, out string outNormalize)
		{
			outNormalize = (inValue ?? string.Empty).Trim().ToLowerInvariant();
			if (outNormalize.Length == 0)
			{
				return CheckResultCode.Empty;
			}
			if (!format.IsMatch(outNormalize))
			{
				return CheckResultCode.InvalidFormat;
			}
			return CheckResultCode.OK;
		}
	}
}
