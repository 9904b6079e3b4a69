// Stands in for the network path between the phone and the operator's hosts: MadServer is the HTTP proxy
// of the app's process. A CONNECT request is answered here, TLS is ended with a certificate for the named
// host signed by a test CA made in memory at start, and the decrypted stream goes back to Kestrel.
using System.Buffers;
using System.Collections.Concurrent;
using System.IO.Pipelines;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Microsoft.AspNetCore.Connections;

namespace MadServer
{
    public sealed class ProxyTunnel
    {
        private readonly ConcurrentDictionary<string, X509Certificate2> _certificates = new ConcurrentDictionary<string, X509Certificate2>();

        public ProxyTunnel()
        {
            var key = ECDsa.Create(ECCurve.NamedCurves.nistP256);
            var request = new CertificateRequest("CN=MadServer Test CA", key, HashAlgorithmName.SHA256);
            request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
            request.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.KeyCertSign | X509KeyUsageFlags.CrlSign, true));
            request.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(request.PublicKey, false));
            Authority = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
        }

        /// <summary>The CA certificate (with its private key) that signs every host certificate.</summary>
        public X509Certificate2 Authority { get; }

        public X509Certificate2 CertificateFor(string host) => _certificates.GetOrAdd(host, name =>
        {
            var key = ECDsa.Create(ECCurve.NamedCurves.nistP256);
            var request = new CertificateRequest("CN=" + name, key, HashAlgorithmName.SHA256);
            var san = new SubjectAlternativeNameBuilder();
            san.AddDnsName(name);
            request.CertificateExtensions.Add(san.Build());
            request.CertificateExtensions.Add(new X509BasicConstraintsExtension(false, false, 0, false));
            request.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.DigitalSignature, true));
            request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
            request.CertificateExtensions.Add(X509AuthorityKeyIdentifierExtension.CreateFromCertificate(Authority, true, false));
            var serial = RandomNumberGenerator.GetBytes(12);
            serial[0] &= 0x7f;
            using var certificate = request.Create(Authority, DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(90), serial);
            return certificate.CopyWithPrivateKey(key);
        });

        /// <summary>Connection middleware: CONNECT host:port → 200, TLS, then Kestrel; anything else → Kestrel as it is.</summary>
        public async Task HandleAsync(ConnectionContext context, ConnectionDelegate next)
        {
            var input = context.Transport.Input;
            string host = null;
            while (true)
            {
                var read = await input.ReadAsync();
                var bytes = read.Buffer.ToArray();
                if (bytes.Length < 8 && !read.IsCompleted)
                {
                    input.AdvanceTo(read.Buffer.Start, read.Buffer.End);
                    continue;
                }
                if (!bytes.AsSpan().StartsWith("CONNECT "u8))
                {
                    input.AdvanceTo(read.Buffer.Start);
                    break;
                }
                var end = bytes.AsSpan().IndexOf("\r\n\r\n"u8);
                if (end < 0)
                {
                    if (read.IsCompleted)
                    {
                        return;
                    }
                    input.AdvanceTo(read.Buffer.Start, read.Buffer.End);
                    continue;
                }
                input.AdvanceTo(read.Buffer.GetPosition(end + 4));
                var authority = Encoding.ASCII.GetString(bytes, 0, end).Split(' ')[1];
                var colon = authority.LastIndexOf(':');
                host = colon > 0 ? authority.Substring(0, colon) : authority;
                await context.Transport.Output.WriteAsync("HTTP/1.1 200 Connection Established\r\n\r\n"u8.ToArray());
                break;
            }
            if (host == null)
            {
                await next(context);
                return;
            }

            var original = context.Transport;
            var ssl = new SslStream(new DuplexStream(original), false);
            try
            {
                await ssl.AuthenticateAsServerAsync(new SslServerAuthenticationOptions
                {
                    ServerCertificate = CertificateFor(host),
                    ApplicationProtocols = new List<SslApplicationProtocol> { SslApplicationProtocol.Http11 },
                });
                context.Transport = new StreamPipe(ssl);
                await next(context);
            }
            catch (Exception e) when (e is IOException || e is AuthenticationException)
            {
                Console.WriteLine($"[MadServer] TLS tunnel to {host} closed: {e.Message}");
            }
            finally
            {
                await ssl.DisposeAsync();
                context.Transport = original;
            }
        }

        private sealed class StreamPipe : IDuplexPipe
        {
            public StreamPipe(Stream stream)
            {
                Input = PipeReader.Create(stream, new StreamPipeReaderOptions(leaveOpen: true));
                Output = PipeWriter.Create(stream, new StreamPipeWriterOptions(leaveOpen: true));
            }

            public PipeReader Input { get; }

            public PipeWriter Output { get; }
        }

        private sealed class DuplexStream : Stream
        {
            private readonly Stream _input;
            private readonly Stream _output;

            public DuplexStream(IDuplexPipe pipe)
            {
                _input = pipe.Input.AsStream(leaveOpen: true);
                _output = pipe.Output.AsStream(leaveOpen: true);
            }

            public override bool CanRead => true;
            public override bool CanSeek => false;
            public override bool CanWrite => true;
            public override long Length => throw new NotSupportedException();
            public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
            public override int Read(byte[] buffer, int offset, int count) => _input.Read(buffer, offset, count);
            public override Task<int> ReadAsync(byte[] buffer, int offset, int count, CancellationToken token) => _input.ReadAsync(buffer, offset, count, token);
            public override ValueTask<int> ReadAsync(Memory<byte> buffer, CancellationToken token = default) => _input.ReadAsync(buffer, token);
            public override void Write(byte[] buffer, int offset, int count) => _output.Write(buffer, offset, count);
            public override Task WriteAsync(byte[] buffer, int offset, int count, CancellationToken token) => _output.WriteAsync(buffer, offset, count, token);
            public override ValueTask WriteAsync(ReadOnlyMemory<byte> buffer, CancellationToken token = default) => _output.WriteAsync(buffer, token);
            public override void Flush() => _output.Flush();
            public override Task FlushAsync(CancellationToken token) => _output.FlushAsync(token);
            public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
            public override void SetLength(long value) => throw new NotSupportedException();
        }
    }
}
