/*
 * Card displays one card from a CardData record and forwards pointer input to DeckManager. Setup
 * fills the face from the record: it picks a frame sprite and an icon, and writes the name, cost,
 * description, stats and a type label. Face-down cards get the back sprite and blank text. Every
 * frame, Update reads checkDot and switches between the full card visuals and a single "DotPoint"
 * child sprite. MoveTransform places the card at a PRS pose, either at once or with DOTween. Mouse
 * callbacks reach DeckManager only while isFront is set, so face-down cards ignore pointer input.
 */
using UnityEngine;
using DG.Tweening;

public class Card : MonoBehaviour
{

    /// <summary>
    /// Copied from item.Cost only at the end of a face-up Setup that finishes. A face-down Setup or
    /// an early return keeps the previous value.
    /// </summary>
    public int cost;

    [SerializeField] SpriteRenderer card;

    /// <summary>
    /// Polled every frame by Update, so setting it from outside takes effect on the next frame and
    /// needs no other call.
    /// </summary>
    public bool checkDot = false;

    [SerializeField] TextMesh nameText;
    [SerializeField] TextMesh powerText;
    [SerializeField] TextMesh defenseText;
    [SerializeField] TextMesh healthText;
    [SerializeField] TextMesh costText;
    [SerializeField] TextMesh cardDescription;
    [SerializeField] TextMesh cardTypeDescription;
    public PRS originPRS;

    [SerializeField] SpriteRenderer CardTypeIcon;

    [SerializeField] Sprite cardFront;
    [SerializeField] Sprite cardBack;

    public CardData cardData;

    /// <summary>
    /// Set by Setup before anything else. It gates all four mouse callbacks.
    /// </summary>
    bool isFront;

    void Awake()
    {
        // Hides the dot marker and clears the type label before the first Update, so a fresh card
        // never shows either one.
        checkDot = false;
        transform.Find("DotPoint").GetComponent<SpriteRenderer>().enabled = false;
        cardTypeDescription.text = "";
    }

