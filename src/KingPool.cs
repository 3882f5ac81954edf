/*
 * Keeps a fixed set of reusable enemy objects. Awake fills every slot of Mobs with an inactive
 * clone of Mob under Pool. MakeMob takes the first slot whose MobMove is not Using, and
 * MobMove.DestoryMob clears Using to give the slot back. Stats come straight from the per-type
 * arrays with no level scaling, and each spawn lives 500 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class KingPool : MonoBehaviour
{
    public GameObject Mob;
    public GameObject Pool;

    public GameObject[] Mobs;

    public Sprite[] Mob_Img;
    public Color[] Mob_Clr;

    public double[] Mob_HPa;
    public float[] Mob_Spa;
    public float[] Mob_Mya;
    public float[] Mob_Dfa;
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
    /// Returns the first free slot index, or -1 when every slot is busy; a slot whose object was
    /// destroyed compares to null and is skipped from then on.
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

    /// <summary>
    /// Num indexes the sprite and stat arrays, while Lev indexes only the color array; when the
    /// pool is full the spawn is dropped.
    /// </summary>
    public void MakeMob(int Num,int Lev)
    {
        if (MobFind() >= 0)
        {
            int MobOrder = MobFind();

            Mobs[MobOrder].SetActive(true);
            Mobs[MobOrder].GetComponent<SpriteRenderer>().sprite = Mob_Img[Num];
            Mobs[MobOrder].GetComponent<SpriteRenderer>().color = Mob_Clr[Lev];
            Mobs[MobOrder].GetComponent<MobMove>().HPPoint = Mob_HPa[Num];
            Mobs[MobOrder].GetComponent<MobMove>().Speed = Mob_Spa[Num];
            Mobs[MobOrder].GetComponent<MobMove>().MoneyAdd = Mob_Mya[Num];
            Mobs[MobOrder].GetComponent<MobMove>().Defense = Mob_Dfa[Num];
            Mobs[MobOrder].GetComponent<MobMove>().MaxLY = Mob_Max[Num];
            Mobs[MobOrder].GetComponent<MobMove>().LifeTime = 500f;
            Mobs[MobOrder].GetComponent<MobMove>().IceTime = 0f;
            Mobs[MobOrder].GetComponent<MobMove>().Slow = 0f;
            Mobs[MobOrder].GetComponent<MobMove>().Killed = false;
            Mobs[MobOrder].GetComponent<MobMove>().Using = true;
            // HPPoint must already hold the base value here, because MobSetting multiplies it by
            // the random size.
            Mobs[MobOrder].GetComponent<MobMove>().MobSetting();
        }
    }
}
