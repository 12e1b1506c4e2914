/*
 * Runs room building: it holds the build mode and build type, mirroring each on a two-state UI
 * switch, spawns wall and door prefabs under wallContainer, and tracks which Room is selected.
 * Selecting a room highlights its tiles and fills the room info panel; imagery, unit and furniture
 * cards then act on that room, spending its slots and refreshing the panel. The card methods use
 * currSelectRoom directly, so a room must be selected first.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class BuildSystem : SingletonMonobehaviour<BuildSystem>
{
    //Room data
    Room currSelectRoom;

    //cam
    public Camera buildCamera;

    //pannel
    public GameObject roomInfoPanel;
    public Transform tileContainer;
    public Transform wallContainer;
    public GameObject[] wall;
    public GameObject door;

    /// <summary>
    /// Indexed by (int)Imagery in UseImageryCard, so the order must follow that enum.
    /// </summary>
    public GameObject[] imageryTiles; //d, w, s, c, e
    public List<GameObject> furnitures;

    public BUILDMODE buildMode = BUILDMODE.BUILD;
    public BUILDTYPE buildType = BUILDTYPE.WALL;

    public Button[] buildButtons;
    public Image[] toogleCircleImage;
    public Image[] buildModeImage;
    public Image[] buildTypeImage;

    void Awake()
    {
        GameObject[] loadGameObjs = Resources.LoadAll<GameObject>("Prefabs/Furniture/");
        furnitures = new List<GameObject>(loadGameObjs.Length);
        furnitures.AddRange(loadGameObjs);

        // With clickButton true the handlers flip the current state, so the DEFAULT argument is
        // ignored.
        buildButtons[0].onClick.AddListener(() =>
        {
            ChangeBuildMode(true, BUILDMODE.DEFAULT);
        });

        buildButtons[1].onClick.AddListener(() =>
         {
             ChangeBuildType(true, BUILDTYPE.DEFAULT);
         });
    }

    /// <summary>
    /// Clicking toggles: DESTROY becomes BUILD and any other mode becomes DESTROY. Setting directly
    /// stores the given mode; only BUILD shows the left-hand switch state, every other value shows
    /// the right-hand one.
    /// </summary>
    public void ChangeBuildMode(bool clickButton, BUILDMODE build)
    {
        if (clickButton)
        {
            if(buildMode == BUILDMODE.DESTROY)
            {
                buildMode = BUILDMODE.BUILD;
                // Setting anchorMin and anchorMax to the same point pins the knob: x 0 puts it at
                // the left edge for BUILD, x 0.5 at the middle for DESTROY, with the two labels'
                // black and white swapped to match.
                toogleCircleImage[0].rectTransform.anchorMin = toogleCircleImage[0].rectTransform.anchorMax = new Vector2(0, 0.5f);

                buildModeImage[0].color = new Color(0, 0, 0);
                buildModeImage[1].color = new Color(1, 1, 1);
            }
            else
            {
                buildMode = BUILDMODE.DESTROY;
                toogleCircleImage[0].rectTransform.anchorMin = toogleCircleImage[0].rectTransform.anchorMax = new Vector2(0.5f, 0.5f);

                buildModeImage[0].color = new Color(1, 1, 1);
                buildModeImage[1].color = new Color(0, 0, 0);
            }
        }
        else
        {
            buildMode = build;
            if (buildMode == BUILDMODE.BUILD)
            {
                toogleCircleImage[0].rectTransform.anchorMin = toogleCircleImage[0].rectTransform.anchorMax = new Vector2(0, 0.5f);
                buildModeImage[0].color = new Color(0, 0, 0);
                buildModeImage[1].color = new Color(1, 1, 1);
            }
            else
            {
                toogleCircleImage[0].rectTransform.anchorMin = toogleCircleImage[0].rectTransform.anchorMax = new Vector2(0.5f, 0.5f);
                buildModeImage[0].color = new Color(1, 1, 1);
                buildModeImage[1].color = new Color(0, 0, 0);
            }
        }
    }

    /// <summary>
    /// Same scheme as ChangeBuildMode on the second switch: clicking turns DOOR into WALL and
    /// anything else into DOOR; only WALL shows the left state.
    /// </summary>
    public void ChangeBuildType(bool clickButton, BUILDTYPE build)
    {
        if (clickButton)
        {
            if (buildType == BUILDTYPE.DOOR)
            {
                buildType = BUILDTYPE.WALL;
                toogleCircleImage[1].rectTransform.anchorMin = toogleCircleImage[1].rectTransform.anchorMax = new Vector2(0, 0.5f);

                buildTypeImage[0].color = new Color(0, 0, 0);
                buildTypeImage[1].color = new Color(1, 1, 1);
            }
            else
            {
                buildType = BUILDTYPE.DOOR;
                toogleCircleImage[1].rectTransform.anchorMin = toogleCircleImage[1].rectTransform.anchorMax = new Vector2(0.5f, 0.5f);

                buildTypeImage[0].color = new Color(1, 1, 1);
                buildTypeImage[1].color = new Color(0, 0, 0);
            }
        }
        else
        {
            buildType = build;
            if (buildType == BUILDTYPE.WALL)
            {
                toogleCircleImage[1].rectTransform.anchorMin = toogleCircleImage[1].rectTransform.anchorMax = new Vector2(0, 0.5f);
                buildTypeImage[0].color = new Color(0, 0, 0);
                buildTypeImage[1].color = new Color(1, 1, 1);
            }
            else
            {
                toogleCircleImage[1].rectTransform.anchorMin = toogleCircleImage[1].rectTransform.anchorMax = new Vector2(0.5f, 0.5f);
                buildTypeImage[0].color = new Color(1, 1, 1);
                buildTypeImage[1].color = new Color(0, 0, 0);
            }
        }
    }

    public bool CheckMode(BUILDMODE mode)
    {
        return buildMode == mode;
    }

    public bool CheckType(BUILDTYPE type)
    {
        return buildType == type;
    }

    /// <summary>
    /// Casts the raw int straight to the enum and leaves the switch images as they are, unlike
    /// ChangeBuildMode.
    /// </summary>
    public void SetBuildMode(int i)
    {
        buildMode = (BUILDMODE)i;
    }

    public void SetBuildType(int i)
    {
        buildType = (BUILDTYPE)i;
    }

    /// <summary>
    /// One prefab per direction, indexed by (int)dir and spawned without rotation, so each prefab
    /// carries its own facing.
    /// </summary>
    public GameObject BuildWall(Vector3 pos, DIRECTION dir)
    {
        return Instantiate(wall[(int)dir], pos, Quaternion.identity, wallContainer);
    }

    public GameObject BuildDoor(Vector3 pos)
    {
        return Instantiate(door, pos, Quaternion.identity, wallContainer);
    }

    ///<summary>
    ///룸 선택
    ///</summary>
    ///<param name="room">Room 값</param>
    public void SetCurrRoom(Room room)
    {
        // Null deselects: the old room's tiles return to the Tile layer and a faint white, and the
        // panel hides. Only RGB changes between states; the alpha stays the same.
        if(room == null)
        {
            if(currSelectRoom != null)
            {
                List<Tile> tiles = currSelectRoom.tiles;
                for (int i = 0; i < tiles.Count; ++i)
                {
                    tiles[i].gameObject.layer = LayerMask.NameToLayer("Tile");
                    tiles[i].gameObject.GetComponent<Renderer>().material.color = new Color(1, 1, 1, 0.1137255f);
                }
            }
            currSelectRoom = null;
            roomInfoPanel.SetActive(false);
        }
        else
        {
            if(currSelectRoom != room)
            {
                currSelectRoom = room;
                // The panel is refilled only when the selection changes, but the tiles are
                // re-tinted red and moved to SelectTile on every call.
                roomInfoPanel.GetComponent<RoomInfoPanel>().SetData(currSelectRoom);
            }
            List<Tile> tiles = currSelectRoom.tiles;
            for(int i = 0; i < tiles.Count; ++i)
            {
                tiles[i].gameObject.layer = LayerMask.NameToLayer("SelectTile");
                tiles[i].gameObject.GetComponent<Renderer>().material.color = new Color(0.8f, 0, 0f, 0.1137255f);
            }
            roomInfoPanel.SetActive(true);
        }
    }

    /// <summary>
    /// 현재 선택된 Room 리턴
    /// </summary>
    /// <returns></returns>
    public Room GetCurrRoom()
    {
        return currSelectRoom;
    }

    /// <summary>
    /// 선택된 room의 tileImagery
    /// </summary>
    /// <param name="inputdata"></param>
    public void UseImageryCard(CardData inputdata)
    {
        ImageryCardData imageryData = inputdata as ImageryCardData;
        // Each tile's old imagery object is destroyed at once before the new one for the card's
        // Imagery is spawned at the tile's position. The room's imagery is set inside the loop, so
        // a room with no tiles keeps its old value.
        for(int i = 0; i < currSelectRoom.tiles.Count; ++i)
        {
            if(currSelectRoom.tiles[i].imageryTile != null)
            {
                DestroyImmediate(currSelectRoom.tiles[i].imageryTile);
            }

			currSelectRoom.imagery = imageryData.Imagery;
            currSelectRoom.tiles[i].imageryTile = Instantiate(imageryTiles[(int)imageryData.Imagery],
                                           currSelectRoom.tiles[i].data.position, Quaternion.identity, tileContainer);
        }

        roomInfoPanel.GetComponent<RoomInfoPanel>().SetData(currSelectRoom);
    }

    //unit
    public bool UseUnitCard(CardData data)
    {
        // Spends cat slots: with 12 slots and cost 3 the room keeps 9.
        if (currSelectRoom.catSlots >= data.Cost)
        {
            currSelectRoom.catSlots -= data.Cost;
            GameObject cat = UnitManager.Instance.CreateCat(data.ID);
            currSelectRoom.cats.Add(cat);


            // Placement uses the remaining slots: 20 tiles with 9 left gives 10 + 4 = index 14;
            // with 30 left it gives 25, clamped to the last tile, 19. Any cat not on the middle
            // tile turns to face it.
            int index = currSelectRoom.tiles.Count / 2 + currSelectRoom.catSlots / 2;
            if (index >= currSelectRoom.tiles.Count)
            {
                index = currSelectRoom.tiles.Count - 1;
            }

            cat.transform.position = currSelectRoom.tiles[index].data.position;
            if(index != currSelectRoom.tiles.Count / 2)
            {
                cat.transform.LookAt(currSelectRoom.tiles[currSelectRoom.tiles.Count / 2].data.position);
            }

            roomInfoPanel.GetComponent<RoomInfoPanel>().SetData(currSelectRoom);
            return true;
        }
        return false;
    }

    //furniture
    public bool UseFurnitureCard(FurnitureCardData data)
    {
        // If no prefab name matches ModelName the slots are still spent and nothing is spawned; a
        // spawned copy keeps the prefab's own position.
        if(currSelectRoom.funiSlots >= data.Cost)
        {
            currSelectRoom.funiSlots -= data.Cost;
            for(int i = 0; i < furnitures.Count; ++i)
            {
                if(furnitures[i].name.Equals(data.ModelName))
                {
                    Instantiate(furnitures[i]);
                    break;
                }
            }
            // The list receives the card data's gameObject, not the instance created above.
            currSelectRoom.funitures.Add(data.gameObject);
            roomInfoPanel.GetComponent<RoomInfoPanel>().SetData(currSelectRoom);
            return true;
        }

        return false;
    }
}
