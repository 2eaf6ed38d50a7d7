/*
 * Carries one client's identity and contact details as settable properties, with no check on any
 * value.
 */
using System;

namespace Models
{
    public class Client
    {
        public int ClientID { get; set; }
        /// <summary>
        /// An int, so it reads 0 when never assigned.
        /// </summary>
        public int ParentClientID { get; set; }
        public string ClientName { get; set; }
        public string ContactPerson { get; set; }
        public string PhoneMobile { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }
        public string DistributedEmail { get; set; }
    }
}
