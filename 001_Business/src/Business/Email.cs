/*
 * Sends an HTML email that wraps the caller's subject and message in a fixed layout: a header
 * greeting, a subject banner and a footer. SendEmail first calls GetUsername to pick the greeting
 * name. GetUsername queries the Users table through the shared objcon object and, when no user_id
 * comes back, uses the part of the address before the last "@" instead. Sending failures are
 * reported as false, but exceptions thrown by GetUsername escape SendEmail because that call sits
 * outside its try block.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

using System.Net.Mail;
using Data;

namespace Business
{
public class Email
{
    /// <summary>
    /// Shared by every GetUsername call on this instance; each lookup passes its own SQL text to
    /// CreateDataTable.
    /// </summary>
    private DataAccess.CreateConnection objcon = new DataAccess.CreateConnection();

	public Email()
	{
        
	}
    //Method for sending an HTML email
    //Call SendEmail function which first get the username and return whether sending succeeded or not
    public bool SendEmail(string email, string subject, string strMsg)
    {
        // Runs before the try, so a null address or one with no "@" makes GetUsername throw, and
        // that exception reaches the caller instead of becoming false.
        string strUsername = GetUsername(email);
        try
        {
            // With no arguments, SmtpClient takes its host, port and credentials from the
            // application's mail configuration.
            SmtpClient Smtp = new SmtpClient();
            System.Net.Mail.MailMessage Mail = new System.Net.Mail.MailMessage();

            Mail.Sender = new MailAddress("do_not_reply@monitorportal.example");
            Mail.From = new MailAddress("do_not_reply@monitorportal.example");
            Mail.To.Add(new MailAddress(email));
            Mail.Subject = subject;
            Mail.IsBodyHtml = true;
            string filltemplate;
            
            // The greeting name, subject and strMsg are concatenated in without HTML encoding, so
            // any markup they contain is rendered as part of the email.
            string strHTML = "<div style=\"background-color: #FFFFFF; margin: auto; padding: 0px; width: 720px;" +
                "font-family: 'Lucida Grande' , 'Lucida Sans Unicode' , 'Lucida Sans Regular' , Tahoma, Verdana, Sans-Serif;\">" +
                "<div style=\"background-color: #50ADE1; height: 105px; margin-bottom: 5px;\">" +
                    "<div style=\"background-image: url('http://monitorportal.example/images/logo.png'); background-repeat: no-repeat; width: 425px; height: 52px; margin-top:47px; margin-left: 20px; float: left;\" >" +
                    "</div>" +
                    "<div style=\"margin-top: 75px; margin-right: 20px; float: right; vertical-align: middle; font-size: small;font-weight: bold; color: #FFFFFF; height: 26px;\">G' Day, "+strUsername+"</div>" +
                "</div>" +
                    
                "<div style=\"margin: 20px; padding: 10px; border: solid 1px #d8effc; background-color: #FFFFFF; font-size: medium; " +
                    "font-family:'Lucida Grande' , 'Lucida Sans Unicode' , 'Lucida Sans Regular' , Tahoma, Verdana, Sans-Serif; text-transform: capitalize; color: #1e74c5;\">"+subject+"</div>"+
                "<div style=\"padding: 20px; background-color: #FFFFFF; font-size: small; font-family: 'Lucida Grande' , 'Lucida Sans Unicode' , 'Lucida Sans Regular' , Tahoma, Verdana, Sans-Serif;\">"+
                strMsg+
                    "</div>"+
                "<div style=\"vertical-align: middle; margin-top: 20px; text-align: center; background-color: #50ADE1; height: 65px;\">"+
                    "<p style=\"margin: 0; font-size: 10px; color: #dff0fa; font-family: 'Lucida Grande' , 'Lucida Sans Unicode' , 'Lucida Sans Regular' , Tahoma, Verdana, Sans-Serif;line-height: 18px;\">" +
                    "MonitorPortal and the MonitorPortal Logo are registered trademarks of ConditionTech Company.<br />" +
                    "PO Box 100, Sampletown 0000, Office (00) 0000 0000; Fax (00) 0000 0001; Mobile 0400 000 000<br />" +
                    "&copy; <a href=\"http://www.conditiontech.example\" target=\"_parent\" style=\"color: #093f9c\";>ConditionTech</a>- " +
                    "<a href=\"http://www.monitorportal.example/Unsubscribe.aspx\" target=\"_parent\" style=\"color: #093f9c;text-decoration: none;\">unsubscribe</a></p></div></div>";

            filltemplate = strHTML;

            Mail.Body = filltemplate;
            // Failures here, and an address that MailAddress rejects above, land in the catch; the
            // caller only sees false and the message goes to the console.
            Smtp.Send(Mail);
            return true;
        }
        catch (Exception E)
        {
            System.Console.Write("Err msg:" + E.Message);
            return false;
        }
    }

    /// <summary>
    /// This method is to identify the recipient and return the name to the SendEmail function
    /// </summary>
    /// <param name="email"></param>
    public string GetUsername(string email)
    {
        string uid = String.Empty;
        string name = String.Empty;
        
        try
        {
            // Single quotes are doubled so an apostrophe in the address stays inside the SQL
            // literal; a null email becomes an empty string.
            string str = "SELECT user_id, name FROM Users WHERE email = '" + (email ?? string.Empty).Replace("'", "''") + "'";
            DataTable dt = new DataTable();
            dt = objcon.CreateDataTable(str);
            // With no matching row, Rows[0] throws; the catch swallows it and uid stays empty,
            // which selects the fallback below.
            uid = dt.Rows[0]["user_id"].ToString();
            name = dt.Rows[0]["name"].ToString();
        }
        catch (Exception E)
        {
            System.Console.Write("Err msg:" + E.Message);
        }
        // A matched row with an empty name still takes this branch and returns the empty name.
        if (uid != String.Empty)
        {
            return name;
        }
        else
        {

            int pos = email.LastIndexOf("@");
            string str2 = email.Substring(0, pos);
           
            return str2;
        }
    }

}
}
