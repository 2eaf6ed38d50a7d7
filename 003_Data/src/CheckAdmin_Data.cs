/*
 * Carries only a user name, with no password, for an admin check.
 */
using System;

namespace Data
{
    public class CheckAdmin_Data
    {
        public string UserName { get; set; }
    }
}
