/*
 * Damages mobs inside a beam trigger. A mob is hit once on entry and then listed in Mobs, and
 * every CoolMax seconds all listed mobs take the same damage again and get a smoke puff. Damage is
 * Power times (Defense + Super) clamped to 0..1, so Power 100 with Defense 0.3 and Super 0.2
 * removes 50 HP. Nothing happens while GM.GameStart is false.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LaserMove : MonoBehaviour
{
    public GMMove GM;
    public double Power;
    public float Super;

    public float CoolMax;
    public float CoolCur;

    public ArrayList Mobs = new ArrayList();

    private void OnTriggerEnter2D(Collider2D Target)
    {
        if (GM.GameStart)
        {
            if (Target.tag == "Mob" && !Mobs.Contains(Target.gameObject))
            {
                Mobs.Add(Target.gameObject);

                Target.GetComponent<MobMove>().HPPoint -= Power * Mathf.Clamp((Target.GetComponent<MobMove>().Defense + Super), 0f, 1f);//즉발 피해는 여기서
            }
        }
    }

    /// <summary>
    /// Lists a mob the entry event missed, such as one already inside the beam when the game
    /// started, without giving it the entry hit.
    /// </summary>
    private void OnTriggerStay2D(Collider2D Target)
    {
        if (GM.GameStart)
        {
            if (Target.tag == "Mob" && !Mobs.Contains(Target.gameObject))
            {
                Mobs.Add(Target.gameObject);
            }
        }
    }

    private void OnTriggerExit2D(Collider2D Target)
    {
        if (GM.GameStart)
        {
            if (Target.tag == "Mob" && Mobs.Contains(Target.gameObject))
            {
                Mobs.Remove(Target.gameObject);
            }
        }
    }

    private void FixedUpdate()
    {
        if (GM.GameStart)
        {
            // Walks backwards so RemoveAt does not skip the next entry. Recycled pool mobs stay
            // alive but inactive, so Using is the check that drops them.
            for (int i = Mobs.Count - 1; i >= 0; i--)
            {
                if ((GameObject)Mobs[i] != null) 
                {
                    if (!((GameObject)Mobs[i]).GetComponent<MobMove>().Using)
                    {
                        Mobs.RemoveAt(i);
                    }
                }
                else
                {
                    Mobs.RemoveAt(i);
                }
            }//오브젝트 풀링을 위해 잠시 사용하지 않는 몬스터의 경우 범위에서 제외

            if (CoolCur <= 0f)
            {
                // The step that resets the timer deals damage but does not count down, so each
                // period is CoolMax plus one physics step.
                CoolCur = CoolMax;//쿨타임 도달 시 쿨타임 갱신

                GameObject[] AllMob = GameObject.FindGameObjectsWithTag("Mob");//모든 몬스터의 콜라이더를 검사(광역

                //검사하여 Mobs(레이저가 적용하는 위치에 있는 몬스터 배열)에 포함된 몬스터는 추가 피해
                for (int i = 0; i < AllMob.Length; i++)
                {
                    if (Mobs.Contains(AllMob[i]))
                    {
                        AllMob[i].GetComponent<MobMove>().HPPoint -= Power * Mathf.Clamp((AllMob[i].GetComponent<MobMove>().Defense + Super), 0f, 1f);

                        // Smoke scale is Size/2 but never below 1: Size 3 gives 1.5, and Size 1.5
                        // gives 1.
                        GM.GetComponent<SmokePooling>().SmokeMob(1, 1, Mathf.Clamp(AllMob[i].GetComponent<MobMove>().Size / 2f, 1f, AllMob[i].GetComponent<MobMove>().Size / 2f), AllMob[i].transform.position);
                        
                        if (AllMob[i].GetComponent<MobMove>().HPPoint <= 0f)
                        {
                            // Dropped so that a dead mob is not hit again before its own Death
                            // pass recycles it.
                            Mobs.Remove(AllMob[i]);
                        }
                    }
                }
            }
            else
            {
                CoolCur -= Time.deltaTime;
            }
        }
    }
}
