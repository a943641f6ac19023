/*
 * Defines a store of cached transactions looked up and removed by string id, with reading and
 * writing of the whole collection as separate calls.
 */
namespace Belsavel.CurrencyShop {
	using System.Collections;
	using System.Collections.Generic;
	using Belsavel.Quests;

    public interface ICachedTransactionList {
        ICachedTransaction GetCachedTransaction(string transactionId);
        void AddCachedTransaction(ICachedTransaction cachedTransaction);
        void RemoveCachedTransaction(string transactionId);
        IEnumerable<ICachedTransaction> ReadCachedTransactions();
        void WriteCachedTransactions();
    }
}
