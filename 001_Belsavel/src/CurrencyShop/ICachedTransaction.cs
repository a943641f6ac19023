/*
 * A stored purchase transaction with product and transaction ids and its API request message; it
 * is processed with an observer and has a call marking it processed.
 */
using Belsavel.Core.API;
using Belsavel.Core.Protobuf;

namespace Belsavel.CurrencyShop {

public interface ICachedTransaction {
	string ProductId { get; }
	string TransactionId { get; }
	SelfDescribingProtobufMessage ApiRequestMessage { get; }
	void Process (IAPIRequestObserver observer);
	void HandleTransactionProcessed();
}

}
