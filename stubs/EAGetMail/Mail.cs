// Stand-in for the EAGetMail mail file parser (not served by NuGet): the members the oil report
// page calls, with the parsing handed to MimeKit. The licence code is kept as the caller passes it.
using System.Collections.Generic;
using System.IO;
using MimeKit;

namespace EAGetMail
{
    public class Mail
    {
        private readonly string licenseCode;
        private MimeMessage message;

        public Mail(string licenseCode)
        {
            this.licenseCode = licenseCode;
        }

        /// <summary>
        /// headerOnly is ignored here and the whole file is always parsed, whereas EAGetMail loads
        /// only the headers when it is true.
        /// </summary>
        public void Load(string fileName, bool headerOnly)
        {
            message = MimeMessage.Load(fileName);
        }

        public string From
        {
            get { return message.From.ToString(); }
        }

        public string Subject
        {
            get { return message.Subject ?? ""; }
        }

        public string HtmlBody
        {
            get { return message.HtmlBody ?? ""; }
        }

        public Attachment[] Attachments
        {
            get
            {
                List<Attachment> attachments = new List<Attachment>();
                foreach (MimeEntity entity in message.Attachments)
                    attachments.Add(new Attachment(entity));
                return attachments.ToArray();
            }
        }

        public void Clear()
        {
            message = null;
        }
    }

    public class Attachment
    {
        private readonly MimeEntity entity;

        internal Attachment(MimeEntity entity)
        {
            this.entity = entity;
        }

        public string Name
        {
            get
            {
                MimePart part = entity as MimePart;
                return part != null ? part.FileName ?? "" : "";
            }
        }

        public void SaveAs(string fileName, bool overwrite)
        {
            if (!overwrite && File.Exists(fileName))
                throw new IOException(fileName + " exists");
            using (FileStream stream = File.Create(fileName))
                ((MimePart)entity).Content.DecodeTo(stream);
        }
    }
}
