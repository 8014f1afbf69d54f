/*
 * Runs the live idle fight. Start loads the save and fills the stat labels, InsertGw builds a
 * monster for gwType and fixes both sides' per-hit damage, and Update calls Fighting every half
 * second and saves every 15 seconds. On the monster's death, Fighting pays out by type, turning
 * accumulated Ckjy, Gzjy or Zbjy into draws or levels. The static gz, gwType and isChange let
 * MainBut switch monster types between frames.
 */
using UnityEngine;
using UnityEngine.UI;
public class MainStart : MonoBehaviour
{
    /// <summary>
    /// Shared player record; Update re-fetches it from Pagegoto.GetGouzi whenever isChange is set.
    /// </summary>
    public static PlayerSx gz;
    public Text dengji;
    public Text jingyan;
    public Text nengliang;
    public Text choukashu;
    public Text shengming;
    public Text gongji;
    public Text fangyu;
    public Text chuanjia;
    public Text zhenshang;
    public Text isZhandou;
    public Text chouzbshu;
    public Text zbnengliang;
    public Text gwname;
    public Slider gzxt;
    public Slider gwxt;
    public Text zdText;
    public Scrollbar scrollbar;
    public float jsq;
    public float savejsq;
    /// <summary>
    /// 0 selects the boss branch of InsertGw, and 1 to 3 the typed monsters; it starts at 1.
    /// </summary>
    public static int gwType = 1;
    public static bool isChange = false;
    public static bool isStart = false;
    private int gwLx;
    private double gwAtk;
    private double gwHp;
    private double gwDef;
    private double gwLevel;
    private double gwDqHp;
    private string gwName;
    private double gzDqHp;
    /// <summary>
    /// Per-hit damage of the monster and the player, computed in InsertGw and reused by every
    /// Fighting tick until InsertGw runs again.
    /// </summary>
    private double gwDmg;
    private double gzDmg;

    void Start()
    {
        MainStart.isStart = false;
        Pagegoto.InitializeSave();
        gz = Pagegoto.GetGouzi();
        dengji.text = "狗子" + gz.Gzzhuanshengshu + "转 等级:" + Pagegoto.DoubleToText(gz.Gzlevel);
        // The target (Gzlevel + 1) × 50 × 2^Gzzhuanshengshu × (100 − Gzjingyanup) / 100 is the
        // same cost Fighting deducts per level.
        jingyan.text = "经验:" + Pagegoto.DoubleToText(gz.Gzjy) + "/" + Pagegoto.DoubleToText((gz.Gzlevel + 1) * 50 * System.Math.Pow(2, gz.Gzzhuanshengshu) * (100 - gz.Gzjingyanup) / 100);
        // The draw cost (Ckgetcs + 10) × 10 × 2^Gzzhuanshengshu grows by 10 × 2^Gzzhuanshengshu
        // with each draw earned.
        nengliang.text = "抽卡能量:" + Pagegoto.DoubleToText(gz.Ckjy) + "/" + Pagegoto.DoubleToText((gz.Ckgetcs + 10) * 10 * System.Math.Pow(2, gz.Gzzhuanshengshu));
        choukashu.text = "抽卡数:" + Pagegoto.DoubleToText(gz.Ckcs);
        zbnengliang.text = "装备能量:" + Pagegoto.DoubleToText(gz.Zbjy) + "/" + Pagegoto.DoubleToText((gz.Zbgetcs + 10) * 10 * System.Math.Pow(2, gz.Gzzhuanshengshu));
        chouzbshu.text = "抽装备数:" + Pagegoto.DoubleToText(gz.Zbcs);
        gongji.text = "攻击:" + Pagegoto.DoubleToText(gz.Gzatk);
        fangyu.text = "防御:" + Pagegoto.DoubleToText(gz.Gzdef);
        shengming.text = "生命:" + Pagegoto.DoubleToText(gz.Gzhp);
        // AllEquip is comma separated and needs at least five entries; the fourth and fifth are
        // shown as stored.
        string[] tmp_equip = gz.AllEquip.Split(',');
        chuanjia.text = "穿甲:" + tmp_equip[3] + "%  真伤:" + tmp_equip[4] + "%";
        zhenshang.text = "伤害增幅:" + Pagegoto.DoubleToText(gz.Gzlevel * (1 + gz.Gzzhuanshengshu)) + "%";
        InsertGw();
        gzxt.value = 1;
        gwxt.value = 1;
    }
    void Update()
    {
        if (MainStart.isChange)
        {
            MainStart.isChange = false;
            gz = Pagegoto.GetGouzi();
            InsertGw();
        }
        // The fight timer is reset to 0 instead of reduced by 0.5, so at most one tick runs per
        // frame and leftover time is dropped.
        jsq += Time.deltaTime;
        savejsq += Time.deltaTime;
        if (jsq >= 0.5)
        {
            Fighting();
            scrollbar.value = 0;
            jsq = 0;
        }
        if (savejsq >= 15.0F)
        {
            savejsq = 0;
            StreamPrefs.Save();//保存游戏
            // The log is cleared at each save, so it only holds what happened since the last one.
            zdText.text = "";
            zdText.text += "游戏已自动保存\n";
        }
    }

