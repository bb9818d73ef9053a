// Stand-in for the hospital's leased-line relay to VietinBank (UrlBV of 004 Apis.Leasedline.OCall), not its
// code: an HTTP proxy on a port of this machine that hands each call, whatever host its URL names, on to
// the bank's web service (here the VietinBank stand-in) and gives back the bank's answer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public static class LeasedLineRelay
{
    public static void Run(int port, string bankUrl)
    {
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("Bank: relay on localhost:{0} to {1}", port, bankUrl);
        new Thread(() =>
        {
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() => Forward(client, bankUrl)) { IsBackground = true }.Start();
            }
        }) { IsBackground = true }.Start();
    }

    static void Forward(TcpClient client, string bankUrl)
    {
        using (client)
        using (var stream = client.GetStream())
        {
            try
            {
                string[] requestLine = Line(stream).Split(' '); // e.g. POST http://<bank>/VB2BHospitalService.asmx HTTP/1.1
                var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                for (string line = Line(stream); line != ""; line = Line(stream)) headers[line.Substring(0, line.IndexOf(':'))] = line.Substring(line.IndexOf(':') + 1).Trim();
                if (headers.TryGetValue("Expect", out string expect) && expect.StartsWith("100")) Write(stream, "HTTP/1.1 100 Continue\r\n\r\n", new byte[0]);
                var body = new byte[headers.TryGetValue("Content-Length", out string length) ? int.Parse(length) : 0];
                for (int read = 0; read < body.Length;) read += stream.Read(body, read, body.Length - read);

                var call = (HttpWebRequest)WebRequest.Create(bankUrl.TrimEnd('/') + new Uri(requestLine[1]).PathAndQuery);
                call.Method = requestLine[0];
                call.Proxy = null;
                if (headers.TryGetValue("Content-Type", out string contentType)) call.ContentType = contentType;
                if (headers.TryGetValue("SOAPAction", out string soapAction)) call.Headers["SOAPAction"] = soapAction;
                if (body.Length > 0) using (var sent = call.GetRequestStream()) sent.Write(body, 0, body.Length);
                HttpWebResponse response;
                try { response = (HttpWebResponse)call.GetResponse(); }
                catch (WebException ex) when (ex.Response != null) { response = (HttpWebResponse)ex.Response; }
                using (response)
                using (var answer = new MemoryStream())
                {
                    response.GetResponseStream().CopyTo(answer);
                    Write(stream, "HTTP/1.1 " + (int)response.StatusCode + " " + response.StatusDescription + "\r\nContent-Type: " + response.ContentType
                        + "\r\nContent-Length: " + answer.Length + "\r\nConnection: close\r\n\r\n", answer.ToArray());
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                Write(stream, "HTTP/1.1 502 Bad Gateway\r\nContent-Length: 0\r\nConnection: close\r\n\r\n", new byte[0]);
            }
        }
    }

    static string Line(Stream stream)
    {
        var bytes = new List<byte>();
        for (int b = stream.ReadByte(); b != '\n' && b != -1; b = stream.ReadByte()) if (b != '\r') bytes.Add((byte)b);
        return Encoding.ASCII.GetString(bytes.ToArray());
    }

    static void Write(Stream stream, string head, byte[] body)
    {
        var bytes = Encoding.ASCII.GetBytes(head);
        stream.Write(bytes, 0, bytes.Length);
        stream.Write(body, 0, body.Length);
    }
}
