using System.Runtime.Serialization;

namespace lorrevia.com.DTS.Common
{
	/// <summary>
	/// キーファイルヘッダ
	/// </summary>
	[DataContract]
	public class KeyHead
	{
		/// <summary>
		/// ピース長
		/// </summary>
		[DataMember(EmitDefaultValue = true, IsRequired = true)]
		public int PieceLength { get; set; }
	}
}
