// The scene builders: each wires the same references its scene file would. Objects are made
// inactive last, after wiring; messages come only after a builder returns.
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Scenes
{
    /// <summary>
    /// Sizes TileScene's grid: 5 x 5 gives 25 quads at x 0..4 and z 0..4.
    /// </summary>
    public const int QuadRows = 5;
    public const int QuadCols = 5;

    /// <summary>
    /// Supplies the prefab references that TileScene and Tutorial hand to their objects.
    /// </summary>
    readonly Prefabs prefabs;

    /// <summary>
    /// Each builder is only registered with EngineHost under its scene name; nothing is built here.
    /// The first argument of each Story call is the next scene, so StoryScene leads to
    /// TutorialStoryScene, which leads to TutorialScene.
    /// </summary>
    public Scenes(Prefabs prefabs)
    {
        this.prefabs = prefabs;
        EngineHost.RegisterScene("TitleScene", Title);
        EngineHost.RegisterScene("LoadScene", Load);
        EngineHost.RegisterScene("StoryScene", () => Story("TutorialStoryScene",
            "Long ago, a witch lived at the bottom of a dungeon.",
            "Her seven cats kept her company and kept her safe.",
            "One day, adventurers came knocking at the gate."));
        EngineHost.RegisterScene("TutorialStoryScene", () => Story("TutorialScene",
            "Witch: Cats, wake up! Someone is coming.",
            "Witch: Draw walls and doors to make rooms.",
            "Witch: Put cats and furniture into the rooms with cards.",
            "Witch: The intruders walk from the enter to the exit.",
            "Witch: Stop them before they get out!"));
        EngineHost.RegisterScene("TileScene", TileScene);
        EngineHost.RegisterScene("TutorialScene", Tutorial);
    }

    /// <summary>
    /// The tag lets Camera.main find this camera. The camera is pitched 60 degrees down from the
    /// given position.
    /// </summary>
    static Camera MainCamera(Vector3 position)
    {
        GameObject go = Make.At("Main Camera", position);
        go.tag = "MainCamera";
        go.transform.rotation = Quaternion.Euler(60, 0, 0);
        return go.AddComponent<Camera>();
    }

    static void EventSystemObject()
    {
        Make.Obj("EventSystem").AddComponent<EventSystem>();
    }

    /// <summary>
    /// This is the root UI object that each builder parents its UI under; it has no parent of its
    /// own.
    /// </summary>
    static Transform Canvas()
    {
        return Make.Ui("Canvas", null).transform;
    }

    /// <summary>
    /// The Start and Quit buttons call ButtonsControl on the canvas. The cat's animator carries an
    /// int RandomIdle parameter that the Common_RandomInt behaviour is configured to drive.
    /// </summary>
    void Title()
    {
        MainCamera(new Vector3(0, 1, -10));
        Transform canvas = Canvas();
        ButtonsControl control = canvas.gameObject.AddComponent<ButtonsControl>();
        Make.Text("TitleText", canvas, "Dungeon Base");
        Make.Button("StartButton", canvas, "Start").onClick.AddListener(control.GameStart);
        Make.Button("QuitButton", canvas, "Quit").onClick.AddListener(control.GameQuit);

        GameObject cat = Make.At("TitleCat", Vector3.zero);
        Make.SpriteArt(cat, "TitleCat");
        // The behaviour is created in code and set up before it is passed to Make.Animator, which
        // hands it to the controller along with the parameters.
        Common_RandomInt randomIdle = ScriptableObject.CreateInstance<Common_RandomInt>();
        randomIdle.intparameterName = "RandomIdle";
        randomIdle.minMax = new Vector2(0, 4);
        Make.Animator(cat, new[] { "Walk:bool", "Jump:bool", "Sit:bool", "RandomIdle:int" }, randomIdle);
        cat.AddComponent<SceneAnimatorController>();
        EventSystemObject();
    }

    /// <summary>
    /// LoadingSceneManager receives its slider and tip text through public fields instead of
    /// serialized scene references.
    /// </summary>
    void Load()
    {
        MainCamera(new Vector3(0, 1, -10));
        Transform canvas = Canvas();
        Make.Image("Background", canvas, "LoadingBackground");
        Slider slider = Make.Ui("LoadSlider", canvas).AddComponent<Slider>();
        Text tip = Make.Text("LoadingTipText", canvas);
        LoadingSceneManager manager = Make.Obj("LoadingSceneManager").AddComponent<LoadingSceneManager>();
        manager.LoadSlider = slider;
        manager.loadingTipText = tip;
        EventSystemObject();
    }

    /// <summary>
    /// The lines become StoryText1, StoryText2 and so on, in order. For StoryScene, three lines
    /// give StoryText1..3, and the last two start hidden.
    /// </summary>
    void Story(string nextScene, params string[] lines)
    {
        MainCamera(new Vector3(0, 1, -10));
        Transform canvas = Canvas();
        GameObject[] texts = new GameObject[lines.Length];
        for (int i = 0; i < lines.Length; i++)
        {
            texts[i] = Make.Text("StoryText" + (i + 1), canvas, lines[i]).gameObject;
        }
        Button next = Make.Button("NextButton", canvas, "Next");
        next.transform.position = new Vector3(1700, 100, 0);
        StoryScript story = Make.Obj("StoryScript").AddComponent<StoryScript>();
        story.NextButton = next;
        story.StoryText = texts;
        story.nextSceneName = nextScene;
        // Starting at 1 keeps the first line visible. Hiding happens only after StoryScript holds
        // the full array, so it keeps references to every line.
        for (int i = 1; i < texts.Length; i++)
        {
            texts[i].SetActive(false);
        }
        EventSystemObject();
    }

    // The prototype: TileManager first (its Update sets the wall turn before the quads' Updates
    // place the walls), then a QuadRows x QuadCols grid of quads "Quad_R_C" at (R, 0, C).
    void TileScene()
    {
        Make.Obj("TileManager").AddComponent<TileManager>();
        MainCamera(new Vector3(2, 8, -4));
        for (int r = 0; r < QuadRows; r++)
        {
            for (int c = 0; c < QuadCols; c++)
            {
                GameObject quad = Make.At("Quad_" + r + "_" + c, new Vector3(r, 0, c));
                // Quads start white, so ScreenView's Quads prints them as '.' until their colour
                // becomes exactly pure red.
                Make.Mesh(quad).material.color = new Color(1, 1, 1, 0.09803922f);
                // The collider is a one-unit square with no height, centred on the quad.
                Make.Box(quad, Vector3.zero, new Vector3(1, 0, 1));
                // Every quad gets the same wall prefab.
                quad.AddComponent<Quad>().wallObject = prefabs.QuadWall;
            }
        }
        EventSystemObject();
    }

    /// <summary>
    /// Cameras, UI and world objects come first, then the managers are created and wired to them.
    /// The panels are hidden only at the end, so all wiring sees active objects.
    /// </summary>
    void Tutorial()
    {
        Camera mainCam = MainCamera(new Vector3(0, 15, -12));
        // This camera looks straight down. It serves as BuildSystem's build camera and as
        // CameraManager's top camera.
        Camera topCam = Make.At("Top Camera", new Vector3(0, 20, 0)).AddComponent<Camera>();
        topCam.transform.rotation = Quaternion.Euler(90, 0, 0);
        EventSystemObject();

        // The UI.
        Transform canvas = Canvas();
        GameObject timerParent = Make.Ui("Timer", canvas);
        Image timerImage = Make.Image("TimerImage", timerParent.transform, "TimerCircle");
        Text timerText = Make.Text("TimerText", timerParent.transform);
        Button skip = Make.Button("SkipButton", timerParent.transform, "Skip");

        // The two Toggle calls fill these arrays through out parameters: index 0 is build mode and
        // index 1 is build type.
        Button[] buildButtons = new Button[2];
        Image[] circles = new Image[2];
        GameObject buildModePanel = Toggle(canvas, "BuildMode", "BuildIcon", "DestroyIcon", out buildButtons[0], out circles[0], out Image[] modeImages);
        GameObject buildTypePanel = Toggle(canvas, "BuildType", "WallIcon", "DoorIcon", out buildButtons[1], out circles[1], out Image[] typeImages);

        GameObject waveInfo = Make.Ui("WaveInfo", canvas);
        Text waveText = Make.Text("WaveText", waveInfo.transform);
        Text enemyCount = Make.Text("EnemyCountText", waveInfo.transform);
        Text hpText = Make.Text("HpText", waveInfo.transform);

        GameObject roomPanel = Make.Image("RoomInfoPanel", canvas).gameObject;
        RoomInfoPanel roomInfo = roomPanel.AddComponent<RoomInfoPanel>();
        roomInfo.imagerySprites = Make.Sprites("CityImagery", "SpaceImagery", "NightImagery", "NoImagery");
        roomInfo.imageryImage = Make.Image("ImageryImage", roomPanel.transform);
        roomInfo.catCostText = Make.Text("CatCostText", roomPanel.transform);
        roomInfo.furnitureCostText = Make.Text("FurnitureCostText", roomPanel.transform);
        roomInfo.catSlots = Make.Text("CatSlotsText", roomPanel.transform);
        roomInfo.furnitureSlots = Make.Text("FurnitureSlotsText", roomPanel.transform);

        Text costText = Make.Text("CostText", canvas);
        GameObject errorMsg = Make.Image("ErrorMsg", canvas, "ErrorBox").gameObject;
        errorMsg.AddComponent<AlertPanel>();
        Text errorText = Make.Text("ErrorText", errorMsg.transform);
        GameObject stageClear = Make.Text("StageClear", canvas, "STAGE CLEAR").gameObject;

        // The world.
        GameObject grid = Make.At("Grid", new Vector3(0, -0.01f, 0));
        Make.Mesh(grid);
        grid.layer = 11;
        GameObject enter = Make.At("Enter", Vector3.zero);
        Make.Mesh(enter);
        GameObject exit = Make.At("Exit", Vector3.zero);
        Make.Mesh(exit);
        Transform tileContainer = Make.Obj("TileContainer").transform;
        Transform wallContainer = Make.Obj("WallContainer").transform;
        // DeckManager spawns cards here and lays the hand out in a row centred on this point.
        Transform handPoint = Make.At("HandPoint", new Vector3(0, 0, -12)).transform;

        // The managers, each a root object (the singletons keep themselves across loads).
        GameManager gameManager = Make.Obj("GameManager").AddComponent<GameManager>();
        InputManager inputManager = Make.Obj("InputManager").AddComponent<InputManager>();
        CameraManager cameraManager = Make.Obj("CameraManager").AddComponent<CameraManager>();
        cameraManager.mainCam = mainCam;
        cameraManager.topCam = topCam;

        DeckManager deck = Make.Obj("DeckManager").AddComponent<DeckManager>();
        deck.cardPrefab = prefabs.Card;
        deck.cardFrames = Make.Sprites("CardFrame0", "CardFrame1", "CardFrame2", "CardFrame3",
            "CardFrame4", "CardFrame5", "CardFrame6", "CardFrame7");
        deck.cardIcons = Make.Sprites("DealerIcon", "AoeDealerIcon", "TankerIcon", "BufferIcon", "HealerIcon",
            "SpareIcon", "FurnitureIcon");
        deck.handPoint = handPoint;
        deck.costText = costText;

        StageManager stage = Make.Obj("StageManager").AddComponent<StageManager>();
        stage.waveInfoUI = waveInfo;
        stage.currWaveInfo = waveText;
        stage.enemyCount = enemyCount;
        stage.currHp = hpText;
        stage.enter = enter;
        stage.exit = exit;
        stage.errorMsg = errorMsg;
        stage.errorMsgText = errorText;
        stage.stageClear = stageClear;
        stage.timerText = timerText;
        stage.timerImage = timerImage;
        stage.timerParent = timerParent;
        stage.buildModePanel = buildModePanel;
        stage.buildTypePanel = buildTypePanel;
        stage.grid = grid;
        stage.tilePrefab = prefabs.Tile;
        // The Skip button under the timer calls StageManager.BuildSkip.
        skip.onClick.AddListener(stage.BuildSkip);

        BuildSystem build = Make.Obj("BuildSystem").AddComponent<BuildSystem>();
        build.buildCamera = topCam;
        build.roomInfoPanel = roomPanel;
        build.tileContainer = tileContainer;
        build.wallContainer = wallContainer;
        build.wall = prefabs.Walls;
        build.door = prefabs.Door;
        build.imageryTiles = prefabs.ImageryTiles;
        build.buildButtons = buildButtons;
        build.toogleCircleImage = circles;
        build.buildModeImage = modeImages;
        build.buildTypeImage = typeImages;

        UnitManager units = Make.Obj("UnitManager").AddComponent<UnitManager>();
        // The cat prefabs are copied into a new list, so changes to the list leave the Prefabs
        // array untouched.
        units.cat = new System.Collections.Generic.List<GameObject>(prefabs.Cats);

        Make.Obj("PathChecker").AddComponent<PathChecker>();
        AstarPath astar = Make.Obj("AstarPath").AddComponent<AstarPath>();
        // Adds one grid graph to the pathfinder's data.
        astar.data.AddGraph(typeof(Pathfinding.GridGraph));

        // The holder keeps references to six of the managers built above.
        ManagerHolder holder = Make.Obj("ManagerHolder").AddComponent<ManagerHolder>();
        holder.gameManager = gameManager;
        holder.inputManager = inputManager;
        holder.stageManager = stage;
        holder.cameraManager = cameraManager;
        holder.unitManager = units;
        holder.deckManager = deck;

        // These panels start hidden. Because Collect prunes inactive objects, ScreenView skips
        // them and their children until they are shown.
        waveInfo.SetActive(false);
        roomPanel.SetActive(false);
        errorMsg.SetActive(false);
        stageClear.SetActive(false);
    }

    // A build toggle: a panel with the toggle button (its circle inside) and the two option icons.
    static GameObject Toggle(Transform canvas, string name, string icon0, string icon1,
        out Button button, out Image circle, out Image[] icons)
    {
        // The circle is a child of the toggle button, and each icon is named after its own sprite.
        // The first icon starts black and prints as "color 0,0,0"; the second starts white and
        // prints no colour.
        GameObject panel = Make.Ui(name + "Panel", canvas);
        button = Make.Image(name + "Button", panel.transform, "ToggleBackground").gameObject.AddComponent<Button>();
        circle = Make.Image(name + "Circle", button.transform, "ToggleCircle");
        icons = new[] { Make.Image(icon0, panel.transform, icon0), Make.Image(icon1, panel.transform, icon1) };
        icons[0].color = new Color(0, 0, 0);
        icons[1].color = new Color(1, 1, 1);
        return panel;
    }
}
