/*
 * Keeps a fixed pool of stars, filled in Awake with hidden copies of the Star prefab. MakeStar
 * takes the first star whose StarMove is not Using and sets its stats from the per-type tables at
 * index Num. It then gives the star 30 seconds to live and resets its position and motion. With no
 * free star the call does nothing.
 */
using UnityEngine;

public class StarPooling : MonoBehaviour
{
    public GameObject Star;
    public GameObject Pool;
    public GameObject[] Stars;

    public float[] Star_Spa;
    public float[] Star_Spb;
    public float[] Star_Mya;
    public float[] Star_Myb;
    public float[] Star_Max;




    void Awake()
    {
        for (int i = 0; i < Stars.Length; i++)
        {
            Stars[i] = Instantiate(Star, transform.position, Quaternion.identity);
            Stars[i].SetActive(false);
            Stars[i].transform.parent = Pool.transform;              // 계층상 정리를 위해 날림기 오브젝트들에 부모를 부여
        }
    }

	int StarFind()
	{
		int Num = -1;
	
        for (int i = 0; i < Stars.Length; i++)
        {
            if (Stars[i] != null)
            {
                if (!Stars[i].GetComponent<StarMove>().Using)
                {
                    Num = i;
                    break;
                }
            }
        }

        return Num;
	}

    public void MakeStar(int Num, int Lev)
    {
        if (StarFind() >= 0)
        {
            int i = StarFind();

            Stars[i].SetActive(true);

            // Speed and MoneyAdd grow linearly with Lev: Star_Spa 2 and Star_Spb 0.5 at Lev 4 give
            // Speed 4. Num must be a valid index in all five tables.
            Stars[i].GetComponent<StarMove>().Speed = Star_Spa[Num] + Star_Spb[Num] * Lev;
            Stars[i].GetComponent<StarMove>().MoneyAdd = Star_Mya[Num] + Star_Myb[Num] * Lev;
            Stars[i].GetComponent<StarMove>().MaxLY = Star_Max[Num];
            Stars[i].GetComponent<StarMove>().LifeTime = 30;

            Stars[i].GetComponent<StarMove>().Using = true;
            Stars[i].GetComponent<StarMove>().StarSetting();
        }
    }
}
