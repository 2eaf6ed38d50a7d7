// Stand-in for OpenPop.NET (not served by NuGet): the POP3 members the oil report page calls,
// with the protocol handed to MailKit and the messages to MimeKit.
using System;
using System.IO;
using MailKit.Security;

namespace OpenPop.Pop3
{
    public enum AuthenticationMethod
    {
        Auto
    }

    public class Pop3Client : IDisposable
    {
        private readonly MailKit.Net.Pop3.Pop3Client client = new MailKit.Net.Pop3.Pop3Client();

        public void Connect(string hostname, int port, bool useSsl)
        {
            client.Connect(hostname, port, useSsl ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.None);
        }

        public void Authenticate(string username, string password)
        {
            client.Authenticate(username, password);
        }

        public void Authenticate(string username, string password, AuthenticationMethod method)
        {
            client.Authenticate(username, password);
        }

        public int GetMessageCount()
        {
            return client.Count;
        }

        // messages are numbered from 1, as POP3 numbers them.
        public OpenPop.Mime.Message GetMessage(int messageNumber)
        {
            return new OpenPop.Mime.Message(client.GetMessage(messageNumber - 1));
        }

        public void Disconnect()
        {
            if (client.IsConnected)
                client.Disconnect(true);
        }

        public void Dispose()
        {
            Disconnect();
            client.Dispose();
        }
    }
}

namespace OpenPop.Mime
{
    public class Message
    {
        private readonly MimeKit.MimeMessage message;

        public Message(MimeKit.MimeMessage message)
        {
            this.message = message;
            Headers = new Header.MessageHeader(message.Headers[MimeKit.HeaderId.Date], message.MessageId);
        }

        public Header.MessageHeader Headers { get; private set; }

        public void Save(FileInfo file)
        {
            message.WriteTo(file.FullName);
        }
    }
}

namespace OpenPop.Mime.Header
{
    public class MessageHeader
    {
        public MessageHeader(string date, string messageId)
        {
            Date = date;
            MessageId = messageId;
        }

        // the Date header as the mail gives it.
        public string Date { get; private set; }

        // the Message-ID header without its angle brackets; null when the mail has none.
        public string MessageId { get; private set; }
    }
}
