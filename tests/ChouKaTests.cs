using System.Linq;
using Xunit;

public class ChouKaTests
{
    static int[] SavedCounts()
    {
        return StreamPrefs.GetString("cknum").Split(',').Select(int.Parse).ToArray();
    }

    [Fact]
    public void StartShowsEachTiersShareAndTheDrawsLeft()
    {
        Host.NewGame();
        StreamPrefs.SetDouble("ckcs", 3);
        ChouKa chouKa = Host.Create<ChouKa>();
        Host.Start(chouKa);
        Assert.StartsWith("N 51.28%  R 48.72% \nHR 0%  SR 0%  UR 0% \n", chouKa.gailv.text);
        Assert.EndsWith("UHP 0%  USP 0%  UUP 0% ", chouKa.gailv.text);
        Assert.Equal("剩余次数:3", chouKa.ckcs.text);
    }

    [Fact]
    public void SingleDrawSpendsOneCreditAndCountsOneCard()
    {
        Host.NewGame();
        StreamPrefs.SetDouble("ckcs", 1);
        ChouKaClick click = Host.Create<ChouKaClick>();
        click.DanChou();
        Assert.Equal(0, StreamPrefs.GetDouble("ckcs"));
        Assert.Equal(1, SavedCounts().Sum());
        Assert.Equal(1, SavedCounts()[0] + SavedCounts()[1]);
        Assert.Matches("^开始单抽\n抽到(N|R)卡一张\n本次抽卡幸运值为0(\\.[0-9]+)?\n-+\n$", click.text.text);
        Assert.Equal("剩余次数:0", click.ckcs.text);

        click.DanChou();
        Assert.Equal("抽卡次数不足,过关升级或者**都可以获得次数\n-----------------------\n", click.text.text);
        Assert.Equal(1, SavedCounts().Sum());
    }

    [Fact]
    public void TenDrawsNeedTenCredits()
    {
        Host.NewGame();
        StreamPrefs.SetDouble("ckcs", 19);
        ChouKaClick click = Host.Create<ChouKaClick>();
        click.ShiLianChou();
        Assert.Equal(10, SavedCounts().Sum());
        Assert.Equal(10, click.text.text.Split("卡一张").Length - 1);
        Assert.Equal("剩余次数:9", click.ckcs.text);

        click.ShiLianChou();
        Assert.StartsWith("抽卡次数不足", click.text.text);
        Assert.Equal(9, StreamPrefs.GetDouble("ckcs"));
    }

    [Fact]
    public void HundredDrawsNeedAHundredCredits()
    {
        Host.NewGame();
        StreamPrefs.SetDouble("ckcs", 99);
        ChouKaClick click = Host.Create<ChouKaClick>();
        click.BaiLianChou();
        Assert.StartsWith("抽卡次数不足", click.text.text);
        Assert.Equal(0, SavedCounts().Sum());

        StreamPrefs.SetDouble("ckcs", 100);
        click.BaiLianChou();
        Assert.Equal(100, SavedCounts().Sum());
        Assert.Equal(0, StreamPrefs.GetDouble("ckcs"));
        Assert.Contains("本次抽卡幸运值为", click.text.text);
    }

    [Fact]
    public void RollsWalkTheRunningTotalOfTheWeights()
    {
        Host.NewGame();
        PlayerSx gouzi = Pagegoto.GetGouzi();
        ChouKaClick click = new ChouKaClick();
        click.QsJs(gouzi);
        Assert.Equal(0, click.Ckjs(100, gouzi));
        Assert.Equal(1, click.Ckjs(101, gouzi));
        Assert.Equal(0, click.Ckjs(196, gouzi));

        // A tier's weight starts once Gwlevel passes its threshold strictly.
        gouzi.Gwlevel = 5;
        click.QsJs(gouzi);
        Assert.Equal(0, gouzi.Ckqs[2]);
        gouzi.Gwlevel = 6;
        click.QsJs(gouzi);
        Assert.Equal(90, gouzi.Ckqs[2], 9);
        Assert.Equal(2, click.Ckjs(197, gouzi));
    }
}
