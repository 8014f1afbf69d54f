// A small working replacement for the internet time server that LixianStart asks, which this
// machine can't reach. It listens on 127.0.0.1 only, on the port given as its argument (8790 by
// default), and answers every GET with "0=" and the current Unix time in milliseconds. Requests
// may come in proxy form, so http_proxy=http://127.0.0.1:8790 sends the game's request here.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

public static class Program
{
    public static void Main(string[] args)
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, args.Length > 0 ? int.Parse(args[0]) : 8790);
        listener.Start();
        while (true)
        {
            using (TcpClient client = listener.AcceptTcpClient())
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                // The request line and headers end at the first empty line.
                while (!string.IsNullOrEmpty(reader.ReadLine()))
                {
                }
                string body = "0=" + DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/plain\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body);
                stream.Write(answer, 0, answer.Length);
            }
        }
    }
}
