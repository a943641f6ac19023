using Belsavel.Core.Protobuf;

namespace Belsavel.Core.API
{
	public class ResponseMessage : ProtobufMessage
	{
		public ErrorMessage ErrorMessage;
		public CallResultMessage callResult;
		public byte[] gameContext;

		/// <summary>
		/// Not on the wire: StormAPI sets it when the server could not be reached or did not answer
		/// with a response.
		/// </summary>
		public bool IsConnectionError;

		public bool IsMaintenanceError
		{
			get { return ErrorMessage != null && ErrorMessage.errorType == ErrorMessage.ErrorType.MaintenanceMode; }
		}

		/// <summary>
		/// An unauthorized session cannot go on without reconnecting.
		/// </summary>
		public bool ForceConnectionErrorDialog
		{
			get { return ErrorMessage != null && ErrorMessage.errorType == ErrorMessage.ErrorType.Unauthorized; }
		}
	}
}
