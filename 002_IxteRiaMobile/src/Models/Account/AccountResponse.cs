using System;
using System.Collections.Generic;

namespace IxteRia.Mobile.Models.Account
{
    /// <summary>
    /// A billing account as the account detail and dispute screens show it.
    /// </summary>
    public class AccountResponse
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public DateTime LastModified { get; set; }

        public List<Balance> AccountBalance { get; set; }

        /// <summary>
        /// One balance of the account, in rand.
        /// </summary>
        public class Balance
        {
            public double Amount { get; set; }
        }
    }
}
