/*
 * Carries the name and password an admin login check is given.
 */
using System;

namespace Data
{
    public class AdminLogin_Data
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
