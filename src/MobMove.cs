/*
 * Runs one enemy from spawn to removal. MobSetting places, aims, spins and sizes it and scales its
 * HP; FixedUpdate counts down life and ice and keeps it moving. Death pays out and reports quest
 * results once HP reaches zero, and DestoryMob either hands the object back to its pool or
 * destroys it. Pools write stats into the public fields before calling MobSetting, and lasers and
 * magnets act through HPPoint and Slow. A mob that hits the Ship is zeroed and flagged Killed, so
 * the next Death pass removes it without reward.
 */
using UnityEngine;
using UnityEngine.UI;

public class MobMove : MonoBehaviour
{
    public GMMove GM;

    public GameObject UFOBullet;
    public GameObject Ice;
    public AudioSource BoomSound;

    public float Speed;
    public float LifeTime;
    public float FarAway;
    public double HPPoint;
    public float Size;
    public float MoneyAdd;

    /// <summary>
    /// Velocity multiplier set once by a magnet; zero means the mob is not slowed, and pool spawns
    /// reset it to zero.
    /// </summary>
    public float Slow;
    public float IceTime;

    public float UFOMax;
    public float UFOCur;

    public float Defense;

    public float MaxLY;

    /// <summary>
    /// True while a pooled mob is out of the pool; DestoryMob clears it, and pools pick only slots
    /// where it is false.
    /// </summary>
    public bool Using;
    /// <summary>
    /// Set when the mob died by hitting the Ship; this withholds the kill reward and makes a King
    /// fail its quest.
    /// </summary>
    public bool Killed;
    public bool Boss;
    public bool UFO;
    public bool Pirate;
    public bool Bullet;
    public bool King;

    /// <summary>
    /// Hitting the Ship zeroes HP and charges MoneyAdd times 20 times LightYear, unless the player
    /// is burning or has barrier power. For example, MoneyAdd 2 at LightYear 3 costs 120, and money
    /// never drops below 0. The HP check limits the charge to one per mob.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D Target)
    {
        if (GM.GameStart)
        {
            if (Target.CompareTag("Ship") && HPPoint > 0)
            {
                HPPoint = 0;

                Killed = true;
                GameObject Player = GameObject.FindGameObjectWithTag("Player");
                if (Player.GetComponent<PlayerMove>().BurnTime <= 0f && Player.GetComponent<PlayerMove>().Barrier_Power <= 0f)
                {
                    GM.GetComponent<TextPooling>().MakeText(Color.red, "-" + (MoneyAdd * 20f * GM.GetComponent<GMMove>().LightYear).ToString("#,##0") + "원", transform.position);

                    Player.GetComponent<PlayerMove>().Money = System.Math.Max(Player.GetComponent<PlayerMove>().Money - System.Math.Round((MoneyAdd * 20f * GM.GetComponent<GMMove>().LightYear)), 0);
                }
            }
        }
    }

    /// <summary>
    /// Repeats the entry logic for contacts the entry event did not handle, for example a mob
    /// already overlapping the Ship when the game starts.
    /// </summary>
    private void OnTriggerStay2D(Collider2D Target)
    {
        if (GM.GameStart)
        {
            if (Target.CompareTag("Ship") && HPPoint > 0)
            {
                HPPoint = 0;

                Killed = true;
                GameObject Player = GameObject.FindGameObjectWithTag("Player");
                if (Player.GetComponent<PlayerMove>().BurnTime <= 0f && Player.GetComponent<PlayerMove>().Barrier_Power <= 0f)
                {
                    GM.GetComponent<TextPooling>().MakeText(Color.red, "-" + (MoneyAdd * 20f * GM.GetComponent<GMMove>().LightYear).ToString("#,##0") + "원", transform.position);

                    Player.GetComponent<PlayerMove>().Money = System.Math.Max(Player.GetComponent<PlayerMove>().Money - System.Math.Round((MoneyAdd * 20f * GM.GetComponent<GMMove>().LightYear)), 0);
                }
            }
        }
    }

    private void Awake()
    {
        // MobSetting runs on instantiation with the prefab's own stats. Pooled mobs are set up
        // again by MakeMob, and a UFOBullet clone made with Instantiate is set up here.
        MobSetting();

        GM = GameObject.FindGameObjectWithTag("GM").GetComponent<GMMove>();
    }

