using UnityEngine;

/// <summary>
/// Fixed-size pool of the ship's shots whose cap is the Bullets array length. Bullets_Img is
/// indexed by the shot's Num: 0 basic, 1 GPS missile, 2 detonating missile, 3 satellite shot,
/// 4 freeze shot.
/// </summary>
public class BulletPooling : MonoBehaviour
{
    public GameObject Bullet;
    public GameObject Boom;             // 기폭 미사일의 폭발 (BoomMove)
    public GameObject Pool;
    public GameObject[] Bullets;

    public Sprite[] Bullets_Img;




    void Awake()
    {
        for (int i = 0; i < Bullets.Length; i++)
        {
            Bullets[i] = Instantiate(Bullet, transform.position, Quaternion.identity);
            Bullets[i].SetActive(false);
            Bullets[i].transform.parent = Pool.transform;              // 계층상 정리를 위해 날림기 오브젝트들에 부모를 부여
        }
    }

	/// <summary>
	/// Returns the first free slot, or -1 when every slot is busy.
	/// </summary>
	int BulletFind()
	{
		int Num = -1;
	
        for (int i = 0; i < Bullets.Length; i++)
        {
            if (Bullets[i] != null)
            {
                if (!Bullets[i].GetComponent<BulletMove>().Using)
                {
                    Num = i;
                    break;
                }
            }
        }

        return Num;
	}

    /// <summary>
    /// When every slot is busy the shot is dropped. Angle is the heading in degrees as LookAngle
    /// gives it, and Rot the rotation the shot is drawn at. Type 0 flies straight, 1 turns toward
    /// the nearest mob, 2 detonates where it hits.
    /// </summary>
    public void MakeBullet(int Num, float Size, double Power, float Speed, float Angle, float IceTime, int Type, int SmokeNum, int SmokeLev, Vector3 Area, Quaternion Rot, float Super)
    {
        if (BulletFind() >= 0)
        {
            int i = BulletFind();

            Bullets[i].SetActive(true);
            Bullets[i].transform.position = Area;
            Bullets[i].transform.localRotation = Rot;
            Bullets[i].transform.localScale = new Vector3(Size, Size, 1);
            Bullets[i].GetComponent<SpriteRenderer>().sprite = Bullets_Img[Num];

            Bullets[i].GetComponent<BulletMove>().Power = Power;
            Bullets[i].GetComponent<BulletMove>().Super = Super;
            Bullets[i].GetComponent<BulletMove>().Speed = Speed;
            Bullets[i].GetComponent<BulletMove>().Angle = Angle;
            Bullets[i].GetComponent<BulletMove>().IceTime = IceTime;
            Bullets[i].GetComponent<BulletMove>().Type = Type;
            Bullets[i].GetComponent<BulletMove>().SmokeNum = SmokeNum;
            Bullets[i].GetComponent<BulletMove>().SmokeLev = SmokeLev;
            // A 1 second flight, long enough to leave the screen at the slowest shot speed of 40.
            Bullets[i].GetComponent<BulletMove>().LifeTime = 1f;
            Bullets[i].GetComponent<BulletMove>().Using = true;
        }
    }
}
