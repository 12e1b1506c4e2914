/*
 * Holds a card's data on a GameObject. CardData keeps the fields every card has, and each subclass
 * copies one row of its own card table into them and into its extra fields. Each subclass passes a
 * fixed CARDTYPE (UNIT, FURNITURE or IMAGERY) to the protected five-argument SetData, so the type
 * comes from the subclass and not from the row.
 */
using UnityEngine;

public class CardData : MonoBehaviour
{
    public string ID;
    public string Name;
    public int Cost;
    public CARDTYPE CardType;
    public string CardDescription;

    /// <summary>
    /// Protected, so only the subclasses' SetData overloads call it, each as its first step.
    /// </summary>
    protected void SetData(string id, string name, int cost, CARDTYPE cardType, string cardDescription)
    {
        ID = id;
        Name = name;
        Cost = cost;
        CardType = cardType;
        CardDescription = cardDescription;
    }
}

public class UnitCardData : CardData
{
    public Imagery MainImagery;
    public UNITTYPE UnitType;
    public int Power;
    public int Defense;
    public int Health;

    /// <summary>
    /// Speciality is text. Enum.Parse matches it against the UNITTYPE member names,
    /// case-sensitively, and throws ArgumentException if the text names no member, which leaves the
    /// fields already set above.
    /// </summary>
    public void SetData(C_CardUnit data)
    {
        SetData(data.ID, data.Name, data.Cost, CARDTYPE.UNIT, data.CardDescription);
        MainImagery = (Imagery)data.Imagery;
        UnitType = (UNITTYPE)System.Enum.Parse(typeof(UNITTYPE), data.Speciality);
        Power = data.Power;
        Defense = data.Defense;
        Health = data.Health;
    }
}

public class FurnitureCardData : CardData
{
    public Imagery TargetImegery;
    public string ModelName;

    /// <summary>
    /// The two fields after the shared ones are read from the same row and kept under their own
    /// spelling.
    /// </summary>
    public void SetData(C_CardFurniture data)
    {
        SetData(data.ID, data.Name, data.Cost, CARDTYPE.FURNITURE, data.CardDescription);
        TargetImegery = (Imagery)data.TargetImegery;
        ModelName = data.ModelName;
    }
}

public class ImageryCardData : CardData
{
    public Imagery Imagery;

    public void SetData(C_CardImegery data)
    {
        SetData(data.ID, data.Name, data.Cost, CARDTYPE.IMAGERY, data.CardDescription);
        Imagery = (Imagery)data.ImageryType;
    }
}
