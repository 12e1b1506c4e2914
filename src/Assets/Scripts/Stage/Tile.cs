/*
 * One grid cell: TileData holds its position, grid coordinates, type, room number and phase, and
 * Tile attaches that data to a scene object. Tile's type checks classify walls, doors and
 * walkability, and the walkability check also removes the imagery overlay from some tile types.
 * Hovering selects the room under the cursor for BuildSystem and tints empty tiles. In build mode,
 * holding the left button builds walls or doors and holding the right button deletes, both through
 * StageManager, while fixed walls and tiles that belong to a room are refused with an error
 * message.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class TileData
{
    [SerializeField] public Vector3 position;

    [SerializeField] public int column   ;
    [SerializeField] public int row      ;

    [SerializeField] public TILETYPE tileType;
    [SerializeField] public int RoomNum;

    [SerializeField] public int phase;

    public TileData(Vector3 pos)
    {
        this.position = pos;
    }

    public void SetColRow(int col,int row)
    {
        this.row = row;
        this.column = col;
    }

    public bool IsWall()
    {
        // Counts fixed walls, deletable walls and plain doors as walls; the roomed types are not
        // included.
        if (tileType == TILETYPE.WALL_FIXED || tileType == TILETYPE.WALL_DELETEABLE || tileType == TILETYPE.DOOR)
        {
            return true;
        }
        return false;
    }
}

public class Tile : MonoBehaviour
{
    [SerializeField] public TileData data = new TileData(Vector3.zero);
    [SerializeField] public Dictionary<DIRECTION, GameObject> walls = new Dictionary<DIRECTION, GameObject>(5);
    [SerializeField] public GameObject door;

    public GameObject imageryTile;

    public bool isCheck;

    public void SetData(TileData data)
    {
        this.data = data;
    }

    public bool IsWall()
    {
        // Counts roomed walls but not doors, which IsDoor covers.
        return (data.tileType == TILETYPE.WALL_FIXED || data.tileType == TILETYPE.WALL_DELETEABLE || data.tileType == TILETYPE.WALL_ROOMED);
    }
    
    public bool IsDoor()
    {
        return (data.tileType == TILETYPE.DOOR || data.tileType == TILETYPE.DOOR_ROOMED);
    }

    public bool IsWalkable()
    {
        // Fixed walls, deletable walls and plain doors return false, and every other type returns
        // true. As a side effect, blocking tiles and empty, entrance and exit tiles lose their
        // imagery overlay, so only room, roomed-wall and roomed-door tiles keep theirs.
        if(data.tileType == TILETYPE.WALL_FIXED || data.tileType == TILETYPE.WALL_DELETEABLE || data.tileType == TILETYPE.DOOR)
        {
            if (imageryTile != null)
            {
                DestroyImmediate(imageryTile);
            }
            return false;
        }
        else if(data.tileType == TILETYPE.NONE || data.tileType == TILETYPE.ENTER || data.tileType == TILETYPE.EXIT)
        {
            if (imageryTile != null)
            {
                DestroyImmediate(imageryTile);
            }
        }
        return true;
    }

    
    
    public void OnMouseOver()
    {
        if (data.tileType == TILETYPE.ROOM)
        {
            // Room numbers start at 1, so room 1 is fetched at index 0.
            Room room = StageManager.Instance.GetCurrStage().GetRoom(data.RoomNum - 1);
            BuildSystem.Instance.SetCurrRoom(room);
        }
        else if (data.tileType == TILETYPE.NONE)
        {
            BuildSystem.Instance.SetCurrRoom(null);
            // Empty tiles move to the SelectTile layer and take a faint red tint; OnMouseExit
            // restores the Tile layer and the white tint.
            this.gameObject.layer = LayerMask.NameToLayer("SelectTile");
            this.gameObject.GetComponent<Renderer>().material.color = new Color(0.8f, 0, 0, 0.11372549f);
        }
        // Edits happen only in build mode, while the game is not paused, no card is being dragged
        // and the pointer is not over UI.
        if(!ManagerHolder.Instance.deckManager.isCardDrag && !GameManager.Instance.isPause && !UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject() && GameManager.Instance.gameMode == GAMEMODE.BUILD)
        {
            // Fixed walls and tiles forming a room are locked; every other type, including empty
            // tiles and deletable walls, accepts edits.
            if(this.data.tileType != TILETYPE.WALL_FIXED && this.data.tileType != TILETYPE.WALL_ROOMED && this.data.tileType != TILETYPE.DOOR_ROOMED && this.data.tileType != TILETYPE.ROOM)
            {
                // OnMouseOver fires every frame while the cursor stays on the tile, so holding a
                // button acts as painting; row and column are passed in that order.
                if (Input.GetMouseButton(0))
                {
                    BuildSystem.Instance.ChangeBuildMode(false, BUILDMODE.BUILD);
                    if (BuildSystem.Instance.CheckType(BUILDTYPE.WALL))
                    {
                        StageManager.Instance.BuildWall(this.data.row, this.data.column);
                    }
                    else if (BuildSystem.Instance.CheckType(BUILDTYPE.DOOR))
                    {
                        StageManager.Instance.BuildDoor(this.data.row, this.data.column);
                    }
                }
                else if (Input.GetMouseButton(1))
                {
                    BuildSystem.Instance.ChangeBuildMode(false, BUILDMODE.DESTROY);
                    StageManager.Instance.DeleteWall(data.row, data.column);
                }
            }
            else if(Input.GetMouseButton(0) || Input.GetMouseButton(1))
            {
                // A click on a locked tile only shows the error panel with its message.
                StageManager.Instance.errorMsg.SetActive(true);
                StageManager.Instance.errorMsgText.text = "방을 구성 중인 타일은 조작 불가능합니다.";
            }
        }
    }


    public void OnMouseExit()
    {
        // Leaving any tile clears the selected room, even if another tile's hover sets it again in
        // the same frame.
        BuildSystem.Instance.SetCurrRoom(null);
        this.gameObject.layer = LayerMask.NameToLayer("Tile");
        this.gameObject.GetComponent<Renderer>().material.color = new Color(1, 1, 1, 0.11372549f);
    }
}
