using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each job of the game played through the example's scenes and commands, as a player would, then the rules they rest on.
public class JobTests
{
    static void Start(string scene = "MainMenu") { Game.Start(scene); Host.Log.Clear(); }
    static void Play(params string[] commands) { foreach (var command in commands) Game.Run(command); }
    static bool Saw(params string[] lines) => lines.All(Host.Log.Contains);
    static T Find<T>() where T : Object => Object.FindObjectOfType<T>();
    static Transform Place(string name) => GameObject.Find(name).transform;
    static void Use(string name) { Play("go " + name, "click Interact.InteractButton"); }
    static void DigitsOfTheSafe() { Play("click SafeCode.Input 7", "click SafeCode.Input 3", "click SafeCode.Input 9", "click SafeCode.Input 1"); }

    // The knife cuts the rope, the hook drops and is crafted onto the wood into the wooden hook, which is picked up.
    static void MakeTheWoodenHook()
    {
        Use("Pisau"); Play("click PressIcon.NgambilPisau"); Use("Tali"); Play("wait 1.5");
        Use("Hook"); Play("click PressIcon.NgambilHook"); Use("Kayu"); Use("KyuHook");
    }

    [Fact]
    public void MainMenuStartsTheLevelWithLoadingScreenAndAd()
    {
        Start();
        Play("click LoadLevel.LoaderLevel Level", "wait 1");
        Assert.Equal(new[] { "LoadingScreen shown", "slider LoadingScreen 0", "video ad shown", "sound MusikMenu stops" }, Host.Log.Take(4));
        Assert.True(Saw("slider LoadingScreen 1", "scene Level loaded"));
        Assert.Equal("Level", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void CreditsOpenAndCloseAndEscapeOnlyClosesThem()
    {
        Start();
        Play("click CreditManager.tekanCredit", "click CreditManager.closeCredit", "click CreditManager.tekanCredit", "key Escape", "wait 0.5");
        Assert.Equal(new[] { "CreditPanel shown", "CreditPanel hidden", "CreditPanel shown", "CreditPanel hidden" }, Host.Log);
    }

    [Fact]
    public void QuittingAsksFirstNoClosesTheQuestionAndYesQuits()
    {
        Start();
        Play("key Escape", "click LoadLevel.NoQuit", "click LoadLevel.QuitGame", "click LoadLevel.YesQuit");
        Assert.Equal(new[] { "QuitPanel shown", "Trans shown", "QuitPanel hidden", "Trans hidden", "QuitPanel shown", "Trans shown", "quitting" }, Host.Log);
    }

    [Fact]
    public void PauseStopsTimeAndThePlayerButNotDuringTheOpeningCutScene()
    {
        Start("Level");
        Play("key Escape", "wait 5");
        Assert.True(Saw("CameraCutscene hidden") && !Saw("PausePanel shown"));
        Play("key Escape", "wait 0.2");
        var at = Place("Player").position;
        Play("stick 0 1", "wait 1");
        Assert.True(Saw("PausePanel shown", "PanelTrans shown", "sound MusikLevel pauses") && Time.timeScale == 0f);
        Assert.Equal(at, Place("Player").position);
        Play("click PauseMenu.AddCrosshairs", "click PauseMenu.Kecerahan 0.5", "click PauseMenu.ResumeButton", "wait 0.5");
        Assert.True(Saw("Crosshair shown", "Check shown", "ambient light (0.5, 0.5, 0.5, 1)", "PausePanel hidden", "sound MusikLevel plays"));
        Assert.NotEqual(at, Place("Player").position);
        Play("click PauseMenu.Pause", "click PauseMenu.AddCrosshairs");
        Assert.True(Saw("Crosshair hidden"));
    }

    [Fact]
    public void RestartLoadsAtOnceBeforeItsTimeAndAsksAfter()
    {
        Start("Level");
        Play("click LoadLevel.Restart Level", "wait 1");
        Assert.True(Saw("scene Level loaded") && !Saw("RestartPanel shown") && !Saw("video ad shown"));
        Host.Log.Clear();
        Play("wait 111", "click LoadLevel.Restart Level", "click LoadLevel.No", "click LoadLevel.YesMain MainMenu", "click LoadLevel.NoMain");
        Assert.Equal(new[] { "RestartPanel shown", "Trans shown", "RestartPanel hidden", "Trans hidden", "MainMenuPanel shown", "Trans shown", "MainMenuPanel hidden", "Trans hidden" },
            Host.Log.Where(l => l.Contains("Panel") || l.StartsWith("Trans")));
        Play("click LoadLevel.Yes Level", "wait 1");
        Assert.True(Saw("video ad shown", "scene Level loaded"));
    }

    [Fact]
    public void InteractShowsIconAndOutlineOnlyForWhatIsInReachOnItsLayer()
    {
        Start("Level");
        Play("go Hook", "go PintuFinish");
        Assert.False(Saw("IconInteract shown") || Saw("material Hook _OutlineWidth 0.05") || Saw("material PintuFinish _OutlineWidth 0.05"));
        Play("go Pisau");
        Assert.True(Saw("IconInteract shown", "TombolInteract shown", "material Besi _OutlineWidth 0.05", "material GagangPisau _OutlineWidth 0.05"));
        Play("drag 180 0");
        Assert.True(Saw("IconInteract hidden", "TombolInteract hidden", "material Besi _OutlineWidth 0"));
    }

    [Fact]
    public void PickupsGoIntoTheInventoryAndMedicineHeals()
    {
        Start("Level");
        foreach (var thing in new[] { "Pisau", "Senter", "Key", "Tuas" }) Use(thing);
        Play("wait 1");
        Assert.True(Saw("PisauUi shown", "Pisau hidden", "SenterUi shown", "light LampuSenter on", "Senter hidden",
            "sound AmbilKunci plays", "KunciUi shown", "Key hidden", "TuasUi shown", "Tuas hidden"));
        Play("go ZombieTrigger", "enter ZombieTrigger", "click ZombieAppear.AttackEnd");
        Use("Obat");
        Assert.True(Saw("slider DarahBar 75", "sound MinumObat plays", "Obat hidden", "slider DarahBar 100"));
    }

    [Fact]
    public void MedicineAtFullHealthShowsTheNoticeForAWhileInsteadOfHealing()
    {
        Start("Level");
        Use("Obat");
        Assert.True(Saw("DarahPenuh shown") && !Saw("Obat hidden") && !Saw("sound MinumObat plays"));
        Play("wait 1.5");
        Assert.False(Saw("DarahPenuh hidden"));
        Play("wait 1");
        Assert.True(Saw("DarahPenuh hidden"));
    }

    [Fact]
    public void IconsSelectItemsAndRunningDrainsStaminaOnlyWhileMoving()
    {
        Start("Level");
        Play("click PressIcon.NgambilPisau", "click PressIcon.NgambilPisau");
        Assert.Equal(new[] { "image PisauUi (1, 0.8, 0, 1)", "image PisauUi (1, 1, 1, 1)" }, Host.Log);
        var press = Find<PressIcon>();
        var player = Find<FirstPersonController>();
        Play("click PressIcon.PlayerRun", "wait 2");
        Assert.Equal(5f, press.batasWaktu); Assert.Equal(7f, player.m_RunSpeed); Assert.True(Saw("image LariUi (1, 0.8, 0, 1)"));
        Play("stick 0 1", "wait 2");
        Assert.True(press.batasWaktu < 3.5f && !Saw("sound Nafas plays"));
        Play("wait 3.5");
        Assert.True(Saw("sound Nafas plays", "image LariUi (1, 1, 1, 1)") && player.m_RunSpeed == 4f && !press.lari);
    }

    [Fact]
    public void ALockedDoorShowsTheCameraThenIsLockedUntilTheKeyIsSelected()
    {
        Start("Level");
        Use("pintuJerry");
        Assert.True(Saw("CameraKunci shown", "TeksKamera shown", "sound MusikLevel pauses") && !Saw("sound PintuTerkunci plays"));
        Play("anim CameraKunci udahanBoss", "click Interact.InteractButton");
        Assert.True(Saw("CameraKunci hidden", "TeksKamera hidden", "sound PintuTerkunci plays", "PemberitahuanPintu shown"));
        Use("Key");
        Use("pintuJerry");
        var door = Place("pintuJerry").GetComponent<PintuAja>();
        Assert.True(door.terkunci && !door.open);
        Play("click PressIcon.NgambilKunci", "click Interact.InteractButton", "wait 1");
        Assert.True(!door.terkunci && door.open && door.transform.forward.x > 0.9f && Saw("KunciUi hidden", "sound PintuKebuka plays"));
        Play("click Interact.InteractButton");
        Assert.False(door.open);
    }

    [Fact]
    public void TheFourPapersAndTheRightCodeOpenTheCellDoor()
    {
        Start("Level");
        Use("Button");
        Assert.True(Saw("Keypad shown", "Stroke1 shown", "Stroke4 shown", "PetunjukKertas shown"));
        for (int i = 1; i <= 4; i++) Use("Paper" + i);
        Assert.True(Saw("sound Kertas plays", "Kertas1 shown", "Paper1 hidden", "Kertas2 shown", "ZombieJump shown", "Kertas4 shown", "Stroke4 hidden"));
        Use("Button");
        DigitsOfTheSafe();
        Assert.True(Saw("text KodeSafe: 7391", "Keypad hidden", "Kertas1 hidden") && Place("pintuPrison").GetComponent<PintuAja>().open);
    }

    [Fact]
    public void TheSafeIgnoresTheRightCodeWithoutThePapersAndStartsOverAfterFourDigits()
    {
        Start("Level");
        Use("Button");
        DigitsOfTheSafe();
        Assert.True(Saw("text KodeSafe: 7391") && !Saw("Keypad hidden") && !Place("pintuPrison").GetComponent<PintuAja>().open);
        Play("click SafeCode.Input 2");
        Assert.Equal("2", Find<SafeCode>().input);
    }

    [Fact]
    public void EachLeverShutsItsLaserAndAllThreeRemoveTheWall()
    {
        Start("Level");
        Play("enter LaserWall", "exit LaserWall");
        Assert.True(Saw("sound Listrik plays", "sound Listrik stops"));
        Use("InteractR");
        Use("InteractB");
        Assert.True(Saw("GeneratorPanel shown", "text GeneratorPanel: 1", "LaserMerah hidden", "text GeneratorPanel: 2", "LaserBiru hidden", "sound Tuas plays"));
        Assert.False(Saw("LaserWall hidden"));
        Use("Tuas"); Play("click PressIcon.TekanTuas"); Use("Cube"); Use("InteractG");
        Assert.True(Saw("text GeneratorPanel: 3", "LaserHijau hidden", "LaserCollider hidden", "LaserWall hidden"));
    }

    [Fact]
    public void TheSocketTakesTheSelectedLever()
    {
        Start("Level");
        Use("Tuas"); Play("click PressIcon.TekanTuas"); Use("Cube");
        Assert.True(Saw("InteractG mesh shown", "TuasUi hidden") && Place("InteractG").GetComponent<BoxCollider>().enabled);
    }

    [Fact]
    public void SocketMountRopeAndCraftDoNothingWithoutTheirItemSelected()
    {
        Start("Level");
        foreach (var thing in new[] { "Tuas", "Cube", "Pisau", "Tali", "Pelontar", "Kayu" }) Use(thing);
        Assert.False(Saw("InteractG mesh shown") || Saw("TuasUi hidden") || Saw("Tali hidden") || Saw("KayuHookPelontar shown") || Saw("Kayu hidden"));
    }

    [Fact]
    public void TheKnifeCutsTheRopeAndTheFallenHookIsCraftedOntoTheWood()
    {
        Start("Level");
        MakeTheWoodenHook();
        Assert.True(Saw("Tali hidden", "sound HookJatuh plays", "HookUi shown", "Hook hidden", "HookUi hidden", "Kayu hidden", "KyuHook shown", "KayuHookUi shown", "KyuHook hidden"));
    }

    [Fact]
    public void TheCatapultTakesTheWoodenHookAndItsButtonMovesItBetweenItsPoints()
    {
        Start("Level");
        MakeTheWoodenHook();
        Play("click PressIcon.NgambilKayuHook");
        Use("Pelontar");
        Use("Tombol");
        Play("wait 3");
        Assert.True(Saw("KayuHookPelontar shown", "KayuHookUi hidden", "sound Pelontar plays", "sound Pelontar stops"));
        Assert.Equal(Place("TitikAkhir").position, Place("KayuPelontar").position);
        Play("click Interact.InteractButton", "wait 3");
        Assert.Equal(Place("TitikAwal").position, Place("KayuPelontar").position);
    }

    [Fact]
    public void TheFlashlightSwitchesAndTheZombieNoticesFromFartherWhileItIsOn()
    {
        Start("Level");
        Use("Senter");
        Play("click FlashlightOn.TekanSenter");
        Assert.Equal(new[] { "light LampuSenter on", "light LampuSenter off" }, Host.Log.Where(l => l.StartsWith("light")));
        Play("go ZombieTrigger", "enter ZombieTrigger", "wait 1");
        Assert.True(Saw("Zombie shown", "Zombie animation Ngejar false") && !Saw("Zombie animation Ngejar true"));
        Play("click FlashlightOn.TekanSenter");
        Assert.True(Saw("light LampuSenter on", "Zombie animation Ngejar true"));
    }

    [Fact]
    public void TheZombieAppearsForAWhileChasesFasterWhileThePlayerRunsAndAttacks()
    {
        Start("Level");
        Play("go ZombieTrigger", "enter ZombieTrigger", "stick 0 1", "wait 0.2", "stick 0 0");
        var agent = Place("Zombie").GetComponent<NavMeshAgent>();
        Assert.True(Saw("Zombie shown", "Zombie animation Ngejar true", "sound Ngejar plays", "sound MusikLevel pauses") && agent.speed == 3f);
        Play("click PressIcon.PlayerRun");
        Assert.Equal(6f, agent.speed);
        Play("enter Zombie");
        Assert.True(Saw("Zombie animation Attack"));
        Play("wait 30");
        Assert.True(Saw("Zombie hidden") && GameObject.Find("Zombie") == null);
        Start("Level");
        Play("go ZombieTrigger", "enter ZombieTrigger", "wait 11");
        Assert.True(Saw("Zombie hidden"));
    }

    [Fact]
    public void AttacksLowerHealthShowBloodAndGameOverStopsThePlayer()
    {
        Start("Level");
        Play("go ZombieTrigger", "enter ZombieTrigger", "click ZombieAppear.AttackEnd");
        Assert.True(Saw("slider DarahBar 75", "DarahUi shown", "image DarahUi (1, 0, 0, 0.75)", "sound Cakar plays") && Host.Log.Any(l => l.StartsWith("sound Sakit")));
        Play("wait 1", "click ZombieAppear.AttackEnd", "click ZombieAppear.AttackEnd", "click ZombieAppear.AttackEnd");
        Assert.True(Saw("image DarahUi (0, 0, 0, 0)", "slider DarahBar 0", "GameOver shown"));
        var at = Place("Player").position;
        Play("stick 0 1", "wait 1");
        Assert.Equal(at, Place("Player").position);
    }

    [Fact]
    public void TheFinishDoorIsUsableOnlyAfterTheWardrobeHasMoved()
    {
        Start("Level");
        Play("go PintuFinish", "enter PintuFinish");
        Assert.True(Place("PintuFinish").gameObject.layer == 0 && !Saw("material PintuFinish _OutlineWidth 0.05"));
        Play("exit PintuFinish");
        Use("Tombil");
        Play("go PintuFinish", "enter PintuFinish");
        Assert.True(Saw("Lemari animation geser true", "material PintuFinish _OutlineWidth 0.05") && Place("Tombil").gameObject.layer == 0);
    }

    [Fact]
    public void TheFinishDoorShowsItsSceneAndTheZombieAttackEndsTheLevel()
    {
        Start("Level");
        Play("wait 5");
        Use("Tombil");
        Play("go PintuFinish", "enter PintuFinish", "click Interact.InteractButton", "key Escape", "wait 3");
        Assert.True(Saw("CameraFinish shown", "PanelHitam shown", "sound PintuFinish plays", "PanelHitam hidden", "FinishZombie shown") && !Saw("PausePanel shown"));
        Play("click ZombieAppear.AttackEnd");
        Assert.True(Saw("PanelFinish shown", "sound NafasFinish pauses"));
        Play("click FinishGame.LoaderLevel MainMenu", "wait 1");
        Assert.True(Saw("video ad shown", "scene MainMenu loaded"));
    }

    [Fact]
    public void TheJoystickMovesThePlayerAndTheTouchFieldTurnsTheView()
    {
        Start("Level");
        Play("stick 0 1", "wait 1", "stick 0 0");
        Assert.True(Vector3.Distance(new Vector3(0, 1, 4.4f), Place("Player").position) < 0.01f);
        Play("drag 90 0");
        Assert.True(Vector3.Distance(new Vector3(1, 0, 0), Place("Player").forward) < 0.01f);
    }
}
