using UnityEngine;
// SetColor.cs
// Automaticly Set the sprite's color when link the sprites for many sprites.

public class SetColor : MonoBehaviour
{
    public Sprite sprite;

    /// <summary>
    /// Multiplies each renderer's starting scale once in Start, so (2,2,1) at 1.5 gives (3,3,1),
    /// and 0 collapses it.
    /// </summary>
    [Range(0,3)]
    public float localSizeSprite;

    public Color color;  //设置的颜色  set color
	[Range(0f, 1f)]
	public float[] alpha;
    public SpriteRenderer[] sprits; //需要设置的阴影列表 The shadows list of need to set
    Vector3[] SizeSprits;

    /// <summary>
    /// 初始化设置颜色  init the colors of shadows
    /// </summary>
    void Start()
    {
        //设置shadow      
        SizeSprits = new Vector3[ sprits.Length];

        for(int i = 0; i < sprits.Length;i++)
        {
            SizeSprits[i] = sprits[i].transform.localScale; 

            if(SizeSprits != null)
            {
                sprits[i].transform.localScale = SizeSprits[i] * localSizeSprite;
            }

        }


        // Sprite and colors are applied only here at Start.
        UpdateColor();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnValidate()
    {
    }

    /// <summary>
    /// 设置图片颜色  set sprite's color
    /// </summary>
    void UpdateColor()
    {
        for (int i = 0; i < sprits.Length; i++)
        {
			sprits [i].sprite = sprite;
			// alpha needs at least as many entries as sprits, or this throws
			// IndexOutOfRangeException.
			sprits[i].color = new Color(color.r,color.g,color.b,alpha[i]);
        }
    }

}
