/*
 * Chooses between two HTTP back ends for an API request.
 */
namespace Belsavel.Core.API {

public enum APIRequestType {
	HttpWebRequest,
	UnityWWW
}

}
