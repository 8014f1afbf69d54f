/*
 * Builds the weight table that sets how likely each card tier is at the player's current levels,
 * then shows each tier's share of the total as a percentage and the remaining draw count when the
 * screen starts. Start fetches the shared PlayerSx object and calls QsJs, which replaces its Ckqs
 * array with twenty tier weights plus their sum at index 20. The percentage text is built after
 * QsJs so that it reads the fresh table. ChouKaClick holds an identical QsJs that it reruns before
 * every draw.
 */
using UnityEngine;
using UnityEngine.UI;
//抽卡界面数值计算
public class ChouKa : MonoBehaviour
{
    // Start is called before the first frame update
    public Text ckcs;
    /// <summary>
    /// Receives the odds text, which gives each tier's weight divided by the total at Ckqs[20],
    /// scaled to a percentage.
    /// </summary>
    public Text gailv;
    /// <summary>
    /// Player state taken from Pagegoto.GetGouzi() and cached in Start; QsJs writes its weight
    /// table.
    /// </summary>
    PlayerSx gouzi;
    void Start()
    {
        gouzi = Pagegoto.GetGouzi();
        QsJs();
        // Each share is weight / total * 100. At Gzlevel 1 and Gwlevel 1, only N (100) and R (95 +
        // log4 1 = 95) are nonzero, so the total is 195: N is about 51.28%, R about 48.72%, and
        // every other tier is 0%.
        gailv.text = "N " + Pagegoto.DoubleToText(gouzi.Ckqs[0] / gouzi.Ckqs[20] * 100) + "%  R " + Pagegoto.DoubleToText(gouzi.Ckqs[1] / gouzi.Ckqs[20] * 100) + "% \n"
            + "HR " + Pagegoto.DoubleToText(gouzi.Ckqs[2] / gouzi.Ckqs[20] * 100) + "%  SR " + Pagegoto.DoubleToText(gouzi.Ckqs[3] / gouzi.Ckqs[20] * 100) + "%  UR " + Pagegoto.DoubleToText(gouzi.Ckqs[4] / gouzi.Ckqs[20] * 100) + "% \n"
            + "HP " + Pagegoto.DoubleToText(gouzi.Ckqs[5] / gouzi.Ckqs[20] * 100) + "%  SP " + Pagegoto.DoubleToText(gouzi.Ckqs[6] / gouzi.Ckqs[20] * 100) + "%  UP " + Pagegoto.DoubleToText(gouzi.Ckqs[7] / gouzi.Ckqs[20] * 100) + "% \n"
            + "SHR " + Pagegoto.DoubleToText(gouzi.Ckqs[8] / gouzi.Ckqs[20] * 100) + "%  SSR " + Pagegoto.DoubleToText(gouzi.Ckqs[9] / gouzi.Ckqs[20] * 100) + "%  SUR " + Pagegoto.DoubleToText(gouzi.Ckqs[10] / gouzi.Ckqs[20] * 100) + "% \n"
            + "UHR " + Pagegoto.DoubleToText(gouzi.Ckqs[11] / gouzi.Ckqs[20] * 100) + "%  USR " + Pagegoto.DoubleToText(gouzi.Ckqs[12] / gouzi.Ckqs[20] * 100) + "%  UUR " + Pagegoto.DoubleToText(gouzi.Ckqs[13] / gouzi.Ckqs[20] * 100) + "% \n"
            + "SHP " + Pagegoto.DoubleToText(gouzi.Ckqs[14] / gouzi.Ckqs[20] * 100) + "%  SSP " + Pagegoto.DoubleToText(gouzi.Ckqs[15] / gouzi.Ckqs[20] * 100) + "%  SUP " + Pagegoto.DoubleToText(gouzi.Ckqs[16] / gouzi.Ckqs[20] * 100) + "% \n"
            + "UHP " + Pagegoto.DoubleToText(gouzi.Ckqs[17] / gouzi.Ckqs[20] * 100) + "%  USP " + Pagegoto.DoubleToText(gouzi.Ckqs[18] / gouzi.Ckqs[20] * 100) + "%  UUP " + Pagegoto.DoubleToText(gouzi.Ckqs[19] / gouzi.Ckqs[20] * 100) + "% ";
        ckcs.text = "剩余次数:" + Pagegoto.DoubleToText(gouzi.Ckcs);
    }

    // Update is called once per frame
    void Update()
    {

    }


    //更改妻子权重
    public void QsJs()
    {
        // q is the product of the two levels and only the R weight uses it. The higher tiers use
        // Gzlevel times how far Gwlevel is past each tier's threshold.
        double q = gouzi.Gzlevel * gouzi.Gwlevel;
        // A fresh zeroed array, so a tier whose threshold Gwlevel has not passed keeps weight 0
        // and cannot be drawn. Index 20 also starts at 0 before the sum below.
        gouzi.Ckqs = new double[21];
        gouzi.Ckqs[0] = 100;
        gouzi.Ckqs[1] = 95 + System.Math.Log(q, 4);
        if (gouzi.Gwlevel > 5)
        {
            // Each later tier opens once Gwlevel passes its threshold. Its base is 5 lower than
            // the tier before, and its logarithm base is smaller, so its bonus grows faster. At
            // Gzlevel 2 and Gwlevel 13 this tier gets 90 + log3(2*8), about 92.52.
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
            // The last tier has no base, so its weight comes only from the logarithm.
            gouzi.Ckqs[19] = 0 + System.Math.Log((gouzi.Gzlevel * (gouzi.Gwlevel - 1000)), 1.1);
        }
        // Index 20 ends up as the total of the twenty tier weights: the denominator for the odds
        // and the range for a draw's roll.
        for (int i = 0; i < 20; i++)
        {
            gouzi.Ckqs[20] += gouzi.Ckqs[i];
        }
    }
}
