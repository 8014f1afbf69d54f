/*
 * Turns stored offline battles (Lxzdck) into rewards without running the live fight. Each of the
 * fifteen button methods spends a batch of battles on monster type 1, 2 or 3. It asks SxJs for the
 * level the player would face, scales the one-kill reward by the batch size, and writes the new
 * total and the reduced count through StreamPrefs. The per-kill amounts use the same formulas as
 * MainStart.Fighting, but without the Gzlinghundian increase that Fighting also applies.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Offline battle charges (Lxzdck) are spent in batches of 10, 100, 1000, 10000 or all, one method
/// set per monster type, and each reports its result through LixianStart's static
/// isChange/changeText pair.
/// </summary>
public class LixianBut : MonoBehaviour
{
    /// <summary>
    /// Spends 10 battles on type 1 (SxJs(1)). The reward is level × (1 + Gznengliangup/100) × 10,
    /// so level 5 with Gznengliangup 20 gives 5 × 1.2 × 10 = 60, stored on top of Ckjy under
    /// "ckjy".
    /// </summary>
    public void Nengliang10()
    {
        PlayerSx tmp_gz = Pagegoto.GetGouzi();
        // The batch runs only when at least 10 battles remain; with fewer, nothing changes and no
        // message is queued.
        if (tmp_gz.Lxzdck >= 10)
        {
            double tmp_gwLevel = SxJs(1);
            tmp_gz.Lxzdck -= 10;
            if (tmp_gwLevel > 0)
            {
                double tmp_jy = tmp_gwLevel * (1 + tmp_gz.Gznengliangup / 100) * 10;
                // The saved value is the current Ckjy plus the reward; tmp_gz.Ckjy itself is not
                // changed by this method.
                StreamPrefs.SetDouble("ckjy", tmp_gz.Ckjy + tmp_jy);//抽卡能量
                StreamPrefs.SetDouble("lxzdck", tmp_gz.Lxzdck);//战斗次数
                // With isChange set, LixianStart.Update picks up the text on its next frame; both
                // are set here before that frame runs.
                LixianStart.isChange = true;
                LixianStart.changeText = "击败能量怪" + tmp_gwLevel + "十次\n获得抽卡能量" + Pagegoto.DoubleToText(tmp_jy) + "\n";
            }
        }
    }
    /// <summary>
    /// Same steps as Nengliang10 with a batch of 100; only the guard, the multiplier and the count
    /// word in the message differ.
    /// </summary>
    public void Nengliang100()
    {
        PlayerSx tmp_gz = Pagegoto.GetGouzi();
        if (tmp_gz.Lxzdck >= 100)
        {
            double tmp_gwLevel = SxJs(1);
            tmp_gz.Lxzdck -= 100;
            if (tmp_gwLevel > 0)
            {
                double tmp_jy = tmp_gwLevel * (1 + tmp_gz.Gznengliangup / 100) * 100;
                StreamPrefs.SetDouble("ckjy", tmp_gz.Ckjy + tmp_jy);//抽卡能量
                StreamPrefs.SetDouble("lxzdck", tmp_gz.Lxzdck);//战斗次数
                LixianStart.isChange = true;
                LixianStart.changeText = "击败能量怪" + tmp_gwLevel + "一百次\n获得抽卡能量" + Pagegoto.DoubleToText(tmp_jy) + "\n";
            }
        }
    }
    /// <summary>
    /// Batch of 1000, otherwise identical to Nengliang10.
    /// </summary>
    public void Nengliang1000()
    {
        PlayerSx tmp_gz = Pagegoto.GetGouzi();
        if (tmp_gz.Lxzdck >= 1000)
        {
            double tmp_gwLevel = SxJs(1);
            tmp_gz.Lxzdck -= 1000;
            if (tmp_gwLevel > 0)
            {
                double tmp_jy = tmp_gwLevel * (1 + tmp_gz.Gznengliangup / 100) * 1000;
                StreamPrefs.SetDouble("ckjy", tmp_gz.Ckjy + tmp_jy);//抽卡能量
                StreamPrefs.SetDouble("lxzdck", tmp_gz.Lxzdck);//战斗次数
                LixianStart.isChange = true;
                LixianStart.changeText = "击败能量怪" + tmp_gwLevel + "一千次\n获得抽卡能量" + Pagegoto.DoubleToText(tmp_jy) + "\n";
            }
        }
    }
    /// <summary>
    /// Batch of 10000, otherwise identical to Nengliang10.
    /// </summary>
    public void Nengliang10000()
    {
        PlayerSx tmp_gz = Pagegoto.GetGouzi();
        if (tmp_gz.Lxzdck >= 10000)
        {
            double tmp_gwLevel = SxJs(1);
            tmp_gz.Lxzdck -= 10000;
            if (tmp_gwLevel > 0)
            {
                double tmp_jy = tmp_gwLevel * (1 + tmp_gz.Gznengliangup / 100) * 10000;
                StreamPrefs.SetDouble("ckjy", tmp_gz.Ckjy + tmp_jy);//抽卡能量
                StreamPrefs.SetDouble("lxzdck", tmp_gz.Lxzdck);//战斗次数
                LixianStart.isChange = true;
                LixianStart.changeText = "击败能量怪" + tmp_gwLevel + "一万次\n获得抽卡能量" + Pagegoto.DoubleToText(tmp_jy) + "\n";
            }
        }
    }
    /// <summary>
    /// Spends every remaining battle at once, using Lxzdck itself as the multiplier: 37 battles at
    /// level 5 with Gznengliangup 0 give 5 × 1 × 37 = 185.
    /// </summary>
    public void Nengliangmax()
    {
        PlayerSx tmp_gz = Pagegoto.GetGouzi();
        // Unlike the fixed batches, the level is looked up first, and the count is left untouched
        // when the level is 0 or no battles remain.
        double tmp_gwLevel = SxJs(1);
        if (tmp_gwLevel > 0 && tmp_gz.Lxzdck > 0)
        {
            double tmp_jy = tmp_gwLevel * (1 + tmp_gz.Gznengliangup / 100) * tmp_gz.Lxzdck;
            // The message is built before Lxzdck is zeroed so that it reports the number of
            // battles actually spent.
            LixianStart.changeText = "击败能量怪" + tmp_gwLevel + " " + Pagegoto.DoubleToText(tmp_gz.Lxzdck) + "次\n获得抽卡能量" + Pagegoto.DoubleToText(tmp_jy) + "\n";
            tmp_gz.Lxzdck = 0;
            StreamPrefs.SetDouble("ckjy", tmp_gz.Ckjy + tmp_jy);//抽卡能量
            StreamPrefs.SetDouble("lxzdck", tmp_gz.Lxzdck);//战斗次数
            LixianStart.isChange = true;
        }
    }
    /// <summary>
    /// Type 2 batch of 10 against SxJs(2), adding to Gzjy. Its bonus comes from Tianjienum rather
    /// than a stored percentage.
    /// </summary>
    public void Jingyan10()
    {
        PlayerSx tmp_gz = Pagegoto.GetGouzi();
        if (tmp_gz.Lxzdck >= 10)
        {
            double tmp_gwLevel = SxJs(2);
            tmp_gz.Lxzdck -= 10;
            if (tmp_gwLevel > 0)
            {
                // Tianjienum is split into its tens, h = floor(Tianjienum / 10), and its units,
                // Tianjienum % 10.
                double tmp_huanSheng = System.Math.Floor(tmp_gz.Tianjienum / 10);
                // Reward = level × 10 × (1 + (h + 1) × (5h + units) / 100). For Tianjienum 23, h =
                // 2 and units 3 give 1 + 3 × 13 / 100 = 1.39, so level 5 yields 5 × 10 × 1.39 =
                // 69.5.
                double tmp_jy = tmp_gwLevel * 10 * (1 + (tmp_huanSheng + 1) * (tmp_huanSheng * 5 + tmp_gz.Tianjienum % 10) / 100);
                StreamPrefs.SetDouble("gzjy", tmp_gz.Gzjy + tmp_jy);//狗子经验
                StreamPrefs.SetDouble("lxzdck", tmp_gz.Lxzdck);//战斗次数
                LixianStart.isChange = true;
                LixianStart.changeText = "击败经验怪" + tmp_gwLevel + "十次\n获得经验" + Pagegoto.DoubleToText(tmp_jy) + "\n";
            }
        }
    }
    /// <summary>
    /// Batch of 100 with the same Tianjienum bonus as Jingyan10.
    /// </summary>
    public void Jingyan100()
    {
        PlayerSx tmp_gz = Pagegoto.GetGouzi();
        if (tmp_gz.Lxzdck >= 100)
        {
            double tmp_gwLevel = SxJs(2);
            tmp_gz.Lxzdck -= 100;
            if (tmp_gwLevel > 0)
            {
                double tmp_huanSheng = System.Math.Floor(tmp_gz.Tianjienum / 10);
                double tmp_jy = tmp_gwLevel * 100 * (1 + (tmp_huanSheng + 1) * (tmp_huanSheng * 5 + tmp_gz.Tianjienum % 10) / 100);
                StreamPrefs.SetDouble("gzjy", tmp_gz.Gzjy + tmp_jy);//狗子经验
                StreamPrefs.SetDouble("lxzdck", tmp_gz.Lxzdck);//战斗次数
                LixianStart.isChange = true;
                LixianStart.changeText = "击败经验怪" + tmp_gwLevel + "一百次\n获得经验" + Pagegoto.DoubleToText(tmp_jy) + "\n";
            }
        }
    }
    /// <summary>
    /// Batch of 1000 with the same Tianjienum bonus as Jingyan10.
    /// </summary>
    public void Jingyan1000()
    {
        PlayerSx tmp_gz = Pagegoto.GetGouzi();
        if (tmp_gz.Lxzdck >= 1000)
        {
            double tmp_gwLevel = SxJs(2);
            tmp_gz.Lxzdck -= 1000;
            if (tmp_gwLevel > 0)
            {
                double tmp_huanSheng = System.Math.Floor(tmp_gz.Tianjienum / 10);
                double tmp_jy = tmp_gwLevel * 1000 * (1 + (tmp_huanSheng + 1) * (tmp_huanSheng * 5 + tmp_gz.Tianjienum % 10) / 100);
                StreamPrefs.SetDouble("gzjy", tmp_gz.Gzjy + tmp_jy);//狗子经验
                StreamPrefs.SetDouble("lxzdck", tmp_gz.Lxzdck);//战斗次数
                LixianStart.isChange = true;
                LixianStart.changeText = "击败经验怪" + tmp_gwLevel + "一千次\n获得经验" + Pagegoto.DoubleToText(tmp_jy) + "\n";
            }
        }
    }
    /// <summary>
    /// Batch of 10000 with the same Tianjienum bonus as Jingyan10.
    /// </summary>
    public void Jingyan10000()
    {
        PlayerSx tmp_gz = Pagegoto.GetGouzi();
        if (tmp_gz.Lxzdck >= 10000)
        {
            double tmp_gwLevel = SxJs(2);
            tmp_gz.Lxzdck -= 10000;
            if (tmp_gwLevel > 0)
            {
                double tmp_huanSheng = System.Math.Floor(tmp_gz.Tianjienum / 10);
                double tmp_jy = tmp_gwLevel * 10000 * (1 + (tmp_huanSheng + 1) * (tmp_huanSheng * 5 + tmp_gz.Tianjienum % 10) / 100);
                StreamPrefs.SetDouble("gzjy", tmp_gz.Gzjy + tmp_jy);//狗子经验
                StreamPrefs.SetDouble("lxzdck", tmp_gz.Lxzdck);//战斗次数
                LixianStart.isChange = true;
                LixianStart.changeText = "击败经验怪" + tmp_gwLevel + "一万次\n获得经验" + Pagegoto.DoubleToText(tmp_jy) + "\n";
            }
        }
    }
    /// <summary>
    /// Spends all remaining battles on type 2 with the Tianjienum bonus. The count is zeroed only
    /// when SxJs(2) returns a positive level.
    /// </summary>
    public void Jingyanmax()
    {
        PlayerSx tmp_gz = Pagegoto.GetGouzi();
        double tmp_gwLevel = SxJs(2);
        if (tmp_gwLevel > 0 && tmp_gz.Lxzdck > 0)
        {
            double tmp_huanSheng = System.Math.Floor(tmp_gz.Tianjienum / 10);
            double tmp_jy = tmp_gwLevel * tmp_gz.Lxzdck * (1 + (tmp_huanSheng + 1) * (tmp_huanSheng * 5 + tmp_gz.Tianjienum % 10) / 100);
            LixianStart.changeText = "击败经验怪" + tmp_gwLevel + " " + Pagegoto.DoubleToText(tmp_gz.Lxzdck) + "次\n获得经验" + Pagegoto.DoubleToText(tmp_jy) + "\n";
            tmp_gz.Lxzdck = 0;
            StreamPrefs.SetDouble("gzjy", tmp_gz.Gzjy + tmp_jy);//狗子经验
            StreamPrefs.SetDouble("lxzdck", tmp_gz.Lxzdck);//战斗次数
            LixianStart.isChange = true;
        }
    }
    /// <summary>
    /// Type 3 batch of 10 against SxJs(3), adding level × (1 + Gzzhuangbeiup/100) × 10 to Zbjy
    /// under "zbjy". Level 8 with Gzzhuangbeiup 50 gives 8 × 1.5 × 10 = 120.
    /// </summary>
    public void Zhangbei10()
    {
        PlayerSx tmp_gz = Pagegoto.GetGouzi();
        if (tmp_gz.Lxzdck >= 10)
        {
            double tmp_gwLevel = SxJs(3);
            tmp_gz.Lxzdck -= 10;
            if (tmp_gwLevel > 0)
            {
                double tmp_jy = tmp_gwLevel * (1 + tmp_gz.Gzzhuangbeiup / 100) * 10;
                StreamPrefs.SetDouble("zbjy", tmp_gz.Zbjy + tmp_jy);//装备能量
                StreamPrefs.SetDouble("lxzdck", tmp_gz.Lxzdck);//战斗次数
                LixianStart.isChange = true;
                LixianStart.changeText = "击败装备怪" + tmp_gwLevel + "十次\n获得装备能量" + Pagegoto.DoubleToText(tmp_jy) + "\n";
            }
        }
    }
    /// <summary>
    /// Batch of 100, otherwise identical to Zhangbei10.
    /// </summary>
    public void Zhangbei100()
    {
        PlayerSx tmp_gz = Pagegoto.GetGouzi();
        if (tmp_gz.Lxzdck >= 100)
        {
            double tmp_gwLevel = SxJs(3);
            tmp_gz.Lxzdck -= 100;
            if (tmp_gwLevel > 0)
            {
                double tmp_jy = tmp_gwLevel * (1 + tmp_gz.Gzzhuangbeiup / 100) * 100;
                StreamPrefs.SetDouble("zbjy", tmp_gz.Zbjy + tmp_jy);//装备能量
                StreamPrefs.SetDouble("lxzdck", tmp_gz.Lxzdck);//战斗次数
                LixianStart.isChange = true;
                LixianStart.changeText = "击败装备怪" + tmp_gwLevel + "一百次\n获得装备能量" + Pagegoto.DoubleToText(tmp_jy) + "\n";
            }
        }
    }
    /// <summary>
    /// Batch of 1000, otherwise identical to Zhangbei10.
    /// </summary>
    public void Zhangbei1000()
    {
        PlayerSx tmp_gz = Pagegoto.GetGouzi();
        if (tmp_gz.Lxzdck >= 1000)
        {
            double tmp_gwLevel = SxJs(3);
            tmp_gz.Lxzdck -= 1000;
            if (tmp_gwLevel > 0)
            {
                double tmp_jy = tmp_gwLevel * (1 + tmp_gz.Gzzhuangbeiup / 100) * 1000;
                StreamPrefs.SetDouble("zbjy", tmp_gz.Zbjy + tmp_jy);//装备能量
                StreamPrefs.SetDouble("lxzdck", tmp_gz.Lxzdck);//战斗次数
                LixianStart.isChange = true;
                LixianStart.changeText = "击败装备怪" + tmp_gwLevel + "一千次\n获得装备能量" + Pagegoto.DoubleToText(tmp_jy) + "\n";
            }
        }
    }
    /// <summary>
    /// Batch of 10000, otherwise identical to Zhangbei10.
    /// </summary>
    public void Zhangbei10000()
    {
        PlayerSx tmp_gz = Pagegoto.GetGouzi();
        if (tmp_gz.Lxzdck >= 10000)
        {
            double tmp_gwLevel = SxJs(3);
            tmp_gz.Lxzdck -= 10000;
            if (tmp_gwLevel > 0)
            {
                double tmp_jy = tmp_gwLevel * (1 + tmp_gz.Gzzhuangbeiup / 100) * 10000;
                StreamPrefs.SetDouble("zbjy", tmp_gz.Zbjy + tmp_jy);//装备能量
                StreamPrefs.SetDouble("lxzdck", tmp_gz.Lxzdck);//战斗次数
                LixianStart.isChange = true;
                LixianStart.changeText = "击败装备怪" + tmp_gwLevel + "一万次\n获得装备能量" + Pagegoto.DoubleToText(tmp_jy) + "\n";
            }
        }
    }
    /// <summary>
    /// All-battles variant of type 3. As in the other max methods, the message reads Lxzdck before
    /// it is reset to 0.
    /// </summary>
    public void Zhangbeimax()
    {
        PlayerSx tmp_gz = Pagegoto.GetGouzi();
        double tmp_gwLevel = SxJs(3);
        if (tmp_gwLevel > 0 && tmp_gz.Lxzdck > 0)
        {
            double tmp_jy = tmp_gwLevel * (1 + tmp_gz.Gzzhuangbeiup / 100) * tmp_gz.Lxzdck;
            LixianStart.changeText = "击败装备怪" + tmp_gwLevel + " " + Pagegoto.DoubleToText(tmp_gz.Lxzdck) + "次\n获得装备能量" + Pagegoto.DoubleToText(tmp_jy) + "\n";
            tmp_gz.Lxzdck = 0;
            StreamPrefs.SetDouble("zbjy", tmp_gz.Zbjy + tmp_jy);//装备能量
            StreamPrefs.SetDouble("lxzdck", tmp_gz.Lxzdck);//战斗次数
            LixianStart.isChange = true;
        }
    }
    /// <summary>
    /// Returns the monster level for gwType 1, 2 or 3 using the same search MainStart.InsertGw uses
    /// to set DqGwLevel, and 0 for any other type.
    /// </summary>
    public double SxJs(int gwType)
    {
        PlayerSx tmp_gz = Pagegoto.GetGouzi();
        int tmp_i = 0;
        if (gwType == 1)
        {
            // Levels are tried upward from 2 to Gwlevel; if Gwlevel is below 2 the loop never runs
            // and Gwlevel is returned as is.
            for (tmp_i = 2; tmp_i <= tmp_gz.Gwlevel; tmp_i++)
            {
                // Left side is the player's hit on a level-i monster with defence i (Gzchuanjia
                // percent of it ignored), plus Gzzhenshang percent of attack, raised by Gzlevel ×
                // (1 + Gzzhuanshengshu) percent and divided by Gwdefup. Right side equals
                // MainStart's type-1 hit points at level i. With Gzatk 100, Gwdefup 1 and the
                // other stats 0, level 2 needs 110.25 but the hit is 100 × 100 / 102 ≈ 98.04, so 1
                // is returned.
                if ((tmp_gz.Gzatk * 100 / (100 + tmp_i * (1 - tmp_gz.Gzchuanjia / 100)) + tmp_gz.Gzatk * tmp_gz.Gzzhenshang / 100) * (1 + tmp_gz.Gzlevel * (1 + tmp_gz.Gzzhuanshengshu) / 100) / tmp_gz.Gwdefup < tmp_i * 50 * System.Math.Pow(1.05, tmp_i))
                {
                    // The result is the level just below the first one that a single hit fails to
                    // kill.
                    return tmp_i - 1;
                }
            }
            // Every level up to Gwlevel falls to one hit, so the cap itself is returned.
            return tmp_gz.Gwlevel;
        }
        else if (gwType == 2)
        {
            for (tmp_i = 2; tmp_i <= tmp_gz.Gwlevel; tmp_i++)
            {
                // Type 2 uses defence 2i and the bar i × 200 × 1.05^i, which is MainStart's type-2
                // hit points at that level.
                if ((tmp_gz.Gzatk * 100 / (100 + tmp_i * 2 * (1 - tmp_gz.Gzchuanjia / 100)) + tmp_gz.Gzatk * tmp_gz.Gzzhenshang / 100) * (1 + tmp_gz.Gzlevel * (1 + tmp_gz.Gzzhuanshengshu) / 100) / tmp_gz.Gwdefup < tmp_i * 200 * System.Math.Pow(1.05, tmp_i))
                {
                    return tmp_i - 1;
                }
            }
            return tmp_gz.Gwlevel;
        }
        else if (gwType == 3)
        {
            for (tmp_i = 2; tmp_i <= tmp_gz.Gwlevel; tmp_i++)
            {
                // Type 3 uses defence 3i and the bar i × 300 × 1.05^i, again the matching type-3
                // hit points.
                if ((tmp_gz.Gzatk * 100 / (100 + tmp_i * 3 * (1 - tmp_gz.Gzchuanjia / 100)) + tmp_gz.Gzatk * tmp_gz.Gzzhenshang / 100) * (1 + tmp_gz.Gzlevel * (1 + tmp_gz.Gzzhuanshengshu) / 100) / tmp_gz.Gwdefup < tmp_i * 300 * System.Math.Pow(1.05, tmp_i))
                {
                    return tmp_i - 1;
                }
            }
            return tmp_gz.Gwlevel;
        }
        // Any other type yields 0, which makes every caller skip the reward.
        return 0;
    }
}
