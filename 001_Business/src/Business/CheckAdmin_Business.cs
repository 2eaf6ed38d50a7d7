/*
 * Forwards an admin check to the data-access layer and returns its boolean answer.
 */
using System;

namespace Business
{
    public class CheckAdmin_Business
    {

        DataAccess.CheckAdmin_Access objt = new DataAccess.CheckAdmin_Access();

        public Boolean CheckAdmin(Data.CheckAdmin_Data obj)
        {
            return objt.Check_Admin(obj);

        }
    }
}
