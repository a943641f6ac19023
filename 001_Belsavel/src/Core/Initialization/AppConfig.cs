namespace Belsavel.Core.Initialization
{
	/// <summary>
	/// The build's settings: the environment it talks to, the game server's domain (host and port)
	/// and the content version and folder.
	/// </summary>
	public class AppConfig
	{
		static AppConfig _instance;

		public static AppConfig Instance
		{
			get
			{
				if (_instance == null)
					_instance = new AppConfig();
				return _instance;
			}
		}

		AppConfig()
		{
			Environment = AppConfigDefaults.DEFAULT_ENVIRONMENT;
			Domain = "127.0.0.1:8080";
		}

		public BuildEnvironment Environment { get; set; }

		/// <summary>
		/// Host and port of the game server for the environment; StormAPI posts to http://Domain/.
		/// </summary>
		public string Domain { get; set; }

		public string Version
		{
			get { return AppConfigDefaults.DEFAULT_VERSION; }
		}

		public string ContentVersion
		{
			get { return AppConfigDefaults.DEFAULT_CONTENT_VERSION; }
		}

		public string ServerContentDirectory
		{
			get { return AppConfigDefaults.DEFAULT_SERVER_CONTENT_DIRECTORY; }
		}
	}
}
