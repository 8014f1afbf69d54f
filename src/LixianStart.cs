/*
 * Turns time away into stored battles and shows the log that LixianBut writes to. Start fetches a
 * time value over HTTP, compares it with the saved Lxtime and credits one battle per 500 units
 * elapsed. Update polls the static isChange/changeText pair that LixianBut fills and appends that
 * text to alltext.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Networking;
public class LixianStart : MonoBehaviour
{
    public Text lxzdcktext;
    public Text alltext;
    /// <summary>
    /// Static so LixianBut can signal without a reference; Start clears both flags.
    /// </summary>
    public static bool isChange;
    public static string changeText;
    IEnumerator Start()
    {
        LixianStart.isChange = false;
        LixianStart.changeText = "";
        using UnityWebRequest webRequest = UnityWebRequest.Get("http://www.hko.gov.hk/cgi-bin/gts/time5a.pr?a=1");
        yield return webRequest.SendWebRequest(); // 发送请求并等待响应
        double tmp_zdck = 0;
        PlayerSx tmp_gz = Pagegoto.GetGouzi();
        if (webRequest.isHttpError || webRequest.isNetworkError)
        {
            // On failure nothing is saved, and the label below shows the existing count.
            Debug.Log(webRequest.error); // 处理错误
        }
        else if (tmp_gz.Lxtime == 0)
        {
            // With no saved time (Lxtime 0), the fetched value only becomes the baseline and no
            // battles are granted.
            tmp_gz.Lxtime = double.Parse(webRequest.downloadHandler.text.Substring(2));//上次离线时间
            StreamPrefs.SetDouble("lxtime", tmp_gz.Lxtime);
            StreamPrefs.Save();
            alltext.text += "无离线时长\n";
        }
        else
        {
            // The response text after its first two characters is read as a number. A gap of 1750
            // gives floor(1750 / 500) = 3 battles; the leftover 250 is lost because Lxtime moves
            // to the new value.
            tmp_zdck = System.Math.Floor((double.Parse(webRequest.downloadHandler.text.Substring(2)) - tmp_gz.Lxtime) / 500);
            tmp_gz.Lxtime = double.Parse(webRequest.downloadHandler.text.Substring(2));//上次离线时间
            tmp_gz.Lxzdck += tmp_zdck;//离线战斗
            StreamPrefs.SetDouble("lxtime", tmp_gz.Lxtime);
            StreamPrefs.SetDouble("lxzdck", tmp_gz.Lxzdck);
            StreamPrefs.Save();//保存游戏
            alltext.text += "获得离线战斗" + Pagegoto.DoubleToText(tmp_zdck) + "次\n";
        }
        lxzdcktext.text = "离线战斗次数:" + Pagegoto.DoubleToText(tmp_gz.Lxzdck);
    }
    void Update()
    {
        if (LixianStart.isChange)
        {
            // The flag is cleared first and changeText is emptied after appending, so each message
            // is shown once.
            LixianStart.isChange = false;
            PlayerSx tmp_gz = Pagegoto.GetGouzi();
            lxzdcktext.text = "离线战斗次数:" + Pagegoto.DoubleToText(tmp_gz.Lxzdck);
            alltext.text += changeText;
            LixianStart.changeText = "";
        }
    }
}
