/*
 * Runs single, ten and hundred card draws against the player's draw count, picks each card's tier
 * by a weighted roll, tallies the result and saves both the tally and the remaining count. Each
 * draw method fetches the shared PlayerSx, checks and spends the count and rebuilds the weight
 * table with QsJs. For each roll it then maps a random number from 1 to the truncated total onto a
 * tier with Ckjs. Tallies live as a comma-separated string in Cknum: the methods split it, bump
 * the drawn tier's entry and rejoin the first twenty entries before writing it to StreamPrefs
 * under the cknum key. A luck figure derived from the raw rolls, followed by a divider from Fgf,
 * ends the output text.
 */
using UnityEngine;
using UnityEngine.UI;
//抽卡公式
public class ChouKaClick : MonoBehaviour
{
    /// <summary>
    /// Output log; every draw method clears and rewrites it.
    /// </summary>
    public Text text;
    public Text ckcs;
    /// <summary>
    /// Reset to 0 after each output through Fgf.
    /// </summary>
    public Scrollbar scrollbar;
    //随机生成的数值转卡片类型
    //单抽
    public void DanChou()
    {
        PlayerSx gouzi = Pagegoto.GetGouzi();
        if (gouzi.Ckcs > 0)
        {
            // The count is lowered in memory here and saved under the ckcs key only after the
            // tally has been updated.
            gouzi.Ckcs -= 1;
            ckcs.text = "剩余次数:" + gouzi.Ckcs;
            // Rebuilt before rolling so the odds follow the current Gzlevel and Gwlevel.
            QsJs(gouzi);
            // The int overload of Random.Range leaves out its upper bound, so one is added to the
            // truncated total: xy runs from 1 up to the whole-number total. With a total of 195,
            // that is 1 to 195.
            int xy = Random.Range(1, (int)gouzi.Ckqs[20] + 1);
            string[] cknum;
            // Cknum must hold at least twenty comma-separated integers: the rejoin below reads
            // indexes 0 to 19, and int.Parse throws on an entry that is not a number.
            cknum = gouzi.Cknum.Split(',');
            int ckj = Ckjs(xy, gouzi);
            cknum[ckj] = (int.Parse(cknum[ckj]) + 1).ToString();

            // Rejoins the tallies with commas in index order, dropping any entries past index 19.
            string a = cknum[0];
            for (int i = 1; i < 20; i++)
            {
                a = a + "," + cknum[i];
            }
            StreamPrefs.SetString("cknum", a);
            StreamPrefs.SetDouble("ckcs", gouzi.Ckcs);
            //text显示
            text.text = "";
            text.text += "开始单抽\n";
            text.text += "抽到" + gouzi.cktext[ckj] + "卡一张\n";
            // The luck value is the raw roll divided by 1000, so a roll of 150 gives 0.15.
            text.text += "本次抽卡幸运值为" + Pagegoto.DoubleToText(xy / 1000.0) + "\n";
            Fgf();
        }
        else
        {
            text.text = "";
            text.text += "抽卡次数不足,过关升级或者**都可以获得次数\n";
            Fgf();
        }
    }
    /// <summary>
    /// Appends a divider and sets the log's scrollbar to 0; every draw method calls it last, on
    /// success and on refusal alike.
    /// </summary>
    private void Fgf()
    {
        text.text += "-----------------------\n";
        scrollbar.value = 0;
    }
    //十连抽
    public void ShiLianChou()
    {
        PlayerSx gouzi = Pagegoto.GetGouzi();
        // Ten draws are all or nothing: with fewer than ten left, nothing is spent.
        if (gouzi.Ckcs >= 10)
        {
            gouzi.Ckcs -= 10;
            // The table is built once and reused for all ten rolls, since the levels do not change
            // during the loop.
            QsJs(gouzi);
            text.text = "";
            text.text += "开始十连抽\n";
            double b = 0;
            string[] cknum;
            cknum = gouzi.Cknum.Split(',');
            // Each roll is independent, and the tally array is updated in place, so repeats of the
            // same tier accumulate.
            for (int i = 0; i < 10; i++)
            {
                int xy = Random.Range(1, (int)gouzi.Ckqs[20] + 1);
                int ckj = Ckjs(xy, gouzi);
                cknum[ckj] = (int.Parse(cknum[ckj]) + 1).ToString();

                b = b + xy;
                text.text += "抽到" + gouzi.cktext[ckj] + "卡一张\n";
            }
            string a = cknum[0];
            for (int i = 1; i < 20; i++)
            {
                a = a + "," + cknum[i];
            }
            StreamPrefs.SetString("cknum", a);
            StreamPrefs.SetDouble("ckcs", gouzi.Ckcs);
            // The sum of ten rolls over 10000 equals their mean over 1000. Five rolls of 100 and
            // five of 200 sum to 1500, which gives 0.15.
            text.text += "本次抽卡幸运值为" + Pagegoto.DoubleToText(b / 10000) + "\n";
            Fgf();
            ckcs.text = "剩余次数:" + gouzi.Ckcs;
        }
        else
        {
            text.text = "";
            text.text += "抽卡次数不足,过关升级或者**都可以获得次数\n";
            Fgf();
        }
    }
    //百连抽
    public void BaiLianChou()
    {
        PlayerSx gouzi = Pagegoto.GetGouzi();
        // Same flow as the ten-draw, with a hundred rolls and one text line per card.
        if (gouzi.Ckcs >= 100)
        {
            gouzi.Ckcs -= 100;
            QsJs(gouzi);
            text.text = "";
            text.text += "开始百连抽\n";
            double b = 0;
            string[] cknum;
            cknum = gouzi.Cknum.Split(',');
            for (int i = 0; i < 100; i++)
            {
                int xy = Random.Range(1, (int)gouzi.Ckqs[20] + 1);
                int ckj = Ckjs(xy, gouzi);
                cknum[ckj] = (int.Parse(cknum[ckj]) + 1).ToString();

                b = b + xy;
                text.text += "抽到" + gouzi.cktext[ckj] + "卡一张\n";
            }
            string a = cknum[0];
            for (int i = 1; i < 20; i++)
            {
                a = a + "," + cknum[i];
            }
            StreamPrefs.SetString("cknum", a);
            StreamPrefs.SetDouble("ckcs", gouzi.Ckcs);
            // The sum of 100 rolls is divided by 100000, which equals their mean divided by 1000,
            // the same scale as a single draw.
            text.text += "本次抽卡幸运值为" + Pagegoto.DoubleToText(b / 100000) + "\n";
            Fgf();
            ckcs.text = "剩余次数:" + gouzi.Ckcs;
        }
        else
        {
            text.text = "";
            text.text += "抽卡次数不足,过关升级或者**都可以获得次数\n";
            Fgf();
        }
    }
    //抽卡计算
    public int Ckjs(int a, PlayerSx gouzi)
    {
        double b = 0;
        for (int i = 0; i < 20; i++)
        {
            b += gouzi.Ckqs[i];
            // With weights 100 and 95, rolls 1 to 100 give N (index 0) and 101 to 195 give R.
            if (a <= b)
            {
                return i;
            }
        }
        // Reached only when the roll exceeds the sum of all twenty weights. The draw methods'
        // rolls stay within that sum, because their upper bound is the truncated total.
        return 0;
    }
    //更改妻子权重
    public void QsJs(PlayerSx gouzi)
    {
        double q = gouzi.Gzlevel * gouzi.Gwlevel;
        gouzi.Ckqs = new double[21];
        gouzi.Ckqs[0] = 100;
        gouzi.Ckqs[1] = 95 + System.Math.Log(q, 4);
        if (gouzi.Gwlevel > 5)
        {
            gouzi.Ckqs[2] = 90 + System.Math.Log((gouzi.Gzlevel * (gouzi.Gwlevel - 5)), 3);
        }
        if (gouzi.Gwlevel > 10)
        {
            gouzi.Ckqs[3] = 85 + System.Math.Log((gouzi.Gzlevel * (gouzi.Gwlevel - 10)), 2.7);
        }
        if (gouzi.Gwlevel > 20)
        {
            gouzi.Ckqs[4] = 80 + System.Math.Log((gouzi.Gzlevel * (gouzi.Gwlevel - 20)), 2.6);
        }
        if (gouzi.Gwlevel > 30)
        {
            gouzi.Ckqs[5] = 75 + System.Math.Log((gouzi.Gzlevel * (gouzi.Gwlevel - 30)), 2.5);
        }
        if (gouzi.Gwlevel > 40)
        {
            gouzi.Ckqs[6] = 70 + System.Math.Log((gouzi.Gzlevel * (gouzi.Gwlevel - 40)), 2.4);
        }
        if (gouzi.Gwlevel > 50)
        {
            gouzi.Ckqs[7] = 65 + System.Math.Log((gouzi.Gzlevel * (gouzi.Gwlevel - 50)), 2.3);
        }
        if (gouzi.Gwlevel > 75)
        {
            gouzi.Ckqs[8] = 60 + System.Math.Log((gouzi.Gzlevel * (gouzi.Gwlevel - 75)), 2.2);
        }
        if (gouzi.Gwlevel > 100)
        {
            gouzi.Ckqs[9] = 55 + System.Math.Log((gouzi.Gzlevel * (gouzi.Gwlevel - 100)), 2.1);
        }
        if (gouzi.Gwlevel > 125)
        {
            gouzi.Ckqs[10] = 50 + System.Math.Log((gouzi.Gzlevel * (gouzi.Gwlevel - 125)), 2);
        }
        if (gouzi.Gwlevel > 150)
        {
            gouzi.Ckqs[11] = 45 + System.Math.Log((gouzi.Gzlevel * (gouzi.Gwlevel - 150)), 1.9);
        }
        if (gouzi.Gwlevel > 200)
        {
            gouzi.Ckqs[12] = 40 + System.Math.Log((gouzi.Gzlevel * (gouzi.Gwlevel - 200)), 1.8);
        }
        if (gouzi.Gwlevel > 250)
        {
            gouzi.Ckqs[13] = 35 + System.Math.Log((gouzi.Gzlevel * (gouzi.Gwlevel - 250)), 1.7);
        }
        if (gouzi.Gwlevel > 300)
        {
            gouzi.Ckqs[14] = 30 + System.Math.Log((gouzi.Gzlevel * (gouzi.Gwlevel - 300)), 1.6);
        }
        if (gouzi.Gwlevel > 400)
        {
            gouzi.Ckqs[15] = 25 + System.Math.Log((gouzi.Gzlevel * (gouzi.Gwlevel - 400)), 1.5);
        }
        if (gouzi.Gwlevel > 500)
        {
            gouzi.Ckqs[16] = 20 + System.Math.Log((gouzi.Gzlevel * (gouzi.Gwlevel - 500)), 1.4);
        }
        if (gouzi.Gwlevel > 650)
        {
            gouzi.Ckqs[17] = 15 + System.Math.Log((gouzi.Gzlevel * (gouzi.Gwlevel - 650)), 1.3);
        }
        if (gouzi.Gwlevel > 800)
        {
            gouzi.Ckqs[18] = 10 + System.Math.Log((gouzi.Gzlevel * (gouzi.Gwlevel - 800)), 1.2);
        }
        if (gouzi.Gwlevel > 1000)
        {
            gouzi.Ckqs[19] = 0 + System.Math.Log((gouzi.Gzlevel * (gouzi.Gwlevel - 1000)), 1.1);
        }
        for (int i = 0; i < 20; i++)
        {
            // Once truncated, this sum becomes the upper bound of every roll.
            gouzi.Ckqs[20] += gouzi.Ckqs[i];
        }
    }
}
