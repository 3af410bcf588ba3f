/*
 * Runs a wave spawner from Update: 判定下一波 checks the loss, clear and wave-advance conditions, then
 * 敌人出击 instantiates the configured prefabs while 波数_敌人出击 is set. 开始 must run first to load the
 * counts and set 波数_激活. Each 波数_当前波数 value indexes all four count lists, and a group ends once its
 * counts reach zero and no object tagged "敌人" remains.
 */
using System.Collections.Generic;
using UnityEngine;

public class Data_刷怪器 : MonoBehaviour
{
    public AI_单位 房子;

    public GameObject 敌人1;
    public GameObject 敌人2;
    public GameObject 敌人3;
    public GameObject 敌人4;
    public Transform[] 敌人出现位置;
    public Transform 敌人出现位置2;
    public Transform 敌人出现位置3;

    public int 波数_当前波数 = 0;
    public int 波数_最大波数 = 0;
    public List<int> 波数_敌人数量1 = new List<int>();
    public List<int> 波数_敌人数量2 = new List<int>();
    public List<int> 波数_敌人数量3 = new List<int>();
    public List<int> 波数_敌人数量4 = new List<int>();
    public float 波数_敌人出击间隔 = 0f;
    public float 波数_敌人出击间隔上限;
    public float 波间隔;
    public bool 波数_敌人出击 = false;

    public bool 波数_激活 = false;


    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        判定下一波();
        敌人出击();
    }

    public void 读取波敌人()
    {
        // The config prefab is chosen by 属性_波数, so that value must already be advanced before this
        // call, as 判定下一波 does with 开始下一波.
        GameObject 预制敌 = Resources.Load<GameObject>("刷怪器_第" + Data_商店.GetMannger.属性_波数 + "波");
                Debug.Log("刷怪器_第"+ Data_商店.GetMannger.属性_波数 + "波");

        Data_刷怪器 探测器 = 预制敌.GetComponent<Data_刷怪器>();
        敌人1 = 探测器.敌人1;
        敌人2 = 探测器.敌人2;
        敌人3 = 探测器.敌人3;
        敌人4 = 探测器.敌人4;
        波数_最大波数 = 探测器.波数_最大波数;

        // Copying the counts into this object's own lists lets 敌人出击 decrement them without
        // touching the loaded prefab's lists.
        波数_敌人数量1.RemoveRange(0,波数_敌人数量1.Count);
        波数_敌人数量2.RemoveRange(0, 波数_敌人数量2.Count);
        波数_敌人数量3.RemoveRange(0, 波数_敌人数量3.Count);
        波数_敌人数量4.RemoveRange(0, 波数_敌人数量4.Count);

        波数_敌人数量1.AddRange(探测器.波数_敌人数量1);
        波数_敌人数量2.AddRange(探测器.波数_敌人数量2);
        波数_敌人数量3.AddRange(探测器.波数_敌人数量3);
        波数_敌人数量4.AddRange(探测器.波数_敌人数量4);

    }

    public void 判定下一波()
    {
        if (波数_激活 && 房子.生命值 <= 0)
        {
            Data_商店.GetMannger.游戏失败();
            波数_激活 = false;
        }

        // Waits until spawning has stopped and every tagged object is gone. Example: with 波数_最大波数
        // = 2, groups 0, 1 and 2 are spawned before this branch ends the wave.
        if (波数_敌人出击 == false && 波数_激活 && GameObject.FindGameObjectsWithTag("敌人").Length == 0)
        {
            //判定下一波
            if (波数_当前波数 >= 波数_最大波数)
            {

                // Both outcomes end with 波数_激活 cleared below, which stops further checks here
                // until it is set again.
                if (Data_商店.GetMannger.属性_波数 >= 10)
                {
                    //游戏胜利
                    Data_商店.GetMannger.胜利();
                }
                else
                {
                    //开始下一波

                    波数_当前波数 = 0;
                    Data_商店.GetMannger.开始下一波();
                    读取波敌人();
                }
                波数_激活 = false;
                return;
            }

            // Resets the 5-unit delay before the next group's first spawn. The index is
            // incremented before spawning, so each list needs 波数_最大波数 + 1 entries.
            波间隔 = 5;
            波数_当前波数++;
            波数_敌人出击 = true;
            return;
        }
    }

    //敌人出击
    public void 敌人出击()
    {
        波数_敌人出击间隔 += Time.deltaTime;
        // 波间隔 shrinks with 游戏速度, while the spacing timer above uses plain deltaTime.
        波间隔 -=  Time.deltaTime * Mannger_游戏管理器.GetMannger.游戏速度;

        if (波数_敌人出击 && 波数_敌人出击间隔 >= 波数_敌人出击间隔上限)
        {

            // Stays true only if every prefab is null or has no count left at this index; then
            // spawning stops and 判定下一波 can advance.
            bool 小于0 = true;
            //是否还有剩余敌人
            if (敌人1 != null && 波数_敌人数量1[波数_当前波数] > 0)
            {
                

                if (波间隔 <= 0)
                {
                    // Integer Random.Range(-2, 2) gives a vertical offset from -2 to 1.
                    Instantiate(敌人1, 敌人出现位置[Random.Range(0, 敌人出现位置.Length)].position + new Vector3(0, Random.Range(-2, 2), 0), Quaternion.identity);
                    波数_敌人出击间隔 = 0f;
                    波数_敌人数量1[波数_当前波数]--;

                }
                小于0 = false;
            }

            

            if (敌人2 != null && 波数_敌人数量2[波数_当前波数] > 0)
            {

                if (波间隔 <= 0)
                {
                    Instantiate(敌人2, 敌人出现位置[Random.Range(0, 敌人出现位置.Length)].position + new Vector3(0, Random.Range(-2, 2), 0), Quaternion.identity);
                    波数_敌人出击间隔 = 0f;
                    波数_敌人数量2[波数_当前波数]--;

                }
                小于0 = false;
            }

            if (敌人3 != null && 波数_敌人数量3[波数_当前波数] > 0)
            {
                Instantiate(敌人3, 敌人出现位置[Random.Range(0, 敌人出现位置.Length)].position + new Vector3(0, Random.Range(-2, 2), 0), Quaternion.identity);
                波数_敌人出击间隔 = 0f;
                波数_敌人数量3[波数_当前波数]--;
                小于0 = false;
            }

            if (敌人4 != null && 波数_敌人数量4[波数_当前波数] > 0)
            {
                if (波间隔 <= 0)
                {
                    Instantiate(敌人4, 敌人出现位置[Random.Range(0, 敌人出现位置.Length)].position + new Vector3(0, Random.Range(-2, 2), 0), Quaternion.identity);
                    波数_敌人出击间隔 = 0f;
                    波数_敌人数量4[波数_当前波数]--;

                }
                小于0 = false;
            }
            if (小于0)
            {
                波数_敌人出击 = false;
            }
            
        }
    }

    public void 开始()
    {
        波间隔 = 5;
        波数_激活 = true;
        波数_敌人出击 = true;
        读取波敌人();
    }

}
