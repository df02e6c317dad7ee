/*
 * Flips a stone between up and down whenever an object tagged Player or babi enters its trigger,
 * playing a sound, swapping the sprite and enabling or disabling a second collider. The state is
 * kept in the stone's object name, so that name must start as exactly up or down; any other name
 * makes the trigger do nothing.
 */
using UnityEngine;

public class stoneMoving : MonoBehaviour
{
    SpriteRenderer spriteRenderer;
    public Sprite[] newSprite;
    public GameObject batu;

    /// <summary>
    /// Enabled while the stone is up and disabled while it is down.
    /// </summary>
    public BoxCollider2D batuChildren;

    public AudioSource sfxStone;
    void Start()
    {
        spriteRenderer = batu.GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Player") || collision.gameObject.CompareTag("babi"))
        {
            if(batu.name == "up")
            {
                sfxStone.Play();
                batu.name = "down";
                batuChildren.enabled = false;
                ChangeSprite("down");
            }
            else if(batu.name == "down")
            {
                 sfxStone.Play();
                 batu.name = "up";
                 batuChildren.enabled = true;
                 ChangeSprite("up");
            }
        }
    }


    /// <summary>
    /// Index 0 is the up sprite and index 1 the down sprite, so newSprite needs at least two
    /// entries.
    /// </summary>
    void ChangeSprite(string key)
    {
        if (key == "up")
        {
            spriteRenderer.sprite = newSprite[0];
        }

        if (key == "down")
        {
            spriteRenderer.sprite = newSprite[1];
        }
    }

    
}
