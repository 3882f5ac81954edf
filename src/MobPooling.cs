/*
 * Keeps the pool of ordinary enemies. Awake fills each slot of Mobs with an inactive clone under
 * Pool, and MakeMob reuses the first slot whose MobMove is not Using, the flag that DestoryMob
 * clears. Each stat is a base from an a array plus the matching b array times Lev, and then
 * MobSetting multiplies HP by the random size. A spawn lives 30 seconds before it is recycled
 * without reward.
 */
using UnityEngine;
using UnityEngine.UI;

public class MobPooling : MonoBehaviour
{
    public GameObject Mob;
    public GameObject Pool;

    public GameObject[] Mobs;

    public Sprite[] Mob_Img;
    public Color[] Mob_Clr;

    public double[] Mob_HPa;
    public double[] Mob_HPb;
    public float[] Mob_Spa;
    public float[] Mob_Spb;
    public float[] Mob_Mya;
    public float[] Mob_Myb;
    public float[] Mob_Dfa;
    public float[] Mob_Dfb;
    public float[] Mob_Max;

    private void Awake()
    {
        for (int i = 0; i < Mobs.Length; i++)
        {
            Mobs[i] = Instantiate(Mob, transform.position, Quaternion.identity);
            Mobs[i].SetActive(false);
            Mobs[i].transform.parent = Pool.transform;
        }
    }//씬 시작시에는 오브젝트 풀을 만든다

    /// <summary>
    /// Returns -1 when every slot is busy or null, and MakeMob then spawns nothing.
    /// </summary>
    int MobFind()
    {
        int num = -1;

        for (int i = 0; i < Mobs.Length; i++)
        {
            if (Mobs[i] != null && !Mobs[i].GetComponent<MobMove>().Using)
            {
                num = i;
                break;
            }
        }

        return num;
    }//사용하지 않는 몬스터를 찾는다

    public void MakeMob(int Num,int Lev)
    {
        if (MobFind() >= 0)
        {
            int MobOrder = MobFind();

            Mobs[MobOrder].SetActive(true);
            Mobs[MobOrder].GetComponent<SpriteRenderer>().sprite = Mob_Img[Num];
            // Lev indexes the color array, so Mob_Clr needs an entry for every level used.
            Mobs[MobOrder].GetComponent<SpriteRenderer>().color = Mob_Clr[Lev];

            if (Num == 0)//화염탄은 특정 공식을 따른다
            {
                // Type 0 HP grows with the triangular number of Lev, then is multiplied by half of
                // Lev rounded down, at least 1. For example, HPa 10, HPb 2 and Lev 4 give (10 +
                // 2*10) * 2 = 60.
                Mobs[MobOrder].GetComponent<MobMove>().HPPoint = (Mob_HPa[Num] + (Mob_HPb[Num] * Lev * (Lev + 1d) / 2d)) * System.Math.Max(System.Math.Floor(Lev / 2d), 1d);
            }
            else
            {
                Mobs[MobOrder].GetComponent<MobMove>().HPPoint = Mob_HPa[Num] + (Mob_HPb[Num] * Lev);
            }

            // Spa 3, Spb 0.5 and Lev 4 give Speed 5.
            Mobs[MobOrder].GetComponent<MobMove>().Speed = Mob_Spa[Num] + (Mob_Spb[Num] * Lev);
            Mobs[MobOrder].GetComponent<MobMove>().MoneyAdd = Mob_Mya[Num] + (Mob_Myb[Num] * Lev);
            Mobs[MobOrder].GetComponent<MobMove>().Defense = Mob_Dfa[Num] + (Mob_Dfb[Num] * Lev);

            Mobs[MobOrder].GetComponent<MobMove>().MaxLY = Mob_Max[Num];

            Mobs[MobOrder].GetComponent<MobMove>().LifeTime = 30f;
            Mobs[MobOrder].GetComponent<MobMove>().IceTime = 0f;
            Mobs[MobOrder].GetComponent<MobMove>().Slow = 0f;
            Mobs[MobOrder].GetComponent<MobMove>().Killed = false;
            Mobs[MobOrder].GetComponent<MobMove>().Using = true;
            //몹의 스펙을 설정

            Mobs[MobOrder].GetComponent<MobMove>().MobSetting();
        }
    }
}
