using ProtoBuf;

namespace Destiny.Game
{
	/// <summary>
	/// Tells the client which kind of target ID refers to, by Type.
	/// </summary>
	[ProtoContract]
	public class Redirection
	{
		/// <summary>
		/// 重定向类型
		/// </summary>
		[ProtoMember(1)]
		public RedirectionType Type { get; set; }
		/// <summary>
		/// 实例ID
		/// </summary>
		[ProtoMember(2)]
		public string ID { get; set; }
	}
}
