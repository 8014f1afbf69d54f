using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

public class LixianTests
{
    [Fact]
    public void StartTurnsTheTimeAwayIntoChargesAndSavesAtOnce()
    {
        Host.NewGame();
        // The test answers the game's request itself, as the time server would.
        TcpListener server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        IWebProxy proxy = HttpClient.DefaultProxy;
        TextWriter console = Console.Out;
        try
        {
            HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port);
            Task<string> request = Answer(server, "0=1000000");
            LixianStart start = Host.Create<LixianStart>();
            Host.Start(start);
            Assert.StartsWith("GET http://www.hko.gov.hk/cgi-bin/gts/time5a.pr?a=1 ", request.Result);
            Assert.Equal("无离线时长\n", start.alltext.text);
            Assert.Contains("lxtime=1000000\n", File.ReadAllText("StreamPrefs.txt"));

            _ = Answer(server, "0=1012600");
            start = Host.Create<LixianStart>();
            Host.Start(start);
            Assert.Equal("获得离线战斗25次\n", start.alltext.text);
            Assert.Contains("lxzdck=25\n", File.ReadAllText("StreamPrefs.txt"));
            Assert.Equal("离线战斗次数:25", start.lxzdcktext.text);

            // Nothing listens now: the error is logged and the saved charges are shown.
            server.Stop();
            StringWriter log = new StringWriter();
            Console.SetOut(log);
            start = Host.Create<LixianStart>();
            Host.Start(start);
            Assert.NotEqual("", log.ToString());
            Assert.Equal("", start.alltext.text);
            Assert.Equal("离线战斗次数:25", start.lxzdcktext.text);
        }
        finally
        {
            Console.SetOut(console);
            HttpClient.DefaultProxy = proxy;
            server.Stop();
        }
    }

    static async Task<string> Answer(TcpListener server, string body)
    {
        using (TcpClient client = await server.AcceptTcpClientAsync())
        {
            NetworkStream stream = client.GetStream();
            StreamReader reader = new StreamReader(stream);
            string request = await reader.ReadLineAsync();
            while (!string.IsNullOrEmpty(await reader.ReadLineAsync()))
            {
            }
            await stream.WriteAsync(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body));
            return request;
        }
    }

    [Fact]
    public void BattlesSpendTheirChargesAndUpdatePrintsTheResult()
    {
        Host.NewGame();
        StreamPrefs.SetDouble("lxzdck", 1117);
        StreamPrefs.SetDouble("tianjienum", 23);
        StreamPrefs.SetDouble("gznengliangup", 50);
        LixianStart start = Host.Create<LixianStart>();
        LixianBut but = new LixianBut();

        but.Jingyan10();
        Host.Frames(start, 1);
        Assert.Equal(13.9, StreamPrefs.GetDouble("gzjy"), 9);
        Assert.Equal("击败经验怪1十次\n获得经验13.9\n", start.alltext.text);
        Assert.Equal("离线战斗次数:1107", start.lxzdcktext.text);

        but.Nengliang100();
        but.Zhangbei1000();
        Host.Frames(start, 1);
        Assert.Equal(150, StreamPrefs.GetDouble("ckjy"));
        Assert.Equal(1000, StreamPrefs.GetDouble("zbjy"));
        Assert.Equal(7, StreamPrefs.GetDouble("lxzdck"));

        // A batch larger than the charges left is refused.
        start.alltext.text = "";
        but.Nengliang10();
        Host.Frames(start, 1);
        Assert.Equal("", start.alltext.text);
        Assert.Equal(150, StreamPrefs.GetDouble("ckjy"));

        but.Zhangbeimax();
        Host.Frames(start, 1);
        Assert.Equal("击败装备怪1 7次\n获得装备能量7\n", start.alltext.text);
        Assert.Equal(1007, StreamPrefs.GetDouble("zbjy"));
        Assert.Equal(0, StreamPrefs.GetDouble("lxzdck"));
        Assert.Equal("离线战斗次数:0", start.lxzdcktext.text);
    }
}
