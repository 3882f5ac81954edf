/*
 * Keeps a fixed pool of smoke effects. Awake fills every Smokes slot with a hidden copy of the
 * Smoke prefab under Pool. SmokeMob takes the first slot whose SmokeMove is not Using, then
 * places, scales and tints it and marks it used until SmokeMove.Die frees it. When every slot is
 * busy the request is dropped.
 */
using UnityEngine;

public class SmokePooling : MonoBehaviour
{
    public GameObject Smoke;
    public GameObject Pool;
    public GameObject[] Smokes;

    public Sprite[] Smokes_Img;
    public Color[] Smokes_Clr;




    void Awake()
    {
        for (int i = 0; i < Smokes.Length; i++)
        {
            Smokes[i] = Instantiate(Smoke, transform.position, Quaternion.identity);
            Smokes[i].SetActive(false);
            Smokes[i].transform.parent = Pool.transform;              // 계층상 정리를 위해 날림기 오브젝트들에 부모를 부여
        }
    }

	int SmokeFind()
	{
		int Num = -1;
	
        for (int i = 0; i < Smokes.Length; i++)
        {
            if (Smokes[i] != null)
            {
                if (!Smokes[i].GetComponent<SmokeMove>().Using)
                {
                    Num = i;
                    break;
                }
            }
        }

        return Num;
	}

    public void SmokeMob(int Num, int Lev, float Size, Vector3 Area)
    {
        if (SmokeFind() >= 0)
        {
            // Both SmokeFind calls return the same index, since nothing changes between them.
            int i = SmokeFind();

            Smokes[i].SetActive(true);
            Smokes[i].transform.position = Area;
            Smokes[i].transform.localScale = new Vector3(Size, Size, 1);
            Smokes[i].GetComponent<SmokeMove>().Body.GetComponent<SpriteRenderer>().sprite = Smokes_Img[Num];
            Smokes[i].GetComponent<SmokeMove>().Body.GetComponent<SpriteRenderer>().color = Smokes_Clr[Lev];
            Smokes[i].GetComponent<SmokeMove>().Using = true;
            // Rebind resets the animator so the effect plays from its start on every reuse.
            Smokes[i].GetComponent<Animator>().Rebind();
        }
    }
}
