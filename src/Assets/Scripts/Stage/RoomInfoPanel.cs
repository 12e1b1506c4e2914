/*
 * Fills a UI panel describing one room: a sprite chosen by the room's imagery value, the slot
 * numbers, and the names of the cats and furniture placed in it.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomInfoPanel : MonoBehaviour
{
    [SerializeField] public Sprite[] imagerySprites;
    [SerializeField] public Image imageryImage;
    [SerializeField] public Text catCostText;
    [SerializeField] public Text furnitureCostText;
    [SerializeField] public Text catSlots;
    [SerializeField] public Text furnitureSlots;

    public void SetData(Room room)
    {
        // The enum value is used directly as the array index, so imagerySprites must follow the
        // enum's order.
        imageryImage.sprite = imagerySprites[(int)room.imagery];
        catCostText.text = room.catSlots.ToString();
        furnitureCostText.text = room.funiSlots.ToString();

       
        // The texts are cleared first because the loops append to them; each cat name ends with a
        // newline, while each furniture name starts with one.
        catSlots.text = "";
        furnitureSlots.text = "";

        for (int i = 0; i < room.cats.Count; i++)
        {
            catSlots.text += string.Format("{0}\n", room.cats[i].GetComponent<Cat>().data.name);
        }
         for (int i = 0; i < room.funitures.Count; i++)
        {
            furnitureSlots.text += string.Format("\n{0}", room.funitures[i].GetComponent<FurnitureCardData>().Name);
        }
    }
}
