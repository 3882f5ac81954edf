/*
 * Moves one pooled star from the edge of a circle toward the origin and settles its hit on the
 * player's ship. StarSetting places and sizes it, and FixedUpdate counts down LifeTime and aims it
 * at the origin whenever it is at rest. The trigger callbacks turn a touch on a "Ship" collider
 * into a money loss or gain on the "Player" object's PlayerMove, shown as floating text. Zeroing
 * LifeTime on a hit makes the next FixedUpdate call DestoryStar.
 */
using UnityEngine;

public class StarMove : MonoBehaviour
{
    public GMMove GM;
    public AudioSource BoomSound;

    public float Speed;                 // 속도
    public float LifeTime;              // 파괴까지 시간
    public float FarAway;               // 멀리 떨어짐 (최대거리)
    public float Size;                  // 크기
    public float MoneyAdd;              // 별당 추가되는 자금력
    public float MaxLY;                 // 최대 추가되는 광년

    public bool Using;                  // 사용 중인가?




    void OnTriggerEnter2D(Collider2D Target)
    {
        if (GM.GameStart)
        {
            if (Target.CompareTag("Ship"))
            {
                // LifeTime > 0 is the once-only guard: zeroing it here means a later Enter or Stay
                // call on the same star pays nothing.
                if (LifeTime > 0)
                {
                    LifeTime = 0;

                    GameObject Player = GameObject.FindGameObjectWithTag("Player");

                    // With no burn and no barrier the player loses round(MoneyAdd * 70 *
                    // LightYear), floored at 0; MoneyAdd 2 at LightYear 10 loses 1,400. Unlike the
                    // rewards, this uses LightYear without the MaxLY cap. With BurnTime above 0
                    // and no barrier, neither branch runs, so the star is spent with no money
                    // change.
                    if (Player.GetComponent<PlayerMove>().BurnTime <= 0 && Player.GetComponent<PlayerMove>().Barrier_Power <= 0)
                    {
                        GM.GetComponent<TextPooling>().MakeText(Color.red, "-" + (MoneyAdd * 70f * GM.GetComponent<GMMove>().LightYear).ToString("#,##0") + "원", transform.position);
                        Player.GetComponent<PlayerMove>().Money = System.Math.Max(Player.GetComponent<PlayerMove>().Money - System.Math.Round(MoneyAdd * 70f * GM.GetComponent<GMMove>().LightYear), 0);
                    }
                    else if (Player.GetComponent<PlayerMove>().Barrier_Power > 0)
                    {
                        // With a barrier the gain is 20 + MoneyAdd * 20 * min(LightYear, MaxLY),
                        // or 60 and 60 while burning, capped at 500,000,000,000. MoneyAdd 2,
                        // LightYear 10 and MaxLY 5 give 220, or 660 while burning.
                        if (Player.GetComponent<PlayerMove>().BurnTime <= 0)
                        {
                            GM.GetComponent<TextPooling>().MakeText(Color.yellow, (20 + MoneyAdd * 20 * Mathf.Min(GM.GetComponent<GMMove>().LightYear, MaxLY)).ToString("#,##0") + "원", transform.position);
                            Player.GetComponent<PlayerMove>().Money = System.Math.Min(Player.GetComponent<PlayerMove>().Money + System.Math.Round(20 + MoneyAdd * 20 * Mathf.Min(GM.GetComponent<GMMove>().LightYear, MaxLY)), 500000000000);
                        }
                        else
                        {
                            GM.GetComponent<TextPooling>().MakeText(Color.yellow, (60 + MoneyAdd * 60 * Mathf.Min(GM.GetComponent<GMMove>().LightYear, MaxLY)).ToString("#,##0") + "원", transform.position);
                            Player.GetComponent<PlayerMove>().Money = System.Math.Min(Player.GetComponent<PlayerMove>().Money + System.Math.Round(60 + MoneyAdd * 60 * Mathf.Min(GM.GetComponent<GMMove>().LightYear, MaxLY)), 500000000000);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Repeats OnTriggerEnter2D so a star already overlapping the ship still pays out once the game
    /// runs, for example one that touched it while GameStart was false.
    /// </summary>
    void OnTriggerStay2D(Collider2D Target)
    {
        if (GM.GameStart)
        {
            if (Target.CompareTag("Ship"))
            {
                if (LifeTime > 0)
                {
                    LifeTime = 0;

                    GameObject Player = GameObject.FindGameObjectWithTag("Player");

                    if (Player.GetComponent<PlayerMove>().BurnTime <= 0 && Player.GetComponent<PlayerMove>().Barrier_Power <= 0)
                    {
                        GM.GetComponent<TextPooling>().MakeText(Color.red, "-" + (MoneyAdd * 70f * GM.GetComponent<GMMove>().LightYear).ToString("#,##0") + "원", transform.position);
                        Player.GetComponent<PlayerMove>().Money = System.Math.Max(Player.GetComponent<PlayerMove>().Money - System.Math.Round(MoneyAdd * 70f * GM.GetComponent<GMMove>().LightYear), 0);
                    }
                    else if (Player.GetComponent<PlayerMove>().Barrier_Power > 0)
                    {
                        if (Player.GetComponent<PlayerMove>().BurnTime <= 0)
                        {
                            GM.GetComponent<TextPooling>().MakeText(Color.yellow, (20 + MoneyAdd * 20 * Mathf.Min(GM.GetComponent<GMMove>().LightYear, MaxLY)).ToString("#,##0") + "원", transform.position);
                            Player.GetComponent<PlayerMove>().Money = System.Math.Min(Player.GetComponent<PlayerMove>().Money + System.Math.Round(20 + MoneyAdd * 20 * Mathf.Min(GM.GetComponent<GMMove>().LightYear, MaxLY)), 500000000000);
                        }
                        else
                        {
                            GM.GetComponent<TextPooling>().MakeText(Color.yellow, (60 + MoneyAdd * 60 * Mathf.Min(GM.GetComponent<GMMove>().LightYear, MaxLY)).ToString("#,##0") + "원", transform.position);
                            Player.GetComponent<PlayerMove>().Money = System.Math.Min(Player.GetComponent<PlayerMove>().Money + System.Math.Round(60 + MoneyAdd * 60 * Mathf.Min(GM.GetComponent<GMMove>().LightYear, MaxLY)), 500000000000);
                        }
                    }
                }
            }
        }
    }




    void Awake()
    {
        StarSetting();

        GM = GameObject.FindGameObjectWithTag("GM").GetComponent<GMMove>();
        BoomSound = GameObject.FindGameObjectWithTag("StarSound").GetComponent<AudioSource>();
    }

    void FixedUpdate()
    {
        if (GM.GameStart)
        {
            if (LifeTime > 0)
                LifeTime -= Time.deltaTime;
            else
                DestoryStar();

            // A zero velocity means the star was just set up or the game was paused, so it is
            // re-aimed at the origin from where it is now, at Speed.
            if (GetComponent<Rigidbody2D>().velocity == Vector2.zero)
                GetComponent<Rigidbody2D>().velocity = (Vector3.zero - transform.position).normalized * Speed;
        }
        else
            GetComponent<Rigidbody2D>().velocity = Vector2.zero;
    }

    public void StarSetting()
    {
        // The random angle is turned into radians and the star placed FarAway from the origin: 90
        // degrees puts it at (0, FarAway).
        float StarAngle = Random.Range(0f, 360f) * Mathf.PI / 180;
        Vector3 StarArea = new Vector3(Mathf.Cos(StarAngle), Mathf.Sin(StarAngle), 0f) * FarAway;

        transform.position = StarArea;

        Size = Random.Range(2f, 4f);
        transform.localScale = new Vector3(Size, Size, 1);

        GetComponent<Rigidbody2D>().angularVelocity = Random.Range(100f, 250f);
        // A reused star comes back with the velocity it was pooled with; at rest, FixedUpdate aims
        // it at the origin from its new spot.
        GetComponent<Rigidbody2D>().velocity = Vector2.zero;
    }

    public void DestoryStar()
    {
        // Using keeps a second call from repeating the smoke and sound.
        if (Using)
        {
            Using = false;

            if (GM != null)
                GM.GetComponent<SmokePooling>().SmokeMob(1, 4, Mathf.Clamp(Size / 2, 1f, Size / 2), transform.position);

            if (BoomSound != null)
                BoomSound.Play();

            gameObject.SetActive(false);
        }
    }
}
