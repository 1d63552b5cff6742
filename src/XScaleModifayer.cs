/*
 * Rescales its object uniformly so its bounds from PreviewScreenUtil span XMaxSize percent of
 * Screen.width, once in Awake and every FixedUpdate unless calulateStartOnly is set.
 */
using UnityEngine;

public class XScaleModifayer : MonoBehaviour
{
    public float XMaxSize = 10;
    public bool scaleDownOnly;
    public bool calulateStartOnly;

    void Awake()
    {
        Calculate();
    }

    void FixedUpdate()
    {
        if (!calulateStartOnly)
        {
            Calculate();
        }
    }

    public void Calculate(){
        Rect bounds = PreviewScreenUtil.getObjectBounds(gameObject);
        float newsize = (Screen.width / 100f) * XMaxSize;

        if (bounds.width <= 0 || (bounds.width < newsize && scaleDownOnly))
        {
            return;
        }

        // With a 1000-pixel screen and XMaxSize 10, newsize is 100, so a 50-wide object doubles
        // its scale.
        float differenceInScale = newsize / bounds.width;
        transform.localScale *= differenceInScale;
    }
}
