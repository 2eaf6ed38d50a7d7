/*
 * Holds a user's client link, name, email and role; Is_admin is text, not a bool.
 */
using System;

namespace Models
{
    public class User
    {
        public int ClientID { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Role { get; set; }
        public string Is_admin { get; set; }
    }
}