    /// <summary>
    /// Reapplies visibility every frame from checkDot. nameText, cardTypeDescription and
    /// CardTypeIcon are never toggled here, so they stay visible in dot mode.
    /// </summary>
    private void Update()
    {
        if (checkDot)
        {
            // Looks up the "DotPoint" child by name on each frame. The child must exist, or Find
            // returns null and the call throws.
            transform.Find("DotPoint").GetComponent<SpriteRenderer>().enabled = true;
            card.enabled = false;
            
            powerText.gameObject.SetActive(false);
            defenseText.gameObject.SetActive(false);
            healthText.gameObject.SetActive(false);
            costText.gameObject.SetActive(false);
            cardDescription.gameObject.SetActive(false);
        }
        else
        {
            transform.Find("DotPoint").GetComponent<SpriteRenderer>().enabled = false;
            card.enabled = true;
            
            powerText.gameObject.SetActive(true);
            defenseText.gameObject.SetActive(true);
            healthText.gameObject.SetActive(true);
            costText.gameObject.SetActive(true);
            cardDescription.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// cardFrames must hold an entry at each index the frame formula below can produce. cardIcons
    /// must cover every UnitType value plus index 6.
    /// </summary>
    public void Setup(CardData item, bool isFront, Sprite[] cardFrames, Sprite[] cardIcons)
    {
        cardData = item;
        // Stored before the type checks, so even a Setup that returns early changes whether mouse
        // input is forwarded.
        this.isFront = isFront;
        if (this.isFront)
        {
            // Stays 0 when the imagery value is none of the three cases below, so such cards show
            // frame 0.
            int spriteNum = 0;

            switch (item.CardType)
            {
                case CARDTYPE.UNIT:
                    UnitCardData unitdata = item as UnitCardData;
                    // A record whose CardType says UNIT but which is not a UnitCardData returns
                    // here. The sprite, texts and cost keep their earlier values.
                    if (unitdata == null) { return; }

                    switch (unitdata.MainImagery)
                    {
                        case Imagery.CITY:
                            // The frame index is the imagery enum value plus the card-type enum
                            // value, plus an offset of 0 for CITY, 1 for SPACE or 3 for NIGHT. The
                            // same formula is repeated for furniture and imagery cards.
                            spriteNum = (int)unitdata.MainImagery + (int)unitdata.CardType;
                            break;
                        case Imagery.SPACE:
                            spriteNum = (int)unitdata.MainImagery + (int)unitdata.CardType + 1;
                            break;
                        case Imagery.NIGHT:
                            spriteNum = (int)unitdata.MainImagery + (int)unitdata.CardType + 3;
                            break;
                    }

                    card.sprite = cardFrames[spriteNum];
                    // The icon is picked directly by the UnitType enum value.
                    CardTypeIcon.sprite = cardIcons[(int)unitdata.UnitType];

                    nameText.text = unitdata.Name;

                    costText.text = unitdata.Cost.ToString();
                    cardDescription.text = unitdata.CardDescription;

                    powerText.text = unitdata.Power.ToString();
                    defenseText.text = unitdata.Defense.ToString();
                    healthText.text = unitdata.Health.ToString();
                    // DEALER and AOEDEALER get the same label. Any other UnitType leaves the
                    // previous label text in place.
                    switch (unitdata.UnitType)
                    {
                        case UNITTYPE.DEALER:
                            cardTypeDescription.text = "공격형";
                            break;
                        case UNITTYPE.AOEDEALER:
                            cardTypeDescription.text = "공격형";
                            break;
                        case UNITTYPE.TANKER:
                            cardTypeDescription.text = "방어형";
                            break;
                        case UNITTYPE.BUFFER:
                            cardTypeDescription.text = "버프형";
                            break;
                        case UNITTYPE.HEALER:
                            cardTypeDescription.text = "회복형";
                            break;
                    }

                    break;
                case CARDTYPE.FURNITURE:
                    FurnitureCardData furnituredata = item as FurnitureCardData;
                    if (furnituredata == null) { return; }

                    switch (furnituredata.TargetImegery)
                    {
                        case Imagery.CITY:
                            spriteNum = (int)furnituredata.TargetImegery + (int)furnituredata.CardType;
                            break;
                        case Imagery.SPACE:
                            spriteNum = (int)furnituredata.TargetImegery + (int)furnituredata.CardType + 1;
                            break;
                        case Imagery.NIGHT:
                            spriteNum = (int)furnituredata.TargetImegery + (int)furnituredata.CardType + 3;
                            break;
                    }

                    card.sprite = cardFrames[spriteNum];

                    nameText.text = furnituredata.Name;

                    costText.text = furnituredata.Cost.ToString();
                    // Every furniture card uses icon slot 6, whatever its other data.
                    CardTypeIcon.sprite = cardIcons[6];
                    cardDescription.text = furnituredata.CardDescription;

                    // Only unit cards show stats, so the three stat fields are blanked for
                    // furniture and imagery cards.
                    powerText.text = "";
                    defenseText.text = "";
                    healthText.text = "";

                    break;
                case CARDTYPE.IMAGERY:
                    ImageryCardData imagerydata = item as ImageryCardData;
                    if (imagerydata == null) { return; }

                    switch (imagerydata.Imagery)
                    {
                        case Imagery.CITY:
                            spriteNum = (int)imagerydata.Imagery + (int)imagerydata.CardType;
                            break;
                        case Imagery.SPACE:
                            spriteNum = (int)imagerydata.Imagery + (int)imagerydata.CardType + 1;
                            break;
                        case Imagery.NIGHT:
                            spriteNum = (int)imagerydata.Imagery + (int)imagerydata.CardType + 3;
                            break;
                    }

                    card.sprite = cardFrames[spriteNum];

                    nameText.text = imagerydata.Name;

                    costText.text = imagerydata.Cost.ToString();
                    cardDescription.text = imagerydata.CardDescription;
                    // Imagery cards have no type icon, so the renderer is left with no sprite.
                    CardTypeIcon.sprite = null;

                    powerText.text = "";
                    defenseText.text = "";
                    healthText.text = "";

                    break;
            }
            cost = item.Cost;
        }
        else
        {
            // A face-down card blanks its texts but keeps the type icon, the type label and cost
            // from any earlier Setup.
            card.sprite = cardBack;

            costText.text = "";
            nameText.text = "";

            powerText.text = "";
            defenseText.text = "";
            healthText.text = "";
            cardDescription.text = "";
        }
    }

    /// <summary>
    /// dotweenTime is used only when useDotween is true. Otherwise the pose is applied in one
    /// frame.
    /// </summary>
    public void MoveTransform(PRS prs, bool useDotween, float dotweenTime = 0)
    {
        if (useDotween)
        {
            // Position, rotation and scale are tweened separately over the same duration, so they
            // start together and finish together.
            transform.DOMove(prs.pos, dotweenTime);
            transform.DORotateQuaternion(prs.rot, dotweenTime);
            transform.DOScale(prs.scale, dotweenTime); 
        }
        else
        {
            transform.position = prs.pos;
            transform.rotation = prs.rot;
            transform.localScale = prs.scale; 
        }
    }

    /// <summary>
    /// Unity calls this on every frame while the pointer stays over the card's collider, not only
    /// once on entry.
    /// </summary>
    private void OnMouseOver()
    {
        if (isFront)
        {
            DeckManager.Instance.CardMouseOver(this);
        }
    }
    private void OnMouseExit()
    {
        if (isFront)
        {
            DeckManager.Instance.CardMouseExit(this);
        }
    }

    private void OnMouseDown()
    {        
        if (isFront)
        {
            // Unlike over and exit, press and release pass no card to DeckManager.
            DeckManager.Instance.CardMouseDown();
        }
    }

    private void OnMouseUp()
    {        
        if (isFront)
        {
            DeckManager.Instance.CardMouseUp();
        }
    }
}
