using System.Collections;
using UnityEngine;

/// <summary>
/// Shockwave of add-on G and of the detonating missile. It grows by Speed a second over its
/// LifeTime, hits each Mob it touches once, then destroys itself.
/// </summary>
public class BoomMove : MonoBehaviour
{
    public GMMove GM;

    public double Power;                        // 출력(공격력)
    public float Super;                         // 출력(공격력) 내부 가중치
    public float Speed;                         // 초당 커지는 크기
    public float LifeTime;                      // 소멸까지 시간

    public ArrayList Mobs = new ArrayList();    // 이미 맞은 몹 리스트




    void OnTriggerEnter2D(Collider2D Target)
    {
        Hit(Target);
    }

    void OnTriggerStay2D(Collider2D Target)
    {
        Hit(Target);
    }

    void Hit(Collider2D Target)
    {
        if (GM.GameStart)
        {
            if (Target.CompareTag("Mob") && !Mobs.Contains(Target.gameObject) && Target.GetComponent<MobMove>().HPPoint > 0)
            {
                Mobs.Add(Target.gameObject);

                Target.GetComponent<MobMove>().HPPoint -= Power * Mathf.Clamp(Target.GetComponent<MobMove>().Defense + Super, 0f, 1f);
            }
        }
    }

    void Awake()
    {
        GM = GameObject.FindGameObjectWithTag("GM").GetComponent<GMMove>();
    }

    void FixedUpdate()
    {
        if (GM.GameStart)
        {
            if (LifeTime > 0)
            {
                LifeTime -= Time.deltaTime;
                transform.localScale = transform.localScale + new Vector3(Speed, Speed, 0) * Time.deltaTime;
            }
            else
                Destroy(gameObject);
        }
    }
}
