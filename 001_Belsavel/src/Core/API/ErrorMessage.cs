using Belsavel.Core.Protobuf;

namespace Belsavel.Core.API
{
	/// <summary>
	/// Error a request ended with: its text, code and kind.
	/// </summary>
	public class ErrorMessage : ProtobufMessage
	{
		/// <summary>
		/// The kinds on the wire (0 to 3). UnknownFieldsError is the server's change-event sync
		/// error.
		/// </summary>
		public enum ErrorType
		{
			Generic,
			Unauthorized,
			MaintenanceMode,
			UnknownFieldsError
		}

		public string message;
		public int code;
		public ErrorType errorType;

		public ErrorMessage()
		{
		}

		public ErrorMessage(string reason, int code)
		{
			message = reason;
			this.code = code;
		}
	}
}
