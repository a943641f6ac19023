using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Initialization;
using Belsavel.Core.Protobuf;
using UnityEngine;

namespace Belsavel.Core.API
{
	/// <summary>
	/// Client of the game server. Requests go one at a time (blocking calls) as protobuf bodies
	/// posted to http://{AppConfig Domain}/{method}; the server answers with a ResponseMessage.
	/// Pending change events ride on each request, a returned game context updates the store, and
	/// the request's observer and the static events hear the outcome.
	/// </summary>
	public class StormAPI : Singleton<StormAPI>
	{
		public delegate void APIRequestCallback(IAPIRequest request, ResponseMessage response);

		public static event APIRequestCallback OnAPIRequestSuccess = delegate {};
		public static event APIRequestCallback OnAPIRequestError = delegate {};

		/// <summary>
		/// A request whose change events the server could not apply; raised by the change-event
		/// controller.
		/// </summary>
		public static event APIRequestCallback OnSyncError
		{
			add { ChangeEventController.OnSyncError += value; }
			remove { ChangeEventController.OnSyncError -= value; }
		}

		class PendingRequest
		{
			public IAPIRequest request;
			public IAPIRequestObserver observer;
			public Task<ResponseMessage> task;
		}

		static readonly HttpClient _http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

		readonly Queue<PendingRequest> _queue = new Queue<PendingRequest>();
		PendingRequest _inFlight;

		public bool isBlockingCallInProgress
		{
			get { return _inFlight != null; }
		}

		/// <summary>
		/// Starts with no request queued or in flight.
		/// </summary>
		public void Init()
		{
			_queue.Clear();
			_inFlight = null;
		}

		public void PerformRequest<T>() where T : IAPIRequest, new()
		{
			PerformRequest(new T());
		}

		/// <summary>
		/// A synchronous request is sent at once and answered before this returns; updateTimeSkew
		/// has no effect here, as the server sends no clock.
		/// </summary>
		public void PerformRequest<T>(bool synchronous, bool updateTimeSkew) where T : IAPIRequest, new()
		{
			if (synchronous)
				PerformRequestNow(new T(), null);
			else
				PerformRequest(new T());
		}

		/// <summary>
		/// Sends the request at once, ahead of the queue, and delivers the answer before returning.
		/// </summary>
		public void PerformRequestNow(IAPIRequest request, IAPIRequestObserver observer)
		{
			Send(new PendingRequest { request = request, observer = observer }, true);
		}

		public void PerformRequest<T>(T request) where T : IAPIRequest
		{
			PerformRequest(request, null);
		}

		public void PerformRequest<T>(T request, IAPIRequestObserver observer) where T : IAPIRequest
		{
			_queue.Enqueue(new PendingRequest { request = request, observer = observer });
			SendNext();
		}

		void Update()
		{
			if (_inFlight != null && _inFlight.task.IsCompleted)
			{
				PendingRequest done = _inFlight;
				_inFlight = null;
				Deliver(done, done.task.Result);
			}
			SendNext();
		}

		void SendNext()
		{
			if (_inFlight == null && _queue.Count > 0)
				Send(_queue.Dequeue(), false);
		}

		void Send(PendingRequest pending, bool synchronous)
		{
			IAPIRequest request = pending.request;
			if (request.RequestMessage == null)
				request.RequestMessage = new RequestMessage();
			// The address is the request's type name; a request may name its API method itself.
			string name = request.GetType().Name;
			name = name.EndsWith("Message") ? name.Substring(0, name.Length - "Message".Length) : name;
			if (string.IsNullOrEmpty(request.RequestMessage.method))
				request.RequestMessage.method = name;
			request.RequestMessage.IsBlockingCall = true;

			if (ChangeEventController.IsInstantiated())
				ChangeEventController.Instance.PiggybackChangeEventsOntoRequestMessage(request);

			string url = "http://" + AppConfig.Instance.Domain + "/" + name;
			byte[] body = ProtobufMessage.Serialize(request);
			pending.task = Task.Run(() => Post(url, body));
			if (synchronous)
			{
				Deliver(pending, pending.task.Result);
				return;
			}
			_inFlight = pending;
		}

		static async Task<ResponseMessage> Post(string url, byte[] body)
		{
			try
			{
				var content = new ByteArrayContent(body);
				content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/x-protobuf");
				HttpResponseMessage http = await _http.PostAsync(url, content).ConfigureAwait(false);
				if (http.IsSuccessStatusCode)
					return ProtobufMessage.Deserialize<ResponseMessage>(await http.Content.ReadAsByteArrayAsync().ConfigureAwait(false));
				return ConnectionError((int)http.StatusCode, http.ReasonPhrase);
			}
			catch (Exception e)
			{
				return ConnectionError(0, e.Message);
			}
		}

		static ResponseMessage ConnectionError(int code, string reason)
		{
			var response = new ResponseMessage();
			response.ErrorMessage = new ErrorMessage(reason, code);
			response.IsConnectionError = true;
			return response;
		}

		void Deliver(PendingRequest pending, ResponseMessage response)
		{
			if (response.ErrorMessage != null)
			{
				Debug.LogWarning(string.Format("StormAPI {0} failed: {1} {2}", pending.request.RequestMessage.method, response.ErrorMessage.code, response.ErrorMessage.message));
				if (pending.observer != null)
					pending.observer.OnAPIRequestError(pending.request, response);
				OnAPIRequestError(pending.request, response);
				return;
			}

			if (response.gameContext != null && response.gameContext.Length > 0)
			{
				GameContextController controller = FindObjectOfType<GameContextController>();
				if (controller != null)
					controller.UpdateFromServer(response.gameContext);
			}
			if (pending.observer != null)
				pending.observer.OnAPIRequestSuccess(pending.request, response);
			OnAPIRequestSuccess(pending.request, response);
		}
	}
}
