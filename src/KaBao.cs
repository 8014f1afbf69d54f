/*
 * Shows, for each of twenty card kinds, how much attack, life and (for all but the first four)
 * defence its count adds, and what share of the total that is. Start reads a comma-separated count
 * string and a level list from the object that Pagegoto.GetGouzi returns. It sums all twenty
 * contributions in one loop, then works out each kind's own contribution again with the same
 * formula and writes it into that kind's Text label. The per-kind formulas after the loop must
 * stay identical to the loop's branches. If they differ, the printed percentages no longer
 * describe shares of the summed totals.
 */
using UnityEngine;

using UnityEngine.UI;

/// <summary>
/// Holds no state beyond the twenty label references; everything is computed and written during
/// Start.
/// </summary>
public class KaBao : MonoBehaviour
{
    /// <summary>
    /// One label per card kind, filled by Start in declaration order: N takes count index 0, R
    /// index 1, and so on up to UUP at index 19. Each must be assigned in the Inspector. Start
    /// writes them one after another, so a missing reference throws there and leaves every later
    /// label unset.
    /// </summary>
    public Text N, R, HR, SR, UR, HP, SP, UP, SHR, SSR, SUR, UHR, USR, UUR, SHP, SSP, SUP, UHP, USP, UUP;
    /// <summary>
    /// Runs once when the component starts, and all the work happens here, so the labels reflect
    /// the counts and levels as they were at that moment.
    /// </summary>
    void Start()
    {
        // Cknum supplies the twenty counts. Intsqgetlist supplies the exponents of two
        // multipliers: indexes 0 to 4 each apply to one group of four kinds, and index 5 applies
        // to every kind.
        var gouzi = Pagegoto.GetGouzi();
        // Only the first twenty fields are read, and extra fields are ignored. Fewer than twenty
        // fields makes the parsing loop throw IndexOutOfRangeException, and a field that int.Parse
        // can't read as an integer throws FormatException.
        var strList = gouzi.Cknum.Split(',');
        var intList = new int[21];

        // Parsed copies of the counts, used by the per-kind display blocks after the totals loop.
        for (int s = 0; s < 20; s++)
        {
            intList[s] = int.Parse(strList[s]);
        }
        // Running totals over all twenty kinds; they become the denominators of every percentage
        // shown.
        double att = 0;
        // Only kinds at index 4 and above add to this total.
        double def = 0;
        double hp = 0;
        // Kinds fall into five groups of four, each with its own growth base and its own
        // Intsqgetlist level. Indexes 0-3 grow by 5 per step, 4-7 by 10, 8-11 by 20, 12-15 by 50
        // and 16-19 by 100. Each group starts from the factor reached by the previous group's last
        // kind.
        for (int s = 0; s < 20; s++)
        {
            var num = int.Parse(strList[s]);
            if (s < 4)
            {
                // Each contribution is the count times the kind's step factor times 10 raised to
                // the count's whole hundreds, so each hundred crossed adds another factor of ten:
                // a count of 99 gets 1, 100 gets 10, 250 gets 100. It is then scaled by 3 to the
                // group level and 2 to the shared level. Example: s = 2, count 4, Intsqgetlist[0]
                // = 1, Intsqgetlist[5] = 0 gives 1 * 25 * 4 * 3 * 1 = 300 attack.
                att = att
                    + System.Math.Pow(10, System.Math.Floor(num / 100.0))
                    * System.Math.Pow(5, s)
                    * num
                    * System.Math.Pow(3, gouzi.Intsqgetlist[0])
                    * System.Math.Pow(2, gouzi.Intsqgetlist[5])
                    ;
                // Life is the attack term times 2, so the life total is exactly twice the attack
                // total and each life share equals the matching attack share.
                hp = hp
                    + System.Math.Pow(10, System.Math.Floor(num / 100.0))
                    * System.Math.Pow(5, s)
                    * num
                    * 2
                    * System.Math.Pow(3, gouzi.Intsqgetlist[0])
                    * System.Math.Pow(2, gouzi.Intsqgetlist[5])
                    ;
            }
            else if (s < 8)
            {
                // 125 is 5^3, the step factor of index 3, so index 4 continues one step of 10
                // beyond it. Example: s = 5, count 150, both levels 0 gives 10 * 125 * 150 * 10^2
                // = 18,750,000.
                att = att
                    + System.Math.Pow(10, System.Math.Floor(num / 100.0))
                    * 125
                    * num
                    * System.Math.Pow(10, s - 3)
                    * System.Math.Pow(3, gouzi.Intsqgetlist[1])
                    * System.Math.Pow(2, gouzi.Intsqgetlist[5])
                    ;
                hp = hp
                    + System.Math.Pow(10, System.Math.Floor(num / 100.0))
                    * 125
                    * num
                    * 2
                    * System.Math.Pow(10, s - 3)
                    * System.Math.Pow(3, gouzi.Intsqgetlist[1])
                    * System.Math.Pow(2, gouzi.Intsqgetlist[5])
                    ;
                // Defence ignores the levels and the hundreds factor: it is the count times
                // 2^(s-4). That is 1 per card at index 4, 2 at index 5, and up to 32768 per card
                // at index 19.
                def = def + System.Math.Pow(2, s - 4) * num;
            }
            else if (s < 12)
            {
                // 10^4 is the factor reached at index 7, so index 8 starts one step of 20 beyond
                // it; this group uses Intsqgetlist[2].
                att = att
                    + System.Math.Pow(10, System.Math.Floor(num / 100.0))
                    * 125
                    * num
                    * System.Math.Pow(10, 4)
                    * System.Math.Pow(20, s - 7)
                    * System.Math.Pow(3, gouzi.Intsqgetlist[2])
                    * System.Math.Pow(2, gouzi.Intsqgetlist[5])
                    ;
                hp = hp
                    + System.Math.Pow(10, System.Math.Floor(num / 100.0))
                    * 125
                    * num
                    * 2
                    * System.Math.Pow(10, 4)
                    * System.Math.Pow(20, s - 7)
                    * System.Math.Pow(3, gouzi.Intsqgetlist[2])
                    * System.Math.Pow(2, gouzi.Intsqgetlist[5])
                    ;
                def = def + System.Math.Pow(2, s - 4) * num;
            }
            else if (s < 16)
            {
                // Carries 10^4 and 20^4 from the two earlier groups, then adds steps of 50, with
                // Intsqgetlist[3] as the group level.
                att = att
                    + System.Math.Pow(10, System.Math.Floor(num / 100.0))
                    * 125
                    * num
                    * System.Math.Pow(10, 4)
                    * System.Math.Pow(20, 4)
                    * System.Math.Pow(50, s - 11)
                    * System.Math.Pow(3, gouzi.Intsqgetlist[3])
                    * System.Math.Pow(2, gouzi.Intsqgetlist[5])
                    ;
                hp = hp
                    + System.Math.Pow(10, System.Math.Floor(num / 100.0))
                    * 125
                    * num
                    * 2
                    * System.Math.Pow(10, 4)
                    * System.Math.Pow(20, 4)
                    * System.Math.Pow(50, s - 11)
                    * System.Math.Pow(3, gouzi.Intsqgetlist[3])
                    * System.Math.Pow(2, gouzi.Intsqgetlist[5])
                    ;
                def = def + System.Math.Pow(2, s - 4) * num;
            }
            else
            {
                // The last group adds steps of 100 on top of all earlier factors, with
                // Intsqgetlist[4]. Index 19 carries 125 * 10^4 * 20^4 * 50^4 * 100^4 = 1.25e26 per
                // card before counts and levels, far past the range of long, which the double
                // totals can still hold.
                att = att
                    + System.Math.Pow(10, System.Math.Floor(num / 100.0))
                    * 125
                    * num
                    * System.Math.Pow(10, 4)
                    * System.Math.Pow(20, 4)
                    * System.Math.Pow(50, 4)
                    * System.Math.Pow(100, s - 15)
                    * System.Math.Pow(3, gouzi.Intsqgetlist[4])
                    * System.Math.Pow(2, gouzi.Intsqgetlist[5])
                    ;
                hp = hp
                    + System.Math.Pow(10, System.Math.Floor(num / 100.0))
                    * 125
                    * num
                    * 2
                    * System.Math.Pow(10, 4)
                    * System.Math.Pow(20, 4)
                    * System.Math.Pow(50, 4)
                    * System.Math.Pow(100, s - 15)
                    * System.Math.Pow(3, gouzi.Intsqgetlist[4])
                    * System.Math.Pow(2, gouzi.Intsqgetlist[5])
                    ;
                def = def + System.Math.Pow(2, s - 4) * num;
            }
        }
        // When no tier has cards, the attack and life totals are 1 instead of 0, and when no
        // defence-bearing tier has cards, so is the defence total. The per-tier percentages below
        // then divide by a nonzero number and show 0.
        if (att == 0) { att = 1; }
        if (hp == 0) { hp = 1; }
        if (def == 0) { def = 1; }
        // Each block below repeats one loop branch for a single kind with its index fixed, giving
        // that kind's own contribution. Its share is that contribution divided by the matching
        // total, times 100, rounded by Math.Round to two decimals under its default
        // round-half-to-even rule.
        var tempAtt = System.Math.Pow(10, System.Math.Floor(intList[0] / 100.0))
                    * System.Math.Pow(5, 0)
                    * intList[0]
                    * System.Math.Pow(3, gouzi.Intsqgetlist[0])
                    * System.Math.Pow(2, gouzi.Intsqgetlist[5])
                    ;
        // Doubling matches the loop's life term, so this kind's life share prints the same as its
        // attack share.
        var tempHp = tempAtt * 2;
        // The label shows the kind name with its count, then attack gain and share, then life gain
        // and share, each on its own line. The first four kinds show no defence line because they
        // add nothing to the defence total. Example: 300 attack out of a 1,200 total shows 25%.
        N.text = "N卡 " + intList[0] + "张" + "\n攻击+" + Pagegoto.DoubleToText(tempAtt) + "(" + System.Math.Round(tempAtt / att * 100, 2) + "%)" + "\n生命+" + Pagegoto.DoubleToText(tempHp) + "(" + System.Math.Round(tempHp / hp * 100, 2) + "%)" + "\n";


        // Exponent 1 here gives 5^1 for the second kind, matching the loop at s = 1.
        tempAtt = System.Math.Pow(10, System.Math.Floor(intList[1] / 100.0))
                    * System.Math.Pow(5, 1)
                    * intList[1]
                    * System.Math.Pow(3, gouzi.Intsqgetlist[0])
                    * System.Math.Pow(2, gouzi.Intsqgetlist[5])
                    ;
        tempHp = tempAtt * 2;
        R.text = "R卡 " + intList[1] + "张" + "\n攻击+" + Pagegoto.DoubleToText(tempAtt) + "(" + System.Math.Round(tempAtt / att * 100, 2) + "%)" + "\n生命+" + Pagegoto.DoubleToText(tempHp) + "(" + System.Math.Round(tempHp / hp * 100, 2) + "%)" + "\n";


        tempAtt = System.Math.Pow(10, System.Math.Floor(intList[2] / 100.0))
                    * System.Math.Pow(5, 2)
                    * intList[2]
                    * System.Math.Pow(3, gouzi.Intsqgetlist[0])
                    * System.Math.Pow(2, gouzi.Intsqgetlist[5])
                    ;
        tempHp = tempAtt * 2;
        HR.text = "HR卡 " + intList[2] + "张" + "\n攻击+" + Pagegoto.DoubleToText(tempAtt) + "(" + System.Math.Round(tempAtt / att * 100, 2) + "%)" + "\n生命+" + Pagegoto.DoubleToText(tempHp) + "(" + System.Math.Round(tempHp / hp * 100, 2) + "%)" + "\n";


        tempAtt = System.Math.Pow(10, System.Math.Floor(intList[3] / 100.0))
                    * System.Math.Pow(5, 3)
                    * intList[3]
                    * System.Math.Pow(3, gouzi.Intsqgetlist[0])
                    * System.Math.Pow(2, gouzi.Intsqgetlist[5])
                    ;
        tempHp = tempAtt * 2;
        SR.text = "SR卡 " + intList[3] + "张" + "\n攻击+" + Pagegoto.DoubleToText(tempAtt) + "(" + System.Math.Round(tempAtt / att * 100, 2) + "%)" + "\n生命+" + Pagegoto.DoubleToText(tempHp) + "(" + System.Math.Round(tempHp / hp * 100, 2) + "%)" + "\n";


        // First defence-bearing kind: the factor 10^1 matches the loop's 10^(s-3) at s = 4, and
        // Intsqgetlist[1] is its group level.
        tempAtt = System.Math.Pow(10, System.Math.Floor(intList[4] / 100.0))
                    * 125
                    * intList[4]
                    * System.Math.Pow(10, 1)
                    * System.Math.Pow(3, gouzi.Intsqgetlist[1])
                    * System.Math.Pow(2, gouzi.Intsqgetlist[5])
                    ;
        tempHp = tempAtt * 2;
        // Example: with 2 cards at index 4, 3 at index 5 and none beyond, def is 1*2 + 2*3 = 8, so
        // this kind shows defence 2 at 25%.
        var tempDef = System.Math.Pow(2, 0) * intList[4];
        // From this kind on, each label gets a third line with the defence gain and its share of
        // def.
        UR.text = "UR卡 " + intList[4] + "张" + "\n攻击+" + Pagegoto.DoubleToText(tempAtt) + "(" + System.Math.Round(tempAtt / att * 100, 2) + "%)" + "\n生命+" + Pagegoto.DoubleToText(tempHp) + "(" + System.Math.Round(tempHp / hp * 100, 2) + "%)" + "\n防御+" + Pagegoto.DoubleToText(tempDef) + "(" + System.Math.Round(tempDef / def * 100, 2) + "%)" + "\n";


        tempAtt = System.Math.Pow(10, System.Math.Floor(intList[5] / 100.0))
                    * 125
                    * intList[5]
                    * System.Math.Pow(10, 2)
                    * System.Math.Pow(3, gouzi.Intsqgetlist[1])
                    * System.Math.Pow(2, gouzi.Intsqgetlist[5])
                    ;
        tempHp = tempAtt * 2;
        tempDef = System.Math.Pow(2, 1) * intList[5];
        HP.text = "HP卡 " + intList[5] + "张" + "\n攻击+" + Pagegoto.DoubleToText(tempAtt) + "(" + System.Math.Round(tempAtt / att * 100, 2) + "%)" + "\n生命+" + Pagegoto.DoubleToText(tempHp) + "(" + System.Math.Round(tempHp / hp * 100, 2) + "%)" + "\n防御+" + Pagegoto.DoubleToText(tempDef) + "(" + System.Math.Round(tempDef / def * 100, 2) + "%)" + "\n";

        // The group level stays Intsqgetlist[1] through index 7; only the power of 10 and the
        // defence power of 2 rise by one per kind.
        tempAtt = System.Math.Pow(10, System.Math.Floor(intList[6] / 100.0))
                    * 125
                    * intList[6]
                    * System.Math.Pow(10, 3)
                    * System.Math.Pow(3, gouzi.Intsqgetlist[1])
                    * System.Math.Pow(2, gouzi.Intsqgetlist[5])
                    ;
        tempHp = tempAtt * 2;
        tempDef = System.Math.Pow(2, 2) * intList[6];
        SP.text = "SP卡 " + intList[6] + "张" + "\n攻击+" + Pagegoto.DoubleToText(tempAtt) + "(" + System.Math.Round(tempAtt / att * 100, 2) + "%)" + "\n生命+" + Pagegoto.DoubleToText(tempHp) + "(" + System.Math.Round(tempHp / hp * 100, 2) + "%)" + "\n防御+" + Pagegoto.DoubleToText(tempDef) + "(" + System.Math.Round(tempDef / def * 100, 2) + "%)" + "\n";
        tempAtt = System.Math.Pow(10, System.Math.Floor(intList[7] / 100.0))
                    * 125
                    * intList[7]
                    * System.Math.Pow(10, 4)
                    * System.Math.Pow(3, gouzi.Intsqgetlist[1])
                    * System.Math.Pow(2, gouzi.Intsqgetlist[5])
                    ;
        tempHp = tempAtt * 2;
        tempDef = System.Math.Pow(2, 3) * intList[7];
        UP.text = "UP卡 " + intList[7] + "张" + "\n攻击+" + Pagegoto.DoubleToText(tempAtt) + "(" + System.Math.Round(tempAtt / att * 100, 2) + "%)" + "\n生命+" + Pagegoto.DoubleToText(tempHp) + "(" + System.Math.Round(tempHp / hp * 100, 2) + "%)" + "\n防御+" + Pagegoto.DoubleToText(tempDef) + "(" + System.Math.Round(tempDef / def * 100, 2) + "%)" + "\n";

        // The third group starts here: 10^4 and 20^1 match the loop at s = 8, now with
        // Intsqgetlist[2].
        tempAtt = System.Math.Pow(10, System.Math.Floor(intList[8] / 100.0))
                    * 125
                    * intList[8]
                    * System.Math.Pow(10, 4)
                    * System.Math.Pow(20, 1)
                    * System.Math.Pow(3, gouzi.Intsqgetlist[2])
                    * System.Math.Pow(2, gouzi.Intsqgetlist[5])
                    ;
        tempHp = tempAtt * 2;
        tempDef = System.Math.Pow(2, 4) * intList[8];
        SHR.text = "SHR卡 " + intList[8] + "张" + "\n攻击+" + Pagegoto.DoubleToText(tempAtt) + "(" + System.Math.Round(tempAtt / att * 100, 2) + "%)" + "\n生命+" + Pagegoto.DoubleToText(tempHp) + "(" + System.Math.Round(tempHp / hp * 100, 2) + "%)" + "\n防御+" + Pagegoto.DoubleToText(tempDef) + "(" + System.Math.Round(tempDef / def * 100, 2) + "%)" + "\n";
        // The power of 20 rises by one per kind through index 11, matching the loop's 20^(s-7).
        tempAtt = System.Math.Pow(10, System.Math.Floor(intList[9] / 100.0))
                    * 125
                    * intList[9]
                    * System.Math.Pow(10, 4)
                    * System.Math.Pow(20, 2)
                    * System.Math.Pow(3, gouzi.Intsqgetlist[2])
                    * System.Math.Pow(2, gouzi.Intsqgetlist[5])
                    ;
        tempHp = tempAtt * 2;
        tempDef = System.Math.Pow(2, 5) * intList[9];
        SSR.text = "SSR卡 " + intList[9] + "张" + "\n攻击+" + Pagegoto.DoubleToText(tempAtt) + "(" + System.Math.Round(tempAtt / att * 100, 2) + "%)" + "\n生命+" + Pagegoto.DoubleToText(tempHp) + "(" + System.Math.Round(tempHp / hp * 100, 2) + "%)" + "\n防御+" + Pagegoto.DoubleToText(tempDef) + "(" + System.Math.Round(tempDef / def * 100, 2) + "%)" + "\n";
        tempAtt = System.Math.Pow(10, System.Math.Floor(intList[10] / 100.0))
                    * 125
                    * intList[10]
                    * System.Math.Pow(10, 4)
                    * System.Math.Pow(20, 3)
                    * System.Math.Pow(3, gouzi.Intsqgetlist[2])
                    * System.Math.Pow(2, gouzi.Intsqgetlist[5])
                    ;
        tempHp = tempAtt * 2;
        tempDef = System.Math.Pow(2, 6) * intList[10];
        SUR.text = "SUR卡 " + intList[10] + "张" + "\n攻击+" + Pagegoto.DoubleToText(tempAtt) + "(" + System.Math.Round(tempAtt / att * 100, 2) + "%)" + "\n生命+" + Pagegoto.DoubleToText(tempHp) + "(" + System.Math.Round(tempHp / hp * 100, 2) + "%)" + "\n防御+" + Pagegoto.DoubleToText(tempDef) + "(" + System.Math.Round(tempDef / def * 100, 2) + "%)" + "\n";
        tempAtt = System.Math.Pow(10, System.Math.Floor(intList[11] / 100.0))
                    * 125
                    * intList[11]
                    * System.Math.Pow(10, 4)
                    * System.Math.Pow(20, 4)
                    * System.Math.Pow(3, gouzi.Intsqgetlist[2])
                    * System.Math.Pow(2, gouzi.Intsqgetlist[5])
                    ;
        tempHp = tempAtt * 2;
        tempDef = System.Math.Pow(2, 7) * intList[11];
        UHR.text = "UHR卡 " + intList[11] + "张" + "\n攻击+" + Pagegoto.DoubleToText(tempAtt) + "(" + System.Math.Round(tempAtt / att * 100, 2) + "%)" + "\n生命+" + Pagegoto.DoubleToText(tempHp) + "(" + System.Math.Round(tempHp / hp * 100, 2) + "%)" + "\n防御+" + Pagegoto.DoubleToText(tempDef) + "(" + System.Math.Round(tempDef / def * 100, 2) + "%)" + "\n";

        // 50^1 with Intsqgetlist[3] matches the loop at s = 12, the first kind of the fourth
        // group.
        tempAtt = System.Math.Pow(10, System.Math.Floor(intList[12] / 100.0))
                    * 125
                    * intList[12]
                    * System.Math.Pow(10, 4)
                    * System.Math.Pow(20, 4)
                    * System.Math.Pow(50, 1)
                    * System.Math.Pow(3, gouzi.Intsqgetlist[3])
                    * System.Math.Pow(2, gouzi.Intsqgetlist[5])
                    ;
        tempHp = tempAtt * 2;
        tempDef = System.Math.Pow(2, 8) * intList[12];
        USR.text = "USR卡 " + intList[12] + "张" + "\n攻击+" + Pagegoto.DoubleToText(tempAtt) + "(" + System.Math.Round(tempAtt / att * 100, 2) + "%)" + "\n生命+" + Pagegoto.DoubleToText(tempHp) + "(" + System.Math.Round(tempHp / hp * 100, 2) + "%)" + "\n防御+" + Pagegoto.DoubleToText(tempDef) + "(" + System.Math.Round(tempDef / def * 100, 2) + "%)" + "\n";
        tempAtt = System.Math.Pow(10, System.Math.Floor(intList[13] / 100.0))
                    * 125
                    * intList[13]
                    * System.Math.Pow(10, 4)
                    * System.Math.Pow(20, 4)
                    * System.Math.Pow(50, 2)
                    * System.Math.Pow(3, gouzi.Intsqgetlist[3])
                    * System.Math.Pow(2, gouzi.Intsqgetlist[5])
                    ;
        tempHp = tempAtt * 2;
        tempDef = System.Math.Pow(2, 9) * intList[13];
        UUR.text = "UUR卡 " + intList[13] + "张" + "\n攻击+" + Pagegoto.DoubleToText(tempAtt) + "(" + System.Math.Round(tempAtt / att * 100, 2) + "%)" + "\n生命+" + Pagegoto.DoubleToText(tempHp) + "(" + System.Math.Round(tempHp / hp * 100, 2) + "%)" + "\n防御+" + Pagegoto.DoubleToText(tempDef) + "(" + System.Math.Round(tempDef / def * 100, 2) + "%)" + "\n";
        tempAtt = System.Math.Pow(10, System.Math.Floor(intList[14] / 100.0))
                    * 125
                    * intList[14]
                    * System.Math.Pow(10, 4)
                    * System.Math.Pow(20, 4)
                    * System.Math.Pow(50, 3)
                    * System.Math.Pow(3, gouzi.Intsqgetlist[3])
                    * System.Math.Pow(2, gouzi.Intsqgetlist[5])
                    ;
        tempHp = tempAtt * 2;
        tempDef = System.Math.Pow(2, 10) * intList[14];
        SHP.text = "SHP卡 " + intList[14] + "张" + "\n攻击+" + Pagegoto.DoubleToText(tempAtt) + "(" + System.Math.Round(tempAtt / att * 100, 2) + "%)" + "\n生命+" + Pagegoto.DoubleToText(tempHp) + "(" + System.Math.Round(tempHp / hp * 100, 2) + "%)" + "\n防御+" + Pagegoto.DoubleToText(tempDef) + "(" + System.Math.Round(tempDef / def * 100, 2) + "%)" + "\n";
        tempAtt = System.Math.Pow(10, System.Math.Floor(intList[15] / 100.0))
                    * 125
                    * intList[15]
                    * System.Math.Pow(10, 4)
                    * System.Math.Pow(20, 4)
                    * System.Math.Pow(50, 4)
                    * System.Math.Pow(3, gouzi.Intsqgetlist[3])
                    * System.Math.Pow(2, gouzi.Intsqgetlist[5])
                    ;
        tempHp = tempAtt * 2;
        tempDef = System.Math.Pow(2, 11) * intList[15];
        SSP.text = "SSP卡 " + intList[15] + "张" + "\n攻击+" + Pagegoto.DoubleToText(tempAtt) + "(" + System.Math.Round(tempAtt / att * 100, 2) + "%)" + "\n生命+" + Pagegoto.DoubleToText(tempHp) + "(" + System.Math.Round(tempHp / hp * 100, 2) + "%)" + "\n防御+" + Pagegoto.DoubleToText(tempDef) + "(" + System.Math.Round(tempDef / def * 100, 2) + "%)" + "\n";
        // 100^1 with Intsqgetlist[4] matches the loop at s = 16, the first kind of the last group.
        tempAtt = System.Math.Pow(10, System.Math.Floor(intList[16] / 100.0))
                    * 125
                    * intList[16]
                    * System.Math.Pow(10, 4)
                    * System.Math.Pow(20, 4)
                    * System.Math.Pow(50, 4)
                    * System.Math.Pow(100, 1)
                    * System.Math.Pow(3, gouzi.Intsqgetlist[4])
                    * System.Math.Pow(2, gouzi.Intsqgetlist[5])
                    ;
        tempHp = tempAtt * 2;
        tempDef = System.Math.Pow(2, 12) * intList[16];
        SUP.text = "SUP卡 " + intList[16] + "张" + "\n攻击+" + Pagegoto.DoubleToText(tempAtt) + "(" + System.Math.Round(tempAtt / att * 100, 2) + "%)" + "\n生命+" + Pagegoto.DoubleToText(tempHp) + "(" + System.Math.Round(tempHp / hp * 100, 2) + "%)" + "\n防御+" + Pagegoto.DoubleToText(tempDef) + "(" + System.Math.Round(tempDef / def * 100, 2) + "%)" + "\n";
        tempAtt = System.Math.Pow(10, System.Math.Floor(intList[17] / 100.0))
                    * 125
                    * intList[17]
                    * System.Math.Pow(10, 4)
                    * System.Math.Pow(20, 4)
                    * System.Math.Pow(50, 4)
                    * System.Math.Pow(100, 2)
                    * System.Math.Pow(3, gouzi.Intsqgetlist[4])
                    * System.Math.Pow(2, gouzi.Intsqgetlist[5])
                    ;
        tempHp = tempAtt * 2;
        tempDef = System.Math.Pow(2, 13) * intList[17];
        UHP.text = "UHP卡 " + intList[17] + "张" + "\n攻击+" + Pagegoto.DoubleToText(tempAtt) + "(" + System.Math.Round(tempAtt / att * 100, 2) + "%)" + "\n生命+" + Pagegoto.DoubleToText(tempHp) + "(" + System.Math.Round(tempHp / hp * 100, 2) + "%)" + "\n防御+" + Pagegoto.DoubleToText(tempDef) + "(" + System.Math.Round(tempDef / def * 100, 2) + "%)" + "\n";
        tempAtt = System.Math.Pow(10, System.Math.Floor(intList[18] / 100.0))
                    * 125
                    * intList[18]
                    * System.Math.Pow(10, 4)
                    * System.Math.Pow(20, 4)
                    * System.Math.Pow(50, 4)
                    * System.Math.Pow(100, 3)
                    * System.Math.Pow(3, gouzi.Intsqgetlist[4])
                    * System.Math.Pow(2, gouzi.Intsqgetlist[5])
                    ;
        tempHp = tempAtt * 2;
        tempDef = System.Math.Pow(2, 14) * intList[18];
        USP.text = "USP卡 " + intList[18] + "张" + "\n攻击+" + Pagegoto.DoubleToText(tempAtt) + "(" + System.Math.Round(tempAtt / att * 100, 2) + "%)" + "\n生命+" + Pagegoto.DoubleToText(tempHp) + "(" + System.Math.Round(tempHp / hp * 100, 2) + "%)" + "\n防御+" + Pagegoto.DoubleToText(tempDef) + "(" + System.Math.Round(tempDef / def * 100, 2) + "%)" + "\n";
        // Last kind, index 19: 100^4 and a defence factor of 2^15 = 32768 per card match the loop
        // at s = 19.
        tempAtt = System.Math.Pow(10, System.Math.Floor(intList[19] / 100.0))
                    * 125
                    * intList[19]
                    * System.Math.Pow(10, 4)
                    * System.Math.Pow(20, 4)
                    * System.Math.Pow(50, 4)
                    * System.Math.Pow(100, 4)
                    * System.Math.Pow(3, gouzi.Intsqgetlist[4])
                    * System.Math.Pow(2, gouzi.Intsqgetlist[5])
                    ;
        tempHp = tempAtt * 2;
        tempDef = System.Math.Pow(2, 15) * intList[19];
        UUP.text = "UUP卡 " + intList[19] + "张" + "\n攻击+" + Pagegoto.DoubleToText(tempAtt) + "(" + System.Math.Round(tempAtt / att * 100, 2) + "%)" + "\n生命+" + Pagegoto.DoubleToText(tempHp) + "(" + System.Math.Round(tempHp / hp * 100, 2) + "%)" + "\n防御+" + Pagegoto.DoubleToText(tempDef) + "(" + System.Math.Round(tempDef / def * 100, 2) + "%)" + "\n";
    }
    /// <summary>
    /// Empty, so the labels written in Start are not refreshed if the counts or levels change
    /// later.
    /// </summary>
    void Update()
    {

    }
}
