/*
 * Shows one food pellet on the battle stage: assigning vo sets a fixed scale and the pellet's
 * position, and setFoodHead picks one of three food sprites at random. Each sprite is kept in a
 * static field shared by every pellet and reused once set. tweenToTarget glides the pellet toward
 * a point for a tenth of a second, after which a callback receives its GameObject, and disposeItem
 * clears it for reuse.
 */
using UnityEngine;
using Game.FrameWork;

public class FoodItem : MonoBehaviour
{

    /// <summary>
    /// Shared across all pellets and null until the first load for that variant returns.
    /// </summary>
    public static Sprite picFood1 = null;

    public static Sprite picFood2 = null;

    public static Sprite picFood3 = null;

    public SpriteRenderer m_s_food;

    private FoodVO mvo;

    public FoodVO vo
    {
        get
        {
            return mvo;
        }
        set
        {
            mvo = value;
            // Every pellet gets scale 20 and z = -200, with x and y taken from the record.
            gameObject.transform.localScale = new Vector3(20.0f, 20.0f, 20.0f);
            gameObject.transform.localPosition = new Vector3(mvo.x, mvo.y, -200.0f);
        }
    }


    public void setFoodHead()
    {
        // Integer Random.Range excludes the upper bound, so rand is 1, 2 or 3.
        int rand = Random.Range(1, 4);
        switch (rand)
        {
            case 1:
                // A variant not yet loaded is requested and set on this pellet when the callback
                // runs; pellets asking before it returns each send their own request.
                if (picFood1 == null)
                {
                    Common.res.GetFoodSpriteId(rand, delegate(UnityEngine.Object asset)
                    {
                        picFood1 = (Sprite)asset;
 
                        m_s_food.sprite = picFood1;
                    });
                }
                else
                {
                    m_s_food.sprite = picFood1;
                }
                // The renderer is turned on straight away, even while its sprite is still loading.
                m_s_food.gameObject.SetActive(true);
                break;
            case 2:
                if (picFood2 == null)
                {
                    Common.res.GetFoodSpriteId(rand, delegate(UnityEngine.Object asset)
                    {
                        picFood2 = (Sprite)asset;

                        m_s_food.sprite = picFood2;
                    });
                }
                else
                {
                    m_s_food.sprite = picFood2;
                }
                m_s_food.gameObject.SetActive(true);
                break;
            case 3:
                if (picFood3 == null)
                {
                    Common.res.GetFoodSpriteId(rand, delegate(UnityEngine.Object asset)
                    {
                        picFood3 = (Sprite)asset;
                        

                        m_s_food.sprite = picFood3;
                    });
                }
                else
                {
                    m_s_food.sprite = picFood3;
                }
                m_s_food.gameObject.SetActive(true);
                break;
        }
    }

    public void disposeItem()
    {
        // Clears the record and sprite so a pooled pellet shows nothing stale until setFoodHead
        // runs again; the glide flag is reset so no stale callback fires.
        mvo = null;
        m_s_food.sprite = null;
        isNeedToPos = false;
    }


    private GameViewWinMediator.OnTweenFoodCallBack callback;


    private bool isNeedToPos = false;
    private Vector2 tweenPos = Vector2.zero;

    private float startTick = 0;

    void Update()
    {
        tweenToTargetUpdate();
    }


    public void tweenToTarget(Vector2 toPos, GameViewWinMediator.OnTweenFoodCallBack call)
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
            // For 0.1 s of real time each frame moves 10% of the remaining distance: from y = 0
            // toward 50 gives 5, then 9.5.
            if (Time.realtimeSinceStartup - startTick < 0.1f)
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
                // The flag is cleared first, so the callback fires at most once per tweenToTarget
                // call, and only when these checks pass.
                isNeedToPos = false;
                if (callback != null && callback.Target.ToString() != "null" && this.gameObject != null)
                    callback(this.gameObject);
            }

        }
    }
}