    private void FixedUpdate()
    {
        if (GM.GameStart)
        {
            // When LifeTime runs out, the mob is removed without reward or smoke, even if its HP
            // is above zero.
            if (this.LifeTime > 0f)
            {
                LifeTime -= Time.deltaTime;

                Death();
            }
            else
            {
                DestoryMob();
            }

            // While IceTime is positive, the mob is held still each step. Once it thaws, or after
            // a pause has zeroed its velocity, a zero velocity sends it back toward the origin at
            // Speed, or Speed times Slow.
            if (IceTime <= 0f)
            {
                Ice.SetActive(false);
                if (gameObject.GetComponent<Rigidbody2D>().velocity == Vector2.zero)
                {
                    if (Slow == 0f)
                    {
                        gameObject.GetComponent<Rigidbody2D>().velocity = (Vector3.zero - transform.position).normalized * Speed;
                    }
                    else
                    {
                        gameObject.GetComponent<Rigidbody2D>().velocity = (Vector3.zero - transform.position).normalized * Speed * Slow;
                    }
                }
                //멈춰 있으면 다시 원점을 향해 이동

                if (UFO)
                {
                    // UFO and pirate movement overwrite the velocity every step, so the restart
                    // above has no lasting effect on them.
                    UFOMove();
                }

                if (Pirate)
                {
                    PirateMove();
                }
            }
            else
            {
                Ice.SetActive(true);
                IceTime -= Time.deltaTime;
                gameObject.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
            }
        }
        else
        {
            // Holding velocity at zero while the game is stopped lets the zero check above restart
            // motion when play resumes.
            gameObject.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
        }
    }

    void Death()
    {
        if (HPPoint <= 0)
        {
            GM.GetComponent<SmokePooling>().SmokeMob(0, 0, Mathf.Clamp(Size / 2f, 1f, Size / 2f), transform.position);
            // The sound source is looked up on the object tagged Finish on every death.
            BoomSound = GameObject.FindGameObjectWithTag("Finish").GetComponent<AudioSource>();
            BoomSound.Play();
            //폭발시에는 폭발연기를 생성

            if (!Killed)
            {
                GameObject Player = GameObject.FindGameObjectWithTag("Player");
                Player.GetComponent<PlayerMove>().KillStones += 1;//킬량은 올림

                if (!Boss)
                {
                    // The reward is 10 plus MoneyAdd times 10 times LightYear capped at MaxLY.
                    // With MoneyAdd 2, LightYear 8 and MaxLY 5 that gives 110, and while BurnTime
                    // is positive the 30-based formula gives 330. Money is capped at 500000000000.
                    if (Player.GetComponent<PlayerMove>().BurnTime <= 0f)
                    {
                        GM.GetComponent<TextPooling>().MakeText(Color.yellow, (10f + (MoneyAdd * 10f * Mathf.Min(GM.GetComponent<GMMove>().LightYear, MaxLY))).ToString("#,##0") + "원", transform.position);

                        Player.GetComponent<PlayerMove>().Money = System.Math.Min(Player.GetComponent<PlayerMove>().Money + System.Math.Round((10f + (MoneyAdd * 10f * Mathf.Min(GM.GetComponent<GMMove>().LightYear, MaxLY)))), 500000000000);
                    }
                    else
                    {
                        GM.GetComponent<TextPooling>().MakeText(Color.yellow, (30f + (MoneyAdd * 30f * Mathf.Min(GM.GetComponent<GMMove>().LightYear, MaxLY))).ToString("#,##0") + "원", transform.position);

                        Player.GetComponent<PlayerMove>().Money = System.Math.Min(Player.GetComponent<PlayerMove>().Money + System.Math.Round((30f + (MoneyAdd * 30f * Mathf.Min(GM.GetComponent<GMMove>().LightYear, MaxLY)))), 500000000000);
                    }
                }
                else
                {
                    // Bosses give one Stone instead of money.
                    GM.GetComponent<TextPooling>().MakeText(Color.white, "암석1개", transform.position);

                    Player.GetComponent<PlayerMove>().Stone += 1;
                }

                if (this.King)
                {
                    // QuestArea 1 to 5 picks which clear method runs; any other value runs none.
                    if (GM.QuestArea == 1)
                    {
                        GM.ClearMarse();
                    }
                    else if (GM.QuestArea == 2)
                    {
                        GM.ClearMoons();
                    }
                    else if (GM.QuestArea == 3)
                    {
                        GM.ClearJupit();
                    }
                    else if (GM.QuestArea == 4)
                    {
                        GM.ClearSatur();
                    }
                    else if (GM.QuestArea == 5)
                    {
                        GM.ClearUranu();
                    }
                }
            }
            else if (this.King)
            {
                // A King that reached the Ship calls FailMarse, whatever QuestArea is.
                GM.FailMarse();
            }

            DestoryMob();//소멸
        }
    }

