/*
 * Keeps pending Cast requests keyed by request id so that incoming receiver status responses can
 * be matched back to them. Add registers a request, Find attaches a response to the stored entry,
 * and Delete drops it. Entries stay until Delete removes them. Every method locks the dictionary,
 * so calls from different threads don't corrupt it.
 */
using System.Collections.Generic;
using GarriTor.Devices.Chromecast.CastV2.Requests;
using GarriTor.Devices.Chromecast.CastV2.Responses;

namespace GarriTor.Devices.Chromecast
{
    class ChromecastTransactionManager
    {
        readonly Dictionary<int, ChromecastTransaction> transactions;

        public ChromecastTransaction Add(RequestWithId request)
        {
            lock (this.transactions)
            {
                // A duplicate id returns null and leaves the existing transaction untouched, so
                // callers must check for null.
                if (this.transactions.ContainsKey(request.RequestId))
                {
                    return null;
                }

                ChromecastTransaction transaction = new ChromecastTransaction() { Request = request };
                this.transactions.Add(request.RequestId, transaction);

                return transaction;
            }
        }

        public ChromecastTransaction Find(ReceiverStatusResponseWithRequestId response)
        {
            lock (this.transactions)
            {
                // A response whose id was never added, or was already deleted, returns null.
                if (!this.transactions.ContainsKey(response.RequestId))
                {
                    return null;
                }

                ChromecastTransaction transaction = this.transactions[response.RequestId];
                // This overwrites any earlier response for the same id, so the latest reply wins.
                transaction.Response = response;

                return transaction;
            }
        }

        public void Delete(int requestId)
        {
            lock (this.transactions)
            {
                // Deleting an unknown id does nothing.
                if (!this.transactions.ContainsKey(requestId))
                {
                    return;
                }

                this.transactions.Remove(requestId);
            }
        }

        public ChromecastTransactionManager()
        {
            this.transactions = new Dictionary<int, ChromecastTransaction>();
        }
    }
}
