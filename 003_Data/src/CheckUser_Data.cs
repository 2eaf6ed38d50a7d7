/*
 * Carries only a user name, with no password, for a user check.
 */
using System;

namespace Data
{
    public class CheckUser_Data
    {
        public string UserName { get; set; }
    }
}