    /// <summary>
    /// One exchange of blows: both sides take their hits at once. The player's death is checked
    /// first, so a simultaneous kill counts as a loss with no reward.
    /// </summary>
    public void Fighting()
    {
        zdText.text += "你对" + gwName + "造成" + Pagegoto.DoubleToText(gzDmg) + "伤害\n";
        zdText.text += gwName + "对你造成" + Pagegoto.DoubleToText(gwDmg) + "伤害\n";
        //造成伤害处理
        gzDqHp -= gwDmg;
        gwDqHp -= gzDmg;
        gzxt.value = (float)(gzDqHp / gz.Gzhp);
        gwxt.value = (float)(gwDqHp / gwHp);
        if (gzDqHp <= 0)
        {
            zdText.text += "<color=#FF2000>你挂了,无收益</color>\n";
            gwDqHp = gwHp;
            gzDqHp = gz.Gzhp;
            gzxt.value = 1;
            gwxt.value = 1;
            return;
        }
        //怪物被击败
        if (gwDqHp <= 0)
        {
            // A boss kill raises Gwlevel and DqGwLevel by one and grants one Ckcs and 10
            // Gzlinghundian. InsertGw then builds the next boss at the new level.
            if (gwType == 0)
            {
                gz.Gwlevel += 1;
                gz.DqGwLevel++;
                gz.Ckcs += 1;
                StreamPrefs.SetDouble("gwlevel", gz.Gwlevel);
                StreamPrefs.SetDouble("dqGwLevel", gz.DqGwLevel);
                StreamPrefs.SetDouble("ckcs", gz.Ckcs);
                gz.Gzlinghundian += 10;
                StreamPrefs.SetDouble("gzlinghundian", gz.Gzlinghundian);
                zdText.text += "<color=#FF9D00>你击败了" + gwName + "\n怪物最大等级上升\n抽卡机会+1 灵魂+10</color>\n";
                choukashu.text = "抽卡数:" + Pagegoto.DoubleToText(gz.Ckcs);
                InsertGw();
            }
            else if (gwType == 1)
            {
                gz.Ckjy += gwLevel * (1 + gz.Gznengliangup / 100);
                StreamPrefs.SetDouble("ckjy", gz.Ckjy);
                gz.Gzlinghundian += 1;
                StreamPrefs.SetDouble("gzlinghundian", gz.Gzlinghundian);
                zdText.text += "<color=#FF9D00>你击败了" + gwName + "\n获得抽卡能量" + Pagegoto.DoubleToText(gwLevel * (1 + gz.Gznengliangup / 100)) + " 灵魂1</color>\n";
                int tmp_i = 0;
                // Converts Ckjy into Ckcs while it covers the current cost; each conversion raises
                // Ckgetcs and so the next cost. With Gzzhuanshengshu 0, Ckgetcs 0 and Ckjy 250,
                // costs of 100 and 110 are paid, leaving 40 against 120. Conversions are capped at
                // 1000 per kill.
                for (tmp_i = 0; tmp_i < 1000; tmp_i++)
                {
                    if (gz.Ckjy >= (gz.Ckgetcs + 10) * 10 * System.Math.Pow(2, gz.Gzzhuanshengshu))
                    {
                        gz.Ckjy -= (gz.Ckgetcs + 10) * 10 * System.Math.Pow(2, gz.Gzzhuanshengshu);
                        gz.Ckgetcs += 1;
                        gz.Ckcs += 1;
                    }
                    else
                    {
                        break;
                    }
                }
                // tmp_i counts completed conversions, so the writes happen only when at least one
                // draw was earned.
                if (tmp_i > 0)
                {
                    StreamPrefs.SetDouble("ckjy", gz.Ckjy);
                    StreamPrefs.SetDouble("ckgetcs", gz.Ckgetcs);
                    StreamPrefs.SetDouble("ckcs", gz.Ckcs);
                    choukashu.text = "抽卡数:" + Pagegoto.DoubleToText(gz.Ckcs);
                }
                nengliang.text = "抽卡能量:" + Pagegoto.DoubleToText(gz.Ckjy) + "/" + Pagegoto.DoubleToText((gz.Ckgetcs + 10) * 10 * System.Math.Pow(2, gz.Gzzhuanshengshu));
            }
            else if (gwType == 2)
            {
                double tmp_huanSheng = System.Math.Floor(gz.Tianjienum / 10);
                // Same Tianjienum bonus as LixianBut's type-2 batches, applied to one kill.
                gz.Gzjy += gwLevel * (1 + (tmp_huanSheng + 1) * (tmp_huanSheng * 5 + gz.Tianjienum % 10) / 100);
                StreamPrefs.SetDouble("gzjy", gz.Gzjy);
                gz.Gzlinghundian += 1;
                StreamPrefs.SetDouble("gzlinghundian", gz.Gzlinghundian);
                zdText.text += "<color=#FF9D00>你击败了" + gwName + "\n获得经验" + Pagegoto.DoubleToText(gwLevel * (1 + (tmp_huanSheng + 1) * (tmp_huanSheng * 5 + gz.Tianjienum % 10) / 100)) + " 灵魂1</color>\n";
                int tmp_i = 0;
                // Levels up while Gzjy covers the cost; Gzlevel 4 with Gzjingyanup 20 and
                // Gzzhuanshengshu 0 costs 5 × 50 × 0.8 = 200. Each level also adds one Ckcs and
                // one Zbcs.
                for (tmp_i = 0; tmp_i < 1000; tmp_i++)
                {
                    if (gz.Gzjy >= (gz.Gzlevel + 1) * 50 * System.Math.Pow(2, gz.Gzzhuanshengshu) * (100 - gz.Gzjingyanup) / 100)
                    {
                        gz.Gzjy -= (gz.Gzlevel + 1) * 50 * System.Math.Pow(2, gz.Gzzhuanshengshu) * (100 - gz.Gzjingyanup) / 100;
                        gz.Gzlevel += 1;
                        gz.Ckcs += 1;
                        gz.Zbcs += 1;
                    }
                    else
                    {
                        break;
                    }
                }
                if (tmp_i > 0)
                {
                    StreamPrefs.SetDouble("ckcs", gz.Ckcs);
                    StreamPrefs.SetDouble("gzjy", gz.Gzjy);
                    StreamPrefs.SetDouble("gzlevel", gz.Gzlevel);
                    StreamPrefs.SetDouble("zbcs", gz.Zbcs);
                    // gz is fetched again after the writes and the labels are redrawn from it. The
                    // damage fields keep their values until InsertGw runs.
                    gz = Pagegoto.GetGouzi();
                    dengji.text = "狗子" + gz.Gzzhuanshengshu + "转 等级:" + Pagegoto.DoubleToText(gz.Gzlevel);
                    choukashu.text = "抽卡数:" + Pagegoto.DoubleToText(gz.Ckcs);
                    gongji.text = "攻击:" + Pagegoto.DoubleToText(gz.Gzatk);
                    fangyu.text = "防御:" + Pagegoto.DoubleToText(gz.Gzdef);
                    shengming.text = "生命:" + Pagegoto.DoubleToText(gz.Gzhp);
                    zhenshang.text = "伤害增幅:" + Pagegoto.DoubleToText(gz.Gzlevel * (1 + gz.Gzzhuanshengshu)) + "%";
                }
                jingyan.text = "经验:" + Pagegoto.DoubleToText(gz.Gzjy) + "/" + Pagegoto.DoubleToText((gz.Gzlevel + 1) * 50 * System.Math.Pow(2, gz.Gzzhuanshengshu) * (100 - gz.Gzjingyanup) / 100);
            }
            else if (gwType == 3)
            {
                gz.Zbjy += gwLevel * (1 + gz.Gzzhuangbeiup / 100);
                StreamPrefs.SetDouble("zbjy", gz.Zbjy);
                gz.Gzlinghundian += 1;
                StreamPrefs.SetDouble("gzlinghundian", gz.Gzlinghundian);
                zdText.text += "<color=#FF9D00>你击败了" + gwName + "\n获得装备能量" + Pagegoto.DoubleToText(gwLevel * (1 + gz.Gzzhuangbeiup / 100)) + " 灵魂1</color>\n";
                int tmp_i = 0;
                // Same conversion as type 1, using Zbjy, Zbgetcs and Zbcs.
                for (tmp_i = 0; tmp_i < 1000; tmp_i++)
                {
                    if (gz.Zbjy >= (gz.Zbgetcs + 10) * 10 * System.Math.Pow(2, gz.Gzzhuanshengshu))
                    {
                        gz.Zbjy -= (gz.Zbgetcs + 10) * 10 * System.Math.Pow(2, gz.Gzzhuanshengshu);
                        gz.Zbgetcs += 1;
                        gz.Zbcs += 1;
                    }
                    else
                    {
                        break;
                    }
                }
                if (tmp_i > 0)
                {
                    StreamPrefs.SetDouble("zbjy", gz.Zbjy);
                    StreamPrefs.SetDouble("zbgetcs", gz.Zbgetcs);
                    StreamPrefs.SetDouble("zbcs", gz.Zbcs);
                    chouzbshu.text = "抽装备数:" + Pagegoto.DoubleToText(gz.Zbcs);
                }
                zbnengliang.text = "装备能量:" + Pagegoto.DoubleToText(gz.Zbjy) + "/" + Pagegoto.DoubleToText((gz.Zbgetcs + 10) * 10 * System.Math.Pow(2, gz.Gzzhuanshengshu));
            }
            // After any kill both health pools are refilled; non-boss monsters are not rebuilt.
            gwDqHp = gwHp;
            gzDqHp = gz.Gzhp;
            gzxt.value = 1;
            gwxt.value = 1;
        }
    }

