namespace Belsavel.Core.Initialization {

/// <summary>
/// Fallback build settings used when no other configuration is given.
/// </summary>
public static class AppConfigDefaults {

	public const BuildEnvironment DEFAULT_ENVIRONMENT = BuildEnvironment.Local;
	public const string DEFAULT_GAME_NAME = "bingo";
	public const string DEFAULT_GAME_SUFFIX = "unity";
	public const Brand DEFAULT_GAME_BRAND = Brand.None;
	/// <summary>
	/// This version string is separate from the content version below.
	/// </summary>
	public const string DEFAULT_VERSION = "2.4.0";
	public const string DEFAULT_CONTENT_VERSION = "1.0";
	public const string DEFAULT_CONTENT_DIRECTORY = "Assets/Content";
	public const string DEFAULT_SERVER_CONTENT_DIRECTORY = "bingounity";
	public const int DEFAULT_POINTS = 0;
	/// <summary>
	/// The app index default is 45.
	/// </summary>
	public const int DEFAULT_APP_INDEX = 45;

	public const bool DEFAULT_USE_UNITY_API = true;

	// Unity requires a minor versions to be explicitly declared. For example,
	// Unity 5.x.0f5 is not valid (and will fail to recompile), but 5.x.0 is.
	// Several modules are only available with a minor version, so this is a 
	// required workaround.
	public const string DEFAULT_UNITY_VERSION = "5.3.6p7";
	/// <summary>
	/// The URL scheme is used for deep links into the app.
	/// </summary>
	public const string DEFAULT_URL_SCHEME = "sharkparty-bingo";

	public const bool SHOULD_COPY_IOS_SPLASH_IMAGES = true;
	public const bool SHOULD_ROTATE_IOS_SPLASH_IMAGES = true;

	/// <summary>
	/// Adds an MD5 suffix to asset bundle names by default.
	/// </summary>
	public const bool DEFAULT_USE_ASSET_BUNDLE_MD5_SUFFIX = true;
}

}
