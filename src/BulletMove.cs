using UnityEngine;

/// <summary>
/// Pooled shot of the ship. It flies along Angle, hits the first live Mob it touches and goes
/// back to BulletPooling, or goes back without a hit when its LifeTime runs out.
/// </summary>
public class BulletMove : MonoBehaviour
{
    public GMMove GM;

    public double Power;                // 출력(공격력)
    public float Super;                 // 출력(공격력) 내부 가중치
    public float Speed;                 // 속도
    public float Angle;                 // 진행 각도 (0 위쪽, 270 오른쪽)
    public float IceTime;               // 맞은 몹을 얼리는 시간
    public int Type;                    // 0 직진, 1 GPS 추적, 2 기폭
    public int SmokeNum;                // 맞을 때 연기 모양
    public int SmokeLev;                // 맞을 때 연기 색
    public float LifeTime;              // 풀로 돌아가기까지 시간

    public bool Using;                  // 사용 중인가?




    void OnTriggerEnter2D(Collider2D Target)
    {
        Hit(Target);
    }

    /// <summary>
    /// Covers a mob that was already overlapping while the game was stopped.
    /// </summary>
    void OnTriggerStay2D(Collider2D Target)
    {
        Hit(Target);
    }

    void Hit(Collider2D Target)
    {
        if (GM.GameStart && Using)
        {
            if (Target.CompareTag("Mob") && Target.GetComponent<MobMove>().HPPoint > 0)
            {
                MobMove Mob = Target.GetComponent<MobMove>();

                // The same clamp as every other weapon: Defense plus the tier's Super, 0 to 1.
                Mob.HPPoint -= Power * Mathf.Clamp(Mob.Defense + Super, 0f, 1f);

                // A freeze shot never shortens a freeze that is already longer.
                Mob.IceTime = Mathf.Max(Mob.IceTime, IceTime);

                GM.GetComponent<SmokePooling>().SmokeMob(SmokeNum, SmokeLev, transform.localScale.x, transform.position);

                if (Type == 2)
                {
                    GameObject Boom = Instantiate(GM.GetComponent<BulletPooling>().Boom, transform.position, Quaternion.identity);
                    Boom.GetComponent<BoomMove>().Power = Power;
                    Boom.GetComponent<BoomMove>().Super = Super;
                }

                DestoryBullet();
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
                LifeTime -= Time.deltaTime;
            else
                DestoryBullet();

            if (Type == 1)
                SetTarget();

            // Euler z 0 is up and 270 is +x, so the heading is (-sin, cos).
            float Rad = Angle * Mathf.PI / 180f;
            GetComponent<Rigidbody2D>().velocity = new Vector2(-Mathf.Sin(Rad), Mathf.Cos(Rad)) * Speed;
        }
        else
            GetComponent<Rigidbody2D>().velocity = Vector2.zero;
    }

    /// <summary>
    /// GPS tracking: turns the heading toward the nearest live Mob, measured as LookAngle is.
    /// </summary>
    void SetTarget()
    {
        GameObject[] AllMob = GameObject.FindGameObjectsWithTag("Mob");
        GameObject Near = null;

        for (int i = 0; i < AllMob.Length; i++)
        {
            if (AllMob[i].GetComponent<MobMove>().HPPoint > 0 && (Near == null || Vector3.Distance(transform.position, AllMob[i].transform.position) < Vector3.Distance(transform.position, Near.transform.position)))
                Near = AllMob[i];
        }

        if (Near != null)
        {
            Vector2 D = (Near.transform.position - transform.position).normalized;

            if (D.x >= 0)
                Angle = 360f - Vector2.Angle(new Vector2(0, 1f), D);
            else
                Angle = Vector2.Angle(new Vector2(0, 1f), D);

            transform.localRotation = Quaternion.Euler(new Vector3(0, 0, Angle));
        }
    }

    /// <summary>
    /// The Using guard makes a repeated call do nothing.
    /// </summary>
    public void DestoryBullet()
    {
        if (Using)
        {
            Using = false;
            gameObject.SetActive(false);
        }
    }
}
