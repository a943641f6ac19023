// Stand-in for the Facebook SDK for Unity (Facebook.Unity): the login, logout and access-token
// calls the game's FacebookManager makes. There is no Facebook server: a login ends as the test
// or host says through NextLoginResult (by default a cancelled login), at once.
using System;
using System.Collections.Generic;

namespace Facebook.Unity
{
	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	public interface IResult
	{
		string Error { get; }
		bool Cancelled { get; }
	}

	public interface ILoginResult : IResult
	{
		AccessToken AccessToken { get; }
	}

	public interface IGraphResult : IResult
	{
		IDictionary<string, object> ResultDictionary { get; }
	}

	public enum HttpMethod
	{
		GET,
		POST,
		DELETE
	}

	public class AccessToken
	{
		public AccessToken(string userId)
		{
			UserId = userId;
		}

		public static AccessToken CurrentAccessToken { get; internal set; }

		public string UserId { get; private set; }
	}

	public static class FB
	{
		private sealed class LoginResult : ILoginResult
		{
			public string Error { get; set; }
			public bool Cancelled { get; set; }
			public AccessToken AccessToken { get; set; }
		}

		private sealed class GraphResult : IGraphResult
		{
			public string Error { get; set; }
			public bool Cancelled { get; set; }
			public IDictionary<string, object> ResultDictionary { get; set; }
		}

		/// <summary>Not an SDK member: the Graph API's answer to a query (null: an error).</summary>
		public static Func<string, IDictionary<string, object>> GraphResponder;

		/// <summary>Not an SDK member: how the next login ends (a user id logs in, else an error or a cancel).</summary>
		public static Func<ILoginResult> NextLoginResult;

		/// <summary>Not an SDK member: a result that logs in as the user, or fails with the error.</summary>
		public static ILoginResult MakeLoginResult(string userId, string error = null, bool cancelled = false)
		{
			return new LoginResult { AccessToken = userId == null ? null : new AccessToken(userId), Error = error, Cancelled = cancelled };
		}

		public static bool IsInitialized { get; private set; }

		public static bool IsLoggedIn
		{
			get { return AccessToken.CurrentAccessToken != null; }
		}

		public static void Init(Action onInitComplete = null)
		{
			IsInitialized = true;
			if (onInitComplete != null)
				onInitComplete();
		}

		public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
		{
			ILoginResult result = NextLoginResult != null ? NextLoginResult() : MakeLoginResult(null, null, true);
			if (result.AccessToken != null && string.IsNullOrEmpty(result.Error) && !result.Cancelled)
				AccessToken.CurrentAccessToken = result.AccessToken;
			if (callback != null)
				callback(result);
		}

		public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, IDictionary<string, string> formData = null)
		{
			IDictionary<string, object> answer = GraphResponder != null ? GraphResponder(query) : null;
			if (callback != null)
				callback(new GraphResult { ResultDictionary = answer, Error = answer == null ? "no answer" : null });
		}

		public static void LogOut()
		{
			AccessToken.CurrentAccessToken = null;
		}
	}
}
