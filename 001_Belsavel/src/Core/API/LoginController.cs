namespace Belsavel.Core.API
{
	/// <summary>
	/// Logs the player in through StormAPI and tells the app how it went. With async login the
	/// game may start from cached data and the answer comes later.
	/// </summary>
	public class LoginController : Singleton<LoginController>, IAPIRequestObserver
	{
		public static event StormAPI.APIRequestCallback OnLoginSuccess = delegate {};
		public static event StormAPI.APIRequestCallback OnLoginError = delegate {};

		public bool useAsyncLogin;

		/// <summary>
		/// Keeps the first launch from starting on the bootstrap data shipped with the app.
		/// </summary>
		public bool dontUseBootstrap;

		public bool isLoggedIn { get; private set; }

		public bool UseAsyncLogin()
		{
			return useAsyncLogin;
		}

		/// <summary>
		/// A synchronous login is answered before this returns.
		/// </summary>
		public void Login(bool synchronous)
		{
			var request = new LoginMessage();
			if (synchronous)
				StormAPI.Instance.PerformRequestNow(request, this);
			else
				StormAPI.Instance.PerformRequest(request, this);
		}

		public void OnAPIRequestSuccess(IAPIRequest request, ResponseMessage response)
		{
			isLoggedIn = true;
			OnLoginSuccess(request, response);
		}

		public void OnAPIRequestError(IAPIRequest request, ResponseMessage response)
		{
			OnLoginError(request, response);
		}
	}
}
