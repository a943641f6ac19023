// Stand-in for the game's server (Storm): an HTTP server on 127.0.0.1 that takes the protobuf
// requests StormAPI posts to /{request name} and answers each with a ResponseMessage. Login
// answers with the player and the game context read from a seed file; the change events that
// ride on any request are applied to that player and acknowledged with the new change-event
// version; a batch with an event it cannot apply (of unknown type, unreadable, or refused by
// Seed.Apply) is answered with the sync error (UnknownFieldsError) and the version reached. A
// GenerateAndStartBingoGame request is answered with a game drawn for it (BingoGameGenerator);
// the bingo events' requests and change events go through EventService, the tournament requests
// and change events to TournamentService, the global events' and King of the Hill's to GlobalEventService. It keeps everything in memory and says what it saw on its Output.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Game.API;

namespace Belsavel.Stubs.Server
{
	public sealed class GameServer : IDisposable
	{
		readonly HttpListener _listener = new HttpListener();
		readonly object _lock = new object();
		readonly Seed _seed;
		readonly TournamentService _tournaments;
		readonly List<string> _requests = new List<string>();
		readonly List<string> _changeEvents = new List<string>();
		Thread _thread;

		/// <summary>Where the server says what it saw, one line at a time (the console when not set).</summary>
		public Action<string> Output = Console.WriteLine;

		public int Port { get; private set; }

		/// <summary>The last change-event version applied to the player.</summary>
		public uint ChangeEventVersion { get; private set; }

		public GameServer(string seedPath)
		{
			_seed = Seed.Load(seedPath);
			_tournaments = new TournamentService(_seed);
		}

		/// <summary>The request names in the order they came.</summary>
		public string[] Requests
		{
			get { lock (_lock) return _requests.ToArray(); }
		}

		/// <summary>The change events applied, as "version TypeName", in order.</summary>
		public string[] ChangeEvents
		{
			get { lock (_lock) return _changeEvents.ToArray(); }
		}

		/// <summary>How many requests came with a batch of change events.</summary>
		public int ChangeEventBatches { get; private set; }

		/// <summary>Starts listening on 127.0.0.1 at the port (a free one when 0) and returns the port.</summary>
		public int Start(int port)
		{
			if (port == 0)
			{
				var probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
			}
			Port = port;
			_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			_listener.Start();
			_thread = new Thread(Serve) { IsBackground = true, Name = "GameServer" };
			_thread.Start();
			Say("listening on 127.0.0.1:" + port);
			return port;
		}

		void Serve()
		{
			while (_listener.IsListening)
			{
				HttpListenerContext context;
				try { context = _listener.GetContext(); }
				catch (HttpListenerException) { return; }
				catch (ObjectDisposedException) { return; }
				catch (InvalidOperationException) { return; }
				try
				{
					var body = new MemoryStream();
					context.Request.InputStream.CopyTo(body);
					ResponseMessage response = Answer(context.Request.Url.AbsolutePath.Trim('/'), body.ToArray());
					byte[] bytes = ProtobufMessage.Serialize(response);
					context.Response.ContentType = "application/x-protobuf";
					context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				}
				catch (Exception e)
				{
					// Stopped while answering: the answer is dropped with the listener.
					if (!_listener.IsListening)
						return;
					Say("error: " + e.Message);
					// Its connection closed by the listener stopping: the answer is dropped with it.
					try { context.Response.StatusCode = 500; }
					catch (ObjectDisposedException) { return; }
				}
				context.Response.Close();
			}
		}

