/*
 * Draws one spore on the battle stage from a BulletVO, easing toward the position given by
 * setNextVector and growing toward a fixed target scale each frame. Spore sprites are built from
 * loaded textures and kept per icon in a static cache shared by every instance. tweenToTarget
 * overrides the normal easing for a tenth of a second and then hands the object to a callback, and
 * disposeItem clears the item for reuse.
 */
using System;
using UnityEngine;
using Game.FrameWork;
using System.Collections.Generic;

public class BulletItem : MonoBehaviour
{
    /// <summary>
    /// Keyed by icon id and shared across all spores, so a cached icon is reused without loading
    /// again.
    /// </summary>
    public static Dictionary<int, Sprite> sporeSpriteTempDic = new Dictionary<int, Sprite>();

    public SpriteRenderer s_avatar;

    public GameObject m_scale_layer;

    private float targetScale;

    public BulletVO mvo;

    private Vector3 nextVector = Vector3.zero;

    private float scale = 1.4f;


    private bool isNeedToPos = false;

    private Vector2 tweenPos = Vector2.zero;

    private float startTick = 0;


    private GameViewWinMediator.OnTweenbulletCallBack callback;

    public BulletVO vo
    {
        get
        {
            return mvo;
        }
        set
        {
            mvo = value;
            // Target scale is 1.4 × 56 = 78.4.
            targetScale = scale * 56;
            setShotHead();
        }
    }


    public void setNextVector(Vector3 mNextVector)
    {
        nextVector = mNextVector;
    }

    public void updatePos()
    {
        if (mvo == null)
        {
            return;
        }
        // Moves a fraction Time.deltaTime × 7 of the remaining distance per frame, about 0.117 at
        // 60 frames per second.
        this.transform.localPosition = Vector3.Lerp(this.transform.localPosition, nextVector, Time.deltaTime * 7);
        float tScale = targetScale;
        float mScale = m_scale_layer.transform.localScale.x;
        // Scale closes 10% of the gap each frame: from 0 it goes to 7.84, then 14.9, approaching
        // 78.4.
        tScale = mScale + (tScale - mScale) * 0.1f;
        m_scale_layer.transform.localScale = new Vector3(tScale, tScale, tScale);
    }

    public void setShotHead()
    {
        if (mvo == null)
        {
            return;
        }
        if(!sporeSpriteTempDic.ContainsKey((int)mvo.icon))
        {
            int icon = (int)mvo.icon;
            Common.res.GetSporePicId(mvo.icon, delegate(UnityEngine.Object asset)
            {
                if (asset != null)
                {
                    Texture2D mTex2d = (Texture2D)asset;
                    Rect frame = new Rect(0, 0, mTex2d.width, mTex2d.height);
                    Vector2 pivot = new Vector2(0.5f, 0.5f);
                    // Pixels-per-unit equals the texture width, so the sprite is one unit wide.
                    Sprite itemSprite = Sprite.Create(mTex2d, frame, pivot, mTex2d.width);
                    // Two pellets may request the same icon before either load returns; the
                    // later one keeps its sprite in the cache.
                    sporeSpriteTempDic[icon] = itemSprite;
                    // A pellet disposed or given another icon meanwhile keeps what it shows now.
                    if (mvo != null && (int)mvo.icon == icon)
                    {
                        s_avatar.sprite = itemSprite;
                        s_avatar.gameObject.SetActive(true);
                    }
                }
            });
        }
        else
        {
            s_avatar.sprite = sporeSpriteTempDic[(int)mvo.icon];
            s_avatar.gameObject.SetActive(true);
        }
    }


    void Update()
    {
        if (isNeedToPos)
        {
            tweenToTargetUpdate();
        }
        // The flag is read again after the glide step, so the frame in which the glide ends also
        // runs normal easing.
        if (!isNeedToPos)
        {
            updatePos();
        }
    }


    public void tweenToTarget(Vector2 toPos, GameViewWinMediator.OnTweenbulletCallBack call)
    {
        isNeedToPos = true;
        startTick = Time.realtimeSinceStartup;
        tweenPos = toPos;
        callback = call;
    }

    private void tweenToTargetUpdate()
    {
        if (isNeedToPos)
        {
            // For 0.1 s of real time each frame moves 10% of the remaining distance: from x = 0
            // toward 100 gives 10, then 19.
            if (Time.realtimeSinceStartup - startTick <0.1f)
            {
                Vector3 originalPos = this.transform.localPosition;
                float tx = tweenPos.x;
                float ty = tweenPos.y;
                tx = originalPos.x + (tx - originalPos.x) * 0.1f;
                ty = originalPos.y + (ty - originalPos.y) * 0.1f;
                this.transform.localPosition = new Vector3(tx, ty, originalPos.z);
            }
            else
            {
                isNeedToPos = false;
                // The flag is cleared first, so the callback runs at most once per tweenToTarget
                // call, and only when these checks pass.
                if(callback!=null && callback.Target.ToString()!="null" && this.gameObject != null)
                callback(this.gameObject);
            }

        }
    }

    public void disposeItem()
    {
        mvo = null;
        s_avatar.sprite = null;
        isNeedToPos = false;
        startTick = 0;
    }
   
}
