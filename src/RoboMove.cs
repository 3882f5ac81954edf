/*
 * Drives a helper robot that chases a randomly chosen mob and shoots it on a cooldown. Each frame
 * the robot works only while the GMMove on the object tagged "GM" reports GameStart, and otherwise
 * halts. SetTarget first picks, drops or steers toward the target, then Update stops the robot in
 * range and deals damage. TargetMob is the only link between the two calls and is cleared once its
 * mob is unused or dead.
 */
using UnityEngine;

public class RoboMove : MonoBehaviour
{
    public GameObject TargetMob;                // 목표물

    public GameObject RoboShotA;                // 레이저 발사구

    public double Power;                        // 출력(공격력)

    public float Super;                         // 출력(공격력) 내부 가중치
    public float Speed;                         // 움직이는 속도
    public float Range;                         // 사정거리

    public float CoolMax;                       // 발사 간격
    public float CoolCur;                       // 발사 타이머

    public float FaceAngle;                     // 몸체 회전각도




    // Update is called once per frame
    void Update()
    {
        GameObject GM = GameObject.FindGameObjectWithTag("GM");

        if (GM.GetComponent<GMMove>().GameStart)
        {
            SetTarget();

            // With no mob to chase, the robot stands still and spins at 300 degrees per second
            // until SetTarget finds one.
            if (TargetMob == null)
            {
                GetComponent<Rigidbody2D>().velocity = Vector2.zero;
                GetComponent<Rigidbody2D>().angularVelocity = 300f;
            }
            else
            {
                // Bosses are reached at a larger margin, Size * 2.25 instead of Size, so the robot
                // stops farther from their centre.
                if (TargetMob.GetComponent<MobMove>().Boss && Vector3.Distance(transform.position, TargetMob.transform.position) - TargetMob.GetComponent<MobMove>().Size * 2.25f <= Range)
                {
                    GetComponent<Rigidbody2D>().velocity = Vector2.zero;

                    // CoolCur only counts down while a target is in range, so time spent
                    // travelling does not charge the next shot.
                    if (CoolCur <= 0)
                    {
                        CoolCur = CoolMax;

                        // Damage is Power scaled by Defense + Super clamped to 0..1; for example
                        // Power 10, Defense 0.3 and Super 0.2 give 10 * 0.5 = 5.
                        TargetMob.GetComponent<MobMove>().HPPoint -= Power * Mathf.Clamp(TargetMob.GetComponent<MobMove>().Defense + Super, 0f, 1f);
                        GM.GetComponent<SmokePooling>().SmokeMob(0, 0, 1f, RoboShotA.transform.position);
                    }
                    else
                        CoolCur -= Time.deltaTime;
                }
                else if (Vector3.Distance(transform.position, TargetMob.transform.position) - TargetMob.GetComponent<MobMove>().Size * 1f <= Range)
                {
                    GetComponent<Rigidbody2D>().velocity = Vector2.zero;

                    if (CoolCur <= 0)
                    {
                        CoolCur = CoolMax;

                        TargetMob.GetComponent<MobMove>().HPPoint -= Power * Mathf.Clamp(TargetMob.GetComponent<MobMove>().Defense + Super, 0f, 1f);
                        GM.GetComponent<SmokePooling>().SmokeMob(0, 0, 1f, RoboShotA.transform.position);
                    }
                    else
                        CoolCur -= Time.deltaTime;
                }
            }
        }
        else
            GetComponent<Rigidbody2D>().velocity = Vector2.zero;
    }


    void SetTarget()
    {
        if (TargetMob == null)
        {
            GameObject[] AllMob = GameObject.FindGameObjectsWithTag("Mob");

            // An empty scene leaves TargetMob null, which makes Update spin the robot.
            if (AllMob.Length > 0)
                TargetMob = AllMob[Random.Range(0, AllMob.Length)];
        }
        else
        {
            if (!TargetMob.GetComponent<MobMove>().Using || TargetMob.GetComponent<MobMove>().HPPoint <= 0)
                TargetMob = null;
            else
            {
                Vector2 D = (TargetMob.transform.position - transform.position).normalized;

                GetComponent<Rigidbody2D>().velocity = D * Speed;

                // Vector2.Angle is unsigned, so the side comes from D.x. A target to the right, D
                // = (1, 0), gives 360 - 90 = 270, which turns the robot's up axis clockwise to
                // face it.
                if (D.x >= 0)
                    FaceAngle = 360f - Vector2.Angle(new Vector2(0, 0.1f), D);
                else
                    FaceAngle = Vector2.Angle(new Vector2(0, 0.1f), D);

                transform.localRotation = Quaternion.Euler(new Vector3(0, 0, FaceAngle));
            }
        }
    }
}