		/// <summary>Answers one request: its change events applied first, then the request itself.</summary>
		public ResponseMessage Answer(string method, byte[] body)
		{
			lock (_lock)
			{
				_requests.Add(method);
				Type requestType = typeof(IAPIRequest).Assembly.GetType(RequestTypeName(method));
				RequestMessage request = null;
				IAPIRequest message = null;
				if (requestType != null && typeof(IAPIRequest).IsAssignableFrom(requestType))
				{
					message = (IAPIRequest)ProtobufMessage.Model.Deserialize(new MemoryStream(body), null, requestType);
					request = message.RequestMessage;
				}
				Say("request " + method + (request != null && request.changeEvents != null ? " with " + request.changeEvents.Length + " change events" : ""));

				var response = new ResponseMessage();
				if (request != null && request.changeEvents != null && request.changeEvents.Length > 0 && !ApplyChangeEvents(request.changeEvents))
				{
					response.ErrorMessage = new ErrorMessage("change events cannot be applied", 0) { errorType = ErrorMessage.ErrorType.UnknownFieldsError };
					response.gameContext = ProtobufMessage.Serialize(_seed.VersionOnly(ChangeEventVersion));
					return response;
				}
				GameContextMessage tournamentContext = _seed.VersionOnly(ChangeEventVersion);
				if (method == "Login")
				{
					GameContextMessage login = _seed.GameContext(ChangeEventVersion);
					response.gameContext = ProtobufMessage.Serialize(login);
					Say("login answered: user " + _seed.UserName + ", game context with " + login.keys.Length + " models");
				}
				else if (message is GenerateAndStartBingoGameMessage)
				{
					GameContextMessage context = _seed.VersionOnly(ChangeEventVersion);
					Game.Bingo.GameDataMessage game = BingoGameGenerator.Generate((GenerateAndStartBingoGameMessage)message);
					context.keys = new[] { "BingoGameData" };
					context.values = new[] { new SelfDescribingProtobufMessage(game) };
					response.gameContext = ProtobufMessage.Serialize(context);
					Say(method + " answered: a game of " + game.cards.Length + " cards");
				}
				else if (_tournaments.Answer(message, response, tournamentContext) || GlobalEventService.Answer(_seed, message, tournamentContext))
				{
					response.gameContext = ProtobufMessage.Serialize(tournamentContext);
					Say(method + (response.ErrorMessage != null ? " refused: " + response.ErrorMessage.message : " answered: " + string.Join(", ", tournamentContext.keys)));
				}
				else
				{
					response.gameContext = ProtobufMessage.Serialize(_seed.VersionOnly(ChangeEventVersion));
					response.callResult = EventService.Answer(message);
					Say(method + " acknowledged at change-event version " + ChangeEventVersion);
				}
				return response;
			}
		}

		static string RequestTypeName(string method)
		{
			string[] namespaces = { "Belsavel.Core.API.", "Belsavel.Game.API.", "Belsavel.Game.", "Belsavel.LimitedTimeEvents.", "Belsavel.LimitedTimeEvents.GlobalEvents.", "Belsavel.LimitedTimeEvents.KingOfTheHill.", "Belsavel.Core.SocialSignOn." };
			foreach (string ns in namespaces)
				if (typeof(IAPIRequest).Assembly.GetType(ns + method + "Message") != null)
					return ns + method + "Message";
			return method + "Message";
		}

		/// <summary>Applies the batch in order; false at the first event it cannot apply (that one and the rest left unapplied).</summary>
		bool ApplyChangeEvents(SelfDescribingProtobufMessage[] batch)
		{
			ChangeEventBatches++;
			foreach (SelfDescribingProtobufMessage wrapped in batch)
			{
				IChangeEvent changeEvent = Read(wrapped);
				if (changeEvent == null || changeEvent.ChangeEventMessage == null)
					return Refuse(changeEvent);
				uint version = changeEvent.ChangeEventMessage.version;
				// A batch resent after a lost answer carries versions already applied: skipped.
				if (version <= ChangeEventVersion)
					continue;
				if (!_seed.Apply(changeEvent))
					return Refuse(changeEvent);
				_tournaments.Apply(changeEvent);
				GlobalEventService.Apply(_seed, changeEvent);
				ChangeEventVersion = version;
				_changeEvents.Add(version + " " + changeEvent.GetType().Name);
			}
			Say("change-event batch of " + batch.Length + " applied, player at version " + ChangeEventVersion);
			return true;
		}

		bool Refuse(IChangeEvent changeEvent)
		{
			Say("change event " + (changeEvent == null ? "of unknown type" : changeEvent.GetType().Name) + " cannot be applied: sync error at version " + ChangeEventVersion);
			return false;
		}

		/// <summary>The change event a batch holds, or null when its type is unknown or its bytes unreadable.</summary>
		static IChangeEvent Read(SelfDescribingProtobufMessage wrapped)
		{
			try
			{
				return wrapped.GetContainedMessage() as IChangeEvent;
			}
			catch (ProtoBuf.ProtoException)
			{
				return null;
			}
		}

		void Say(string line)
		{
			if (Output != null)
				Output("[server] " + line);
		}

		public void Dispose()
		{
			if (_listener.IsListening)
				_listener.Stop();
			_listener.Close();
		}
	}
}
