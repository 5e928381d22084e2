/*
 * Gathers RTSP Transaction objects so that they can be waited on and checked together.
 * Transactions are added with the + operator, WaitAll hands the whole list to
 * Transaction.WaitMultiple, and AreResponsesOk reports whether every response succeeded.
 */
using System;
using System.Collections.Generic;

namespace GarriTor.Rtsp
{
    /// <summary>
    /// This class defines a set of RTSP transactions
    /// </summary>
    public sealed class BulkTransactions
    {
        #region Fields

        private readonly List<Transaction> transactions;

        #endregion

        #region Constructors

        internal BulkTransactions()
        {
            this.transactions = new List<Transaction>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the actual transaction list
        /// </summary>
        public List<Transaction> Transactions
        {
            get { return this.transactions; }
        }

        /// <summary>
        /// Returns true for an empty list, because no transaction can fail the check.
        /// </summary>
        public bool AreResponsesOk
        {
            get
            {
                foreach (Transaction t in Transactions)
                {
                    if (!t.IsResponseOk)
                    {
                        return false;
                    }
                }

                return true;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Changes bt itself and returns the same instance, so "bulk += t" adds in place rather
        /// than making a copy.
        /// </summary>
        public static BulkTransactions operator +(BulkTransactions bt, Transaction t)
        {
            bt.Transactions.Add(t);
            return bt;
        }

        /// <summary>
        /// Waits for the transactions to complete
        /// </summary>
        public bool WaitAll(TimeSpan timeout)
        {
            return Transaction.WaitMultiple(Transactions, timeout);
        }

        #endregion
    }
}
