/*
 * Keeps a fixed pool of floating texts, filled in Awake with hidden copies of the Text prefab.
 * MakeText takes the first text whose TextMove is not Using, then places, colours and fills it. It
 * sets LifeTime to 1 so TextMove fades and frees it after about a second. When every text is busy
 * the message is dropped.
 */
using UnityEngine;

public class TextPooling : MonoBehaviour
{
    public GameObject Text;
    public GameObject Pool;
    public GameObject[] Texts;




    void Awake()
    {
        for (int i = 0; i < Texts.Length; i++)
        {
            Texts[i] = Instantiate(Text, transform.position, Quaternion.identity);
            Texts[i].SetActive(false);
            Texts[i].transform.parent = Pool.transform;              // 계층상 정리를 위해 날림기 오브젝트들에 부모를 부여
        }
    }

	int TextFind()
	{
		int Num = -1;
	
        for (int i = 0; i < Texts.Length; i++)
        {
            if (Texts[i] != null)
            {
                if (!Texts[i].GetComponent<TextMove>().Using)
                {
                    Num = i;
                    break;
                }
            }
        }

        return Num;
	}

    public void MakeText(Color Clr, string Txt, Vector3 Area)
    {
        if (TextFind() >= 0)
        {
            int i = TextFind();

            Texts[i].SetActive(true);
            Texts[i].transform.position = Area;
            Texts[i].GetComponent<TextMesh>().color = Clr;
            Texts[i].GetComponent<TextMesh>().text = Txt;
            Texts[i].GetComponent<TextMove>().LifeTime = 1f;
            Texts[i].GetComponent<TextMove>().Using = true;
        }
    }
}
