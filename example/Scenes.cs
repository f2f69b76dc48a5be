// The host's scenes: each builds only the objects that the scripts look up or bind, with the
// names, tags, children and Inspector fields they expect.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Scripts find these objects by name, so each name, parent and component list must stay as written
/// or the lookups come back null.
/// </summary>
public static class Scenes {

    public static void Build(string scene) {
        // A scene name with no case here builds nothing, and no error is raised.
        switch (scene) {
            case "Menu": BuildMenu(); break;
            case "Settings": BuildSettings(); break;
            case "ChooseClub": BuildChooseClub(); break;
            case "pumping": BuildPumping(); break;
            case "Levels": BuildLevels(); break;
            case "Game": BuildGame(); break;
        }
    }

    /// <summary>The scene's name, then a line for each active object that shows something.</summary>
    public static void Look() {
        Console.WriteLine("scene " + Application.loadedLevelName);
        foreach (GameObject o in Engine.objects) {
            // Only active objects whose first Renderer is enabled are listed. A TextMesh counts as
            // that renderer, so labels are listed too.
            if (!o.activeInHierarchy || o.renderer == null || !o.renderer.enabled) continue;
            string line = o.name;
            // Prefixes each parent's name, e.g. "Settings/MusicSlider". RestartTests match that
            // exact path.
            for (Transform t = o.transform.parent; t != null; t = t.parent) line = t.gameObject.name + "/" + line;
            TextMesh text = o.GetComponent<TextMesh>();
            SpriteRenderer sprite = o.GetComponent<SpriteRenderer>();
            if (text != null) line += " \"" + text.text + "\"";
            if (sprite != null && sprite.sprite != null) {
                line += " " + sprite.sprite.name;
                // Shown only when the sprite covers part of its texture: a sprite 40 wide on a
                // 100-wide texture prints " 40/100".
                if (sprite.sprite.rect.width != sprite.sprite.texture.width) line += " " + Math.Round(sprite.sprite.rect.width) + "/" + sprite.sprite.texture.width;
            }
            if (o.GetComponent<MSlider>() != null) line += " value " + o.GetComponent<MSlider>().value;
            // Any alpha below 1 is shown, e.g. the 0.5 that
            // SettingsMuteAndSlideTheVolumesAndKeepThem expects on a muted button.
            if (sprite != null && sprite.color.a < 1) line += " alpha " + sprite.color.a;
            // Only the red channel is compared with Color.gray's 0.5, so any colour whose red is
            // 0.5 also prints " grey".
            if (sprite != null && sprite.color.r == Color.gray.r) line += " grey";
            Console.WriteLine(line);
        }
    }

    static void BuildMenu() {
        GameObject root = Make("Menu", null);
        Menu menu = root.AddComponent<Menu>();
        Button("SettingsBtn", root);
        Button("PlayBtn", root);
        Button("MoreBtn", root);
        Label("moreGamesLabel", root).text = "More games";
        Label("Title", root);
        GameObject logo = Make("Logo", root, typeof(SpriteRenderer));
        // The Logo starts hidden. MenuTests expect it shown, and the Title hidden, under zh-CN.
        logo.renderer.enabled = false;
        menu.Logo = logo.AddComponent<MUIComponent>();
        // A prefab rather than a live object: MenuTests look for "moreGames(Clone)" after MoreBtn.
        menu.moreGames = Engine.Prefab(Make("moreGames", null, typeof(SpriteRenderer)));
        Sounds("UpSnd", "DownSnd");
        // Made at the top level, not under root, like every object given a null parent.
        Make("Music", null, typeof(AudioSource), typeof(MMusic));
    }

    static void BuildSettings() {
        GameObject root = Make("Settings", null, typeof(Settings));
        Button("SoundBtn", root);
        Button("MusicBtn", root);
        Button("BackBtn", root);
        Make("MusicSlider", root, typeof(SpriteRenderer), typeof(Collider), typeof(MSlider));
        Make("SoundSlider", root, typeof(SpriteRenderer), typeof(Collider), typeof(MSlider));
        Label("Label", root);
        Sounds("UpSnd", "DownSnd");
        Make("Music", null, typeof(AudioSource), typeof(MMusic));
        Make("Main Camera", null, typeof(Camera));
    }

