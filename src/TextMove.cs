/*
 * Fades a pooled floating text and frees it. LifeTime doubles as the alpha, so a LifeTime of 1
 * fades linearly to clear in about a second. After that the object clears Using and hides.
 */
using UnityEngine;

public class TextMove : MonoBehaviour
{
    public bool Using;                  // 사용 중인가?

    public TextMesh Txt_Alp;
    public float LifeTime;




    void FixedUpdate()
    {
        if (LifeTime > 0)
        {
            LifeTime -= Time.deltaTime;
            Txt_Alp.color = new Color(Txt_Alp.color.r, Txt_Alp.color.g, Txt_Alp.color.b, LifeTime);
        }
        else
        {
            if (Using)
            {
                Using = false;
                gameObject.SetActive(false);
            }
        }
    }
}
