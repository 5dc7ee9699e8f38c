/*
 * Steps a SpriteRenderer through spriteList, showing one frame per interval seconds of game time.
 * It starts again from the first frame each time the component is enabled.
 */
using UnityEngine;
using System.Collections.Generic;

public class WCGSfxAnimation : MonoBehaviour
{
    public SpriteRenderer animSprite;
    public List<Sprite> spriteList;
    public bool loop;
    public float interval;
    
    private int index;
    private float time;

    void OnEnable()
    {
        index = 0;
        time = Time.time;
        Render();
    }

    void Update()
    {
        if( Time.time - time < interval )
            return;

        // Advances by interval rather than jumping to now, so after a stall the animation catches
        // up one frame per Update.
        time += interval;
        index++;
        Render();
    }

    private void Render()
    {
        int count = spriteList.Count;
        if( animSprite == null || count == 0 )
            return;

        if( loop )
            index %= count;

        if( index >= count )
            animSprite.sprite = null;
        else
            animSprite.sprite = spriteList[index];
    }
}
