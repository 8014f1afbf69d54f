/*
 * Button handlers that steer MainStart through its static fields. One toggles isStart; the others
 * pick gwType and set isChange so MainStart.Update rebuilds the monster on its next frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class MainBut : MonoBehaviour
{
    public Text zdText;
    public void StartFlisht()
    {
        if (MainStart.isStart)
        {
            MainStart.isStart = false;
        }
        else
        {
            MainStart.isStart = true;
        }
    }
    public void GotoBoss()
    {
        MainStart.gwType = 0;
        MainStart.gz.DqGwLevel = MainStart.gz.Gwlevel;
        MainStart.isChange = true;
    }
    public void GotoNengliang()
    {
        MainStart.gwType = 1;
        MainStart.isChange = true;
    }
    public void GotoJingyan()
    {
        MainStart.gwType = 2;
        MainStart.isChange = true;
    }
    public void GotoZhuangbei()
    {
        MainStart.gwType = 3;
        MainStart.isChange = true;
    }
}