    void UFOMove()
    {
        // Angle is the direction of ToOrigin measured from +x, from 0 to 2π. Vector2.Angle is
        // unsigned, so above the x axis, where ToOrigin points down, the angle is taken from 360
        // degrees. KANGLE is its distance from π/2 and sets a unit side vector.
        Vector2 ToOrigin = Vector3.zero - transform.position;
        float Angle;
        Vector2 Directional = new Vector2(1, 0);

        if (transform.position.y >= 0)
        {
            Angle = (360f - (Vector2.Angle(Directional, ToOrigin))) / 180f * Mathf.PI;
        }
        else
        {
            Angle = (Vector2.Angle(Directional, ToOrigin)) / 180f * Mathf.PI;
        }//지평선의 각도 확인

        float KANGLE = Mathf.Abs((90f / 180f * Mathf.PI) - Angle);

        // Beyond 30 units, the side vector is added to the inward direction, so the speed can
        // reach twice Speed; inside 30 the mob follows the side vector alone at Speed. At (40,0),
        // ToOrigin is at 180 degrees, KANGLE is π/2 and the side vector is (0,1), so velocity is
        // (-1,1) times Speed; at (10,0) it is (0,1) times Speed.
        if (Vector3.Distance(Vector3.zero, transform.position) >= 30f)
        {
            if (transform.position.y < 0)
            {
                if (transform.position.x < 0)
                {
                    gameObject.GetComponent<Rigidbody2D>().velocity = (ToOrigin.normalized + (new Vector2(Mathf.Cos((KANGLE)), -Mathf.Sin(KANGLE)))) * Speed;
                }
                else
                {
                    gameObject.GetComponent<Rigidbody2D>().velocity = (ToOrigin.normalized + (new Vector2(Mathf.Cos((KANGLE)), Mathf.Sin(KANGLE)))) * Speed;
                }
            }
            else
            {
                gameObject.GetComponent<Rigidbody2D>().velocity = (ToOrigin.normalized + (new Vector2(Mathf.Cos((KANGLE)), Mathf.Sin(KANGLE)))) * Speed;
            }
        }
        else
        {
            if (transform.position.y < 0)
            {
                if (transform.position.x < 0)
                {
                    gameObject.GetComponent<Rigidbody2D>().velocity = (new Vector2(Mathf.Cos((KANGLE)), -Mathf.Sin(KANGLE))) * Speed;
                }
                else
                {
                    gameObject.GetComponent<Rigidbody2D>().velocity = (new Vector2(Mathf.Cos((KANGLE)), Mathf.Sin(KANGLE))) * Speed;
                }
            }
            else
            {
                gameObject.GetComponent<Rigidbody2D>().velocity = (new Vector2(Mathf.Cos((KANGLE)), Mathf.Sin(KANGLE))) * Speed;
            }
        }//중앙에서 벌어질수록 외곽으로 벌어지도록, 중심에서 멀때는 각도를 바로 적용한다

        // UFOCur counts down by frame time. When it runs out, a UFOBullet is spawned here and the
        // timer restarts at UFOMax, so UFOMax 2 fires every two seconds.
        if (UFOCur <= 0f)
        {
            UFOCur = UFOMax;

            Instantiate(UFOBullet, transform.position, Quaternion.identity);
        }
        else
        {
            UFOCur -= Time.deltaTime;
        }//ufo는 화염구 생성 기능이 있다
    }

    void PirateMove()
    {
        // Pirates climb straight up at Speed every step.
        gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, 1f) * Speed;

        if (transform.position.y > 40f)
        {
            // This destroys the pirate without going through Death, so no reward is paid.
            Destroy(gameObject);
        }//상승하며, 40 를 넘어가면 사라진다