    /// <summary>
    /// Sets the level and stats of the monster for gwType and resets both health bars. For types 1
    /// to 3, DqGwLevel becomes the highest level up to Gwlevel whose monster one computed hit still
    /// kills, the same search as LixianBut.SxJs.
    /// </summary>
    public void InsertGw()
    {
        //怪物生成
        if (gwType == 1)
        {
            int tmp_i = 0;
            for (tmp_i = 2; tmp_i <= gz.Gwlevel; tmp_i++)
            {
                // Right side equals gwHp at level i (attack i × 5 × 1.05^i times 10); left side is
                // gzDmg with gwDef = i.
                if ((gz.Gzatk * 100 / (100 + tmp_i * (1 - gz.Gzchuanjia / 100)) + gz.Gzatk * gz.Gzzhenshang / 100) * (1 + gz.Gzlevel * (1 + gz.Gzzhuanshengshu) / 100) / gz.Gwdefup < tmp_i * 50 * System.Math.Pow(1.05, tmp_i))
                {
                    gz.DqGwLevel = tmp_i - 1;
                    break;
                }
            }
            // tmp_i exceeds Gwlevel when the loop ran to the end or never ran (Gwlevel below 2);
            // the cap itself is then used.
            if (tmp_i > gz.Gwlevel)
            {
                gz.DqGwLevel = gz.Gwlevel;
            }
            gwLevel = gz.DqGwLevel;
            gwName = "能量怪" + gwLevel;
            // At level 10, 1.05^10 ≈ 1.629 gives attack ≈ 81.4, hit points ≈ 814 and defence 10.
            gwAtk = gwLevel * 5 * System.Math.Pow(1.05, gwLevel);
            gwHp = gwAtk * 10;
            gwDef = gwLevel;
        }
        else if (gwType == 2)
        {
            int tmp_i = 0;
            for (tmp_i = 2; tmp_i <= gz.Gwlevel; tmp_i++)
            {
                if ((gz.Gzatk * 100 / (100 + tmp_i * 2 * (1 - gz.Gzchuanjia / 100)) + gz.Gzatk * gz.Gzzhenshang / 100) * (1 + gz.Gzlevel * (1 + gz.Gzzhuanshengshu) / 100) / gz.Gwdefup < tmp_i * 200 * System.Math.Pow(1.05, tmp_i))
                {
                    gz.DqGwLevel = tmp_i - 1;
                    break;
                }
            }
            if (tmp_i > gz.Gwlevel)
            {
                gz.DqGwLevel = gz.Gwlevel;
            }
            gwLevel = gz.DqGwLevel;
            gwName = "经验怪" + gwLevel;
            // Type 2 doubles type 1's attack factor, hit points per attack and defence; its gwHp
            // is the search bar i × 200 × 1.05^i.
            gwAtk = gwLevel * 10 * System.Math.Pow(1.05, gwLevel);
            gwHp = gwAtk * 20;
            gwDef = gwLevel * 2;
        }
        else if (gwType == 3)
        {
            int tmp_i = 0;
            for (tmp_i = 2; tmp_i <= gz.Gwlevel; tmp_i++)
            {
                if ((gz.Gzatk * 100 / (100 + tmp_i * 3 * (1 - gz.Gzchuanjia / 100)) + gz.Gzatk * gz.Gzzhenshang / 100) * (1 + gz.Gzlevel * (1 + gz.Gzzhuanshengshu) / 100) / gz.Gwdefup < tmp_i * 300 * System.Math.Pow(1.05, tmp_i))
                {
                    gz.DqGwLevel = tmp_i - 1;
                    break;
                }
            }
            if (tmp_i > gz.Gwlevel)
            {
                gz.DqGwLevel = gz.Gwlevel;
            }
            gwLevel = gz.DqGwLevel;
            gwName = "装备怪" + gwLevel;
            // Type 3 shares type 2's attack, with 30 times that as hit points and defence 3 ×
            // level, matching the i × 300 × 1.05^i bar.
            gwAtk = gwLevel * 10 * System.Math.Pow(1.05, gwLevel);
            gwHp = gwAtk * 30;
            gwDef = gwLevel * 3;
        }
        else
        {
            // Any other gwType, such as 0 from MainBut.GotoBoss, fights a boss at Gwlevel itself;
            // DqGwLevel is not changed here.
            gwLevel = gz.Gwlevel;
            gwName = "BOSS" + gwLevel;
            // The exponent on gwLevel rises by 0.25 every 100 levels: 1 below 100 and 1.25 from
            // 100 to 199. Attack therefore jumps at each hundred, on top of 1.1^level growth.
            gwAtk = System.Math.Pow(gwLevel, 1 + System.Math.Floor(gwLevel / 100) * 0.25) * 20 * System.Math.Pow(1.1, gwLevel);
            gwHp = gwAtk;
            gwDef = gwLevel * 5;
        }
        gwDqHp = gwHp;
        gzDqHp = gz.Gzhp;
        gwname.text = gwName;
        gzxt.value = 1;
        gwxt.value = 1;
        // Gzchuanjia percent of gwDef is ignored, Gzzhenshang percent of attack is added, and the
        // sum is divided by Gwdefup and raised by Gzlevel × (1 + Gzzhuanshengshu) percent. Gzatk
        // 100 against gwDef 10, with Gwdefup 1 and the other stats 0, gives 100 × 100 / 110 ≈
        // 90.9.
        gzDmg = (gz.Gzatk * 100 / (100 + gwDef * (1 - gz.Gzchuanjia / 100)) + gz.Gzatk * gz.Gzzhenshang / 100) / gz.Gwdefup * (1 + gz.Gzlevel * (1 + gz.Gzzhuanshengshu) / 100);
        // The monster's hit is cut by Gzdef on the same 100 / (100 + defence) curve and scaled by
        // Gwdmgup: gwAtk 81.4 against Gzdef 100 gives 40.7 × Gwdmgup.
        gwDmg = gwAtk * 100 / (100 + gz.Gzdef) * gz.Gwdmgup;
    }
}
