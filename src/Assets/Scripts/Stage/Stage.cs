/*
 * Holds a grid stage of Tile components built from a BGDatabase sheet, keeps its wall pieces,
 * doors and rooms consistent as tiles are edited, and loads enemy wave data grouped by wave.
 * NewStage must run first: it allocates the grid, sets the world origin, creates tiles from the
 * sheet, lays all wall pieces in one pass and scans the path graph. After that, BuildWall,
 * BuildDoor and DeleteTile each change one tile, join its wall pieces to its four neighbors
 * through CheckTilePoint, then rerun room detection on its eight surrounding cells. Rooms are
 * enclosed empty areas found by flood fill, numbered from 1, with room number n kept at
 * rooms[n-1]. The public editing methods take (x, y) but index tiles[y, x], so the first array
 * index is the row.
 */
using System.Collections.Generic;
using UnityEngine;
using BansheeGz.BGDatabase;
using System.Reflection;
using System;

[System.Serializable]
public class Stage
{
    /// <summary>
    /// Grid of tile components indexed [row, column], filled by CreateGrid; every neighbor lookup
    /// below relies on each cell being set.
    /// </summary>
    [SerializeField] public Tile[,] tiles;
    /// <summary>
    /// Enemy spawn entries keyed by wave number, filled once in the constructor; entries for one
    /// wave keep the table order.
    /// </summary>
    [SerializeField] public SerializeDicEnemyWave waveData = new SerializeDicEnemyWave();

    [SerializeField] public int numOfRows;
    [SerializeField] public int numOfCols;

    [SerializeField] public int maxPhase;

    [SerializeField] public int stageNum;
    [SerializeField] public string WaveInfoName;
    [SerializeField] public string StageSheetName;
    [SerializeField] public string StagePhaseName;

    /// <summary>
    /// World position that GetCenterPosition offsets from; NewStage sets it before CreateGrid reads
    /// it.
    /// </summary>
    public Vector3 origin;

    /// <summary>
    /// Room number n is stored at index n-1; CheckRooms assigns numbers as rooms.Count+1 and
    /// renumbers after a removal to keep this.
    /// </summary>
    public List<Room> rooms = new List<Room>();
    /// <summary>
    /// Row and column of the entry and exit tiles; CreateGrid overwrites these defaults with the
    /// last ENTER or EXIT cell it reads, and BuildWall tests paths between them.
    /// </summary>
    public int[] enter = { 0, 1 };
    public int[] exit = { 19, 18 };

    /// <summary>
    /// Scratch results of one flood fill, cleared at the start of each CheckRooms call.
    /// </summary>
    private List<Tile> roomTiles = new List<Tile>();
    private List<Tile> wallTiles = new List<Tile>();
    private List<Tile> doorTiles = new List<Tile>();

    /// <summary>
    /// Cleared by CheckRoomRecursive when the filled area grows past the size cap.
    /// </summary>
    private bool isRoom;

