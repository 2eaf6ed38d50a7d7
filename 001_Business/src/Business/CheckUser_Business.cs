/*
 * Forwards a user check to the data-access layer and returns its boolean answer.
 */
using System;

namespace Business
{
    public class CheckUser_Business
    {

        DataAccess.CheckUser_Access objt = new DataAccess.CheckUser_Access();

        public Boolean CheckUser(Data.CheckUser_Data obj)
        {
            return objt.Check_User(obj);

        }
    }
}
