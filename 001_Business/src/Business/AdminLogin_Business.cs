/*
 * Passes admin login data to the data-access layer and returns its true/false result.
 */
using System;

namespace Business
{
    public class AdminLogin_Business
    {

        DataAccess.AdminLogin_Access objt = new DataAccess.AdminLogin_Access();

        public Boolean AdminLogin(Data.AdminLogin_Data obj)
        {
            return objt.Admin_Login(obj);

        }
    }
}
