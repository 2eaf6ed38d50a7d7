/*
 * Carries the name and password that UserLogin_Access.User_Login checks.
 */
using System;

namespace Data
{
    public class UserLogin_Data
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
