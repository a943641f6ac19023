using Belsavel.S8Log;

namespace Belsavel.Core.SocialSignOn
{
	/// <summary>
	/// One social sign-on record; the tracker sends the fields in SchemaKeyArray order.
	/// </summary>
	public class S8LogSocialSignOnTrackData : S8LogTrackData
	{
		public bool Success { get; set; }
		public string Flow { get; set; }
		public string Network { get; set; }
		public string Step { get; set; }
		public string Reason { get; set; }
		public string ErrorCode { get; set; }
		public string ErrorMessage { get; set; }
	}
}
