/*
 * Deals a starting hand from the tutorial deck table, lays the cards in a row at the hand point,
 * and handles hover, drag and drop onto the current room. Cards report mouse events through
 * CardMouseOver, Exit, Down and Up. Down starts a drag that Update follows with the mouse. Up asks
 * BuildSystem to use the card and, on success, pays its cost from the shared pool and removes it
 * from the hand. StartWave and StopWave set every card up again, marked unusable or usable, and no
 * drag can start during a wave.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DeckManager : SingletonMonobehaviour<DeckManager>
{
    public GameObject cardPrefab;
    public Sprite[] cardFrames;
    public Sprite[] cardIcons;
    public Transform handPoint;
    public Text costText;
    public int startCost = 5;
    /// <summary>
    /// This is the current pool. It changes only through CostUp, which keeps costText in step, so
    /// costText must be wired before Start.
    /// </summary>
    public int cost;
    public bool isCardDrag;
    public List<Card> myCards = new List<Card>();

    /// <summary>
    /// Set on hover and cleared after a drop. Update reads it on every frame while isCardDrag is
    /// true.
    /// </summary>
    Card selectCard;
    bool isWave;

    /// <summary>
    /// Each deck table row adds Amount copies of its card before the whole hand is laid out once.
    /// </summary>
    void Start()
    {
        CostUp(startCost);
        for (int i = 0; i < C_Tutorial_StartDeckSet.CountEntities; i++)
        {
            C_Tutorial_StartDeckSet deck = C_Tutorial_StartDeckSet.GetEntity(i);
            for (int j = 0; j < deck.Amount; j++)
            {
                myCards.Add(CreateCard((CARDTYPE)deck.CardType, deck.CardID));
            }
        }
        CardAlignment();
    }

    void Update()
    {
        if (isCardDrag)
        {
            selectCard.transform.position = Utils.MousePos;
        }
    }

    Card CreateCard(CARDTYPE type, string id)
    {
        // Cards spawn at the hand point, and CardAlignment then moves each one into its slot.
        GameObject cardObject = Instantiate(cardPrefab, handPoint.position, Utils.QI);
        CardData data = null;
        switch (type)
        {
            case CARDTYPE.UNIT:
                UnitCardData unitData = cardObject.AddComponent<UnitCardData>();
                unitData.SetData(C_CardUnit.FindEntity(entity => entity.ID == id));
                data = unitData;
                break;
            case CARDTYPE.FURNITURE:
                FurnitureCardData furnitureData = cardObject.AddComponent<FurnitureCardData>();
                furnitureData.SetData(C_CardFurniture.FindEntity(entity => entity.ID == id));
                data = furnitureData;
                break;
            case CARDTYPE.IMAGERY:
                ImageryCardData imageryData = cardObject.AddComponent<ImageryCardData>();
                imageryData.SetData(C_CardImegery.FindEntity(entity => entity.ID == id));
                data = imageryData;
                break;
        }
        Card card = cardObject.GetComponent<Card>();
        // Passing !isWave means a card created during a wave starts out unusable.
        card.Setup(data, !isWave, cardFrames, cardIcons);
        return card;
    }

    public void AddCard()
    {
        // Random.Range with ints excludes the upper bound, so any candidate row can be drawn.
        C_Tutorial_CandidateCards candidate = C_Tutorial_CandidateCards.GetEntity(Random.Range(0, C_Tutorial_CandidateCards.CountEntities));
        myCards.Add(CreateCard((CARDTYPE)candidate.CardType, candidate.CardID));
        CardAlignment();
    }

    public void CostUp(int value)
    {
        cost += value;
        costText.text = cost.ToString();
    }

    void CardAlignment()
    {
        for (int i = 0; i < myCards.Count; i++)
        {
            // Offsets are centred on the hand point and spaced 1.5 apart. Three cards sit at -1.5,
            // 0 and 1.5 on x.
            Vector3 pos = handPoint.position + new Vector3((i - (myCards.Count - 1) / 2f) * 1.5f, 0, 0);
            myCards[i].originPRS = new PRS(pos, Utils.QI, Vector3.one);
            myCards[i].MoveTransform(myCards[i].originPRS, true, 0.5f);
        }
    }

    public void CardMouseOver(Card card)
    {
        if (isCardDrag)
        {
            return;
        }
        selectCard = card;
        // The hovered card rises one unit above its slot and grows to 1.5 times its size.
        card.MoveTransform(new PRS(card.originPRS.pos + Vector3.up, Utils.QI, Vector3.one * 1.5f), false);
    }

    public void CardMouseExit(Card card)
    {
        // While dragged, the card ignores its own exit, so it is not sent back to its slot
        // mid-drag.
        if (isCardDrag && card == selectCard)
        {
            return;
        }
        card.MoveTransform(card.originPRS, false);
    }

    public void CardMouseDown()
    {
        if (isWave || selectCard == null)
        {
            return;
        }
        isCardDrag = true;
        selectCard.checkDot = true;
    }

    public void CardMouseUp()
    {
        if (!isCardDrag)
        {
            return;
        }
        isCardDrag = false;
        selectCard.checkDot = false;

        bool used = false;
        // A card is tried only when a room is current and the pool covers its cost. Imagery cards
        // always count as used; unit and furniture cards use BuildSystem's result.
        if (BuildSystem.Instance.GetCurrRoom() != null && selectCard.cost <= cost)
        {
            switch (selectCard.cardData.CardType)
            {
                case CARDTYPE.IMAGERY:
                    BuildSystem.Instance.UseImageryCard(selectCard.cardData);
                    used = true;
                    break;
                case CARDTYPE.UNIT:
                    used = BuildSystem.Instance.UseUnitCard(selectCard.cardData);
                    break;
                case CARDTYPE.FURNITURE:
                    used = BuildSystem.Instance.UseFurnitureCard(selectCard.cardData as FurnitureCardData);
                    break;
            }
        }

        if (used)
        {
            // A used card's cost is subtracted from the pool, and the card is hidden rather than
            // destroyed before the hand is laid out again.
            CostUp(-selectCard.cost);
            myCards.Remove(selectCard);
            selectCard.gameObject.SetActive(false);
            CardAlignment();
        }
        else
        {
            // An unused drop sends the card back to its slot.
            selectCard.MoveTransform(selectCard.originPRS, true, 0.5f);
        }
        selectCard = null;
    }

    public void StartWave()
    {
        isWave = true;
        for (int i = 0; i < myCards.Count; i++)
        {
            myCards[i].Setup(myCards[i].cardData, false, cardFrames, cardIcons);
        }
    }

    public void StopWave()
    {
        isWave = false;
        for (int i = 0; i < myCards.Count; i++)
        {
            myCards[i].Setup(myCards[i].cardData, true, cardFrames, cardIcons);
        }
    }
}
