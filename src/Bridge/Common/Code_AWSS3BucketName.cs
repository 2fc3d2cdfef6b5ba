using System.Text.RegularExpressions;

namespace lorrevia.com.Bridge.Common
{
	/// <summary>
	/// AWS S3バケット名
	/// </summary>
	public class Code_AWSS3BucketName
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
			/// 長さ不正(3～63文字)
			/// </summary>
			InvalidLength,
			/// <summary>
			/// 使用不可文字(a-z、0-9、'.'、'-'以外)
			/// </summary>
			InvalidChar,
			/// <summary>
			/// 書式不正
			/// </summary>
			InvalidFormat
		}

		/// <summary>
		/// IPアドレス形式
		/// </summary>
		private static readonly Regex ipAddress = new Regex("^[0-9]{1,3}(\\.[0-9]{1,3}){3}$");

		/// <summary>
		/// チェック
		/// </summary>
		/// <param name="inValue">S3バケット名</param>
		/// <param name="outNormalize">正規化S3バケット名(前後空白除去)</param>
		/// <returns>チェック結果コード</returns>
		public static CheckResultCode Check(string inValue, out string outNormalize)
		{
			outNormalize = (inValue ?? string.Empty).Trim();
			if (outNormalize.Length < 3 || outNormalize.Length > 63)
			{
				return CheckResultCode.InvalidLength;
			}
			foreach (char c in outNormalize)
			{
				if (!isLetterOrDigit(c) && c != '.' && c != '-')
				{
					return CheckResultCode.InvalidChar;
				}
			}
			// 先頭・末尾は英小文字か数字、".."とIPアドレス形式は不可
			if (!isLetterOrDigit(outNormalize[0]) || !isLetterOrDigit(outNormalize[outNormalize.Length - 1])
				|| outNormalize.Contains("..") || ipAddress.IsMatch(outNormalize))
			{
				return CheckResultCode.InvalidFormat;
			}
			return CheckResultCode.OK;
		}

		/// <summary>
		/// 英小文字・数字判定
		/// </summary>
		/// <param name="inChar">文字</param>
		/// <returns>a-z、0-9の場合true</returns>
		private static bool isLetterOrDigit(char inChar)
		{
			return (inChar >= 'a' && inChar <= 'z') || (inChar >= '0' && inChar <= '9');
		}
	}
}