    static void BuildChooseClub() {
        GameObject root = Make("ChooseClub", null, typeof(ChooseClub));
        Button("BackBtn", root);
        root.GetComponent<ChooseClub>().label = Label("Prompt", root);
        Make("ClubsArray", null, typeof(ClubsArray));
        // The icon, wreath and fans are top-level objects, outside the ChooseClub root.
        SpriteRenderer icon = Make("ClubIcon", null, typeof(SpriteRenderer), typeof(Collider), typeof(ClubSelected)).GetComponent<SpriteRenderer>();
        SpriteRenderer venok = Picture("venok", null);
        List<SpriteRenderer> fans = new List<SpriteRenderer>();
        // Seven fans, Fan0 to Fan6, one per unit of a club.
        for (int i = 0; i < 7; i++) fans.Add(Picture("Fan" + i, null));
        foreach (string arrow in new string[] { "arrow_left", "arrow_right" }) {
            // Both arrows get the same icon, wreath and fan list, so either direction changes the
            // same pictures.
            ChangeClub change = Make(arrow, null, typeof(SpriteRenderer), typeof(Collider), typeof(ChangeClub)).GetComponent<ChangeClub>();
            change.clubIcon = icon;
            change.venok = venok;
            change.Units = fans;
        }
        Sounds("UpSnd", "DownSnd");
    }

    static void BuildPumping() {
        GameObject root = Make("pumping", null, typeof(pumping));
        Button("BackBtn", root);
        SpriteRenderer number = Picture("UnitNumber", null), portrait = Picture("UnitPict", null);
        foreach (string arrow in new string[] { "arrow_left", "arrow_right" }) {
            ChangeUnit change = Make(arrow, null, typeof(SpriteRenderer), typeof(Collider), typeof(ChangeUnit)).GetComponent<ChangeUnit>();
            change.unitNumber = number;
            change.unitPict = portrait;
        }
        Make("UnitsDataStorage", null, typeof(UnitsDataStorage));
        foreach (string label in new string[] { "LabelBonus", "LabelHealth", "LabelDef", "LabelAtk", "Nickname" }) Make(label, null, typeof(TextMesh));
        foreach (string button in new string[] { "btnHealthAdd", "btnHealthMinus", "btnDefAdd", "btnDefMinus", "btnAtkAdd", "btnAtkMinus", "btnGO" })
            Make(button, null, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(BonusConroller));
        // This button carries both SelectClub and BonusConroller.
        Make("btn_club_ico", null, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(SelectClub), typeof(BonusConroller));
        Sounds("UpSnd", "DownSnd");
    }

    static void BuildLevels() {
        GameObject root = Make("Levels", null, typeof(Levels));
        Button("BackBtn", root);
        for (int i = 0; i < 6; i++) {
            GameObject rival = Make("btnClub_" + i, null, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(ChooseVSClub));
            // The tag holds the rival slot index as text, "0" to "5".
            rival.tag = i.ToString();
            // The cup is child 0 of its button. ClubTests read it with GetChild(0).
            Picture("cup", rival);
        }
        Sounds("UpSnd", "DownSnd");
    }

