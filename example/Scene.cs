// The host's part that the Unity engine would do from the game's scene files: it builds the
// scene, and the level prefabs with the objects and field values their scripts need. Positions
// are screen pixels; objects are named after the field that holds them, array items from 1.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
    /// <summary>Builds the scene with the level select open and runs its first frame.</summary>
    public static void Build()
    {
        // Clear empties the scene list, the trigger contacts, the pointer and the tilt, so a
        // rebuild starts without objects or contacts from an earlier scene; the prefabs live in
        // Resources and are replaced by the Register calls below.
        Engine.Clear();
        // Frame goes through objects in the order made, so this controller wakes before the UI
        // scripts.
        gameController game = Add<gameController>("gameController", null);
        game.audClick = game.gameObject.AddComponent<AudioSource>();

        UIController ui = Add<UIController>("UIController", null);
        ui.menuPanel = Obj("menuPanel", null, active: false);
        // menuPanel and GamePanel start hidden, so Frame skips their behaviours, and those of
        // every child, until a script shows them.
        ui.gm = Add<gamePanel>("GamePanel", null, active: false);
        ui.GamePanel = ui.gm.gameObject;
        // GamePanel sits at the origin, so the local positions of its children are also screen
        // positions.
        ui.gm.btnPromptOver = Btn("btnPromptOver", ui.GamePanel, 1700, 900);
        ui.gm.btnPromptCost = Btn("btnPromptCost", ui.GamePanel, 1700, 900, false);
        ui.gm.btnPassLevel = Btn("btnPassLevel", ui.GamePanel, 1700, 100, false);
        // level is the parent that UIController names for level prefabs; lying under GamePanel, it
        // leaves the frame loop while GamePanel is hidden.
        ui.level = Obj("level", ui.GamePanel);

        closeLevelPanel panel = Add<closeLevelPanel>("choseLevelPanel", null);
        ui.choseLevelPanel = panel.gameObject;
        panel.page = Obj("page", ui.choseLevelPanel);
        // Twenty-eight buttons at four a page make seven pages, numbered 0 to 6, so the last page
        // starts 9000 px right of page 0.
        panel.btnLevel = new Button[28];
        panel.txtLevelName = new Text[28];
        for (int i = 0; i < 28; i++)
        {
            // Four buttons a page; page k lies k page widths (1500 px) to the right of page 0.
            panel.btnLevel[i] = Btn("btnLevel" + (i + 1), panel.page, i / 4 * 1500 + i % 4 * 300 + 510, 540);
            panel.txtLevelName[i] = Add<Text>("txtLevelName" + (i + 1), panel.btnLevel[i].gameObject);
        }
        panel.btnClose = Btn("btnClose", ui.choseLevelPanel, 1800, 1000);
        panel.btnLeft = Btn("btnLeft", ui.choseLevelPanel, 100, 540);
        panel.btnRight = Btn("btnRight", ui.choseLevelPanel, 1820, 540);
        // samplePlay and NoAdvObj start hidden at screen centre; their buttons are children, so
        // hiding a box also takes its buttons out of the frame loop.
        panel.samplePlay = Obj("samplePlay", ui.choseLevelPanel, 960, 540, false);
        panel.btnAdv = Btn("btnAdv", panel.samplePlay);
        panel.btnSampleClose = Btn("btnSampleClose", panel.samplePlay, 300, 300);
        panel.NoAdvObj = Obj("NoAdvObj", ui.choseLevelPanel, 960, 540, false);
        panel.btnNoAdvClose = Btn("btnNoAdvClose", panel.NoAdvObj, 300, 300);

        for (int n = 1; n <= 28; n++)
        {
            // name is declared inside the loop, so each lambda keeps its own level name; capturing
            // n instead would give every lambda 29, its value after the loop.
            string name = "Level" + n;
            // Registering builds nothing yet: the prefab is a holder outside the scene list, and
            // Instantiate calls this lambda for each new copy.
            Resources.Register("Level/" + name, () => Obj(name, null));
        }
        // Register replaces by path, so these eight levels, registered after the loop, get their
        // own builders in place of the empty object; registered before it, they would be
        // overwritten.
        Resources.Register("Level/Level3", Level3);
        Resources.Register("Level/Level4", Level4);
        Resources.Register("Level/Level5", Level5);
        Resources.Register("Level/Level6", Level6);
        Resources.Register("Level/Level7", Level7);
        Resources.Register("Level/Level8", Level8);
        Resources.Register("Level/Level9", Level9);
        Resources.Register("Level/Level28", Level28);
        // Awake here sets the controllers' static instance fields before Build returns.
        Engine.Frame();
    }

    /// <summary>
    /// The parent is set before the position, so x and y are offsets from it; a null parent makes a
    /// root object whose local position is its screen position.
    /// </summary>
    static GameObject Obj(string name, GameObject parent, float x = 0, float y = 0, bool active = true)
    {
        GameObject g = new GameObject(name);
        g.transform.SetParent(parent?.transform);
        g.transform.localPosition = new Vector3(x, y);
        g.SetActive(active);
        return g;
    }

    static T Add<T>(string name, GameObject parent, float x = 0, float y = 0, bool active = true) where T : Component, new()
    {
        return Obj(name, parent, x, y, active).AddComponent<T>();
    }

    /// <summary>
    /// The Image added next to the button holds its sprite.
    /// </summary>
    static Button Btn(string name, GameObject parent, float x = 0, float y = 0, bool active = true)
    {
        Button button = Add<Button>(name, parent, x, y, active);
        button.gameObject.AddComponent<Image>();
        return button;
    }

    /// <summary>
    /// size is the side of a square box centred on the object; two boxes overlap when their centres
    /// are closer than half the sum of their sides on both axes, e.g. under 150 px for sides 100
    /// and 200.
    /// </summary>
    static GameObject Box(GameObject g, string tag, float size)
    {
        g.tag = tag;
        g.AddComponent<BoxCollider2D>().size = new Vector2(size, size);
        return g;
    }

    static Sprite[] Sprites(string path, int count)
    {
        // Numbering starts at 1, so Sprites("level3/banana", 12) loads level3/banana1 to
        // level3/banana12, each a new placeholder named by its path.
        return Enumerable.Range(1, count).Select(i => Resources.Load<Sprite>(path + i)).ToArray();
    }

    /// <summary>The mover runs right into failZone unless a tilt to the right moves the play area
    /// faster than it, so that winZone, behind it, catches it up.</summary>
    static GameObject Level3()
    {
        level3 level = Add<level3>("Level3", null);
        level.speed = 10;
        level.imgWF = Obj("imgWF", level.gameObject);
        level.imgBanana = Add<Image>("imgBanana", level.gameObject, 960, 900);
        level.banana = Sprites("level3/banana", 12);
        // Both zones are children of imgWF, so moving imgWF carries them together while mover, a
        // child of the level, keeps its own place; mover touches a zone once their centres are
        // under 100 px apart.
        Box(Obj("winZone", level.imgWF, -400, 0), "Untagged", 100).AddComponent<level3_Tri>().isT = true;
        Box(Obj("failZone", level.imgWF, 700, 0), "Untagged", 100).AddComponent<level3_Tri>();
        level3_move mover = Box(Obj("mover", level.gameObject), "Tri", 100).AddComponent<level3_move>();
        mover.speed = 5;
        mover.say = new[] { Obj("say1", mover.gameObject, 0, 100), Obj("say2", mover.gameObject, 0, 150) };
        GameObject roller = Obj("roller", level.gameObject, 960, 100);
        // The Renderer gives roller a Material, whose texture offset the tests read back.
        roller.AddComponent<Renderer>();
        roller.AddComponent<level3_RollBanan>().speed = 5;
        return level.gameObject;
    }

    static GameObject Level4()
    {
        level4 level = Add<level4>("Level4", null);
        level.btnRope = Btn("btnRope", level.gameObject, 100, 900);
        level.imgRope = Obj("imgRope", level.gameObject, 100, 700);
        level.imgChicken = Obj("imgChicken", level.gameObject, 900, 800, false);
        // The 200 px target reaches 150 px from (900, 500) on each axis; the three items start 300
        // px below it, out of reach.
        level.target = Box(Obj("target", level.gameObject, 900, 500), "Untagged", 200);
        level.target.AddComponent<Animator>();
        level4Tri tri = level.target.AddComponent<level4Tri>();
        tri.f = level;
        // Both reach objects start hidden, 50 px either side of target's centre.
        tri.reachObj = new[] { Obj("reachObj1", level.target, -50, 0, false), Obj("reachObj2", level.target, 50, 0, false) };
        Box(Obj("tri1", level.gameObject, 200, 200), "Tri", 100).AddComponent<level4_Catch>();
        Box(Obj("tri2", level.gameObject, 400, 200), "Tri", 100).AddComponent<level4_Catch>();
        // noTri differs from tri1 and tri2 only by its tag.
        Box(Obj("noTri", level.gameObject, 600, 200), "NoTri", 100).AddComponent<level4_Catch>();
        return level.gameObject;
    }

    static GameObject Level5()
    {
        level5 level = Add<level5>("Level5", null);
        level.btnCap = Btn("btnCap", level.gameObject, 960, 600);
        level.btnCup = new[] { Btn("btnCup1", level.gameObject, 600, 300), Btn("btnCup2", level.gameObject, 960, 300), Btn("btnCup3", level.gameObject, 1320, 300) };
        // imgBall starts at the same spot as btnCup2.
        level.imgBall = Obj("imgBall", level.gameObject, 960, 300);
        level.img = Obj("img", level.gameObject, 960, 540);
        return level.gameObject;
    }

    static GameObject Level6()
    {
        level6 level = Add<level6>("Level6", null);
        level.btnStart = Btn("btnStart", level.gameObject, 960, 540);
        // While panel is hidden, the question, answers and their images stay out of the frame
        // loop.
        level.panel = Obj("panel", level.gameObject, 0, 0, false);
        level.txtQuestion = Add<Text>("txtQuestion", level.panel, 960, 800);
        level.btnA = Btn("btnA", level.panel, 700, 400);
        level.btnB = Btn("btnB", level.panel, 1200, 400);
        level.imgA = new[] { Add<Image>("imgA1", level.panel, 700, 600, false), Add<Image>("imgA2", level.panel, 700, 600, false) };
        level.imgB = new[] { Add<Image>("imgB1", level.panel, 1200, 600, false), Add<Image>("imgB2", level.panel, 1200, 600, false) };
        return level.gameObject;
    }

    /// <summary>Five points, each joined to the other four; the segment of points a and b is lineab.</summary>
    static GameObject Level7()
    {
        level7 level = Add<level7>("Level7", null);
        level.btnStart = Btn("btnStart", level.gameObject, 960, 540);
        level.panel = Obj("panel", level.gameObject, 0, 0, false);
        // A 6 by 6 array lets points 1 to 5 index it directly; row and column 0 stay null.
        Image[,] lines = new Image[6, 6];
        for (int a = 1; a <= 5; a++)
        {
            for (int b = a + 1; b <= 5; b++)
            {
                // One Image per unordered pair, stored under both orders, so lines[3, 1] and
                // lines[1, 3] are both line13; the loops make ten lines.
                lines[a, b] = lines[b, a] = Add<Image>("line" + a + b, level.panel, 0, 0, false);
            }
        }
        for (int i = 1; i <= 5; i++)
        {
            level7_Point point = Btn("point" + i, level.panel, i * 300, 540).gameObject.AddComponent<level7_Point>();
            point.index = i;
            point.level = level;
            point.otherIndex = Enumerable.Range(1, 5).Where(other => other != i).ToArray();
            // Both lambdas run at once through ToArray, so they read this pass's i; point 3 gets
            // otherIndex 1, 2, 4, 5 and img line13, line23, line34, line35, matched item by item.
            point.img = point.otherIndex.Select(other => lines[i, other]).ToArray();
        }
        return level.gameObject;
    }

    /// <summary>Basket i starts at (150 i, 150) and belongs to slot i at (150 i, 700).</summary>
    static GameObject Level8()
    {
        level8 level = Add<level8>("Level8", null);
        for (int i = 1; i <= 7; i++)
        {
            // Boxes of 80 px meet only within 80 px on both axes: slots 150 px apart mean a basket
            // centred on a slot touches that slot alone, and the 550 px gap keeps baskets off the
            // slots at the start.
            Box(Obj("basket" + i, level.gameObject, 150 * i, 150), "Tri", 80).AddComponent<level8_Catch>().index = i;
            level8_Tri slot = Box(Obj("slot" + i, level.gameObject, 150 * i, 700), "Untagged", 80).AddComponent<level8_Tri>();
            slot.index = i;
            slot.level = level;
        }
        level8_Window window = Add<level8_Window>("window", level.gameObject, 1500, 500);
        // winPos is a sibling of window, not a child, so moving window leaves that point in place.
        window.winPos = Obj("winPos", level.gameObject, 1800, 500).transform;
        return level.gameObject;
    }

    static GameObject Level9()
    {
        level9 level = Add<level9>("Level9", null);
        level.imgTemper = Obj("imgTemper", level.gameObject, 960, 200);
        level.temPos = Obj("temPos", level.gameObject, 960, 800).transform;
        return level.gameObject;
    }

    static GameObject Level28()
    {
        level28 level = Add<level28>("Level28", null);
        level.imgFire = Add<Image>("imgFire", level.gameObject, 1500, 600);
        level.sprite = Sprites("level28/fire", 5);
        level.speed = 0.2f;
        level28_Catch handle = Add<level28_Catch>("handle", level.gameObject, 200, 200);
        handle.level = level;
        // handle.imgFire is this flame, a sibling built 100 px above handle, not level.imgFire,
        // the Image at the fire.
        handle.imgFire = Box(Obj("flame", level.gameObject, 200, 300), "Tri", 80);
        // fireTarget sits on imgFire's spot; with the flame's 80 px box, the two meet within 140
        // px on both axes.
        level28_Tri target = Box(Obj("fireTarget", level.gameObject, 1500, 600), "Untagged", 200).AddComponent<level28_Tri>();
        target.catchScr = handle;
        target.level = level;
        return level.gameObject;
    }
}
