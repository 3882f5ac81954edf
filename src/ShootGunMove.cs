/*
 * Fires an area shotgun on a fixed cooldown at every mob inside its trigger collider. The three
 * trigger callbacks keep Mobs, the set of mob objects in range, and FixedUpdate prunes that set.
 * On each shot it plays the animation and sound and damages every tagged mob still listed. Nothing
 * is tracked while GMMove.GameStart is false.
 */
using UnityEngine;
using System.Collections;

public class ShootGunMove : MonoBehaviour
{
    public GMMove GM;
    public Animator ShootGun;
    public AudioSource Sound;

    public ArrayList Mobs = new ArrayList();    // 사정거리 안의 몹 리스트

    public double Power;                        // 출력(공격력)
    public float Super;                         // 출력(공격력) 내부 가중치
    public float CoolMax;                       // 발사 간격
    public float CoolCur;                       // 발사 타이머




    void OnTriggerEnter2D(Collider2D Target)
    {
        if (GM.GameStart)
        {
            if (Target.tag == "Mob")
            {
                if (!Mobs.Contains(Target.gameObject))
                    Mobs.Add(Target.gameObject);
            }
        }
    }

    /// <summary>
    /// Stay also adds mobs, which picks up any that entered while the game was not started, since
    /// Enter ignores them then.
    /// </summary>
    void OnTriggerStay2D(Collider2D Target)
    {
        if (GM.GameStart)
        {
            if (Target.tag == "Mob")
            {
                if (!Mobs.Contains(Target.gameObject))
                    Mobs.Add(Target.gameObject);
            }
        }
    }

    void OnTriggerExit2D(Collider2D Target)
    {
        if (GM.GameStart)
        {
            if (Target.tag == "Mob")
            {
                if (Mobs.Contains(Target.gameObject))
                    Mobs.Remove(Target.gameObject);
            }
        }
    }

    void FixedUpdate()
    {
        if (GM.GameStart)
        {
            // Walks backwards so RemoveAt doesn't shift unvisited entries; destroyed mobs and mobs
            // no longer Using are dropped.
            for (int i = Mobs.Count - 1; i >= 0; i--)
            {
                if ((GameObject)Mobs[i] != null)
                {
                    if (!((GameObject)Mobs[i]).GetComponent<MobMove>().Using)
                        Mobs.RemoveAt(i);
                }
                else
                    Mobs.RemoveAt(i);
            }

            if (CoolCur <= 0)
            {
                CoolCur = CoolMax;

                // Rebind resets the animator so the shot animation restarts even if the previous
                // one is still playing.
                ShootGun.Rebind();
                ShootGun.Play("ShootGun");
                Sound.Play();

                GameObject[] AllMob = GameObject.FindGameObjectsWithTag("Mob");

                for (int i = 0; i < AllMob.Length; i++)
                {
                    if (Mobs.Contains(AllMob[i]))
                    {
                        AllMob[i].GetComponent<MobMove>().HPPoint -= Power * Mathf.Clamp(AllMob[i].GetComponent<MobMove>().Defense + Super, 0f, 1f);
                        // Smoke scale is Size / 2 but at least 1: Size 4 gives 2, Size 1 gives 1.
                        GM.GetComponent<SmokePooling>().SmokeMob(0, 0, Mathf.Clamp(AllMob[i].GetComponent<MobMove>().Size / 2, 1f, AllMob[i].GetComponent<MobMove>().Size / 2), AllMob[i].transform.position);
                        
                        if (AllMob[i].GetComponent<MobMove>().HPPoint <= 0)
                            Mobs.Remove(AllMob[i]);
                    }
                }
            }
            else
                CoolCur -= Time.deltaTime;
        }
    }
}
