using lorrevia.com.Bridge.Common;

namespace lorrevia.com.DTS.Common
{
	/// <summary>
	/// データセット名
	/// </summary>
	public class Code_DatasetName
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
			/// 文字数超過(100文字)
			/// </summary>
			TooLong,
			/// <summary>
			/// 使用不可文字(制御文字)
			/// </summary>
			InvalidChar
		}

		/// <summary>
		/// チェック
		/// </summary>
		/// <param name="inValue">データセット名</param>
		/// <param name="outNormalize">正規化データセット名(前後空白除去)</param>
		/// <returns>チェック結果コード</returns>
		public static CheckResultCode Check(string inValue, out string outNormalize)
		{
			outNormalize = (inValue ?? string.Empty).Trim();
			if (outNormalize.Length == 0)
			{
				return CheckResultCode.Empty;
			}
			if (outNormalize.Length > 100)
			{
				return CheckResultCode.TooLong;
			}
			if (CheckMethod.Include_ControlChar(outNormalize))
			{
				return CheckResultCode.InvalidChar;
			}
			return CheckResultCode.OK;
		}
	}
}
