/*
 * Success and error callbacks, each given the request and its response message.
 */
namespace Belsavel.Core.API {

public interface IAPIRequestObserver {
	void OnAPIRequestSuccess (IAPIRequest request, ResponseMessage response);
	void OnAPIRequestError (IAPIRequest request, ResponseMessage response);
}

}
