using System;

namespace Business
{
    public class UserLogin_Business
    {

        DataAccess.UserLogin_Access objt = new DataAccess.UserLogin_Access();

        /// <summary>
        /// Thin pass-through; the result comes straight from DataAccess.UserLogin_Access.
        /// </summary>
        public Boolean UserLogin(Data.UserLogin_Data obj)
        {
            return objt.User_Login(obj);

        }
    }
}
