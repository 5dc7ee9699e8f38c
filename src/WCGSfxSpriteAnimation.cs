/*
 * Uses the same frame stepping as the SpriteRenderer version, but drives a UI Image. It also
 * disables the Image once a non-looping run passes its last frame.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class WCGSfxSpriteAnimation : MonoBehaviour
{
    public Image animSprite;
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

        time += interval;
        index++;
        Render();
    }

    private void Render()
    {
        int count = spriteList.Count;
        if( animSprite == null || count == 0 )
            return;

        // With loop set, the index wraps: with 3 sprites it runs 0, 1, 2, 0. Without loop it keeps
        // growing past the end.
        if( loop )
            index %= count;

        if( index >= count )
            animSprite.sprite = null;
        else
            animSprite.sprite = spriteList[index];
        animSprite.enabled = index < count;
    }
}
