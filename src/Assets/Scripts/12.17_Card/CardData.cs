using UnityEngine;

public class CardData : MonoBehaviour
{
    public string ID;
    public string Name;
    public int Cost;
    public CARDTYPE CardType;
    public string CardDescription;
}

public class UnitCardData : CardData
{
    public Imagery MainImagery;
    public UNITTYPE UnitType;
    public int Power;
    public int Defense;
    public int Health;

    public void SetData(C_CardUnit data)
    {
        ID = data.ID;
        Name = data.Name;
        Cost = data.Cost;
        CardType = CARDTYPE.UNIT;
        CardDescription = data.CardDescription;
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

    public void SetData(C_CardFurniture data)
    {
        ID = data.ID;
        Name = data.Name;
        Cost = data.Cost;
        CardType = CARDTYPE.FURNITURE;
        CardDescription = data.CardDescription;
        TargetImegery = (Imagery)data.TargetImegery;
        ModelName = data.ModelName;
    }
}

public class ImageryCardData : CardData
{
    public Imagery Imagery;

    public void SetData(C_CardImegery data)
    {
        ID = data.ID;
        Name = data.Name;
        Cost = data.Cost;
        CardType = CARDTYPE.IMAGERY;
        CardDescription = data.CardDescription;
        Imagery = (Imagery)data.ImageryType;
    }
}
