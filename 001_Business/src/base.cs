/*
 * Page base class that keeps the signed-in user's name, client, machine and site values in session
 * state and loads user and client details through UserServices. Call BindUserDetails before
 * BindClientDetails, because BindClientDetails reads the CLIENTID that BindUserDetails sets.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;

public class @base : System.Web.UI.Page
{
    public string USERNAME
    {
        get
        {
            // Session[...].ToString() throws NullReferenceException when the key has never been
            // set, and the same holds for the other string and int getters.
            return   Session["USERNAME"].ToString();
        }
        set
        {
            Session["USERNAME"] = value;
        }
    }
    public int CLIENTID
    {
        get
        {
            // ToString yields a string, so the ToInt(string) overload applies: empty text gives 0
            // and anything else goes to int.Parse.
            return ToInt(Session["CLIENTID"].ToString());
        }
        set
        {
            Session["CLIENTID"] = value;
        }
    }

    public int SUBCLIENTID
    {
        get
        {
                return ToInt(Session["SUBCLIENTID"].ToString());
            }
        set
        {
            Session["SUBCLIENTID"] = value;
        }
    }

    public int MACHINEID
    {
        get
        {
            return ToInt(Session["MACHINEID"].ToString());
        }
        set
        {
            Session["MACHINEID"] = value;
        }
    }

    public String MACHINENAME
    {
        get
        {
            return Session["MACHINENAME"].ToString();
        }
        set
        {
            Session["MACHINENAME"] = value;
        }
    }
    public String SITENAME
    {
        get
        {
            return Session["SITENAME"].ToString();
        }
        set
        {
            Session["SITENAME"] = value;
        }
    }






    public Models.User UserDetails
    {
        // The cast returns null when nothing is stored under the key.
        get { return (Models.User)Session["USERDETAILS"]; }
        set { Session["USERDETAILS"] = value; }
    }


    public Models.Client ClientDetails
    {
        get { return (Models.Client)Session["CLIENTDETAILS"]; }
        set { Session["CLIENTDETAILS"] = value; }
    }
    /// <summary>
    /// Convert.ToInt32 returns 0 for a null object.
    /// </summary>
    public int ToInt(object input)
    {
        return Convert.ToInt32(input);
    }

    public int ToInt(string input)
    {
        if (input != "")
            return int.Parse(input);
        else
            return 0;
    }
    /// <summary>
    /// Looks up the user by USERNAME, stores the result in session, and copies its ClientID into
    /// CLIENTID.
    /// </summary>
    public void BindUserDetails()
    {
        Models.User user = new Models.User();

        Business.UserServices userservices = new Business.UserServices();
        user = userservices.GetUserByName(USERNAME);
        UserDetails = user;
        CLIENTID = user.ClientID;

    }


    /// <summary>
    /// Loads the client for the current CLIENTID, so CLIENTID must already be set, for example by
    /// BindUserDetails.
    /// </summary>
    public void BindClientDetails()
    {
        Models.Client click = new Models.Client();
        Business.UserServices userservices = new Business.UserServices();
        click = userservices.getClientByID(CLIENTID);
        ClientDetails = click;
    }
}
