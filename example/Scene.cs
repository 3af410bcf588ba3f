using UnityEngine;

// The host's part: the scene and the prefabs that the Unity editor would hold, and the towers.
public static class Scene
{
    // Loads the scene: the two managers, the house, two spawn points and the spawner; and the prefabs of waves 1 to 10,
    // each with two sub-waves of two kinds of enemy.
    public static Data_刷怪器 Load()
    {
        // Clearing first lets each Load, run once per test, start from an empty scene.
        GameObject.scene.Clear();
        new GameObject().AddComponent<Mannger_游戏管理器>();
        new GameObject().AddComponent<Data_商店>();
        var 刷怪器 = new GameObject().AddComponent<Data_刷怪器>();
        刷怪器.房子 = new GameObject().AddComponent<AI_单位>();
        刷怪器.房子.生命值 = 100;
        刷怪器.敌人出现位置 = new[] { new Transform(), new Transform { position = new Vector3(0, 10, 0) } };
        刷怪器.波数_敌人出击间隔上限 = 1;

        // Flagged as prefabs, so they stay out of the scene and only spawned copies count as
        // enemies on the field.
        var 敌人1 = new GameObject("敌人", true);
        var 敌人2 = new GameObject("敌人", true);
        for (int 波 = 1; 波 <= 10; 波++)
        {
            var 预制 = new GameObject("Untagged", true).AddComponent<Data_刷怪器>();
            预制.敌人1 = 敌人1;
            预制.敌人2 = 敌人2;
            预制.波数_最大波数 = 1;
            // Enemy counts of the first kind for each sub-wave; for example, wave 3 gives 2 then
            // 3.
            预制.波数_敌人数量1.AddRange(new[] { 2, 波 });
            预制.波数_敌人数量2.AddRange(new[] { 1, 1 });
            Resources.prefabs["刷怪器_第" + 波 + "波"] = 预制.gameObject;
        }
        return 刷怪器;
    }

    // One frame, then the towers kill every enemy on the field; returns how many they killed.
    public static int Frame()
    {
        Time.Frame(0.25f);
        var 敌人 = GameObject.FindGameObjectsWithTag("敌人");
        foreach (var e in 敌人) Object.Destroy(e);
        return 敌人.Length;
    }
}
