/*
 * Sets static GetMannger on Awake and holds the game speed, default 1.
 */
using UnityEngine;

public class Mannger_游戏管理器 : MonoBehaviour
{
    public static Mannger_游戏管理器 GetMannger;

    public float 游戏速度 = 1;

    void Awake()
    {
        GetMannger = this;
    }
}
