/*
 * Die frees a pooled smoke effect: it clears Using and hides the object, once per use.
 */
using UnityEngine;

public class SmokeMove : MonoBehaviour
{
    public GameObject Body;             // 타겟

    public bool Using;                  // 사용 중인가?




    void Die()
    {
        if (Using)
        {
            Using = false;
            gameObject.SetActive(false);
        }
    }
}
