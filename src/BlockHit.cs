using UnityEngine;

public class BlockHit : MonoBehaviour
{
    private GameObject chara;
    // Use this for initialization
    void Start()
    {
        chara = GameObject.Find("Chara");
    }

    // Update is called once per frame
    void Update()
    {
        // Distance is measured in X and Y only; any block within 9 units of the character ends the
        // run.
        if (((Vector2)(transform.position - chara.transform.position)).magnitude < 9.0f)
        {
            DEFINE.HIT = true;
        }
        // Once any block sets HIT, every block destroys itself on its next Update, clearing the
        // field.
        if (DEFINE.HIT == true)
        {
            Destroy(gameObject);
        }

    }
}
