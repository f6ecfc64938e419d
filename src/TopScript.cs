using UnityEngine;

/// <summary>
/// Shows one of ten tops chosen by topType (0 to 9) and keeps the matching style score and tiers in
/// step with the sprite.
/// </summary>
public class TopScript : MonoBehaviour 
{
    #region Public Variable
    public float funkValue;
    // Variable for Tops.
    public Sprite top0;
        // Tier 1.
        public Sprite top1Pattern1;
        public Sprite top1Pattern2;
        public Sprite top1Pattern3;
        // Tier 2.
        public Sprite top2Pattern1;
        public Sprite top2Pattern2;
        public Sprite top2Pattern3;
        // Tier 3.
        public Sprite top3Pattern1;
        public Sprite top3Pattern2;
        public Sprite top3Pattern3;

    // Variable for Top 1 (Type).
    public float topType;
    #endregion

    #region Private Variable
    private SpriteRenderer spriteRenderer;

    // True if character get hit by zombies.
    [HideInInspector]
    public bool isBloody;

    // 0 - Naked (no clothes).
    // 1 - Clothes Tier 1 (Shirt and Trousers).
    // 2 - Clothes Tier 2 (Jacket and Tracksuit).
    // 3 - Clothes Tier 3 (Safety Vest).
    [HideInInspector]
    public float clothesTier;
    // 0 - No Pattern.
    // 1 - US Flag Pattern.
    // 2 - Police Pattern.
    // 3 - Firefighter Pattern.
    [HideInInspector]
    public float patternTier;
    #endregion

    #region Unity Function
    // Start is called before the first frame update.
    void Start() 
    {
        // Get the sprite renderer of the top.
        spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
        // spriteRenderer must be set before CheckTop, which writes to it; a call to CheckTop
        // before Start has run would find it unset.
        CheckTop();
    }

    // Update is called once per frame
    void Update()
    {
        // Don't let the funk value to be negative.
        if (funkValue <= 0)
        {
            // The clamp runs once per frame, so a negative funkValue can be seen until the next
            // Update.
            funkValue = 0;
        }
    }
    #endregion

    #region Custom Function
    // Function for switching player's sprite. (Top)
    public void TransferTop(float type, bool bloody) 
    {
        // Writes to the first TopScript under the Player-tagged object, not to this one, so the
        // top on the ground hands its type and blood state to the player.
        GameObject.FindWithTag("Player")
            .GetComponentInChildren<TopScript>().topType = type;
        GameObject.FindWithTag("Player")
            .GetComponentInChildren<TopScript>().isBloody = bloody;
        // CheckTop must run after topType is set, or the player keeps the old sprite and scores.
        GameObject.FindWithTag("Player")
            .GetComponentInChildren<TopScript>().CheckTop();
    }
    // Map assets for tops.
    public void CheckTop()
    {
        // Define sprite & funkValue for each pattern.
        if (topType == 0) 
        {
            // Any topType outside 0 to 9, or not a whole number, matches no branch and leaves
            // sprite, funkValue and tiers unchanged.
            spriteRenderer.sprite = top0;
            funkValue = 0;
            clothesTier = 0; // Naked.
            patternTier = 0; // No Pattern.
        }
        else if (topType == 1) 
        {
            spriteRenderer.sprite = top1Pattern1;
            // funkValue rises with both tiers: tier 1 pattern 1 gives 2, tier 3 pattern 3 gives 6,
            // so each step in either tier adds one.
            funkValue = 2;
            clothesTier = 1; // Clothes Tier 1.
            patternTier = 1; // Pattern (US Flag).
        }
        else if (topType == 2) 
        {
            spriteRenderer.sprite = top1Pattern2;
            funkValue = 3;
            clothesTier = 1; // Clothes Tier 1.
            patternTier = 2; // Pattern (Police, Safety Vest).
        }
        else if (topType == 3) 
        {
            spriteRenderer.sprite = top1Pattern3;
            funkValue = 4;
            clothesTier = 1; // Clothes Tier 1.
            patternTier = 3; // Pattern (Firefighter).
        }
        else if (topType == 4) 
        {
            spriteRenderer.sprite = top2Pattern1;
            funkValue = 3;
            clothesTier = 2; // Clothes Tier 2.
            patternTier = 1; // Pattern (US Flag).
        }
        else if (topType == 5) 
        {
            spriteRenderer.sprite = top2Pattern2;
            funkValue = 4;
            clothesTier = 2; // Clothes Tier 2.
            patternTier = 2; // Pattern (Police, Safety Vest).
        }
        else if (topType == 6) 
        {
            spriteRenderer.sprite = top2Pattern3;
            funkValue = 5;
            clothesTier = 2; // Clothes Tier 2.
            patternTier = 3; // Pattern (Firefighter).
        }
        else if (topType == 7) 
        {
            spriteRenderer.sprite = top3Pattern1;
            funkValue = 4;
            clothesTier = 3; // Clothes Tier 3.
            patternTier = 1; // Pattern (US Flag).
        }
        else if (topType == 8) 
        {
            spriteRenderer.sprite = top3Pattern2;
            funkValue = 5;
            clothesTier = 3; // Clothes Tier 3.
            patternTier = 2; // Pattern (Police, Safety Vest).
        }
        else if (topType == 9) 
        {
            spriteRenderer.sprite = top3Pattern3;
            funkValue = 6;
            clothesTier = 3; // Clothes Tier 3.
            patternTier = 3; // Pattern (Firefighter).
        }
    }
    #endregion
}
