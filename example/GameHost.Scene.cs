// The scene, built in code as the Unity editor's scene would hold it: the objects the scripts
// reach, their components, the wired fields, the buttons' click targets and the objects' state at
// load. Sprites, materials and models are blank placeholders.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class GameHost
{
    static readonly Vector2 CanvasSize = new Vector2(750, 1334);
    static readonly Vector3 KochoPos = new Vector3(-9.1f, 0.64f, 16.43f);

    readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();
    readonly List<GameObject> canvases = new List<GameObject>();
    readonly List<GameObject> blockers = new List<GameObject>();
    readonly Dictionary<int, MyAudio> sounds = new Dictionary<int, MyAudio>();
    GameObject soundRoot;

    // ---- building blocks ----

    GameObject Go(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, bool active = true)
    {
        var go = new GameObject(name);
        // worldPositionStays is false and localPosition is set after parenting, so x, y and z are
        // always relative to the parent.
        if (parent != null) go.transform.SetParent(parent.transform, false);
        go.transform.localPosition = new Vector3(x, y, z);
        // Activation is set last. An inactive object still takes the children and components added
        // to it afterwards.
        go.SetActive(active);
        // Only the first object built under a name is recorded, so a lookup by name returns the
        // first one. "SetoUp" and "Kage" resolve to slot 0's parts, and later objects with the
        // same name are never reachable through named.
        if (!named.ContainsKey(name)) named[name] = go;
        return go;
    }

    /// <summary>A UI element anchored at (ax, ay) of its parent, at (x, y) from that anchor.</summary>
    GameObject Ui(string name, GameObject parent, float x, float y, float ax = 0.5f, float ay = 0.5f, bool active = true)
    {
        var go = Go(name, parent, 0, 0, 0, active);
        // The cast throws if the object's transform is not a RectTransform. Every UI helper below
        // goes through it.
        var rt = (RectTransform)go.transform;
        rt.anchorMax = new Vector2(ax, ay);
        rt.anchoredPosition = new Vector2(x, y);
        return go;
    }

    GameObject Canvas(string name, bool active = true)
    {
        var go = Go(name, null, 0, 0, 0, active);
        ((RectTransform)go.transform).sizeDelta = CanvasSize;
        canvases.Add(go);
        return go;
    }

    static T Add<T>(GameObject go) where T : Component, new() => go.AddComponent<T>();

    Text Txt(string name, GameObject parent, float x, float y, string text = "", bool active = true)
    {
        var t = Add<Text>(Ui(name, parent, x, y, 0.5f, 0.5f, active));
        t.text = text;
        return t;
    }

    Image Img(string name, GameObject parent, float x = 0, float y = 0, bool active = true, float ax = 0.5f, float ay = 0.5f)
    {
        var img = Add<Image>(Ui(name, parent, x, y, ax, ay, active));
        // The sprite takes the object's name, so renaming an element also changes its sprite's
        // name.
        img.sprite = Spr(name);
        return img;
    }

    /// <summary>
    /// Every call builds a new Sprite, even for a name already used, so "kc100" on KochoZo and
    /// "kc100" on ZukanRanks are separate objects. Only sounds are cached.
    /// </summary>
    static Sprite Spr(string name) => new Sprite(name);

    GameObject Blocker(string name, GameObject parent, bool active = false)
    {
        var img = Img(name, parent, 0, 0, active);
        // Colour (0, 0, 0, 0) makes the blocker invisible. It is also inactive unless the caller
        // passes active.
        img.color = new Color(0, 0, 0, 0);
        blockers.Add(img.gameObject);
        return img.gameObject;
    }

    MyAudio Snd(int id)
    {
        // There is one MyAudio per id. Every later Snd(105) or Snd(200) returns the same
        // component, so all scripts holding sound105 or sound200 share a single component.
        if (sounds.TryGetValue(id, out var s)) return s;
        var go = Go("sound" + id, soundRoot);
        Add<AudioSource>(go);
        return sounds[id] = Add<MyAudio>(go);
    }

    GameObject Model(string name, GameObject parent, float x = 0, float y = 0, float z = 0, bool active = true)
    {
        var go = Go(name, parent, x, y, z, active);
        Add<Renderer>(go).material = new Material(name);
        return go;
    }

    // ---- the scene ----

    void BuildScene()
    {
        // This must run before the first Snd call. While soundRoot is still null, Go skips
        // SetParent, so the sound objects would land at the scene root.
        soundRoot = Go("Sounds");
        Add<EventSystem>(Go("EventSystem"));
        var stcGo = Go("Stc");
        Add<Stc>(stcGo);
        Add<SerifPattern>(stcGo);

        var saveFsmGo = Go("SaveFSM");
        var saveFsm = Add<PlayMakerFSM>(saveFsmGo);
        var fsmAdMove = Add<FsmAdMove>(saveFsmGo);
        var gogogoFsm = Add<PlayMakerFSM>(Go("GogogoFSM"));

        // Ads
        var adnwGo = Go("ADNW_Manager");
        var adnw = Add<ADNW_Manager>(adnwGo);
        var reward = Add<AdfurikunMovieRewardUtility>(adnwGo);
        var adfuriGo = Go("Adfurikun");
        adnw.adfuriObj = adfuriGo;
        // The movie-reward utility lives on this manager's own object, not on the one in
        // adfuriObj.
        adnw.adfuriCs = Add<AdfurikunUtility>(adfuriGo);
        adnw.adfuriMoveCs = reward;
        adnw.sound129 = Snd(129);
        adnw.sound200 = Snd(200);
        adnw.sound201 = Snd(201);
        adnw.sound202 = Snd(202);
        var interMana = Add<InterManagerScript>(Go("InterManager"));
        interMana.adnwManaCs = adnw;
        var titleBackAd = Add<TitleBackAd>(Go("TitleBackAd"));
        titleBackAd.adnwManaCs = adnw;

        // ---- 3D: cameras and the stage ----
        var camBox = Go("CamBox", null, KochoPos.x, KochoPos.y, KochoPos.z);
        var pivot = Go("Pivot", camBox, 0, 6, -6);
        // With no rotation or scale on the parents, the camera sits at KochoPos + (0, 6, -14) =
        // (-9.1, 6.64, 2.43): 6 up and 14 toward smaller z from the principal.
        var mainCam = Go("MainCamera", pivot, 0, 0, -8);
        var titlePivot = Go("TitlePivot", null, KochoPos.x, 1.5f, KochoPos.z);
        var camMainBox = Add<CamMainBox>(camBox);
        camMainBox.camMain = mainCam;
        camMainBox.pivotTitle = titlePivot;
        camMainBox.mcPivot = pivot;
        var resultRot = Add<ResultRotation>(Go("ResultRotation"));
        resultRot.camBox = camBox;
        resultRot.mainCam = mainCam;
        resultRot.pivot = pivot;

        var stage = Go("Stage");
        var kocho = Model("Kocho", stage, KochoPos.x, KochoPos.y, KochoPos.z);
        // y 0.01 sits just above the y 0 the student slots stand on, at the principal's x and z.
        var kageB = Model("KageB", stage, KochoPos.x, 0.01f, KochoPos.z);
        var kabeB = Model("KabeB", stage, -9.1f, 2, 20, false);
        // This is the same point as KochoPos, written out.
        var testKochos = Model("TestKochos", stage, -9.1f, 0.64f, 16.43f, false);
        var kochoBox = Go("KochoBox", stage, KochoPos.x, KochoPos.y, KochoPos.z, false);
        Go("BackPos", stage, -9.3f, 0, 0);
        Add<BackKage>(Model("BackKage", stage, 0, -10, 0));
        var costumes = new GameObject[4];
        for (int i = 0; i < 4; i++) costumes[i] = Model("Costume" + (i + 1), stage, KochoPos.x, KochoPos.y, KochoPos.z, false);

        var menuKochoCamBoxGo = Go("MenuKochoCamBox");
        var menuKochoCam = Go("MenuKochoCam", menuKochoCamBoxGo, 0, 0, 0, false);
        // z 12 is 4.43 short of KochoPos's 16.43.
        var menuKochoPos = Go("MenuKochoPos", menuKochoCamBoxGo, KochoPos.x, KochoPos.y, 12f);
        var menuKochoMove = Go("MenuKochoMove", menuKochoCamBoxGo, KochoPos.x, KochoPos.y, KochoPos.z);
        // There is no parent, so MenuKocho sits at the scene root, not under MenuKochoCamBox.
        var menuKocho = Model("MenuKocho", null, KochoPos.x, KochoPos.y, KochoPos.z);
        Add<KochoYure>(menuKocho);
        var goInKocho = Add<GoInKocho>(menuKocho);
        var camMenuBox = Add<CamMenuBox>(menuKochoCamBoxGo);
        camMenuBox.mainCam = mainCam;
        camMenuBox.mkCam = menuKochoCam;
        camMenuBox.mkObj = menuKocho;
        camMenuBox.mkPos = menuKochoPos;
        camMenuBox.mkMove = menuKochoMove;
        camMenuBox.kageB = kageB;
        camMenuBox.titleKocho = kocho;
        var menuBgBoxGo = Go("MenuBgCameraBox");
        var camMbBox = Add<CamMbBox>(menuBgBoxGo);
        camMbBox.bgCam = Go("MenuBgCam", menuBgBoxGo, 0, 0, 0, false);
        camMbBox.bgQuad = Model("MenuBgQuad", menuBgBoxGo, 0, 12, 0);

        // 600 student slots: name ends in the sex digit (1 boy, 2 girl) and a three-digit number;
        // rows of 30 from the front, the far rows toward smaller z.
        var setoGroup = Go("SetoGroup", stage);
        var setoBox = Add<SetoBox>(setoGroup);
        for (int i = 0; i < 600; i++)
        {
            // Even indices get 1 and odd indices get 2, so the two sexes alternate along every
            // row.
            int sex = i % 2 == 0 ? 1 : 2;
            // Worked example: i = 0 gives "Seto1000" at x -17.8, z 13, and i = 599 gives
            // "Seto2599" at x -0.4, z -2.2. Columns are 0.6 apart, centred on x -9.1, the
            // principal's x. There are 20 rows, 0.8 apart.
            var slot = Go("Seto" + sex + i.ToString("000"), setoGroup, -9.1f + (i % 30 - 14.5f) * 0.6f, 0, 13f - (i / 30) * 0.8f);
            var up = Model("SetoUp", slot);
            Go("Kage", up);
            Model("SetoDownA", slot);
            Model("SetoDownB", slot);
            // The array is filled by index, so sbnCsAry[i] is slot i. The array on SetoBox must
            // hold at least 600 entries.
            setoBox.sbnCsAry[i] = Add<SetoBoxNum>(slot);
        }

        // Rare students and rare principals are prefabs, kept out of the scene: the type letter
        // first, the index at characters 6 to 8, a "default" child with the renderer.
        var rareSetoPrefabs = new GameObject[10];
        // The names run from SetoR_000 to SetoR_009 and from Kocho_000 to Kocho_002.
        for (int i = 0; i < 10; i++) rareSetoPrefabs[i] = Prefab("SetoR_" + i.ToString("000"));
        var rareKochoPrefabs = new GameObject[3];
        for (int i = 0; i < 3; i++) rareKochoPrefabs[i] = Prefab("Kocho_" + i.ToString("000"));

        // z 13 is the depth of the front student row.
        var rareSetoObj = Add<RareSetoObj>(Go("RareSetoObj", stage, -4.2f, 0, 13f));
        rareSetoObj.rareSetoAry = rareSetoPrefabs;
        var rareKochoObj = Add<RareKochoObj>(Go("RareKochoObj", stage, KochoPos.x, KochoPos.y, KochoPos.z));
        rareKochoObj.rareKochoAry = rareKochoPrefabs;
        rareKochoObj.fsm = gogogoFsm;

        // It sits 1.5 along x from KochoPos, at the principal's height and depth.
        var ytGo = Go("Youtuber", stage, -7.6f, KochoPos.y, KochoPos.z, false);
        var yt = Add<YoutuberCs>(ytGo);
        var ytFace = Go("YoutuberFace", ytGo);
        Add<SpriteRenderer>(ytFace);
        yt.faceObj = ytFace;
        yt.kocho = kocho;
        yt.kochoBox = kochoBox;
        yt.mainCam = mainCam;
        // The sprite names run upward from face5000, one per entry of faceSprite.
        for (int i = 0; i < yt.faceSprite.Length; i++) yt.faceSprite[i] = Spr("face" + (5000 + i));

        var skyGo = Go("SkyBox", stage);
        var sky = Add<SkyManager>(skyGo);
        sky.SkySprA = Spr("skyA"); sky.SkySprB = Spr("skyB"); sky.SkySprC = Spr("skyC"); sky.SkySprD = Spr("skyD");
        sky.HouseSprA = Spr("houseA"); sky.HouseSprB = Spr("houseB");
        SpriteRenderer Ren(string n, Sprite s) { var r = Add<SpriteRenderer>(Go(n, skyGo)); r.sprite = s; return r; }
        // All four sky renderers start on SkySprA, and all four house renderers start on
        // HouseSprA.
        sky.SkyRenA = Ren("SkyA", sky.SkySprA); sky.SkyRenB = Ren("SkyB", sky.SkySprA);
        sky.SkyRenC = Ren("SkyC", sky.SkySprA); sky.SkyRenD = Ren("SkyD", sky.SkySprA);
        sky.HouseRenA = Ren("HouseA", sky.HouseSprA); sky.HouseRenB = Ren("HouseB", sky.HouseSprA);
        sky.HouseRenC = Ren("HouseC", sky.HouseSprA); sky.HouseRenD = Ren("HouseD", sky.HouseSprA);
        sky.KumoObj = Model("Kumo", skyGo);
        sky.HoshiObj = Model("Hoshi", skyGo, 0, 0, 0, false);
        sky.parRain = Add<ParticleSystem>(Go("Rain", skyGo));
        sky.parSnow = Add<ParticleSystem>(Go("Snow", skyGo));
        sky.sound115 = Snd(115);
        sky.sound116 = Snd(116);

        // ---- the play chain: PlaySet100Data to PlaySet300Result on one object ----
        var playGo = Go("PlayAnimeCon");
        var aniCon = Add<PlayAnimeCon>(playGo);
        var ps100 = Add<PlaySet100Data>(playGo);
        var ps110 = Add<PlaySet110Obj>(playGo);
        var ps200 = Add<PlaySet200Anime>(playGo);
        var ps210 = Add<PlaySet210Anime>(playGo);
        var ps220 = Add<PlaySet220Anime>(playGo);
        var ps230 = Add<PlaySet230Anime>(playGo);
        var ps240 = Add<PlaySet240Anime>(playGo);
        var ps250 = Add<PlaySet250Anime>(playGo);
        var ps260 = Add<PlaySet260Anime>(playGo);
        var ps270 = Add<PlaySet270Anime>(playGo);
        // This is the only chain component that no field refers to.
        Add<PlaySet280Anime>(playGo);
        var ps300 = Add<PlaySet300Result>(playGo);
        var danjyo = Add<Danjyo>(playGo);
        danjyo.rareSetoObjCs = rareSetoObj;

        var bokurano = Add<Bokurano>(Go("Bokurano"));

        // ---- title canvas ----
        var title = Canvas("TitleCanvas");
        // The title canvas's rect goes to every script that takes cvRect, including scripts on
        // other canvases. All canvases are built at the same size.
        var cvRect = (RectTransform)title.transform;
        var cvMana = Add<CanvasManeger>(title);
        var logo = Img("TitleLogo", title, 0, 380);
        var logoMove = Add<LogoMove>(logo.gameObject);
        logoMove.sound128 = Snd(128);
        var voiceBtn = Ui("TitleVoiceBtn", logo.gameObject, 0, 0);
        var voice = Add<TitleVoiceBtn>(voiceBtn);
        voice.sound128 = Snd(128);
        voice.titleLogo = logo.gameObject;
        Click(voiceBtn, voice, "PushBtnVoice");

        GameObject TitleBtn(string n, float x, float y)
        {
            // It is anchored at the bottom centre, so y counts up from the bottom edge.
            var go = Img(n, title, x, y, true, 0.5f, 0).gameObject;
            Txt(n + "Label", go, 0, 0, TitleLabel(n));
            return go;
        }
        // Start sits alone at y 200. The other four share y 60, spaced 100 apart from x -155 to
        // 145.
        var btnStart = TitleBtn("BtnTitleStart", 0, 200);
        var btnHelp = TitleBtn("BtnTitleHelp", -155, 60);
        var btnSetting = TitleBtn("BtnTitleSetting", -55, 60);
        var btnZukan = TitleBtn("BtnTitleZukan", 45, 60);
        var btnRanking = TitleBtn("BtnTitleRanking", 145, 60);
        titleButtons = new[] { btnStart, btnHelp, btnSetting, btnZukan, btnRanking };

        // Anchor (1, 1) is the top-right corner, so the button sits 60 left of it and 60 below it.
        // GameBtn mirrors this from the top-left corner.
        var ffBtn = Img("FFBtn", title, -60, -60, true, 1, 1).gameObject;
        var ff = Add<FFBtn>(ffBtn);
        Press(ffBtn, ff, "touchBtnDown", "touchBtnUp");
        var gameBtn = Img("GameBtn", title, 60, -60, true, 0, 1).gameObject;
        var titleGame = Add<BtnTitleGame>(gameBtn);
        titleGame.adnwManaCs = adnw;
        Click(gameBtn, titleGame, "PushButton");
        // It starts inactive, 100 below GameBtn.
        var tortelioTitleBtnGo = Img("TortelioTitleBtn", title, 60, -160, false, 0, 1).gameObject;
        var tortelioTitleBtn = Add<TORTELIO_TitleBtn>(tortelioTitleBtnGo);
        tortelioTitleBtn.sound105 = Snd(105);
        Click(tortelioTitleBtnGo, tortelioTitleBtn, "PushTitleTortelioBtn");

        var mfGo = Img("MenuFukidashi", title, 0, 160).gameObject;
        // The scale is zero in x and y, so the bubble is invisible at load although it is active.
        mfGo.transform.localScale = new Vector3(0, 0, 1);
        var mf = Add<MenuFukidashi>(mfGo);
        mf.errorText = Txt("ErrorText", mfGo, 0, 0);

        // This starts off screen: x -600 is past the left edge at -375. The next few use 1000 and
        // 800, beyond the right edge.
        var imgMenuTitle = Img("ImgMenuTitle", title, -600, 70).gameObject;
        Txt("MenuTitleLabel", imgMenuTitle, 0, 0, "朝礼の話題は？");
        var gobi = Img("BtnMenuGobiA", title, 1000, -80).gameObject;
        var g1t = Txt("Gobi1", gobi, 0, 40, "の話");
        var g2t = Txt("Gobi2", gobi, 0, 0, "な話");
        var g3t = Txt("Gobi3", gobi, 0, -40, "話");
        var inputGo = Img("InputField", title, 800, 0).gameObject;
        var input = Add<InputField>(inputGo);
        var ifm = Add<InputFieldManager>(inputGo);
        var txtm = Txt("MojiCount", inputGo, 0, -60, "0/15文字");
        // It is anchored at the bottom-right corner, so x 100 puts it right of the canvas at load.
        var btnMenuBack = Img("BtnMenuBack", title, 100, 54, true, 1, 0).gameObject;
        Txt("BtnMenuBackLabel", btnMenuBack, 0, 0, "戻る");
        var btnMenuGo = Img("BtnMenuGo", title, -600, 240, true, 0.5f, 0).gameObject;
        Txt("BtnMenuGoLabel", btnMenuGo, 0, 0, "朝礼開始");
        // It is anchored at the top-left corner, so y 100 puts Retry and Clear above the canvas at
        // load.
        var btnRetry = Img("BtnMenuSubRetry", title, 60, 100, true, 0, 1).gameObject;
        Txt("BtnMenuSubRetryLabel", btnRetry, 0, 0, "前回");
        var btnClear = Img("BtnMenuSubClear", title, 230, 100, true, 0, 1).gameObject;
        Txt("BtnMenuSubClearLabel", btnClear, 0, 0, "消す");
        var hintGo = Img("HintBtn", title, 145, -260, true, 0, 1).gameObject;
        Txt("HintBtnLabel", hintGo, 0, 0, "ヒント");
        var setoKazu = Txt("SetoKazuText", title, 0, 300, "", false);

        // It starts inactive, so its children (the animation test button, the ad logs and the ad
        // buttons) are hidden with it at load.
        var debugObj = Go("DebugObj", title, 0, 0, 0, false);
        voice.debugObj = debugObj;
        Add<MbDebug>(debugObj);
        var animeBtn = Img("BtnAnimeSet", debugObj, -200, -300).gameObject;
        var animeSet = Add<AnimeSetthing>(animeBtn);
        var ani100 = Add<Anime100>(animeBtn);
        Click(animeBtn, animeSet, "asStert");
        adnw.adfuriMovelogText = Txt("AdLog1", debugObj, 0, -350);
        adnw.adfuriMovelogText2 = Txt("AdLog2", debugObj, 0, -380);
        adnw.adfuriMovelogText3 = Txt("AdLog3", debugObj, 0, -410);
        Click(Img("BtnAdReload", debugObj, -200, -450).gameObject, adnw, "PushReloadButton");
        Click(Img("BtnAdPlay", debugObj, 0, -450).gameObject, adnw, "PushPlayButton");
        Click(Img("BtnOpenInter", debugObj, 200, -450).gameObject, interMana, "OpenInter", 0);
        // This is built after the title buttons, menu items and debug objects, so as a later
        // sibling it draws over all of them.
        var noTouchPanel = Blocker("NoTouchPanel", title);

        // ---- sub menus: help, settings, ranking ----
        var sub = Canvas("SubMenuCanvas");
        var skyView = Add<BtnSkyView>(sub);
        skyView.camBox = camBox;
        skyView.pivot = pivot;
        skyView.mainCam = mainCam;
        skyView.tCanvas = title;
        var helpPanel = Img("HelpPanel", sub, 0, 0, false).gameObject;
        Txt("HelpText", helpPanel, 0, 200, "話題を入力して朝礼を始めよう");
        var devLink = Img("BtnDeveloper", helpPanel, 0, -200).gameObject;
        Click(devLink, Add<RectangleLink>(devLink), "PushLinkButton");
        var settingPanel = Img("SettingPanel", sub, 0, 0, false).gameObject;
        var soundSelect = Add<SoundSelect>(settingPanel);
        soundSelect.btnSkyViewCs = skyView;
        soundSelect.bokuranoCs = bokurano;
        // These are the same cached components as every other sound200, sound201 and sound202.
        soundSelect.soundAry = new[] { Snd(200), Snd(201), Snd(202) };
        int[] soundValues = { 0, 1, 2, 9 };
        for (int i = 0; i < 4; i++)
        {
            // The argument is the value, not the index: the fourth button passes 9 but sits at
            // soudBtnImageAry[3]. The buttons land at x -225, -75, 75 and 225.
            var b = Img("BtnSound" + soundValues[i], settingPanel, -225 + i * 150, 100);
            skyView.soudBtnImageAry[i] = b;
            Click(b.gameObject, soundSelect, "SoundSelectIn", soundValues[i]);
        }
        bokurano.kashiText = Txt("KashiText", settingPanel, 0, -100);
        var rankingPanel = Img("RankingPanel", sub, 0, 0, false).gameObject;
        for (int i = 0; i < 3; i++)
        {
            // The rows are 100 apart, starting at y 200.
            skyView.rtAryA[i] = Txt("Rank" + (i + 1) + "Title", rankingPanel, -150, 200 - i * 100);
            skyView.rtAryB[i] = Txt("Rank" + (i + 1) + "Seizon", rankingPanel, 100, 200 - i * 100);
            skyView.rtAryC[i] = Txt("Rank" + (i + 1) + "Score", rankingPanel, 250, 200 - i * 100);
        }
        skyView.panelAry = new[] { helpPanel, settingPanel, rankingPanel };
        skyView.spr1 = Spr("soundOn");
        skyView.spr2 = Spr("soundOff");
        var cloudBoxGo = Go("CloudBox", sub);
        var cloudBox = Add<CoudBox>(cloudBoxGo);
        var clouds = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            // x runs from -600 to 360 in steps of 240, and y runs from 500 down to 340.
            clouds[i] = Img("Cloud" + (i + 1), cloudBoxGo, -600 + i * 240, 500 - i * 40).gameObject;
            Add<CoudMove>(clouds[i]);
        }
        cloudBox.cloud1 = clouds[0];
        cloudBox.cloud2 = clouds[1];
        cloudBox.cloud3 = clouds[2];
        cloudBox.cloud4 = clouds[3];
        cloudBox.cloud5 = clouds[4];
        skyView.cloudBoxObj = cloudBoxGo;
        var backBtnGo = Img("SubMenuBackBtn", sub, 0, -560, false).gameObject;
        var subBack = Add<SubMenuBackBtn>(backBtnGo);
        subBack.btnSkyViewCs = skyView;
        subBack.soundSaveFsm = saveFsm;
        subBack.sound108 = Snd(108);
        // This reads bokurano.kashiText, so it must stay after the line that assigns KashiText.
        // Moved earlier, it would not get that Text.
        subBack.bokuranoText = bokurano.kashiText;
        subBack.bokuranoCs = bokurano;
        Click(backBtnGo, subBack, "BackButtonPush");
        skyView.backBtn = backBtnGo;
        var deleteRanking = Add<DeleteRanking>(rankingPanel);
        deleteRanking.sbsvCs = skyView;
        deleteRanking.sound105 = Snd(105);
        deleteRanking.sound108 = Snd(108);
        deleteRanking.sound110 = Snd(110);
        var deleteBtn = Img("BtnDeleteRanking", rankingPanel, 250, -560, false).gameObject;
        Click(deleteBtn, deleteRanking, "PushButtonDeleteIn");
        // This is added after the ranking panel and the back button, so the confirm dialog and its
        // buttons draw over them.
        var deletePanel = Blocker("DeletePanel", sub);
        Txt("DeleteMessage", deletePanel, 0, 100, "ランキングを削除しますか？");
        Click(Img("BtnDeleteYes", deletePanel, -120, -100).gameObject, deleteRanking, "PushButtonDeleteYes");
        Click(Img("BtnDeleteNo", deletePanel, 120, -100).gameObject, deleteRanking, "PushButtonDeleteNo");
        skyView.deleteBtnObj = deleteBtn;
        skyView.deletePanelObj = deletePanel;
        skyView.DeleteRankingFsm = saveFsm;

        // ---- play canvas ----
        var play = Canvas("PlayCanvas");
        var wadaiTop = Txt("WadaiTopText", play, 0, 560, "", false).gameObject;
        // x -800 starts both speech bubbles off the left edge.
        var fukiA = Img("FukidashiA", play, -800, 180).gameObject;
        var pfa = Add<PlayFukidashiA>(fukiA);
        var finalFuki = Add<FainalFukidashi>(fukiA);
        pfa.serifuText = Txt("SerifuText", fukiA, 0, 0);
        pfa.sound119 = Snd(119);
        var fukiB = Img("FukidashiB", play, -800, 150).gameObject;
        var pfb = Add<PlayFukidashiB>(fukiB);
        var timer230 = Add<Play230Timer>(fukiB);
        pfb.wadai = Txt("WadaiText", fukiB, 0, 0);
        // This is the same Text object as pfa.serifuText, so it must follow the line that sets
        // that field.
        pfb.faText = pfa.serifuText;
        pfb.pfaCs = pfa;
        pfb.eventObj = costumes;
        pfb.myAudioCs = Snd(120);
        pfb.sound122 = Snd(122); pfb.sound123 = Snd(123); pfb.sound126 = Snd(126); pfb.sound127 = Snd(127);
        timer230.pa230Cs = ps230;
        var rareBarGo = Img("RareBar", play, 0, 420).gameObject;
        var rareBar = Add<RareBar>(rareBarGo);
        rareBar.nameText = Txt("RareName", rareBarGo, 0, 0);
        // Both scripts write to the one RareName text.
        rareSetoObj.nameText = rareBar.nameText;
        var eroWaoImg = Img("EroWao", play, 0, 0, false);
        var eroWao = Add<Event_EroWao>(eroWaoImg.gameObject);
        eroWao.thisImage = eroWaoImg;
        pfb.eventEroWaoCs = eroWao;
        var pachiGo = Go("Pachi", play);
        var pachi = Add<Event_Pachi>(pachiGo);
        for (int i = 0; i < 6; i++) pachi.eventObjAry[i] = Img("Pachi" + i, pachiGo, -250 + i * 100, 300, false).gameObject;
        var gogoGo = Go("Gogogo", play);
        var gogo = Add<Event_GogogoMain>(gogoGo);
        for (int i = 0; i < 7; i++)
        {
            gogo.eventObjAry[i] = Img("Gogo" + i, gogoGo, -300 + i * 100, -300, false).gameObject;
            Add<Event_GogogoSub>(gogo.eventObjAry[i]);
        }
        for (int i = 0; i < 2; i++)
        {
            // It is anchored at the middle of the right edge, 100 inside it.
            var zawa = Add<Event_Zawazawa>(Img("Zawa" + (i + 1), play, -100, 200 - i * 150, false, 1, 0.5f).gameObject);
            zawa.cvRect = cvRect;
            ps240.e_zawazawaAry[i] = zawa;
        }
        var timeFadeImg = Img("TimeFadePanel", play, 0, 0, false);
        timeFadeImg.color = new Color(0, 0, 0, 0);
        var stFade = Add<ScoreTimeFade>(timeFadeImg.gameObject);
        // This starts off the right edge, and no text is set on it.
        var timeTextGo = Ui("TimeText", play, 900, 20);
        Add<Text>(timeTextGo);
        var ttm = Add<TimeTextMove>(timeTextGo);
        ttm.panelImage = timeFadeImg;
        ttm.panelObj = timeFadeImg.gameObject;
        var skyPanelImg = Img("SkyPanel", play, 0, 0, false);
        sky.skyPanel = skyPanelImg.gameObject;
        sky.spImg = skyPanelImg;
        // It is anchored at the bottom-right corner, 80 in from each edge.
        var skipGo = Img("SkipBtn", play, -80, 80, false, 1, 0).gameObject;
        Txt("SkipBtnLabel", skipGo, 0, 0, "スキップ");
        var skip = Add<BtnPlaySkip>(skipGo);
        Click(skipGo, skip, "SkipEvent");

        // ---- result canvas ----
        var result = Canvas("ResultCanvas");
        // This is the first child of the result canvas, so every later sibling draws over it.
        var noTouchSelectGo = Blocker("NoTouchSelect", result);
        var noTouchSelect = Add<NoTouchSelect>(noTouchSelectGo);
        // x -800 here, and 800, 1000 and 2000 below, place the result boards and buttons beyond
        // the 375 half-width at load.
        var board = Img("ScoreBoard", result, -800, 100).gameObject;
        var rb = Add<ResultBoard>(board);
        Add<ScoreMas>(board);
        var saveLoad = Add<SaveAndLoad>(board);
        saveLoad.fsm = saveFsm;
        rb.wariaiText = Txt("WariaiText", board, 0, -60);
        rb.timeHourText = Txt("TimeHour", board, -100, 100);
        rb.timeMinText = Txt("TimeMin", board, 0, 100);
        rb.setoIkiText = Txt("SetoIki", board, -100, 40);
        rb.setoTotalText = Txt("SetoTotal", board, 0, 40);
        rb.totalText = Txt("TotalText", board, 0, -250);
        string[] miniLabels = { "時間ボーナス", "生存ボーナス", "レア生徒ボーナス", "レア校長ボーナス" };
        var minis = new ScoreMiniMove[4];
        for (int i = 0; i < 4; i++)
        {
            // (i + 1) * 100 is computed before concatenation, so the names are ScoreMini100 to
            // ScoreMini400.
            var m = Img("ScoreMini" + (i + 1) * 100, board, 0, -100 - i * 40).gameObject;
            Txt("ScoreMini" + (i + 1) * 100 + "Label", m, 0, 0, miniLabels[i]);
            minis[i] = Add<ScoreMiniMove>(m);
        }
        rb.smmCs100 = minis[0]; rb.smmCs200 = minis[1]; rb.smmCs300 = minis[2]; rb.smmCs400 = minis[3];
        rb.mini400Rect = (RectTransform)minis[3].transform;
        var ikiImg = Img("IkiRabel", board, 150, 100);
        var iki = Add<IkiRabel>(ikiImg.gameObject);
        iki.numObj = Txt("IkiNum", ikiImg.gameObject, 0, 0).gameObject;
        iki.flashObj = Img("IkiFlash", ikiImg.gameObject, -150, 0).gameObject;
        iki.rabel100 = Spr("rabel100"); iki.rabel200 = Spr("rabel200"); iki.rabel300 = Spr("rabel300"); iki.rabel400 = Spr("rabel400");
        iki.rabel500 = Spr("rabel500"); iki.rabel600 = Spr("rabel600"); iki.rabel700 = Spr("rabel700");
        var clockGo = Go("Clock", board, -250, 100);
        var clock = Add<ClockCon>(clockGo);
        clock.clockTrsA = Go("ClockHandA", clockGo).transform;
        clock.clockTrsB = Go("ClockHandB", clockGo).transform;
        ttm.ccCs = clock;
        rb.ccCs = clock;
        var resultTitle = Img("ResultTitle", result, 800, 380).gameObject;
        rb.titleObj = resultTitle;
        rb.wadaiText = Txt("ResultWadai", resultTitle, 0, 0);
        iki.titleObj = Txt("IkiTitle", board, 218, 180, "生存率", false).gameObject;
        var rankBoardGo = Img("RankBoard", result, 0, -420).gameObject;
        var rankBoard = Add<RankBoard>(rankBoardGo);
        var stars = Add<StarGroup>(rankBoardGo);
        var starList = new StarKobetsu[16];
        // Star100 to Star115 span x -300 to 300, 40 apart. starList[k] goes to sk(100 + k).
        for (int i = 0; i < 16; i++) starList[i] = Add<StarKobetsu>(Img("Star" + (100 + i), rankBoardGo, -300 + i * 40, 60, false).gameObject);
        stars.sk100 = starList[0]; stars.sk101 = starList[1]; stars.sk102 = starList[2]; stars.sk103 = starList[3];
        stars.sk104 = starList[4]; stars.sk105 = starList[5]; stars.sk106 = starList[6]; stars.sk107 = starList[7];
        stars.sk108 = starList[8]; stars.sk109 = starList[9]; stars.sk110 = starList[10]; stars.sk111 = starList[11];
        stars.sk112 = starList[12]; stars.sk113 = starList[13]; stars.sk114 = starList[14]; stars.sk115 = starList[15];
        var kochoZo = Add<KochoZo>(Img("KochoZo", rankBoardGo, 250, 0).gameObject);
        kochoZo.kc100 = Spr("kc100"); kochoZo.kc101 = Spr("kc101"); kochoZo.kc102 = Spr("kc102"); kochoZo.kc103 = Spr("kc103");
        kochoZo.kc104 = Spr("kc104"); kochoZo.kc105 = Spr("kc105"); kochoZo.kc106 = Spr("kc106"); kochoZo.kc107 = Spr("kc107");
        kochoZo.kc108 = Spr("kc108"); kochoZo.kc109 = Spr("kc109"); kochoZo.kc110 = Spr("kc110"); kochoZo.kc111 = Spr("kc111");
        kochoZo.kc112 = Spr("kc112"); kochoZo.kc113 = Spr("kc113"); kochoZo.kc114 = Spr("kc114"); kochoZo.kc115 = Spr("kc115");
        rankBoard.starGroupCs = stars;
        rankBoard.kochoZoCs = kochoZo;
        var rankName = Txt("RankName", result, 0, -480, "", false);
        rankBoard.rankNameText = rankName;
        rankBoard.rankNameObj = rankName.gameObject;
        rb.rankBoardCs = rankBoard;
        var setoPlusGo = Img("SetoPlusBoard", result, -800, -175).gameObject;
        var setoPlus = Add<SetoPlus>(setoPlusGo);
        setoPlus.numText = Txt("PlusNum", setoPlusGo, -100, 0);
        setoPlus.numTextOut = Add<Outline>(setoPlus.numText.gameObject);
        setoPlus.plusText = Txt("PlusText", setoPlusGo, 100, 0);
        GameObject PlusGroup(string n)
        {
            var g = Go(n, setoPlusGo, 0, -60, 0, false);
            var psg = Add<PlusSetoGroup>(g);
            for (int i = 0; i < 10; i++) psg.setoObjAry[i] = Img(n + "Icon" + i, g, -225 + i * 50, 0).gameObject;
            return g;
        }
        setoPlus.SetoGroupA = PlusGroup("SetoGroupA");
        setoPlus.SetoGroupB = PlusGroup("SetoGroupB");
        rb.spCs = setoPlus;
        var highScoreGo = Img("HighScore", board, -45, 112).gameObject;
        Txt("HighScoreLabel", highScoreGo, 0, 0, "ハイスコア更新！");
        rb.highScoreCs = Add<HighScore>(highScoreGo);
        rb.readLavelCs = Add<ReadLavel>(Img("ReadLavel", result, 0, -560).gameObject);
        rb.plusCutObj = Img("PlusCut", result, 0, 0, false).gameObject;
        var ytFaceImg = Img("YtFace", result, 250, 380, false);
        yt.rankFaceObj = ytFaceImg.gameObject;
        rb.ytFaceObj = ytFaceImg.gameObject;
        var mirrorGo = Img("BtnResultMirror", result, 1000, -54).gameObject;
        var mirror = Add<BtnResultMirror>(mirrorGo);
        Click(mirrorGo, mirror, "MirrorSwitch");
        var backGo = Img("BtnResultBack", result, 2000, 195).gameObject;
        var back = Add<BtnResultBack>(backGo);
        Click(backGo, back, "GameBack");
        var twImg = Img("TwitterBtn", result, 50, 50, true, 0, 0.5f);
        // The object stays active while its image is switched off.
        twImg.enabled = false;
        var tw = Add<TwitterCode>(twImg.gameObject);
        Click(twImg.gameObject, tw, "twitterButton");
        tw.mirrorImage = Img("MirrorImage", result, 0, 0);
        // It is white at alpha 0.
        tw.mirrorImage.color = new Color(1, 1, 1, 0);
        tw.picImage = Img("PicImage", result, -325, 300);
        tw.picImage.enabled = false;
        var lineGo = Img("LineBtn", result, 50, -150, false, 0, 0.5f).gameObject;
        var line = Add<LineButtonCs>(lineGo);
        line.twCs = tw;
        Click(lineGo, line, "PushButton");
        var reviewGo = Img("BtnResultReview", result, 2000, -54, true, 0, 0.5f).gameObject;
        var review = Add<BtnResultReview>(reviewGo);
        Click(reviewGo, review, "GoToReview");
        var kaifukuGo = Img("KaifukuBtn", result, 0, -300, false).gameObject;
        Txt("KaifukuBtnLabel", kaifukuGo, 0, 0, "減った生徒を復活");
        var matta = Add<MattaAleat>(kaifukuGo);
        Click(kaifukuGo, matta, "MattaIn");
        // These two are created last on the result canvas, so they draw over every element built
        // before them.
        var resultNoTouch = Blocker("ResultNoTouch", result);
        var blackPanel = Blocker("BlackPanel", result);

        // ---- collection book (zukan) ----
        var zukan = Canvas("ZukanCanvas");
        var zc = Add<ZukanCanvas>(zukan);
        // Each on its own object: iTween callbacks reach every script of their target object.
        var zb = Add<ZukanButtons>(Go("ZukanButtons", zukan));
        var zrsv = Add<ZukanRareScrollView>(Go("ZukanRareScrollView", zukan));
        zc.backGround = Img("ZukanBackground", zukan, 0, 0, false).gameObject;
        // The black fade panel stays up under the book's pages and buttons, over the title.
        var zNoTouch = Blocker("ZukanNoTouch", zukan);
        // Everything from here on is created after ZukanNoTouch, so as later siblings the pages
        // and buttons draw over it. Creating the blocker after them would cover them.
        var zranksGo = Go("ZukanRanks", zukan);
        var zranks = Add<ZukanRanks>(zranksGo);
        for (int i = 0; i < 16; i++)
        {
            // There are two columns at x ±180, with even indices on the left. The eight rows are
            // 110 apart, from y 440 down to -330.
            var label = Img("RankLabel" + i.ToString("00"), zranksGo, i % 2 == 0 ? -180 : 180, 440 - (i / 2) * 110);
            zranks.RankLabelObjAry[i] = label.gameObject;
            zranks.labelImageAry[i] = label;
            zranks.kochozoImgAry[i] = Img("RankZo" + i.ToString("00"), label.gameObject, -100, 0);
            zranks.kochozoTextAry[i] = Txt("RankZoName" + i.ToString("00"), label.gameObject, 40, 0);
            zranks.textRectAry[i] = (RectTransform)zranks.kochozoTextAry[i].transform;
            zranks.kochozoSpriteAry[i] = Spr("kc" + (100 + i));
        }
        zranks.kochoZoSpritNone = Spr("kcNone");
        zranks.LabelSprit = Spr("label");
        zranks.LabelSpritNone = Spr("labelNone");
        // Index 15 is the last of the 16 ranks.
        zranks.lastKochozoRect = (RectTransform)zranks.kochozoImgAry[15].transform;
        var zseizonGo = Go("ZukanSeizon", zukan);
        var zseizon = Add<ZukanSeizon>(zseizonGo);
        // The seven strings match the seven loop passes, one label per band.
        string[] bands = { "全滅", "1〜20%", "21〜40%", "41〜60%", "61〜80%", "81〜99%", "100%" };
        for (int i = 0; i < 7; i++)
        {
            var label = Img("SeizonLabel" + i, zseizonGo, 0, 300 - i * 100);
            zseizon.seizonLabelObjAry[i] = label.gameObject;
            zseizon.seizonLabelImgAry[i] = label;
            zseizon.seizonTextImg[i] = Txt("SeizonText" + i, label.gameObject, 0, 0, bands[i]);
            zseizon.seizonLabelOutlineAry[i] = Add<Outline>(zseizon.seizonTextImg[i].gameObject);
            zseizon.labelSpriteAry[i] = Spr("seizon" + i);
        }
        zseizon.labelSpriteNone = Spr("seizonNone");
        // y 700 is above the top edge at 667, so the title starts off screen.
        var ztitleGo = Img("ZukanTitle", zukan, 0, 700).gameObject;
        var ztitle = Add<ZukanTitle>(ztitleGo);
        ztitle.titleText = Txt("ZukanTitleText", ztitleGo, 0, -60);
        for (int i = 0; i < 4; i++) ztitle.titleSpriteAry[i] = Spr("zukanTitle" + i);
        var zbtns = Go("ZukanBtns", zukan, 0, 0, 0, false);
        var zselect = Add<ZukanBtnSlect>(zbtns);
        zselect.zukanButtonsCs = zb;
        string[] pages = { "ZukanSelectRanks", "ZukanSelectSeizon", "ZukanSelectSeto", "ZukanSelectKocho" };
        for (int i = 0; i < 4; i++)
        {
            zb.btnObjAry[i] = Img(pages[i], zbtns, -270 + i * 180, -560).gameObject;
            Click(zb.btnObjAry[i], zselect, "PushSelect", i);
        }
        var zbackGo = Img("ZukanBackBtn", zukan, 300, 600, false).gameObject;
        var zback = Add<ZukanBackBtn>(zbackGo);
        Click(zbackGo, zback, "PushBackButton");
        var setoSv = Go("SetoSv", zukan, 0, -300, 0, false);
        var setoContent = Go("SetoScrollContent", setoSv);
        Add<ZukanNameText>(Txt("SetoNameText", setoSv, 0, 100).gameObject);
        var kochoSv = Go("KochoSv", zukan, 0, -300, 0, false);
        var kochoContent = Go("KochoScrollContent", kochoSv);
        Add<ZukanNameText>(Txt("KochoNameText", kochoSv, 0, 100).gameObject);
        var hintText = Txt("KochoHintText", kochoSv, 0, 40);
        var hintBtnGo = Img("RareKochoHintBtn", kochoSv, 250, 100, false).gameObject;
        var rkHint = Add<RareKochoHintBtn>(hintBtnGo);
        Click(hintBtnGo, rkHint, "PushButton");
        // This is the last child of the book canvas, so unlike ZukanNoTouch it draws over every
        // page and button.
        var zNoTouchBtn = Blocker("ZukanNoTouchBtn", zukan);

        var zukanCamBox = Go("ZukanCamBox", null, 53f, 1f, -6f, false);
        // Both ZukanScPv and ZukanScroll.pvTrs point at the student scroll content.
        Add<ZukanScPv>(Go("ZukanScPv", zukanCamBox)).pvTrs = setoContent.transform;
        // x is 53 - 3.139 = 49.861, offset from ZukanCamBox's x of 53.
        var zukanStage = Go("ZukanStage", null, 53f - 3.139f, 0, 0);
        var charaBox = Go("CharaBox", zukanStage);
        var scrollBox = Go("ZukanScrollBox", charaBox);
        var zscroll = Add<ZukanScroll>(scrollBox);
        zscroll.pvTrs = setoContent.transform;
        zscroll.pvTrs2 = kochoContent.transform;
        zscroll.kochoHintText = hintText;
        zscroll.hintBtn = hintBtnGo;
        zscroll.adnwManaCs = adnw;
        zrsv.setoBox = Go("RareSetoBox", scrollBox);
        zrsv.kochoBox = Go("RareKochoBox", scrollBox);
        zrsv.charaBox = charaBox;
        zrsv.setoSv = setoSv;
        zrsv.kochoSv = kochoSv;
        zrsv.rareSetoObjCs = rareSetoObj;
        zrsv.rareKochoObjCs = rareKochoObj;
        zrsv.noneMat = new Material("none");

        zc.noTouchPanelObj = zNoTouch;
        zc.tCanvas = title;
        zc.mainCamBox = camBox;
        zc.zukanCamBox = zukanCamBox;
        zc.zukanRanksCs = zranks;
        zc.zukanSeizonCs = zseizon;
        zc.zukanTitleCs = ztitle;
        zc.zukanRareSvCs = zrsv;
        zc.zukanBtnsObj = zbtns;
        zc.zukanBackObj = zbackGo;
        zc.adnwManaCs = adnw;
        zc.gameBtnObj = gameBtn;
        zc.sound200 = Snd(200); zc.sound201 = Snd(201); zc.sound202 = Snd(202);
        zb.zukanRanksCs = zranks;
        zb.zukanSeizonCs = zseizon;
        zb.zukanRareSvCs = zrsv;
        zb.zukanTitleCs = ztitle;
        zb.noTouchBtn = zNoTouchBtn;
        zb.snd105Cs = Snd(105);
        ztitle.noTouchBtn = zNoTouchBtn;
        ztitle.btnsObj = zbtns;
        ztitle.btnBack = zbackGo;
        ztitle.zukanButtonsCs = zb;
        zback.zukanCanvasCs = zc;
        zback.sound108 = Snd(108);
        zback.adnwManaCs = adnw;

        // ---- creators' collection ----
        var tortelio = Canvas("TortelioCanvas");
        var tm = Add<TORTELIO_Manager>(Go("TortelioManager", tortelio));
        var tBack = Go("TortelioBackground", tortelio);
        for (int i = 0; i < 12; i++) tm.tortelioBgMoveAry[i] = Add<TORTELIO_BgMove>(Img("TortelioBg" + i.ToString("00"), tBack, 0, 600 - i * 100).gameObject);
        for (int i = 0; i < 58; i++)
        {
            string n = "TortelNode" + i.ToString("000");
            // y runs from 520 down to -620 at node 57, with nodes 20 apart.
            var node = Go(n, tBack, 0, 520 - i * 20);
            var cs = Add<TORTELIO_Node>(node);
            for (int k = 0; k < 2; k++)
            {
                cs.nodeImage[k] = Img(n + "Slot" + k, node, k == 0 ? -180 : 180, 0);
                cs.nodeText[k] = Txt(n + "Name" + k, cs.nodeImage[k].gameObject, 0, 0);
                cs.nodeRect[k] = (RectTransform)cs.nodeText[k].transform;
                cs.nodeYtBtn[k] = Img(n + "Yt" + k, cs.nodeImage[k].gameObject, 120, 0, false).gameObject;
                cs.tortelioYtBtnCs[k] = Add<TORTELIO_YtBtn>(cs.nodeYtBtn[k]);
                Click(cs.nodeYtBtn[k], cs.tortelioYtBtnCs[k], "PushYtBtn");
            }
            // Index 0 is the empty-slot sprite and index 1 the obtained one.
            cs.nodeSprite[0] = Spr("nodeEmpty");
            cs.nodeSprite[1] = Spr("nodeGet");
            tm.tortelioNodeAry[i] = cs;
        }
        tm.titleBar = Img("TortelioTitleBar", tortelio, 0, 620, false).gameObject;
        var tBackBtnGo = Img("TortelioBackBtn", tortelio, 300, 620, false).gameObject;
        var tBackBtn = Add<TORTELIO_BackBtn>(tBackBtnGo);
        tBackBtn.tortelioManaCs = tm;
        tBackBtn.sound108 = Snd(108);
        Click(tBackBtnGo, tBackBtn, "PushBackBtn");
        var tSortBtns = Go("TortelioSortBtns", tortelio, 0, 0, 0, false);
        var sort0 = Img("TortelioSort0", tSortBtns, -100, -600);
        var sort1 = Img("TortelioSort1", tSortBtns, 100, -600);
        // One TORTELIO_SortBtn, on sort0, serves both buttons. The argument 0 or 1 tells which
        // button was pressed.
        var sortCs = Add<TORTELIO_SortBtn>(sort0.gameObject);
        sortCs.tortelioManaCs = tm;
        sortCs.sound105 = Snd(105);
        sortCs.tortelioSortBtnImageAry = new[] { sort0, sort1 };
        sortCs.tortelioSortSpriteAry = new[] { Spr("sortOn"), Spr("sortOff") };
        Click(sort0.gameObject, sortCs, "SortBtnPush", 0);
        Click(sort1.gameObject, sortCs, "SortBtnPush", 1);
        var mark0 = Img("TortelioSortMark0", tortelio, -100, -560, false);
        var mark1 = Img("TortelioSortMark1", tortelio, 100, -560, false);
        var tInfo = Go("TortelioInfo", tortelio, 0, 0, 0, false);
        tm.cntText = Txt("TortelioCount", tInfo, 0, 560);
        var ytToggle = Img("TortelioYtToggle", tInfo, 250, -600).gameObject;
        Click(ytToggle, Add<TORTELIO_YoutubeTest>(ytToggle), "PushButton");
        tm.tortelioParts = new[] { tBackBtnGo, tSortBtns, mark0.gameObject, mark1.gameObject, tInfo };
        tm.sortSprite = new[] { Spr("markOff"), Spr("markOn") };
        tm.kochoSet = new[] { kocho, kageB };
        tm.titleCanvas = title;
        tm.BackGround = tBack;
        tm.cvRect = cvRect;
        tm.adnwManaCs = adnw;
        tortelioTitleBtn.tortelioManaCs = tm;

        // ---- dialogs and the fade ----
        var alert = Canvas("AlertCanvas");
        var moveAlert = Add<MoveAlert>(alert);
        for (int i = 0; i < 2; i++)
        {
            var panel = Blocker("MoveAlert" + i, alert);
            moveAlert.moveAlertAry[i] = panel;
            moveAlert.txtMsgAry[i] = Txt("AlertMsg" + i, panel, 0, 100);
            var no = Img("AlertNo" + i, panel, -120, -150).gameObject;
            moveAlert.btnTxtNoAry[i] = Txt("AlertNo" + i + "Label", no, 0, 0);
            // The panel index i is passed, so the handler can tell which of the two dialogs
            // answered.
            Click(no, moveAlert, "AlertBtnNo", i);
            var yes = Img("AlertYes" + i, panel, 120, -150).gameObject;
            moveAlert.btnTxtYesAry[i] = Txt("AlertYes" + i + "Label", yes, 0, 0);
            Click(yes, moveAlert, "AlertBtnYes", i);
        }
        moveAlert.adnwManaCs = adnw;
        moveAlert.mattaBtn = kaifukuGo;
        var fade = Canvas("FadeCanvas");
        // Unlike a Blocker, this image keeps its default colour. It is added to blockers by hand
        // because it is built with Img.
        var panelGoImg = Img("PanelGo", fade, 0, 0, false);
        blockers.Add(panelGoImg.gameObject);
        var pcon = Add<PanelCon>(panelGoImg.gameObject);
        pcon.pySet100Date = ps100;

        // ---- the remaining wiring ----
        foreach (var (go, cs) in new[] { (btnStart, "BtnTitleStart"), (btnHelp, "BtnTitleHelp"), (btnSetting, "BtnTitleSetting"),
                                         (btnZukan, "BtnTitleZukan"), (btnRanking, "BtnTitleRanking"), (btnMenuBack, "BtnMenuBack"), (btnMenuGo, "BtnMenuGo") })
        {
            var bm = Add<ButtonManager>(go);
            bm.canvas = title;
            bm.noTouchPanel = noTouchPanel;
            bm.btnSkyViewCs = skyView;
            bm.zukanCanvasCs = zc;
            bm.sound108 = Snd(108); bm.sound114 = Snd(114); bm.sound105 = Snd(105);
            bm.sound200 = Snd(200); bm.sound201 = Snd(201); bm.sound202 = Snd(202);
        }
        Click(btnStart, btnStart.GetComponent<ButtonManager>(), "funcBtnTitleStart");
        // The arguments 0, 1 and 2 follow the order of skyView.panelAry: help, settings, ranking.
        Click(btnHelp, btnHelp.GetComponent<ButtonManager>(), "funcBtnTitleHelp", 0);
        Click(btnSetting, btnSetting.GetComponent<ButtonManager>(), "funcBtnTitleSetting", 1);
        Click(btnRanking, btnRanking.GetComponent<ButtonManager>(), "funcBtnTitleRanking", 2);
        Click(btnZukan, btnZukan.GetComponent<ButtonManager>(), "funcBtnTitleZukan");
        Click(btnMenuBack, btnMenuBack.GetComponent<ButtonManager>(), "funcBtnMenuBack");
        Click(btnMenuGo, btnMenuGo.GetComponent<ButtonManager>(), "funcBtnMenuGo");

        cvMana.adnwManaCs = adnw;
        cvMana.btnTitleStart = btnStart; cvMana.btnTitleHelp = btnHelp; cvMana.btnTitleSetting = btnSetting;
        cvMana.btnTitleZukan = btnZukan; cvMana.btnTitleRanking = btnRanking;
        cvMana.tortelioColectionBtn = tortelioTitleBtnGo;
        cvMana.btnMenuBack = btnMenuBack;
        cvMana.btnMenuGo = btnMenuGo;
        cvMana.btnMenuSubRetry = btnRetry;
        cvMana.btnMenuSubClear = btnClear;
        cvMana.menuKochoCamBox = menuKochoCamBoxGo;
        cvMana.MenuBgCameraBox = menuBgBoxGo;
        cvMana.iptField = inputGo;
        cvMana.imgMenuTitle = imgMenuTitle;
        cvMana.btnMenuGobiA = gobi;
        cvMana.NoTouchPanelObj = noTouchPanel;
        cvMana.inputText = input;
        cvMana.setoKazuTextObj = setoKazu.gameObject;
        cvMana.ffBtnObj = ffBtn;
        cvMana.titleLogo = logo.gameObject;
        cvMana.gameBtnObj = gameBtn;
        cvMana.sound105 = Snd(105); cvMana.sound200 = Snd(200); cvMana.sound201 = Snd(201); cvMana.sound202 = Snd(202);
        foreach (var go in new[] { btnRetry, btnClear, imgMenuTitle, gobi }) Add<ObjMove>(go).cvRect = cvRect;

        ifm.cvRect = cvRect;
        ifm.bmBackGm = btnMenuBack;
        ifm.bmGo = btnMenuGo;
        ifm.txtm = txtm;
        ifm.clearRect = (RectTransform)btnClear.transform;
        ifm.retryRect = (RectTransform)btnRetry.transform;
        ifm.mfCs = mf;
        // The changed string is discarded, and InputFieldManager's methods take no argument.
        input.onValueChanged.AddListener(_ => ifm.InputTextIn());
        input.onEndEdit.AddListener(_ => ifm.InputTextOut());
        inputField = input;

        var clear = Add<BtnInputClear>(btnClear);
        clear.inputText = input;
        clear.ifmCs = ifm;
        clear.sound108 = Snd(108);
        Click(btnClear, clear, "InputClear");
        var retry = Add<BtnInputRetry>(btnRetry);
        retry.inputText = input;
        retry.clearRect = (RectTransform)btnClear.transform;
        retry.ifmCs = ifm;
        retry.g1t = g1t; retry.g2t = g2t; retry.g3t = g3t;
        retry.sound105 = Snd(105);
        Click(btnRetry, retry, "InputRetry");
        var hint = Add<HintBtn>(hintGo);
        hint.mfCs = mf;
        hint.sound105 = Snd(105);
        Click(hintGo, hint, "PushButton");
        cvMana.hintBtnCs = hint;

        animeSet.pcon = pcon;
        animeSet.menuCam = menuKochoCam;
        animeSet.menuBgCam = camMbBox.bgCam;
        animeSet.kochoObj = kocho;
        animeSet.kabeB = kabeB;
        ani100.testKochos = testKochos;
        ani100.camBoxTrs = camBox.transform;
        ani100.pvObj = pivot;
        ani100.camObj = mainCam;
        goInKocho.pcon = pcon;

        ps100.inputText = input;
        ps110.pcon = pcon;
        ps110.menuCam = menuKochoCam;
        ps110.menuBgCam = camMbBox.bgCam;
        ps110.kabeB = kabeB;
        ps110.Kocho = kocho;
        ps110.rareSetoObjCs = rareSetoObj;
        ps110.rareKochoObjCs = rareKochoObj;
        ps110.skyBox = skyGo;
        ps110.snd100Cs = Snd(100);
        ps110.ytCs = yt;
        ps110.fsm = gogogoFsm;
        aniCon.camBox = camBox;
        aniCon.mainCam = mainCam;
        aniCon.pivot = pivot;
        aniCon.skipBtn = skipGo;
        aniCon.p230timer = timer230;
        aniCon.pfaCs = pfa;
        ps200.twCdCs = tw;
        ps200.pfaCs = pfa; ps210.pfaCs = pfa; ps220.pfaCs = pfa; ps230.pfaCs = pfa;
        ps240.pfaCs = pfa; ps250.pfaCs = pfa; ps260.pfaCs = pfa; ps270.pfaCs = pfa;
        ps230.pfbCs = pfb;
        ps230.myAudioCs = Snd(118);
        ps240.rareCs = rareBar;
        ps240.wadaiTopText = wadaiTop;
        ps240.sound124 = Snd(124);
        ps240.sound125 = Snd(125);
        ps240.eventPachiCs = pachi;
        ps240.eventGogoMainCs = gogo;
        ps250.stFadeCs = stFade;
        ps270.skipBtn = skipGo;
        ps270.twCdCs = tw;
        ps300.resultBoardCs = rb;
        ps300.noTouchSelectCs = noTouchSelect;
        ps300.cvManaCs = cvMana;
        ps300.kabeB = kabeB;
        ps300.tortelioColectionBtn = tortelioTitleBtnGo;
        pfb.skipBtn = skipGo;
        pfb.pfaCs = pfa;

        stFade.skyBox = skyGo;
        stFade.skyManaCs = sky;
        stFade.skipBtn = skipGo;
        stFade.ttmCs = ttm;
        stFade.pa250Cs = ps250;
        stFade.aniCon = aniCon;
        stFade.djCs = danjyo;
        stFade.ps240Cs = ps240;
        skip.paConCs = aniCon;
        skip.paniConCs = aniCon;
        skip.stfCs = stFade;
        skip.ttmCs = ttm;
        skip.myAudioCs = Snd(100);
        // This is the AudioSource that Snd added next to MyAudio 100, on the same object
        // skip.myAudioCs and ps110.snd100Cs refer to.
        skip.snd100 = Snd(100).GetComponent<AudioSource>();

        rb.mirrorCs = mirror;
        rb.backCs = back;
        rb.tortelioColectionBtn = tortelioTitleBtnGo;
        rb.saveLoadCs = saveLoad;
        rb.noTouch = resultNoTouch;
        rb.twCs = tw;
        rb.wadaiTopText = wadaiTop;
        rb.reviewCs = review;
        rb.ffBtn = ffBtn;
        rb.rareSetoObjCs = rareSetoObj;
        rb.skyManaCs = sky;
        rb.rareKochoObjCs = rareKochoObj;
        rb.kochoObj = kocho;
        rb.IkiRabelCs = iki;
        rb.sound107 = Snd(107); rb.sound109 = Snd(109); rb.sound110 = Snd(110); rb.sound111 = Snd(111);
        rb.sound112 = Snd(112); rb.sound113 = Snd(113); rb.sound121 = Snd(121);
        rb.sound200 = Snd(200); rb.sound201 = Snd(201); rb.sound202 = Snd(202);
        rb.titleLogoObj = logo.gameObject;
        rb.kaifukuBtn = kaifukuGo;
        rb.adnwManaCs = adnw;
        rb.gameBtnObj = gameBtn;
        rb.ytCs = yt;
        setoPlus.kaifukuBtn = kaifukuGo;
        matta.sound105 = Snd(105);
        matta.adnwManaCs = adnw;
        matta.setoPlusCs = setoPlus;
        matta.fsmAdMoveCs = fsmAdMove;
        matta.moveAlertCs = moveAlert;
        // ADNW_Manager and MattaAleat hold references to each other.
        adnw.mattaAleatCs = matta;
        adnw.rkCs = rkHint;
        rkHint.sound105 = Snd(105);
        rkHint.moveAlertCs = moveAlert;

        mirror.cvRect = cvRect;
        mirror.ScoreBoard = board;
        mirror.ResultTitle = resultTitle;
        mirror.RankBoard = rankBoardGo;
        mirror.RankName = rankName.gameObject;
        mirror.SetoPlusBoard = setoPlusGo;
        mirror.WadaiTopText = wadaiTop;
        mirror.BtnResultBack = backGo;
        mirror.NotouchSelect = noTouchSelectGo;
        mirror.twCdCs = tw;
        mirror.reviwCs = review;
        mirror.lineObj = lineGo;
        mirror.ffBtn = ffBtn;
        mirror.sound105 = Snd(105);
        mirror.adnwManaCs = adnw;
        back.cvRect = cvRect;
        back.resultboard = rb;
        back.btnMirror = mirror;
        back.blackPanel = blackPanel;
        back.noTouchSelect = noTouchSelectGo;
        back.ps300Cs = ps300;
        back.sound108 = Snd(108);
        back.titleBackAdCs = titleBackAd;
        back.adnwManaCs = adnw;
        back.sound200 = Snd(200); back.sound201 = Snd(201); back.sound202 = Snd(202);
        review.cvRect = cvRect;
        review.sound105 = Snd(105);
        tw.spt1 = Spr("tweet1");
        tw.spt2 = Spr("tweet2");
        tw.cvRect = cvRect;
        tw.noTouch = resultNoTouch;
        tw.plusObj = setoPlusGo;
        tw.myAudioCs = Snd(106);
        tw.sound105 = Snd(105);
        tw.lineObj = lineGo;
        mainCamera = mainCam;
    }

    GameObject Prefab(string name)
    {
        // This is built without Go, so a prefab gets no parent, stays active and never enters
        // named. A lookup by name does not find it.
        var root = new GameObject(name);
        Add<ZukanFocusObj>(root);
        // The renderer sits on a child named "default", not on the root. Its material takes the
        // prefab's name.
        var model = new GameObject("default");
        model.transform.SetParent(root.transform, false);
        Add<Renderer>(model).material = new Material(name);
        Engine.KeepAsPrefab(root);
        return root;
    }

    static string TitleLabel(string button)
    {
        // Any name not listed, BtnTitleRanking included, gets the ranking label.
        switch (button)
        {
            case "BtnTitleStart": return "朝礼スタート";
            case "BtnTitleHelp": return "遊び方";
            case "BtnTitleSetting": return "設定";
            case "BtnTitleZukan": return "図鑑";
            default: return "ランキング";
        }
    }
}