    /// <summary>
    /// Takes the zero-based list index, so room number n is GetRoom(n - 1).
    /// </summary>
    public Room GetRoom(int index)
    {
        return rooms[index];
    }
    /// <summary>
    /// Only stores the grid size and loads wave data; the tiles array stays null until NewStage
    /// runs.
    /// </summary>
    public Stage(int rows, int cols)
    {
        numOfRows = rows;
        numOfCols = cols;

        // Reads every entity of the TutorialWave table and groups them by their wave field,
        // creating the list on the first entity seen for each wave.
        for (int i=0; i < BGRepo.I["TutorialWave"].CountEntities; i++)
        {
            C_TutorialWave info = C_TutorialWave.GetEntity(i);

            EnemyWaveData newEnemyWaveData = new EnemyWaveData();
            newEnemyWaveData.spawnEnemyID = info.SpawnID;
            newEnemyWaveData.spawnTime = info.Timer;
            newEnemyWaveData.spawnCount = info.SpawnCount;

            if (!waveData.ContainsKey(info.wave))
            {
                waveData.Add(info.wave, new List<EnemyWaveData>());
            }
            waveData[info.wave].Add(newEnemyWaveData);
        }
    }
    /// <summary>
    /// Lays wall pieces for the whole grid after CreateGrid: a blocking tile gets a piece facing
    /// each neighbor that blocks or is a door, an interior door tile gets a door object unless
    /// closed in on all four sides, and an empty tile loses its pieces and door.
    /// </summary>
    private void CheckAllTiles()
    {
        for (int i = 0; i < numOfRows; i++)
        {
            for (int j = 0; j < numOfCols; j++)
            {
                if (tiles[i, j].IsWalkable() == false)
                {
                    // The center piece is dropped first and rebuilt at the end only when the side
                    // pieces call for it.
                    if (tiles[i, j].walls.ContainsKey(DIRECTION.CENTER))
                    {
                        GameObject.DestroyImmediate(tiles[i, j].walls[DIRECTION.CENTER]);
                        tiles[i, j].walls.Remove(DIRECTION.CENTER);
                    }

                    // leftOrRight flips once for each vertical neighbor that gives or had a piece,
                    // topOrBottom likewise for horizontal neighbors; two flips on one axis cancel
                    // out, marking a straight run.
                    bool leftOrRight = false;   
                    bool topOrBottom = false;

                    if (i > 0)
                    {
                        if (tiles[i - 1, j].IsWalkable() == false || tiles[i-1, j].data.tileType == TILETYPE.DOOR)
                        {
                            if (tiles[i, j].walls.ContainsKey(DIRECTION.TOP)== false)
                            {
                                tiles[i, j].walls.Add(DIRECTION.TOP,
                                    BuildSystem.Instance.BuildWall(tiles[i, j].data.position, DIRECTION.TOP));
                            }
                            leftOrRight = !leftOrRight;
                        }
                        else if (tiles[i, j].walls.ContainsKey(DIRECTION.TOP))
                        {
                            GameObject.DestroyImmediate(tiles[i, j].walls[DIRECTION.TOP]);
                            tiles[i, j].walls.Remove(DIRECTION.TOP);
                            leftOrRight = !leftOrRight;
                        }
                    }

                    if (i < numOfRows - 1)
                    {
                        if (tiles[i+1, j].IsWalkable() == false || tiles[i+1, j].data.tileType == TILETYPE.DOOR)
                        {
                            if (tiles[i, j].walls.ContainsKey(DIRECTION.BOTTOM) == false)
                            {
                                tiles[i, j].walls.Add(DIRECTION.BOTTOM,
                                    BuildSystem.Instance.BuildWall(tiles[i, j].data.position, DIRECTION.BOTTOM));
                            }
                            leftOrRight = !leftOrRight;
                        }
                        else if(tiles[i, j].walls.ContainsKey(DIRECTION.BOTTOM))
                        {
                            GameObject.DestroyImmediate(tiles[i, j].walls[DIRECTION.BOTTOM]);
                            tiles[i, j].walls.Remove(DIRECTION.BOTTOM);
                            leftOrRight = !leftOrRight;
                        }
                    }

                    if (j > 0)
                    {
                        if (tiles[i, j-1].IsWalkable() == false || tiles[i, j-1].data.tileType == TILETYPE.DOOR)
                        {
                            if (tiles[i, j].walls.ContainsKey(DIRECTION.LEFT) == false)
                            {
                                tiles[i, j].walls.Add(DIRECTION.LEFT,
                                    BuildSystem.Instance.BuildWall(tiles[i, j].data.position, DIRECTION.LEFT));
                            }
                            topOrBottom = !topOrBottom;
                        }
                        else if (tiles[i, j].walls.ContainsKey(DIRECTION.LEFT))
                        {
                            GameObject.DestroyImmediate(tiles[i, j].walls[DIRECTION.LEFT]);
                            tiles[i, j].walls.Remove(DIRECTION.LEFT);
                            topOrBottom = !topOrBottom;
                        }
                    }

                    if (j < numOfCols - 1)
                    {
                        if (tiles[i, j + 1].IsWalkable() == false || tiles[i, j + 1].data.tileType == TILETYPE.DOOR)
                        {
                            if (tiles[i, j].walls.ContainsKey(DIRECTION.RIGHT) == false)
                            {
                                tiles[i, j].walls.Add(DIRECTION.RIGHT,
                                    BuildSystem.Instance.BuildWall(tiles[i, j].data.position, DIRECTION.RIGHT));
                            }
                            topOrBottom = !topOrBottom;
                        }
                        else if (tiles[i, j].walls.ContainsKey(DIRECTION.RIGHT))
                        {
                            GameObject.DestroyImmediate(tiles[i, j].walls[DIRECTION.RIGHT]);
                            tiles[i, j].walls.Remove(DIRECTION.RIGHT);
                            topOrBottom = !topOrBottom;
                        }
                    }

                    // The first two tests together equal leftOrRight || topOrBottom. Example: a
                    // wall with walls to its left and right and open tiles above and below gets
                    // LEFT and RIGHT pieces, topOrBottom flips twice back to false, leftOrRight
                    // stays false and walls.Count is 2, so no center; a corner with walls above
                    // and to the right sets both flags and gets a center.
                    if (((leftOrRight != topOrBottom) || (leftOrRight && topOrBottom) || tiles[i, j].walls.Count == 0)
                        && tiles[i, j].walls.ContainsKey(DIRECTION.CENTER) == false)
                    {
                        tiles[i, j].walls.Add(DIRECTION.CENTER, BuildSystem.Instance.BuildWall(tiles[i,j].data.position,DIRECTION.CENTER));
                    }
                }
                else if(tiles[i,j].data.tileType == TILETYPE.DOOR)
                {
                    // Door tiles on the border are left untouched.
                    if(i > 0 && i < numOfRows - 1 && j > 0 && j < numOfCols -1)
                    {
                        // isLeft means both vertical neighbors block or are doors; isDown means
                        // the same for the horizontal neighbors.
                        bool isLeft = false;
                        bool isDown = false;
                        if(tiles[i - 1, j].IsWalkable() == false || tiles[i-1, j].data.tileType == TILETYPE.DOOR )
                        {
                            if (tiles[i+1, j].IsWalkable() == false || tiles[i + 1, j].data.tileType == TILETYPE.DOOR)
                            {
                                isLeft = true;
                            }
                        }
                        if(tiles[i, j+1].IsWalkable() == false || tiles[i, j+1].data.tileType == TILETYPE.DOOR)
                        {
                            if (tiles[i, j-1].IsWalkable() == false || tiles[i, j - 1].data.tileType == TILETYPE.DOOR)
                            {
                                isDown = true;
                            }
                        }

                        // A door closed in on all four sides is removed and the tile becomes
                        // empty; if it has no door object yet, the tile keeps its DOOR type.
                        if(isLeft && isDown)
                        {
                            if(tiles[i,j].door != null)
                            {
                                GameObject.DestroyImmediate(tiles[i, j].door);
                                tiles[i, j].door = null;
                                tiles[i, j].data.tileType = TILETYPE.EMPTY;
                            }
                        }
                        else
                        {
                            // In every other case a new door object is built and stored on the
                            // tile.
                            tiles[i, j].door = BuildSystem.Instance.BuildDoor(tiles[i, j].data.position);
                        }
                    }
                }
                else if (tiles[i, j].data.tileType == TILETYPE.EMPTY)
                {
                    // Empty tiles keep no wall pieces and no door object.
                    foreach(KeyValuePair<DIRECTION, GameObject> pair in tiles[i,j].walls)
                    {
                        GameObject.DestroyImmediate(pair.Value);
                        tiles[i, j].walls.Remove(pair.Key);
                    }
                    if(tiles[i, j].door != null)
                    {
                        GameObject.DestroyImmediate(tiles[i, j].door);
                        tiles[i, j].door = null;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Joins the blocking tile at tiles[col, row] to each blocking neighbor: facing pieces are
    /// added on whichever side is a wall, and the neighbor's center is added when it has a piece
    /// across the joining axis, or removed when it has pieces only along it. Here row is the second
    /// array index and col the first, matching the (x, y) that callers pass.
    /// </summary>
    private void CheckTilePoint(int row, int col)
    {
        // Border tiles and walkable tiles are skipped, which also keeps every neighbor index below
        // inside the grid.
        if (row <=0 || row >= numOfCols-1 || col <= 0 || col >= numOfRows-1)
        {
            return;
        }
        if (tiles[col, row].IsWalkable())
        {
            return;
        }

            // Neighbor above: this tile gets TOP, the neighbor gets BOTTOM.
            if(tiles[col-1, row].IsWalkable() == false){
                if(tiles[col-1, row].IsWall() && tiles[col - 1, row].walls.ContainsKey(DIRECTION.BOTTOM) == false)
                {
                    GameObject newWall = BuildSystem.Instance.BuildWall(tiles[col - 1, row].data.position, DIRECTION.BOTTOM);
                    tiles[col - 1, row].walls.Add(DIRECTION.BOTTOM, newWall);
                }
                if (tiles[col, row].IsWall() && tiles[col, row].walls.ContainsKey(DIRECTION.TOP) == false)
                {
                    GameObject newWall = BuildSystem.Instance.BuildWall(tiles[col, row].data.position, DIRECTION.TOP);
                    tiles[col, row].walls.Add(DIRECTION.TOP, newWall);
                }

                // A neighbor with a side piece becomes a corner or junction and needs a center;
                // one with TOP and the new BOTTOM is a straight vertical run, so its center goes.
                if (tiles[col - 1, row].walls.ContainsKey(DIRECTION.LEFT) || tiles[col-1, row].walls.ContainsKey(DIRECTION.RIGHT))
                {
                    if (tiles[col-1, row].walls.ContainsKey(DIRECTION.CENTER) == false)
                    {
                        GameObject newWall = BuildSystem.Instance.BuildWall(tiles[col - 1, row].data.position, DIRECTION.CENTER);
                        tiles[col - 1, row].walls.Add(DIRECTION.CENTER, newWall);
                    }
                }
                else if (tiles[col - 1, row].walls.ContainsKey(DIRECTION.TOP) && 
                    tiles[col - 1, row].walls.ContainsKey(DIRECTION.CENTER))
                {
                    GameObject.DestroyImmediate(tiles[col - 1, row].walls[DIRECTION.CENTER]);
                    tiles[col - 1, row].walls.Remove(DIRECTION.CENTER);
                }
            }
            // Neighbor below: mirror of the case above.
            if (tiles[col+1, row].IsWalkable() == false)
            {
                if (tiles[col + 1, row].IsWall() && tiles[col + 1, row].walls.ContainsKey(DIRECTION.TOP) == false)
                {
                    GameObject newWall = BuildSystem.Instance.BuildWall(tiles[col + 1, row].data.position, DIRECTION.TOP);
                    tiles[col + 1, row].walls.Add(DIRECTION.TOP, newWall);
                }
                if (tiles[col, row].IsWall() && tiles[col, row].walls.ContainsKey(DIRECTION.BOTTOM) == false)
                {
                    GameObject newWall = BuildSystem.Instance.BuildWall(tiles[col, row].data.position, DIRECTION.BOTTOM);
                    tiles[col, row].walls.Add(DIRECTION.BOTTOM, newWall);
                }
                if (tiles[col + 1, row].walls.ContainsKey(DIRECTION.LEFT) || tiles[col+1, row].walls.ContainsKey(DIRECTION.RIGHT))
                {
                    if (tiles[col+1, row].walls.ContainsKey(DIRECTION.CENTER) == false)
                    {
                        GameObject newWall = BuildSystem.Instance.BuildWall(tiles[col + 1, row].data.position, DIRECTION.CENTER);
                        tiles[col+1, row].walls.Add(DIRECTION.CENTER, newWall);
                    }
                }
                else if (tiles[col + 1, row].walls.ContainsKey(DIRECTION.BOTTOM) &&
                    tiles[col + 1, row].walls.ContainsKey(DIRECTION.CENTER))
                {
                    GameObject.DestroyImmediate(tiles[col + 1, row].walls[DIRECTION.CENTER]);
                    tiles[col + 1, row].walls.Remove(DIRECTION.CENTER);
                }

                // With TOP from the neighbor above and the new BOTTOM, this tile is a vertical
                // run, so its center is removed whatever side pieces it has.
                if (tiles[col, row].walls.ContainsKey(DIRECTION.TOP) && 
                    tiles[col, row].walls.ContainsKey(DIRECTION.CENTER))
                {
                GameObject.DestroyImmediate(tiles[col, row].walls[DIRECTION.CENTER]);
                tiles[col, row].walls.Remove(DIRECTION.CENTER);
            }
            }
            // Neighbor to the right: this tile gets RIGHT, the neighbor LEFT, and the neighbor's
            // center follows the same rule on the other axis.
            if (tiles[col, row+1].IsWalkable() == false)
            {
                if (tiles[col, row + 1].IsWall() && tiles[col, row + 1].walls.ContainsKey(DIRECTION.LEFT) == false)
                {
                    GameObject newWall = BuildSystem.Instance.BuildWall(tiles[col, row+1].data.position, DIRECTION.LEFT);
                    tiles[col, row+1].walls.Add(DIRECTION.LEFT, newWall);
                }
                if (tiles[col, row].IsWall() && tiles[col, row].walls.ContainsKey(DIRECTION.RIGHT) == false)
                {
                    GameObject newWall = BuildSystem.Instance.BuildWall(tiles[col, row].data.position, DIRECTION.RIGHT);
                    tiles[col, row].walls.Add(DIRECTION.RIGHT, newWall);
                }
                if (tiles[col, row+1].walls.ContainsKey(DIRECTION.TOP) || tiles[col, row+1].walls.ContainsKey(DIRECTION.BOTTOM))
                {
                    if (tiles[col, row+1].walls.ContainsKey(DIRECTION.CENTER) == false)
                    {
                        GameObject newWall = BuildSystem.Instance.BuildWall(tiles[col, row + 1].data.position, DIRECTION.CENTER);
                        tiles[col, row+1].walls.Add(DIRECTION.CENTER, newWall);
                    }
                }
                else if (tiles[col, row + 1].walls.ContainsKey(DIRECTION.RIGHT) &&
                    tiles[col, row + 1].walls.ContainsKey(DIRECTION.CENTER))
                {
                    GameObject.DestroyImmediate(tiles[col, row + 1].walls[DIRECTION.CENTER]);
                    tiles[col, row + 1].walls.Remove(DIRECTION.CENTER);
                }
            }
            // Neighbor to the left: mirror of the right case.
            if (tiles[col, row-1].IsWalkable() == false)
            {
                if (tiles[col, row - 1].IsWall() && tiles[col, row - 1].walls.ContainsKey(DIRECTION.RIGHT) == false)
                {
                    GameObject newWall = BuildSystem.Instance.BuildWall(tiles[col, row - 1].data.position, DIRECTION.RIGHT);
                    tiles[col, row - 1 ].walls.Add(DIRECTION.RIGHT, newWall);
                }
                if (tiles[col, row].IsWall() && tiles[col, row].walls.ContainsKey(DIRECTION.LEFT) == false)
                {
                    GameObject newWall = BuildSystem.Instance.BuildWall(tiles[col, row].data.position, DIRECTION.LEFT);
                    tiles[col, row].walls.Add(DIRECTION.LEFT, newWall);
                }
                if (tiles[col, row-1].walls.ContainsKey(DIRECTION.TOP) || tiles[col, row - 1].walls.ContainsKey(DIRECTION.BOTTOM))
                {
                    if (tiles[col, row-1].walls.ContainsKey(DIRECTION.CENTER) == false)
                    {
                        GameObject newWall = BuildSystem.Instance.BuildWall(tiles[col, row-1].data.position, DIRECTION.CENTER);
                        tiles[col, row-1].walls.Add(DIRECTION.CENTER, newWall);
                    }
                }
                else if (tiles[col, row - 1].walls.ContainsKey(DIRECTION.LEFT) &&
                    tiles[col, row-1].walls.ContainsKey(DIRECTION.CENTER))
                {
                    GameObject.DestroyImmediate(tiles[col, row - 1].walls[DIRECTION.CENTER]);
                    tiles[col, row - 1].walls.Remove(DIRECTION.CENTER);
                }

                // LEFT plus RIGHT makes this tile a horizontal run, so its center goes.
                if(tiles[col,row].walls.ContainsKey(DIRECTION.RIGHT) && 
                    tiles[col,row].walls.ContainsKey(DIRECTION.CENTER))
                {
                    GameObject.DestroyImmediate(tiles[col, row].walls[DIRECTION.CENTER]);
                    tiles[col, row].walls.Remove(DIRECTION.CENTER);
                }
            }
    }
    /// <summary>
    /// Maps a row-major index to a cell position: index / numOfCols is the row along x and index %
    /// numOfCols the column along z. Example: with 20 columns and unit cells, index 45 is row 2,
    /// column 5, giving origin + (1.5, 0, 4.5).
    /// </summary>
    public Vector3 GetCenterPosition(int index)
    {
        int j = index % numOfCols;
        float x = (index / numOfCols) * PathChecker.Instance.gridCellWidth - 0.5f;
        float z = j * PathChecker.Instance.gridCellHeight - 0.5f;

        return origin + new Vector3(x, 0, z);
    }
    /// <summary>
    /// Order matters: origin must be set before CreateGrid positions tiles, and CheckAllTiles needs
    /// the whole grid filled because it reads neighbors.
    /// </summary>
    public void NewStage()
    {
        tiles = new Tile[numOfRows, numOfCols];
        // Integer division centers the grid: for 20 rows, -20 / 2 + 0.5 = -9.5, and
        // GetCenterPosition subtracts 0.5 more, so row 0 sits at x = -10 with unit cells.
        origin = new Vector3((-numOfRows / 2) + 0.5f, 0, -numOfCols / 2 + 0.5f);
        CreateGrid();
        CheckAllTiles();
        PathChecker.Instance.ScanNewGraph(numOfRows, numOfCols);
    }
    /// <summary>
    /// Instantiates one tile per cell in row-major order, reading each cell's type from row entity
    /// i of the StageSheetName table.
    /// </summary>
    private void CreateGrid()
    {
        int index = 0;
        for (int i = 0; i < numOfRows; i++)
        {
            for (int j = 0; j < numOfCols; j++)
            {
                Vector3 pos = GetCenterPosition(index);

                TileData tile = new TileData(pos);
                tile.SetColRow(i, j);

                C_TutorialSheet sheet = BGRepo.I[StageSheetName].GetEntity(i) as C_TutorialSheet;
                // The type comes from a property named col_ plus the column number, read by
                // reflection; each of the first numOfRows entities must be a C_TutorialSheet with
                // such a property for every column, otherwise a null is dereferenced and an
                // exception is thrown.
                PropertyInfo prop = sheet.GetType().GetProperty("col_" + j.ToString());
                tile.tileType = (TILETYPE)prop.GetValue(sheet);

                if (tile.tileType == TILETYPE.ENTER)
                {
                    enter[0] = i;
                    enter[1] = j;
                }
                else if (tile.tileType == TILETYPE.EXIT)
                {
                    exit[0] = i;
                    exit[1] = j;
                }
                // Border cells become fixed walls unless they are the entry or exit, which were
                // recorded above.
                if (i == 0 || j == 0 || i == numOfRows - 1 || j == numOfCols - 1)
                {
                    if (tile.tileType != TILETYPE.ENTER && tile.tileType != TILETYPE.EXIT)
                    {
                        tile.tileType = TILETYPE.WALL_FIXED;
                    }
                }

                GameObject newTile= GameObject.Instantiate(StageManager.Instance.tilePrefab);
                // Row, column and index suffixes give each tile object a distinct name in the
                // hierarchy.
                newTile.name = newTile.name + i.ToString() + "_" + j.ToString() + "_" + index.ToString();
                newTile.transform.position = pos;
                newTile.transform.SetParent(BuildSystem.Instance.tileContainer);
                newTile.layer = LayerMask.NameToLayer("Tile");

                tiles[i, j] = newTile.GetComponent<Tile>();
                tiles[i, j].SetData(tile);

                index++;
            }
        }
    }
    /// <summary>
    /// The row argument is the second array index and col the first, the same (x, y) order the
    /// editing methods use.
    /// </summary>
    public void SetData(int row, int col, TileData data)
    {
        tiles[col, row].data = data;
    }
    public TileData GetData(int row, int col)
    {
        return tiles[col, row].data;
    }
    /// <summary>
    /// Reruns room detection from tiles[col, row]. Outside DESTROY mode it fills from a tile not
    /// already in a room and, if 2 to 25 tiles are enclosed, makes them a new room with its walls
    /// and doors marked; in DESTROY mode it dissolves the room when the filled area reaches past
    /// the cap. No bounds check is made, so callers must pass cells inside the grid.
    /// </summary>
    public void CheckRooms(int row, int col)
    {
        roomTiles.Clear();
        wallTiles.Clear();
        doorTiles.Clear();
        isRoom = true;

        // isCheck marks visited tiles for the flood fill and must be cleared before every fill.
        for (int i = 0; i < numOfRows; i++)
        {
            for (int j = 0; j < numOfCols; j++)
            {
                tiles[i, j].isCheck = false;
            }
        }

        if (tiles[col, row].IsWall() == false && tiles[col, row].IsDoor() == false && tiles[col, row].isCheck == false)
        {
            if (BuildSystem.Instance.CheckMode(BUILDMODE.DESTROY) == false)
            {
                // A tile already in a room is not refilled, leaving roomTiles empty, so the count
                // test below rejects it.
                if (tiles[col, row].data.tileType != TILETYPE.ROOM)
                    CheckRoomRecursive(col, row);

                // A single enclosed tile does not count as a room.
                if (roomTiles.Count <= 1) isRoom = false;

                if (isRoom)
                {
                    for (int i = 0; i < roomTiles.Count; i++)
                    {
                        // Numbers are 1-based: the new room gets rooms.Count + 1 and lands at
                        // index rooms.Count.
                        roomTiles[i].data.tileType = TILETYPE.ROOM;
                        roomTiles[i].data.RoomNum = rooms.Count + 1;
                    }
                    for (int i = 0; i < wallTiles.Count; i++)
                    {
                        wallTiles[i].data.tileType = TILETYPE.WALL_ROOMED;
                        wallTiles[i].data.RoomNum = rooms.Count + 1;
                    }
                    for (int i = 0; i < doorTiles.Count; i++)
                    {
                        doorTiles[i].data.tileType = TILETYPE.DOOR_ROOMED;
                        doorTiles[i].data.RoomNum = rooms.Count + 1;
                    }

                    rooms.Add(new Room(roomTiles, wallTiles, doorTiles, rooms.Count+1));
                }
            }
            else //방 삭제
            {
                CheckRoomRecursive(col, row);
                if (isRoom == false)
                {
                    // The fill only enters EMPTY tiles, so only the starting tile can have type
                    // ROOM, and roomNum comes from it when it belonged to a room.
                    int roomNum = 0;
                    for (int i = 0; i < roomTiles.Count; i++)
                    {
                        if (roomTiles[i].data.tileType == TILETYPE.ROOM)
                        {
                            roomTiles[i].data.tileType = TILETYPE.EMPTY;
                            roomNum = roomTiles[i].data.RoomNum;
                            roomTiles[i].data.RoomNum = 0;
                        }
                    }

                    // Removing rooms[roomNum - 1] shifts later rooms down one index, so their
                    // tiles' RoomNum drops by one to keep number n at index n-1. Example: removing
                    // room 2 of 4 moves room 3 to index 1 and its tiles from 3 to 2.
                    if (roomNum > 0)
                    {
                        rooms.RemoveAt(roomNum - 1);
                        for (int i = roomNum - 1; i < rooms.Count; i++)
                        {
                            for (int j = 0; j < rooms[i].tiles.Count; j++)
                            {
                                rooms[i].tiles[j].data.RoomNum -= 1;
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Depth-first fill over EMPTY tiles from tiles[i, j]: each visited tile goes to roomTiles,
    /// door neighbors to doorTiles and every other non-empty neighbor to wallTiles. A neighbor is
    /// recorded once for each visited tile that touches it, since only visited tiles are marked
    /// checked.
    /// </summary>
    private void CheckRoomRecursive(int i, int j)
    {
        // Caps the area: the 26th tile is never added, so an area of 26 or more tiles clears
        // isRoom, and every later call returns here at once, ending the fill.
        if (roomTiles.Count >= 25)
        {
            isRoom = false;
            return;
        }

        // The starting tile is added whatever its type.
        tiles[i, j].isCheck = true;
        roomTiles.Add(tiles[i, j]);
        if (i>0 && tiles[i-1, j].isCheck==false)
        {
            if (tiles[i - 1, j].data.tileType == TILETYPE.EMPTY)
            {
                CheckRoomRecursive(i - 1, j);
            }
            else if(tiles[i-1, j].data.tileType == TILETYPE.DOOR)
            {
                doorTiles.Add(tiles[i - 1, j]);
            }
            else
            {
                wallTiles.Add(tiles[i - 1, j]);
            }
        }
        if (i < numOfRows-1 && tiles[i + 1, j].isCheck == false)
        {
            if (tiles[i + 1, j].data.tileType == TILETYPE.EMPTY)
            {
                CheckRoomRecursive(i + 1, j);
            }
            else if (tiles[i + 1, j].data.tileType == TILETYPE.DOOR)
            {
                doorTiles.Add(tiles[i + 1, j]);
            }
            else
            {
                wallTiles.Add(tiles[i + 1, j]);
            }
        }

        if (j>0 && tiles[i, j-1].isCheck==false)
        {
            if (tiles[i, j - 1].data.tileType == TILETYPE.EMPTY)
            {
                CheckRoomRecursive(i, j - 1);
            }
            else if (tiles[i, j - 1].data.tileType == TILETYPE.DOOR)
            {
                doorTiles.Add(tiles[i, j - 1]);
            }
            else
            {
                wallTiles.Add(tiles[i, j - 1]);
            }
        }
        if (j<numOfCols-1 && tiles[i, j+1].isCheck==false)
        {
            if (tiles[i, j + 1].data.tileType == TILETYPE.EMPTY)
            {
                CheckRoomRecursive(i, j + 1);
            }
            else if (tiles[i, j + 1].data.tileType == TILETYPE.DOOR)
            {
                doorTiles.Add(tiles[i, j + 1]);
            }
            else
            {
                wallTiles.Add(tiles[i, j + 1]);
            }
        }

    }
    /// <summary>
    /// Places a deletable wall on tiles[y, x], x being the column, then tests each of its pieces
    /// against the path from entry to exit and drops any piece for which CanBlock returns false,
    /// reverting the tile to EMPTY. x and y must be at least one cell from the border, because the
    /// neighbor room checks below are not bounds-checked.
    /// </summary>
    public void BuildWall(int x, int y)
    {
        tiles[y, x].data.tileType = TILETYPE.WALL_DELETEABLE;
        if (tiles[y, x].walls.ContainsKey(DIRECTION.CENTER) == false)
        {
            tiles[y, x].walls.Add(DIRECTION.CENTER,
                BuildSystem.Instance.BuildWall(tiles[y, x].data.position, DIRECTION.CENTER));
        }

        // Loops over the first five DIRECTION values; the path graph is refreshed before each test
        // so earlier pieces are seen, and again after a removal.
        for(int k = 0; k < 5; k++)
        {
            if (tiles[y, x].walls.ContainsKey((DIRECTION)k))
            {
                GameObject tempWall = tiles[y, x].walls[(DIRECTION)k];
                Bounds tempBound = tempWall.GetComponentInChildren<Collider>().bounds;
                PathChecker.Instance.UpdateCurrGraph();
                if (!PathChecker.Instance.CanBlock(tiles[enter[0], enter[1]].data.position, 
                    tiles[exit[0], exit[1]].data.position, tempBound))
                {
                    tiles[y, x].data.tileType = TILETYPE.EMPTY;
                    // DestroyImmediate removes the object at once, unlike Destroy which waits for
                    // the end of the frame, so the next graph update no longer sees it.
                    GameObject.DestroyImmediate(tempWall);
                    tiles[y, x].walls.Remove((DIRECTION)k);
                    PathChecker.Instance.UpdateCurrGraph();
                }
            }
        }
        // Pieces are joined to neighbors first, then each of the eight surrounding cells reruns
        // room detection, since the change can close or open an area on any side.
        CheckTilePoint(x, y);
        CheckRooms(x-1, y-1);
        CheckRooms(x-1, y);
        CheckRooms(x-1, y+1);
        CheckRooms(x, y-1);
        CheckRooms(x, y+1);
        CheckRooms(x+1, y-1);
        CheckRooms(x+1, y);
        CheckRooms(x+1, y+1);
    }
    /// <summary>
    /// Marks a door on tiles[y, x], creating its object only if none exists; unlike BuildWall no
    /// path test is made. The same interior-cell rule applies for the neighbor room checks.
    /// </summary>
    public void BuildDoor(int x, int y)
    {
        tiles[y, x].data.tileType = TILETYPE.DOOR;
        if(tiles[y, x].door ==null)
        {
            tiles[y, x].door = (BuildSystem.Instance.BuildDoor(tiles[y, x].data.position));
        }
        CheckTilePoint(x, y);
        CheckRooms(x - 1, y - 1);
        CheckRooms(x - 1, y);
        CheckRooms(x - 1, y + 1);
        CheckRooms(x, y - 1);
        CheckRooms(x, y + 1);
        CheckRooms(x + 1, y - 1);
        CheckRooms(x + 1, y);
        CheckRooms(x + 1, y + 1);
    }

    /// <summary>
    /// Clears tiles[y, x] back to EMPTY, destroying its wall pieces and door, then reruns neighbor
    /// joining and room checks.
    /// </summary>
    public void DeleteTile(int x, int y)
    {
        tiles[y, x].data.tileType = TILETYPE.EMPTY;
        // Loops over the first five DIRECTION values; TryGetValue leaves wall null for a direction
        // the tile has no piece on.
        for(int i = 0; i < 5; i++)
        {
            GameObject wall = null;
            tiles[y, x].walls.TryGetValue((DIRECTION)i, out wall);
            if (wall != null)
            {
                GameObject.DestroyImmediate(wall);
                tiles[y, x].walls.Remove((DIRECTION)i);
            }
        }
        GameObject door = tiles[y, x].door;
        if (door != null)
        {
            GameObject.DestroyImmediate(door);
            tiles[y, x].door = null;
        }

        CheckTilePoint(x, y);
        CheckRooms(x - 1, y - 1);
        CheckRooms(x - 1, y);
        CheckRooms(x - 1, y + 1);
        CheckRooms(x, y - 1);
        CheckRooms(x, y + 1);
        CheckRooms(x + 1, y - 1);
        CheckRooms(x + 1, y);
        CheckRooms(x + 1, y + 1);
        // The path graph is refreshed last, after the objects are gone, so it reflects the opened
        // cell.
        PathChecker.Instance.UpdateCurrGraph();
    }
}
