/*
 * Sets static GetMannger on Awake and keeps the wave number that 开始下一波 raises; the other two
 * methods only log.
 */
using UnityEngine;

public class Data_商店 : MonoBehaviour
{
    public static Data_商店 GetMannger;

    public int 属性_波数 = 1;

    void Awake()
    {
        GetMannger = this;
    }

    public void 开始下一波()
    {
        属性_波数++;
    }

    public void 游戏失败()
    {
        Debug.Log("游戏失败");
    }

    public void 胜利()
    {
        Debug.Log("胜利");
    }
}
