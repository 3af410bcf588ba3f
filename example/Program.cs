using UnityEngine;

// Plays the game as Unity and the player would. The optional argument is a wave in which the house falls.
int 失败波 = args.Length > 0 ? int.Parse(args[0]) : 0;
var 刷怪器 = Scene.Load();
var 商店 = Data_商店.GetMannger;
int 波;
// Repeats only while the wave just played raised the shop's wave number.
do
{
    波 = 商店.属性_波数;
    int 出击 = 0;
    刷怪器.开始();
    while (刷怪器.波数_激活)
    {
        if (波 == 失败波) 刷怪器.房子.生命值 = 0;
        出击 += Scene.Frame();
    }
    Debug.Log("第" + 波 + "波: " + 出击 + " 个敌人");
} while (商店.属性_波数 > 波);
