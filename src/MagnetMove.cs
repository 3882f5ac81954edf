/*
 * Slows each non-UFO mob that stays in its trigger once, scaling its velocity by Power, and sizes
 * itself from Range.
 */
using UnityEngine;
using UnityEngine.UI;

public class MagnetMove : MonoBehaviour
{
    public float Power;
    public float Range;
    
    private void OnTriggerStay2D(Collider2D Target)
    {
        if (Target.tag == "Mob" && Target.GetComponent<MobMove>().Slow == 0f && !Target.GetComponent<MobMove>().UFO)
        {
            Target.GetComponent<MobMove>().Slow = Power;//재설정되지 않도록 0일때만
            Target.GetComponent<Rigidbody2D>().velocity *= Power;
        }
    }

    private void Update()
    {
        // Range 6.5 gives scale 1, and Range 13 gives 2.
        transform.localScale = new Vector2(Range / 6.5f, Range / 6.5f);
    }
}
