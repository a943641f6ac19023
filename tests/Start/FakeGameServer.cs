/*
 * Serves game requests over HTTP on a background thread. Login and ApplyChanges get the responses
 * the test set, serialized as protobuf, and any other path gets an empty response.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Belsavel.Core.API;
using Belsavel.Core.Initialization;
using Belsavel.Core.Protobuf;

namespace Belsavel.Tests.Start
{
	/// <summary>
	/// A game server on 127.0.0.1 at a free port, set as the AppConfig domain. Login and
	/// ApplyChanges answer with the responses the test gives; the last ApplyChanges is kept.
	/// </summary>
	sealed class FakeGameServer : IDisposable
	{
		readonly HttpListener _listener = new HttpListener();
		readonly Thread _thread;

		public ResponseMessage loginResponse = new ResponseMessage();
		public ResponseMessage applyChangesResponse = new ResponseMessage();
		public ApplyChangesMessage lastApplyChanges;

		public FakeGameServer()
		{
			// A TCP listener on port 0 is given a free port by the system; it is stopped so the
			// HTTP listener can take that port.
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			_listener.Start();
			AppConfig.Instance.Domain = "127.0.0.1:" + port;
			// As a background thread, a GetContext call that is still blocked does not hold the
			// test process open.
			_thread = new Thread(Serve) { IsBackground = true };
			_thread.Start();
		}

		void Serve()
		{
			while (_listener.IsListening)
			{
				HttpListenerContext context;
				// Once Dispose closes the listener, the blocked GetContext throws one of these two
				// exceptions and the thread ends.
				try { context = _listener.GetContext(); }
				catch (HttpListenerException) { return; }
				catch (ObjectDisposedException) { return; }
				var body = new System.IO.MemoryStream();
				// The request body is read in full before the reply, because ApplyChanges
				// deserializes it.
				context.Request.InputStream.CopyTo(body);
				ResponseMessage response = new ResponseMessage();
				if (context.Request.Url.AbsolutePath == "/Login")
					response = loginResponse;
				if (context.Request.Url.AbsolutePath == "/ApplyChanges")
				{
					lastApplyChanges = ProtobufMessage.Deserialize<ApplyChangesMessage>(body.ToArray());
					response = applyChangesResponse;
				}
				// Whichever response was chosen is serialized, and closing the response sends it.
				byte[] bytes = ProtobufMessage.Serialize(response);
				context.Response.ContentType = "application/x-protobuf";
				context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				context.Response.Close();
			}
		}

		public void Dispose()
		{
			_listener.Close();
		}
	}
}
