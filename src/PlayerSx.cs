//狗子属性,由Pagegoto.GetGouzi()从存档读出
public class PlayerSx
{
    //存档中的数值
    public double Gzlevel, Gzjy, Gwlevel, DqGwLevel, Ckcs, Ckjy, Ckgetcs, Zbcs, Zbjy, Zbgetcs, Lxzdck, Lxtime, Gzlinghundian;
    public double Gzzhuanshengshu, Tianjienum, Gzjingyanup, Gznengliangup, Gzzhuangbeiup, Gwdefup, Gwdmgup;
    //每种卡的张数,逗号分隔,顺序同cktext
    public string Cknum;
    public string AllEquip;
    public int[] Intsqgetlist = new int[6];
    //由等级、卡片和装备算出
    public double Gzatk, Gzdef, Gzhp, Gzchuanjia, Gzzhenshang;
    //妻子权重,0到19每种卡一个,20为总和,由QsJs填写
    public double[] Ckqs = new double[21];
    public string[] cktext = { "N", "R", "HR", "SR", "UR", "HP", "SP", "UP", "SHR", "SSR", "SUR", "UHR", "USR", "UUR", "SHP", "SSP", "SUP", "UHP", "USP", "UUP" };
}