        if (UFOCur <= 0f)
        {
            UFOCur = UFOMax;

            Instantiate(UFOBullet, transform.position, Quaternion.identity);
        }
        else
        {
            UFOCur -= Time.deltaTime;
        }//ufo는 화염구 생성 기능이 있다
    }

    /// <summary>
    /// Must run after HPPoint is set for this spawn, since it multiplies HPPoint by the random
    /// Size; a second call would scale it again.
    /// </summary>
    public void MobSetting()
    {
        // Clears any frost left showing from the object's previous use.
        Ice.SetActive(false);

        if (!Bullet && !Pirate)
        {
            // Everything except bullets and pirates starts on a circle of radius FarAway around
            // the origin; FarAway 50 at 90 degrees gives (0, 50). Bullets keep the position they
            // were created at.
            float Angle = (Random.Range(0f, 360f)) / 180f * Mathf.PI;
            Vector3 StartPos = new Vector3(Mathf.Cos(Angle) * FarAway, Mathf.Sin(Angle) * FarAway, 0);
            transform.position = StartPos;
        }//화염탄, 해적은 설정 위치가 다르다
        else if (this.Pirate)
        {
            Vector3 StartPos;
            // Pirates start FarAway below the origin, 20 to 40 units to the left or right, picking
            // each side about half the time.
            if (Random.Range(0f, 100f) <= 50f)
            {
                StartPos = new Vector3(Random.Range(20f, 40f), -FarAway, 0);
            }
            else
            {
                StartPos = new Vector3(Random.Range(-40f, -20f), -FarAway, 0);
            }

            transform.position = StartPos;
        }

        if(!Pirate)
        {
            // The initial velocity points at the origin and has length Speed.
            gameObject.GetComponent<Rigidbody2D>().velocity = (Vector3.zero - transform.position).normalized * Speed;
        }//해적은 Idle 위치에서 가만히 대기한다, 나머지는 모두 원점을 향해 날아간다

        if (!Bullet && !Pirate)
        {
            gameObject.GetComponent<Rigidbody2D>().angularVelocity = Random.Range(10f, 100f); //회전 움직임은 화염탄, 해적 제외
        }
        else if (Bullet)
        {
            gameObject.GetComponent<Rigidbody2D>().angularVelocity = 600f;//화염탄은 왼쪽으로 회전하며 날아간다
        }

        // Branch order decides mixed flags: Boss wins over UFO or Pirate, and those win over King.
        // HP 100 with Size 2.5 becomes 250, floored to a whole number.
        if (!Boss && !Bullet && !UFO && !Pirate && !King)
        {
            Size = Random.Range(1f, 4f);
            HPPoint = System.Math.Floor(HPPoint * Size);
            transform.localScale = new Vector3(Size, Size, 1);
        }//일반 몬스터의 크기는 1~4의 범위에서 생성 + 크기에 비례해 체력도 증가
        else if (Boss)
        {
            Size = Random.Range(5f, 9f);
            HPPoint = System.Math.Floor(HPPoint * Size);
            transform.localScale = new Vector3(Size, Size, 1);
        }//보스 몬스터의 경우 크기는 5~9의 범위에서 생성 + 크기에 비례해 체력도 증가
        else if (UFO || Pirate)
        {
            Size = Random.Range(5f, 6f);
            HPPoint = System.Math.Floor(HPPoint * Size);
            // UFOs and pirates are drawn at Size/1.5, so their HP and death smoke use a larger
            // Size than the sprite shows.
            transform.localScale = new Vector3(Size / 1.5f, Size / 1.5f, 1);
        }//ufo와 해적 몬스터의 경우 크기는 5~6의 범위에서 생성 + 크기에 비례해 체력도 증가
        else if (King)
        {
            Size = Random.Range(13f, 15f);
            HPPoint = System.Math.Floor(HPPoint * Size);
            transform.localScale = new Vector3(Size, Size, 1);
        }//왕 몬스터의 경우 크기는 13~15의 범위에서 생성 + 크기에 비례해 체력도 증가
        else
        {
            Size = Random.Range(2f, 3f);
            HPPoint = System.Math.Floor(HPPoint * Size);
            transform.localScale = new Vector3(Size, Size, 1);
        }//그 외의 경우 (화염탄 전용) 크기는 2~3의 범위에서 생성 + 크기에 비례해 체력도 증가
    }

    public void DestoryMob()
    {
        // Mobs with none of these four flags, King included, go back to the pool. The Using check
        // stops a second release, and a destroyed object leaves a null slot that pools skip.
        if (!Boss && !UFO && !Bullet && !Pirate)
        {
            if (Using)
            {
                this.Using = false;//오브젝트 풀링에서 제거될때는 사용하지 않는 상태로 변경하고

                gameObject.SetActive(false);//게임 오브젝트 자체를 비활성화
            }
        }
        else
        {
            Destroy(this.gameObject);//보스, ufo, 화염탄, 해적은 소멸시킴
        }
    }
}
