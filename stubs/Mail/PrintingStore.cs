// Stand-in mail server's store: prints each mail it gets instead of delivering it.
using MimeKit;
using SmtpServer;
using SmtpServer.Protocol;
using SmtpServer.Storage;
using System;
using System.Buffers;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Mail
{
    class PrintingStore : MessageStore, IServiceProvider
    {
        public override async Task<SmtpResponse> SaveAsync(ISessionContext context, IMessageTransaction transaction, ReadOnlySequence<byte> buffer, CancellationToken cancellationToken)
        {
            var message = await MimeMessage.LoadAsync(new MemoryStream(buffer.ToArray()), cancellationToken);
            Console.WriteLine($"From: {message.From}\nTo: {message.To}\nSubject: {message.Subject}\n{message.TextBody}");
            return SmtpResponse.Ok;
        }

        // The server's only service: with no authenticator it offers no AUTH, so the app's
        // SmtpClient sends without its password.
        public object GetService(Type serviceType) => serviceType == typeof(IMessageStore) ? this : null;
    }
}
