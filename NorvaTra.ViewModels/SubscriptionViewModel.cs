/*
 * Carries one subscription record: its identifiers, its start, update and expiry times, raw
 * payload text, state, store source and a recurring flag.
 */
using System;

namespace NorvaTra.ViewModels
{
    public class SubscriptionViewModel
    {
        public string SubscriptionId { get; set; }

        public string Name { get; set; }

        public string ProductId { get; set; }

        public DateTime StartedOn { get; set; }

        public DateTime LastUpdatedOn { get; set; }

        public string PayLoad { get; set; }

        /// <summary>
        /// This is non-nullable, so an unset expiry reads as DateTime.MinValue.
        /// </summary>
        public DateTime ExpiresOn { get; set; }

        public SubscriptionStateType State { get; set; }

        public SubscriptionSourceType Source { get; set; }

        public bool IsRecurring { get; set; }
    }
}
