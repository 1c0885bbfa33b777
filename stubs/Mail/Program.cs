// Stand-in for the studio's mail server: SMTP with STARTTLS on 127.0.0.1:587, printing each mail.
using SmtpServer;
using System;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

namespace Mail
{
    static class Program
    {
        static void Main()
        {
            var request = new CertificateRequest("CN=localhost", RSA.Create(2048), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            var names = new SubjectAlternativeNameBuilder();
            names.AddDnsName("localhost");
            names.AddIpAddress(IPAddress.Loopback);
            request.CertificateExtensions.Add(names.Build());
            request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
            // Self-signed, so a client's default check fails; Host.Program's validation callback
            // accepts it by its CN=localhost subject.
            var certificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));

            var options = new SmtpServerOptionsBuilder()
                .ServerName("localhost")
                .Endpoint(endpoint => endpoint.Endpoint(new IPEndPoint(IPAddress.Loopback, 587)).Certificate(certificate))
                .Build();
            var server = new SmtpServer.SmtpServer(options, new PrintingStore());
            var running = server.StartAsync(CancellationToken.None);
            Console.WriteLine("Listening on 127.0.0.1:587");
            running.Wait();
        }
    }
}