    static void BuildGame() {
        GameObject camera = Make("Main Camera", null, typeof(Camera));
        Game game = camera.AddComponent<Game>();
        MButton pauseButton = Button("PauseBtn", camera);
        game.pause = Make("pause", null, typeof(MPause));
        // MPause is handed the very button that opens it.
        game.pause.GetComponent<MPause>().pause = pauseButton;
        game.pause.GetComponent<MPause>().textLabel = Overlay(game.pause);
        game.finish = Make("finish", null, typeof(MFinish));
        game.finish.GetComponent<MFinish>().textLabel = Overlay(game.finish);
        CreateUnits create = Make("CreateUnits", null, typeof(CreateUnits)).GetComponent<CreateUnits>();
        create.UnitBarcelona = UnitPrefab("UnitBarcelona");
        create.UnitChelsea = UnitPrefab("UnitChelsea");
        create.UnitJuventus = UnitPrefab("UnitJuventus");
        create.UnitLiverpool = UnitPrefab("UnitLiverpool");
        create.UnitManchester = UnitPrefab("UnitManchester");
        create.UnitMilan = UnitPrefab("UnitMilan");
        create.Unitzenit = UnitPrefab("Unitzenit");
        GameObject back = Make("Back", null, typeof(SetPict));
        SetPict pictures = back.GetComponent<SetPict>();
        pictures.UnitsUserPict = new List<SpriteRenderer>();
        pictures.UnitsEnemyPict = new List<SpriteRenderer>();
        // Seven pictures for each side, us0..us6 and they0..they6.
        for (int i = 0; i < 7; i++) {
            pictures.UnitsUserPict.Add(Picture("us" + i, back));
            pictures.UnitsEnemyPict.Add(Picture("they" + i, back));
        }
        Make("Horn", null, typeof(SpriteRenderer), typeof(Collider), typeof(Dudka));
        Sounds("DownSnd", "UpSnd", "sndPinch0", "sndPinch1", "sndPinch2", "sndDooo0", "sndDooo1", "sndDooo2", "sndWin", "sndLose");
    }

    /// <summary>The pause and result overlays' backdrop, buttons and text.</summary>
    static MLabel Overlay(GameObject overlay) {
        // The overlay must already carry an MScene. Otherwise GetComponent gives null and this
        // line throws.
        overlay.GetComponent<MScene>().back = Make("back", overlay, typeof(SpriteRenderer), typeof(MSprite));
        Button("MenuButton", overlay);
        Button("Resume", overlay);
        Button("Replay", overlay);
        return Label("textLabel", overlay);
    }

    /// <summary>A fan: a body, the hit and horn mark (child 0) and the health bar (child 1).</summary>
    static GameObject UnitPrefab(string name) {
        GameObject unit = Make(name, null, typeof(Rigidbody2D), typeof(CircleCollider2D), typeof(Animator), typeof(UnitController));
        // Made before the bar, so that the mark is child 0 and the bar is child 1.
        Picture("mark", unit);
        GameObject bar = Make("bar", unit, typeof(ProgressBar));
        ProgressBar progress = bar.GetComponent<ProgressBar>();
        progress.fill = Picture("fill", bar);
        // The texture is 100×10 and the pivot is (0, 0.5), so the fill is anchored at its left
        // edge, halfway up.
        progress.fill.sprite = Sprite.Create(new Texture2D(100, 10) { name = "bar" }, new Rect(0, 0, 100, 10), new Vector2(0, 0.5f));
        unit.GetComponent<UnitController>().progressBar = progress;
        // progressBar points inside this tree, so each Instantiate points it at the copy's own
        // bar.
        return Engine.Prefab(unit);
    }

    static GameObject Make(string name, GameObject parent, params Type[] components) {
        GameObject made = new GameObject(name);
        // Objects without a parent are top-level objects of the scene.
        if (parent != null) made.transform.parent = parent.transform;
        // Components are added in the given order. GetComponent returns the first match, so the
        // order decides which one a lookup finds.
        foreach (Type component in components) made.AddComponent(component);
        return made;
    }

    static SpriteRenderer Picture(string name, GameObject parent) {
        return Make(name, parent, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
    }

    static MButton Button(string name, GameObject parent) {
        return Make(name, parent, typeof(SpriteRenderer), typeof(Collider), typeof(MButton)).GetComponent<MButton>();
    }

    static MLabel Label(string name, GameObject parent) {
        return Make(name, parent, typeof(TextMesh), typeof(MLabel)).GetComponent<MLabel>();
    }

    static void Sounds(params string[] names) {
        // Sounds are top-level objects, found by name, e.g. GameObject.Find("sndWin").
        foreach (string name in names) Make(name, null, typeof(AudioSource), typeof(MSound));
    }
}
