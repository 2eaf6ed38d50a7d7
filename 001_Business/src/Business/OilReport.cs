/*
 * Downloads mail from a POP3 mailbox into a Mails folder, then reads each saved .eml file for
 * oil-sample alert data and writes that data into matching OilReports and ComponentTechnicalData
 * rows. Page_Load runs RetrieveEmailList and then ListMail. ListMail builds a ten-slot array for
 * each mail from pieces of the subject, plus the UIN, attachment name and sample date that the
 * helper methods parse out of the body and attachments. MatchSample then uses that array to find
 * and update database records. The folder path in m_curpath is shared and recomputed by several
 * methods before use.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Data;
using System.IO;
using EAGetMail;
using OpenPop.Pop3;
using OpenPop.Mime;
using System.Text;
using DataAccess;
namespace Business
{
    public class OilReport
    {
        public OilReport()
        {
            
        }
        /// <summary>
        /// Deriving from Page gives access to Server for HtmlEncode and UrlEncode; the whole
        /// workflow starts in Page_Load.
        /// </summary>
        public class OilReportHelper : Page
        {
            /// <summary>
            /// Path of the Mails folder; ListMail and GetAttachmentLink each reassign it before
            /// reading it.
            /// </summary>
            private string m_curpath = "";
            /// <summary>
            /// Set per mail by MatchSample from slot 4 of the parsed subject and read only there.
            /// </summary>
            private string sampleID;
            /// <summary>
            /// Set per mail by MatchSample from slot 5 of the parsed subject.
            /// </summary>
            private string status;
            //Page Load: download the mails from the mailbox, read the alert information in each mail
            //and update the matching records in table 'OilReports'.
            public void Page_Load(Object sender, EventArgs e)
            {
                //1.retreive the email, add this email to current directory.
                //2.list the emails in current directory.
                m_curpath = String.Format("{0}\\Mails", HttpContext.Current.Server.MapPath(""));
                // Retrieval runs first so mails downloaded on this request are matched in the same
                // pass.
                RetrieveEmailList();
                ListMail();
                
            }
            //read the saved mails and update the matching oil report records in database.
            private void ListMail()
            {
                m_curpath = String.Format("{0}\\Mails", HttpContext.Current.Server.MapPath(""));
                string path = String.Format("{0}", m_curpath);
                if (!System.IO.Directory.Exists(path)) System.IO.Directory.CreateDirectory(path);
                // Files are not deleted after processing, so every saved mail is matched again on
                // each page load.
                string[] files = System.IO.Directory.GetFiles(path, "*.eml");
                int len = files.Length;
                for (int i = 0; i < len; i++)
                {
                    string file = files[i];
                    Mail oMail = new Mail("TryIt");
                    oMail.Load(file, true);
                    string sender = Server.HtmlEncode(oMail.From.ToString());
                    if (sender.Length == 0) sender = "[no sender]";
                    string subject = Server.HtmlEncode(oMail.Subject);
                    string tempsubject = subject.Replace(" ", "");
                    // Spaces are removed and the subject is split on brackets; empty pieces and
                    // the literal ALERT are dropped, and the rest fill slots 0 upward in order.
                    // For example, "[ALERT][A][B][C][D][S123][Critical]" puts S123 in slot 4 and
                    // Critical in slot 5, which MatchSample reads as sample ID and status. More
                    // than ten kept pieces would index past the array and throw.
                    string[] splitsubject = tempsubject.Split(new char[] { '[', ']' });
                    string[] sampleInfo = new string[10];
                    int j = 0;
                    foreach (string si in splitsubject)
                    {
                        string emailitem = si;
                        if (emailitem != "" && emailitem != "ALERT" && emailitem != " " )
                        {
                            sampleInfo[j] = emailitem;
                            j++;
                        }
                    }
                    oMail.Load(file, true);
                    string uin = getUIN(file);
                    string sampleDate = getSampledate(file);

                    // Slots 7 to 9 are filled only when a value was found; otherwise they stay
                    // null, and the string concatenation in MatchSample then inserts empty text.
                    if (uin != "")
                    {
                        sampleInfo[7] = uin;
                    }
                    string attachmentlink = GetAttachmentLink(file);
                    if (attachmentlink != "")
                    {
                        sampleInfo[8] = attachmentlink;
                    }
                    if (sampleDate != "")
                    {
                        sampleInfo[9] = sampleDate;
                    }
                    MatchSample(sampleInfo);

                    oMail.Clear();
                }
            }
            /// <summary>
            /// Selects OilReports rows whose tested_date equals the sample date, converted with SQL
            /// Server style 103 (dd/mm/yyyy). The row's component must also have a uin/UIN
            /// attribute equal to either the body UIN or the subject sample ID. Each matching row
            /// then gets the sample ID, report link and status written to it.
            /// </summary>
            private void MatchSample(String[] sampleInfo)
            {
                sampleID = sampleInfo[4];
                //uin of compartment
                string uin = sampleInfo[7];
                //status: Critical,Requires attention,Checked.
                status = sampleInfo[5];
                //report pdf link in our software
                string reportlink = sampleInfo[8];
                //Date time of sample
                string sampleDate = sampleInfo[9];

                string cmd = "SELECT o.Component_id,o.id, c.Value FROM OilReports o join ComponentTechnicalData c on o.Component_id=c.Component_id WHERE (o.tested_date=convert(datetime,'"+ SqlQuote(sampleDate)+ "',103)) and (c.Value='" + SqlQuote(uin) + "' or c.Value='" + SqlQuote(sampleID) + "') and (c.Attribute='uin' OR c.Attribute='UIN')";
                CreateConnection conn = new CreateConnection();
                DataTable dt = conn.CreateDataTable(cmd);
                if(dt!= null && dt.Rows.Count>0 )
                {
                    // Any exception in the update loop is caught and ignored, which ends
                    // processing of the remaining rows without notice.
                    try
                    {
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            foreach(DataRow dr in dt.Rows)
                            {
                                string refreshID = dr["id"].ToString();
                                string oldUIN = dr["Value"].ToString();
                                double UINtemp;
                                // The component UIN is rewritten only when the mail supplied one
                                // and the stored value parses as a number. For example, a stored
                                // "12345" is replaced, while a stored "AB-1" is left unchanged.
                                if(!String.IsNullOrEmpty(uin) && Double.TryParse(oldUIN.Trim(), out UINtemp))
                                {
                                    string UINupcmd = "Update ComponentTechnicalData set Value='" + SqlQuote(uin) + "' WHERE (Attribute='UIN' or Attribute='uin') and Component_id IN (SELECT Component_id FROM OilReports WHERE id='" + refreshID + "')";
                                    CreateConnection UINup = new CreateConnection();
                                    UINup.CreateDataTable(UINupcmd);
                                }
                                string upcmd = "Update OilReports set sample_id='"+SqlQuote(sampleID)+"', reportlink='" + SqlQuote(reportlink)+"',status='"+SqlQuote(status)+"' WHERE id='"+refreshID+"'";
                                CreateConnection up = new CreateConnection();
                                up.CreateDataTable(upcmd);
                            }
                        }
                    }
                    catch
                    {
                    }
                    
                }
            }

            //escape single quotes of a value written into a SQL string literal.
            private static string SqlQuote(string value)
            {
                // Doubles each single quote, so O'Neil becomes O''Neil; null passes through
                // unchanged.
                return value == null ? null : value.Replace("'", "''");
            }
            
            /// <summary>
            /// Returns the file name of the first attachment whose name contains "pdf", after
            /// saving it into the Mails folder and overwriting any existing copy. If no name
            /// matches, it returns an attachment.aspx link built for the last attachment, so two
            /// non-PDF attachments give seq=1. It returns an empty string when there are no
            /// attachments. The "pdf" match is case-sensitive, so "REPORT.PDF" is not matched.
            /// </summary>
            private string GetAttachmentLink(string emlFile)
            {
                Mail oMail = new Mail("TryIt");
                oMail.Load(emlFile, false);
                string attachmentlink = "";
                if (oMail.Attachments.Length > 0)
                {
                    int seq = 0;
                    foreach (Attachment attachment in oMail.Attachments)
                    {
                        m_curpath = String.Format("{0}\\Mails", HttpContext.Current.Server.MapPath(""));
                        attachmentlink = String.Format("attachment.aspx?name={0}&seq={1}", Server.UrlEncode(emlFile), seq);
                        if (attachment.Name.IndexOf("pdf") != -1)
                        {
                            string fileName = Path.GetFileName(attachment.Name);
                            Directory.SetCurrentDirectory(m_curpath);
                            attachment.SaveAs(Path.Combine(m_curpath, fileName), true);
                            return fileName;
                        }
                        seq++;
                    }
                }
                return attachmentlink;
            }
            //get the emails from the mailbox, and save them to the Mails folder.
            protected void RetrieveEmailList()
            {
                Pop3Client client = new Pop3Client();

                try
                {
                    string dirTemp = System.AppDomain.CurrentDomain.BaseDirectory + "Mails\\";
                    if (!Directory.Exists(dirTemp))
                    {
                        Directory.CreateDirectory(dirTemp);
                    }
                    // Pop3Port must be an integer string in appSettings, or int.Parse throws
                    // before any mail is fetched.
                    int port = int.Parse(System.Configuration.ConfigurationManager.AppSettings["Pop3Port"]);

                    string hostname = System.Configuration.ConfigurationManager.AppSettings["Pop3Host"];
                    string username = System.Configuration.ConfigurationManager.AppSettings["Pop3User"];
                    string password = System.Configuration.ConfigurationManager.AppSettings["Pop3Password"];

                    List<Message> allMessages = FetchAllMessages(hostname, port, false, username, password); ;
                    client.Connect(hostname, port, false);
                    client.Authenticate(username, password, AuthenticationMethod.Auto);

                    //Save the new mail files to the Mails folder, at most 10 mails each time.
                    int count = int.Parse("10");
                    // At most ten new files are written per call, and messages already on disk do
                    // not use up that quota. For example, with 25 messages of which the first 12
                    // are already saved, messages 13 to 22 are written.
                    if (allMessages.Count < count) count = allMessages.Count;

                    for (int i = 0; i < allMessages.Count && count > 0; i++)
                    {

                        Message message = allMessages[i];

                        // The name is built from Message-ID, or from Date when Message-ID is null,
                        // so the same message always maps to the same file and an existing file
                        // means it was already downloaded.
                        string msgname = dirTemp + GetFilename(message.Headers.MessageId ?? message.Headers.Date) + ".eml";
                        System.IO.FileInfo fi = new System.IO.FileInfo(msgname);
                        if (!System.IO.File.Exists(msgname))
                        {
                            message.Save(fi);
                            count--;
                        }
                    }
                }
                finally
                {
                    client.Disconnect();
                }

            }
            //Get all the messages from the mailbox.
            public static List<Message> FetchAllMessages(
               string hostname, int port, bool useSsl, string username, string password
            )
            {
                // Nothing here marks messages for deletion, so each call downloads the whole
                // mailbox into memory again.
                using (var client = new Pop3Client())
                {
                    // Connect to the server
                    client.Connect(hostname, port, useSsl);
                    // Authenticate ourselves towards the server
                    client.Authenticate(username, password);

                    // Fetch the number of messages on the server
                    int messageCount = client.GetMessageCount();

                    // We want to download all messages
                    List<Message> allMessages = new List<Message>(messageCount);

                    // Messages are numbered in the interval: [1, messageCount]
                    // Ergo: message numbers are 1-based.
                    // Most servers give the latest message the highest number
                    for (int i = 1 /*Attention: not 0!*/; i <= messageCount; i++)
                    {
                        allMessages.Add(client.GetMessage(i));
                    }

                    // Now return the fetched messages
                    return allMessages;
                }
            }

            /// <summary>
            /// Keeps spaces, dots, hyphens, digits and uppercase A-Z, and replaces every other
            /// character with an underscore plus its hex code. For example, "&lt;a1@x&gt;" becomes
            /// "_3C_611_40_78_3E". Characters above 0xFF produce more than two hex digits, because
            /// X2 sets only a minimum width.
            /// </summary>
            private static string GetFilename(string uniqueId)
            {
                StringBuilder sb = new StringBuilder();
                foreach (char c in uniqueId)
                {
                    if (" .-0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(c) < 0)
                        sb.AppendFormat("_{0:X2}", (int)c);
                    else
                        sb.Append(c);
                }

                return sb.ToString();
            }
            /// <summary>
            /// Takes the 30 characters after the 16-character "Compartment UIN:" label, removes
            /// spaces and cuts at the first carriage return, or at '&lt;' if there is none. For
            /// example, " 4711\r\n..." gives "4711". Fewer than 30 remaining characters, or no
            /// terminator at all, makes Substring throw, and the result is then an empty string.
            /// </summary>
            private string getUIN(string emlFile)
            {
                Mail oMail = new Mail("TryIt");
                oMail.Load(emlFile, false);
                string bodyText = oMail.HtmlBody;
                string result = "";
                
                int frompoint = bodyText.IndexOf("Compartment UIN:");
                if (frompoint == -1)
                    return result;

                try {
                    string tempResult = bodyText.Substring(frompoint + 16, 30);
                    string tempResult2 = tempResult.Replace(" ", "");
                    int ii = tempResult2.IndexOf('\r');
                    if (ii == -1)
                    {
                        ii = tempResult2.IndexOf('<');
                    }
                    string resultfinal = tempResult2.Substring(0, ii);
                    result = resultfinal;
                }
                catch (Exception) {
                    //no body text in email.
                }
                return result;
            }
            /// <summary>
            /// Takes the text from "Date sampled:" up to "Severity", removes spaces, cuts at a
            /// carriage return or '&lt;', and drops the first 12 characters, which is the length of
            /// "Datesampled:". For example, "Date sampled: dd/mm/yyyy\r\n" gives "dd/mm/yyyy", the
            /// format MatchSample converts with style 103. A missing marker gives a negative index,
            /// Substring throws, and the result is then an empty string.
            /// </summary>
            private string getSampledate(string emlFile)
            {
                Mail oMail = new Mail("TryIt");
                oMail.Load(emlFile, false);
                string bodyText = oMail.HtmlBody;
                string result = "";

                int frompoint = bodyText.IndexOf("Date sampled:");
                int topoint = bodyText.IndexOf("Severity");
                try
                {
                    string tempResult = bodyText.Substring(frompoint, topoint - frompoint);
                    string tempResult2 = tempResult.Replace(" ", "");
                    int ii = tempResult2.IndexOf('\r');
                    if (ii == -1)
                    {
                        ii = tempResult2.IndexOf('<');
                    }
                    string resultfinal = tempResult2.Substring(12, ii - 12);
                    result = resultfinal;
                }
                catch (Exception) {
                    //no sample date info in the email body.
                }
                return result;
            }
        }
    }
}
