/// <summary>
/// Shared enumerations for game mode, tile kinds, directions, build options, room imagery, card
/// kinds and unit roles; ScreenView maps each TILETYPE to one map character.
/// </summary>
public enum GAMEMODE
{
    BUILD,
    PLAYING,
    STAGECLEAR
}

public enum TILETYPE
{
    NONE,
    EMPTY,
    WALL_FIXED,
    WALL_DELETEABLE,
    WALL_ROOMED,
    DOOR,
    DOOR_ROOMED,
    ROOM,
    ENTER,
    EXIT
}

public enum DIRECTION
{
    TOP,
    BOTTOM,
    LEFT,
    RIGHT,
    CENTER
}

public enum BUILDMODE
{
    BUILD,
    DESTROY,
    DEFAULT
}

public enum BUILDTYPE
{
    WALL,
    DOOR,
    DEFAULT
}

public enum Imagery
{
    CITY,
    SPACE,
    NIGHT,
    MAX
}

public enum CARDTYPE
{
    UNIT,
    FURNITURE,
    IMAGERY
}

public enum UNITTYPE
{
    DEALER,
    AOEDEALER,
    TANKER,
    BUFFER,
    HEALER
}
