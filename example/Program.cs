// The start: what Unity does for the scripts. It builds the game's two scenes as their scene files would, starts in
// MainMenu, runs the frames and passes on the player's input, one command a line (see README.md).
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using Object = UnityEngine.Object;

/// <summary>
/// Builds and drives the game for a console: Main reads commands, Run applies one and advances
/// time, and the scene builders MainMenu and Level register their objects with Host. player is the
/// state they all share: Level sets it, MainMenu clears it, and Run and Command check it before
/// touching controls or printing a pose.
/// </summary>
public static class Game
{
    /// <summary>
    /// Each frame advances 0.1 s. Tebal is the outline width given to every interactable's tebelnya
    /// or tebalnya field; their tipisnya fields are not set here, so they stay 0 and Start turns
    /// outlines to width 0.
    /// </summary>
    const float FrameLength = 0.1f, Tebal = 0.05f;
    static GameObject player;
    /// <summary>
    /// Set by the Application.quitting handler, so the read loop ends after the command that quit.
    /// </summary>
    static bool quit;

    public static void Main()
    {
        // Subscribing before Start lets a quit during the first frame also stop the loop.
        Application.quitting += () => quit = true;
        Start();
        string line;
        // Reads until input ends or the game quits. Exceptions from a command are printed and the
        // loop goes on; method.Invoke in click wraps a script's exception in
        // TargetInvocationException, so InnerException gives the script's own message.
        while (!quit && (line = Console.ReadLine()) != null)
            try { Run(line); }
            catch (Exception e) { Console.WriteLine((e.InnerException ?? e).Message); }
    }

    /// <summary>
    /// Also callable again with "Level" to rebuild from that scene, since the builders are looked
    /// up by name.
    /// </summary>
    public static void Start(string scene = "MainMenu")
    {
        Host.Scenes["MainMenu"] = MainMenu;
        Host.Scenes["Level"] = Level;
        // timeScale is static and outlives scene loads, so it is reset to 1 before loading, or a
        // frozen value would carry into the new scene.
        Time.timeScale = 1f;
        Host.LoadScene(scene);
        // One frame runs before any command is read, so the scene has already had a frame when the
        // first command arrives.
        Host.Frame(FrameLength);
    }

    // One command, then one frame (wait runs its own); prints where the player has moved or turned to.
    public static void Run(string line)
    {
        // Runs of spaces give no empty words: "  go   Pisau" becomes ["go", "Pisau"]. A blank line
        // returns without advancing time.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        // The player and pose are taken before the command, so movement from the command or from
        // the frame after it is printed.
        var who = player;
        var was = Pose();
        var error = Command(words);
        if (error != null) Console.WriteLine(error);
        // wait runs its own frames, so it gets no extra one.
        if (words[0] != "wait") Host.Frame(FrameLength);
        // A drag lasts exactly one frame: TouchDist is zeroed after that frame, while a stick
        // value stays until the next stick command. Only a successful drag gets here, because in
        // MainMenu there is no FixedTouchField to find.
        if (words[0] == "drag" && error == null) Object.FindObjectOfType<FixedTouchField>().TouchDist = Vector2.zero;
        // Comparing with who skips printing when the scene changed: MainMenu sets player to null,
        // and reloading Level makes a new player whose first pose is not a move.
        if (player != null && player == who && Pose() != was) Console.WriteLine(Pose());
    }

    /// <summary>
    /// Poses are compared as strings, so only a change visible after Vector3's rounding is printed.
    /// </summary>
    static string Pose() => player == null ? "" : $"player at {player.transform.position} facing {player.transform.forward}";

    /// <summary>
    /// Returns null on success or a message to print; bad numbers or failing calls throw instead
    /// and are reported by Main.
    /// </summary>
    static string Command(string[] w)
    {
        // A missing word reads as "", so short commands don't index past the array; Number("")
        // still throws a FormatException.
        string Arg(int i) => w.Length > i ? w[i] : "";
        // The invariant culture makes "0.5" parse with a dot whatever the machine's locale.
        float Number(int i) => float.Parse(Arg(i), CultureInfo.InvariantCulture);
        var target = GameObject.Find(Arg(1));
        switch (w[0])
        {
            // Puts the player 1.5 units on the −z side of the target at the player's own height,
            // then faces it. Target at (0, 1, 10) from (0, 1, 0): new position (0, 1, 8.5), facing
            // (0, 0, 1). The Hook hangs at y 5, so facing it from y 1 tilts the view upward along
            // (0, 4, 1.5).
            case "go":
                if (target == null || player == null) return "nothing called " + Arg(1) + " to go to";
                var p = target.transform.position;
                player.transform.position = new Vector3(p.x, player.transform.position.y, p.z - 1.5f);
                player.transform.rotation = Quaternion.LookRotation(p - player.transform.position);
                return null;
            // Takes "Type.Method [value]", e.g. "click CutRope.Putus". The type is looked up in
            // the assembly that holds Interact, the method on the first such object found.
            case "click":
                var name = Arg(1).Split('.');
                var type = typeof(Interact).Assembly.GetType(name[0]);
                var script = type == null ? null : Object.FindObjectOfType(type);
                // A method name with overloads makes GetMethod throw an AmbiguousMatchException,
                // which Main prints.
                var method = script == null || name.Length < 2 ? null : type.GetMethod(name[1]);
                if (method == null) return "no " + Arg(1) + " in this scene";
                var parameters = method.GetParameters();
                // Only the first parameter can be filled: the third word is converted to its type,
                // so "7" becomes an int for an int parameter. A method taking two or more
                // parameters gets one argument and Invoke throws.
                method.Invoke(script, parameters.Length == 0 ? null : new[] { Convert.ChangeType(Arg(2), parameters[0].ParameterType, CultureInfo.InvariantCulture) });
                return null;
            case "key":
                // Enum.TryParse also accepts number strings, so "27" gives Escape, and any other
                // number parses too, even one with no named key.
                if (!Enum.TryParse(Arg(1), out KeyCode key)) return "no key " + Arg(1);
                Host.Press(key);
                return null;
            case "enter":
            case "exit":
                // With no third word the player is the other party: "enter ZombieTrigger" sends
                // OnTriggerEnter to the trigger with the player's collider.
                var other = w.Length > 2 ? GameObject.Find(Arg(2)) : player;
                if (target == null || other == null) return "nothing called " + Arg(1) + " " + Arg(2);
                target.SendMessage(w[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", other.GetComponent<Collider>());
                return null;
            case "anim":
                if (target?.GetComponent<Animator>() == null) return "no animation on " + Arg(1);
                // Play records the named state, and GetCurrentAnimatorStateInfo later reports it,
                // so this stands for an animation reaching that state.
                target.GetComponent<Animator>().Play(Arg(2));
                return null;
            case "stick":
            case "drag":
                // The joystick and touch field exist only in Level, alongside the player, so a
                // null player means they are missing too.
                if (player == null) return "no controls in this scene";
                if (w[0] == "stick") Object.FindObjectOfType<FixedJoystick>().inputVector = new Vector2(Number(1), Number(2));
                else Object.FindObjectOfType<FixedTouchField>().TouchDist = new Vector2(Number(1), Number(2));
                return null;
            case "wait":
                // Runs 0.1 s frames until the asked time is covered; the 1e-4 slack keeps rounding
                // in the running sum from adding an extra frame. "wait 0.3" runs three frames,
                // "wait 0.25" also three (0, 0.1, 0.2), and 0 or a negative time runs none.
                for (float t = 0; t < Number(1) - 1e-4f; t += FrameLength) Host.Frame(FrameLength);
                return null;
            default:
                return "unknown command " + w[0];
        }
    }

    static GameObject Obj(string name, bool active = true)
    {
        var g = new GameObject(name);
        // Objects start active and are switched off only when asked, so panels and icons begin
        // hidden.
        if (!active) g.SetActive(false);
        return g;
    }

    // An interactable: its tag, a collider, Interact's layer (8), and its place in the room.
    static GameObject Thing(string name, string tag, float x, float z, float y = 1f)
    {
        var g = Obj(name);
        g.tag = tag; g.layer = 8;
        g.AddComponent<BoxCollider>();
        g.transform.position = new Vector3(x, y, z);
        return g;
    }

    /// <summary>
    /// Music and breathing keep the default length 0, while one-off effects are given a length.
    /// </summary>
    static AudioSource Sound(GameObject g, string clip, float length = 0f)
    {
        var s = g.AddComponent<AudioSource>();
        s.clip = new AudioClip(clip, length);
        return s;
    }

    static Image Icon(string name) => Obj(name, false).AddComponent<Image>();
    static Material Mat(string name) => new Material(name);

    // The loading screen and its bar, and LoadLevel, as both scenes have them.
    static LoadLevel Loader()
    {
        var load = Obj("LoadLevel").AddComponent<LoadLevel>();
        load.loadingScreen = Obj("LoadingScreen", false);
        load.slider = load.loadingScreen.AddComponent<Slider>();
        load.trans = Obj("Trans", false);
        load.stringMainMenu = "MainMenu";
        // AdManager is made in both scenes; its Awake puts the newest one in AdManager.Instance.
        Obj("AdManager").AddComponent<AdManager>();
        return load;
    }

    static void MainMenu()
    {
        // With no player, stick, drag and go report errors, and Run prints no pose in the menu.
        player = null;
        var load = Loader();
        load.quitPanel = Obj("QuitPanel", false);
        load.creditPanel = Obj("CreditPanel", false);
        // CreditManager, LoadLevel and StopAudio all get the same credit panel object.
        Obj("CreditManager").AddComponent<CreditManager>().creditPanel = load.creditPanel;
        var music = Sound(Obj("Musik"), "MusikMenu");
        music.Play();
        var stop = music.gameObject.AddComponent<StopAudio>();
        // StopAudio gets the loading screen, the credit panel and the menu music it can act on.
        stop.loadingBar = load.loadingScreen; stop.creditPnael = load.creditPanel; stop.suaraAudio = music;
    }

    static void Level()
    {
        var load = Loader();
        load.restartPanel = Obj("RestartPanel", false);
        load.mainmenuPanel = Obj("MainMenuPanel", false);
        var tanah = Obj("Tanah");
        tanah.tag = "Tanah";
        // A 200 by 200 ground tagged Tanah under the whole layout, which spans x 0 to 52 and z −20
        // to 24.
        tanah.AddComponent<BoxCollider>().size = new Vector3(200, 1, 200);

        player = Obj("Player");
        player.tag = "Player";
        // Starts at the origin, south of both rows of interactables at z 10 and z 20.
        player.transform.position = new Vector3(0, 1, 0);
        player.AddComponent<BoxCollider>();
        player.AddComponent<SphereCollider>();
        var nafas = Sound(player, "Nafas");
        var controls = player.AddComponent<MyScript>();
        // These are the same joystick and touch field that stick and drag find with
        // FindObjectOfType.
        controls.moveJoystick = Obj("Joystick").AddComponent<FixedJoystick>();
        controls.touchField = Obj("TouchField").AddComponent<FixedTouchField>();
        player.AddComponent<FirstPersonController>().m_RunSpeed = 4f;
        var interact = player.AddComponent<Interact>();
        interact.iconInteract = Obj("IconInteract");
        interact.icoonInteract = Obj("TombolInteract");
        // The mask 1 << 8 = 256 selects only layer 8, the layer Thing gives every interactable.
        interact.interactLayer = 1 << 8;

        var canvas = Obj("Canvas");
        var press = canvas.AddComponent<PressIcon>();
        press.kepilih = new Color(1, 0.8f, 0, 1); press.gapilih = new Color(1, 1, 1, 1);
        press.pisauI = Icon("PisauUi"); press.kunciI = Icon("KunciUi"); press.hookI = Icon("HookUi");
        press.kayuHookI = Icon("KayuHookUi"); press.tuasI = Icon("TuasUi"); press.lariI = Obj("LariUi").AddComponent<Image>();
        // Chained assignment gives batasWaktu and waktuTenggang the same 5 s.
        press.batasWaktu = press.waktuTenggang = 5f; press.suaraNafas = nafas; press.volumeRate = 0.1f;
        var lampu = Obj("LampuSenter").AddComponent<Light>();
        canvas.AddComponent<FlashlightOn>().lampuSenter = lampu;

        // The first row: pick-ups, the rope, the wood and the catapult.
        var knife = interact.knifePickup = Thing("Pisau", "Pisau", 0, 10).AddComponent<PickupKnife>();
        knife.knifeUi = press.pisauI.gameObject; knife.besinya = Mat("Besi"); knife.kayunya = Mat("GagangPisau"); knife.tebalnya = Tebal;
        var senter = interact.flashlightPickup = Thing("Senter", "Senter", 4, 10).AddComponent<PickupFlashlight>();
        senter.senterUi = Obj("SenterUi", false); senter.lampuSenter = lampu; senter.putin = Mat("Kaca"); senter.badan = Mat("Senter"); senter.tebalnya = Tebal;
        var key = Thing("Key", "Key", 8, 10);
        Sound(key, "AmbilKunci", 1f);
        var kunci = interact.keyPickup = key.AddComponent<PickupKey>();
        kunci.karatan = Mat("Karatan"); kunci.tebelnya = Tebal;
        // The hook hangs at y 5 and stays kinematic until CutRope.Putus clears isKinematic.
        var hook = Thing("Hook", "Hook", 12, 10, 5f);
        Sound(hook, "HookJatuh", 1f);
        hook.AddComponent<Rigidbody>().isKinematic = true;
        var hookPickup = interact.hookPickup = hook.AddComponent<PickupHook>();
        hookPickup.hookUi = press.hookI.gameObject; hookPickup.penjaraMaterial = Mat("Hook"); hookPickup.tebelnya = Tebal;
        var tali = interact.ropeCut = Thing("Tali", "Tali", 16, 10).AddComponent<CutRope>();
        tali.hook = hook.GetComponent<Rigidbody>(); tali.tali = Mat("Tali"); tali.tebelnya = Tebal;
        // KyuHook starts inactive at the same x 20 as Kayu: CraftHook.HookCraft shows it and hides
        // Kayu, swapping one for the other in place.
        var kyuHook = Thing("KyuHook", "KyuHook", 20, 10);
        kyuHook.SetActive(false);
        var kayuHook = interact.kayuHookPicklup = kyuHook.AddComponent<PickupKayuHook>();
        kayuHook.kayuHookUi = press.kayuHookI.gameObject; kayuHook.kayuHookMaterial = Mat("KayuHook"); kayuHook.tebelnya = Tebal;
        var craft = interact.hookCraft = Thing("Kayu", "Kayu", 20, 10).AddComponent<CraftHook>();
        craft.hookUi = press.hookI.gameObject; craft.kayuHook = kyuHook; craft.kayu = Mat("Kayu"); craft.tebelnya = Tebal;
        var pelontarSuara = Obj("SuaraPelontar");
        var tombol = Thing("Tombol", "Tombol", 24, 10);
        var pelontar = interact.melejit = tombol.AddComponent<Pelontar>();
        pelontar.kayuPelontar = Obj("KayuPelontar");
        pelontar.point = new[] { Obj("TitikAwal").transform, Obj("TitikAkhir").transform };
        // The arm starts on TitikAwal at (28, 1, 14); TitikAkhir is 4 units further along z at
        // (28, 1, 18).
        pelontar.kayuPelontar.transform.position = pelontar.point[0].position = new Vector3(28, 1, 14);
        pelontar.point[1].position = new Vector3(28, 1, 18);
        pelontar.moveSpeed = 2f; pelontar.tombolMaterial = Mat("TombolPelontar"); pelontar.tebelnya = Tebal;
        pelontar.pelontarSuara = pelontarSuara; pelontar.suaraPelontar = Sound(tombol, "Pelontar", 1f);
        var pasang = interact.kayuHookPasang = Thing("Pelontar", "Pelontar", 28, 10).AddComponent<PasangKayuHook>();
        pasang.kayuHookPelontar = Obj("KayuHookPelontar"); pasang.kayuHookI = press.kayuHookI.gameObject;
        pasang.kayunya = Mat("KayuPelontar"); pasang.putih = Mat("Putih"); pasang.hitam = Mat("Hitam"); pasang.tempatTombol = Mat("TempatTombol");
        pasang.tebelnya = pasang.tebelKayu = Tebal;

        // The doors share the key's icon, the locked notice and the camera scene that shows where the key lies.
        var cameraKunci = Obj("CameraKunci");
        var kameraAnim = cameraKunci.AddComponent<Animator>();
        var kameraCollider = cameraKunci.AddComponent<BoxCollider>();
        GameObject pemberitahuan = Obj("PemberitahuanPintu"), teksKamera = Obj("TeksKamera");
        Material besi = Mat("PintuBesi"), kayu = Mat("PintuKayu");
        AudioClip kebuka = new AudioClip("PintuKebuka", 1f), terkunci = new AudioClip("PintuTerkunci", 1f);
        // Every door gets its own AudioSource but shares the clips, notice, key icon and camera
        // objects. Doors tagged "Door" get the wood material, the others the iron one.
        PintuAja Door(string name, string tag, float x, bool locked)
        {
            var g = Thing(name, tag, x, 10);
            g.AddComponent<AudioSource>();
            var d = g.AddComponent<PintuAja>();
            d.terkunci = locked; d.rotasiDoorOpen = 90f; d.smoothing = 2f; d.suaraPintuKebuka = kebuka; d.suaraPintuTerkunci = terkunci;
            d.kunciIcon = press.kunciI.gameObject; d.pintuPenjaraMaterial = tag == "Door" ? kayu : besi; d.tebelnya = Tebal;
            d.pemberitahuanHilang = 2f; d.pembertahuanPintu = pemberitahuan; d.cameraKunci = cameraKunci;
            d.animasinya = kameraAnim; d.colliderCamera = kameraCollider; d.textPemberitahuan = teksKamera;
            return d;
        }
        // Only the two doors tagged PintuPenjara start locked; the doors stand 4 units apart from
        // x 32 to 52.
        interact.pintuPrison = Door("pintuPrison", "PintuPenjara", 32, true);
        interact.pintuJerry = Door("pintuJerry", "PintuPenjara", 36, true);
        interact.pintuArrow = Door("pintuArrow", "Door", 40, false);
        interact.pintuPaper = Door("pintuPaper", "Door", 44, false);
        interact.pintuPrisonRoom = Door("pintuPrisonRoom", "Door", 48, false);
        interact.pintuWc = Door("pintuWc", "Door", 52, false);

        // The second row: the laser levers, the lever and its socket, the papers, the safe, the medicine and the finish.
        var generator = Obj("Generator").AddComponent<GeneratorTextSetting>();
        generator.generatorPanel = Obj("GeneratorPanel", false);
        generator.textNambah = generator.generatorPanel.AddComponent<Text>();
        generator.anim = generator.generatorPanel.AddComponent<Animator>();
        generator.textItungan = 1;
        // Generic so one helper builds LaserRed and both subclasses; new() is what the
        // AddComponent<T> call used here requires. Each lever's object and tag are named alike,
        // e.g. InteractR.
        T Laser<T>(string tag, string warna, float x) where T : LaserRed, new()
        {
            var l = Thing(tag, tag, x, 20).AddComponent<T>();
            l.laserR = Obj("Laser" + warna); l.children = Obj("Cahaya" + warna); l.rotasi = 45f; l.smoothing = 2f;
            l.suaraAudio = Sound(l.gameObject, "Tuas", 1f); l.gagang = Mat("Gagang" + warna); l.gagangHitam = Mat("GagangHitam" + warna); l.tebelnya = Tebal;
            return l;
        }
        // Chained assignment hands the same component to Interact and to the generator.
        var red = interact.redLaser = generator.laserMerah = Laser<LaserRed>("InteractR", "Merah", 0);
        var green = interact.greenLaser = generator.laserHijau = Laser<LaserGreen>("InteractG", "Hijau", 4);
        var blue = interact.blueLaser = generator.laserBiru = Laser<LaserBlue>("InteractB", "Biru", 8);
        var wall = Obj("LaserWall");
        wall.AddComponent<BoxCollider>();
        var withLaser = wall.AddComponent<PlayerWithLaser>();
        withLaser.laserCollider = Obj("LaserCollider"); withLaser.r = red; withLaser.g = green; withLaser.b = blue;
        withLaser.suaraListrik = Sound(wall, "Listrik");
        var tuas = interact.tuasPickup = Thing("Tuas", "Tuas", 12, 20).AddComponent<PickupTuas>();
        tuas.tuasUi = press.tuasI.gameObject; tuas.gagang = Mat("TuasGagang"); tuas.gagangHitam = Mat("TuasGagangHitam"); tuas.tebelnya = Tebal;
        tuas.warnaKuning = new Color(1, 0.92f, 0.02f, 1); tuas.warnaRed = new Color(1, 0, 0, 1);
        var socket = interact.tuasNambah = Thing("Cube", "Cube", 16, 20).AddComponent<NambahTuas>();
        // The socket is given the green lever's new MeshRenderer and its BoxCollider, tying it to
        // that lever rather than to the Tuas pick-up.
        socket.tuasUi = tuas.tuasUi; socket.tuas = green.gameObject.AddComponent<MeshRenderer>(); socket.tuasC = green.GetComponent<BoxCollider>();
        socket.badan = Mat("Soket"); socket.tebelnya = Tebal;

        // The shared arrays make each paper piece, StrokeSetting and SafeCode point at the same
        // objects: index i holds Stroke(i+1) and Kertas(i+1).
        var strokes = new GameObject[4];
        var kertas = new GameObject[4];
        for (int i = 0; i < 4; i++) { strokes[i] = Obj("Stroke" + (i + 1), false); kertas[i] = Obj("Kertas" + (i + 1), false); }
        // The tags of the papers contain a space, e.g. "Paper 1", unlike the object names.
        var paper1 = interact.paperSatu = Thing("Paper1", "Paper 1", 20, 20).AddComponent<PiecePaper>();
        paper1.paper1 = kertas[0]; paper1.stroke1 = strokes[0]; paper1.suaraAudio = Sound(paper1.gameObject, "Kertas", 1f);
        var paper2 = interact.paperDua = Thing("Paper2", "Paper 2", 24, 20).AddComponent<PiecePaperTwo>();
        paper2.paper2 = kertas[1]; paper2.stroke2 = strokes[1]; paper2.suaraAudio = Sound(paper2.gameObject, "Kertas", 1f); paper2.zombieJump = Obj("ZombieJump");
        var paper3 = interact.paperTiga = Thing("Paper3", "Paper 3", 28, 20).AddComponent<PiecePaperThree>();
        paper3.paper3 = kertas[2]; paper3.stroke3 = strokes[2]; paper3.suaraAudio = Sound(paper3.gameObject, "Kertas", 1f);
        var paper4 = interact.paperEmpat = Thing("Paper4", "Paper 4", 32, 20).AddComponent<PiecePaperFour>();
        paper4.paper4 = kertas[3]; paper4.stroke4 = strokes[3]; paper4.suaraAudio = Sound(paper4.gameObject, "Kertas", 1f);
        var stroke = Obj("StrokeSetting").AddComponent<StrokeSetting>();
        stroke.ui1 = kertas[0]; stroke.ui2 = kertas[1]; stroke.ui3 = kertas[2]; stroke.ui4 = kertas[3];
        stroke.stroke1 = strokes[0]; stroke.stroke2 = strokes[1]; stroke.stroke3 = strokes[2]; stroke.stroke4 = strokes[3];
        var safe = Thing("Button", "Button", 36, 20);
        safe.AddComponent<AudioSource>();
        var code = interact.codeSafe = safe.AddComponent<SafeCode>();
        code.buttonWallSafe = Obj("Keypad"); code.tulisan = Obj("KodeSafe").AddComponent<Text>(); code.code = "7391"; code.input = "";
        // The safe is linked to pintuPrison, one of the two locked doors.
        code.klikSound = new AudioClip("Klik", 0.2f); code.firstPaper = Obj("PetunjukKertas"); code.pintu = interact.pintuPrison;
        code.stroke1 = strokes[0]; code.stroke2 = strokes[1]; code.stroke3 = strokes[2]; code.stroke4 = strokes[3];
        code.kertas1 = kertas[0]; code.kertas2 = kertas[1]; code.kertas3 = kertas[2]; code.kertas4 = kertas[3];
        code.badan = Mat("Brankas"); code.tebelnya = Tebal;
        var obat = Thing("Obat", "Obat", 40, 20);
        var medicine = obat.AddComponent<PickupHealth>();
        medicine.healthTexture = Mat("Obat"); medicine.tebelnya = Tebal; medicine.pembertahuanDarahPenuh = Obj("DarahPenuh");
        medicine.jumlahDarahBertambah = 25f; medicine.pemberitahuanHilang = 2f; medicine.suaraAmbilObat = Sound(obat, "MinumObat", 1f);
        // The cupboard's animator is shared by GeserinLemari and FinishGame.
        var lemari = Obj("Lemari").AddComponent<Animator>();
        var tombil = interact.buatLemari = Thing("Tombil", "Tombil", 48, 20).AddComponent<GeserinLemari>();
        tombil.lemariAnim = lemari; tombil.tombol = Mat("TombolLemari"); tombil.tebelnya = Tebal;

        // The zombie that a trigger lets in, the one at the finish, the finish door and the player's health.
        var cameraFinish = Obj("CameraFinish");
        // Both zombies start inactive and chase the player's transform, so this must run after
        // player is set.
        ZombieAppear Zombie(string name, Vector3 at)
        {
            var g = Obj(name, false);
            g.transform.position = at;
            g.AddComponent<BoxCollider>(); g.AddComponent<NavMeshAgent>(); g.AddComponent<Animator>();
            var z = g.AddComponent<ZombieAppear>();
            z.target = player.transform; z.damageListrik = 25; z.waktuCoolDown = 1f; z.waktuZombieIlang = 10f;
            z.playerLariMalahIkutan = 6f; z.speedReset = 3f; z.cameraFinish = cameraFinish;
            z.suaraNgejar = Sound(g, "Ngejar", 3f); z.suaraSakit = Sound(g, "Cakar", 1f);
            return z;
        }
        // This zombie waits at z −12.5, between the player and the trigger at z −20, which waits
        // 30 s.
        var zombie = Zombie("Zombie", new Vector3(0, 1, -12.5f));
        var finishZombie = Zombie("FinishZombie", new Vector3(44, 1, 24));
        var trigger = Obj("ZombieTrigger");
        trigger.transform.position = new Vector3(0, 1, -20);
        trigger.AddComponent<BoxCollider>();
        var detection = trigger.AddComponent<ZombieDetection>();
        detection.zombie = zombie.gameObject; detection.waktuMenunggu = 30f;
        var finishDoor = Thing("PintuFinish", "PintuFinish", 44, 20);
        // Thing put it on layer 8; layer 0 keeps the finish door outside the mask given to
        // Interact at the start.
        finishDoor.layer = 0;
        Sound(finishDoor, "PintuFinish", 2f);
        var finish = interact.gameFinished = finishDoor.AddComponent<FinishGame>();
        finish.kayuFinish = Mat("PintuFinish"); finish.tebelnya = Tebal; finish.lemariAnim = lemari; finish.cameraAnim = cameraFinish.AddComponent<Animator>();
        finish.panelFinish = Obj("PanelFinish", false); finish.loadingScreen = load.loadingScreen; finish.slider = load.slider;
        finish.finishGamePr = finishZombie.gameObject; finish.cameranya = cameraFinish; finish.panelHitam = Obj("PanelHitam");
        finish.zombieNyerang = zombie.gameObject; finish.suaraNafasmuya = Sound(cameraFinish, "NafasFinish");
        var health = player.AddComponent<PlayerHealth>();
        health.health = 100f; health.darahUi = Obj("DarahUi"); health.darahUii = health.darahUi.AddComponent<Image>(); health.darahUii.color = Color.clear;
        health.tujuhLima = new Color(1, 0, 0, 0.75f); health.fadeTime = 5f; health.gameOverPanel = Obj("GameOver");
        // maxValue 100 matches the starting health of 100.
        health.playerSlider = Obj("DarahBar").AddComponent<Slider>(); health.playerSlider.maxValue = 100f; health.zombieDetection = zombie.gameObject; health.danSeterusnya = finishZombie.gameObject;
        health.playerDamageArray = new[] { new AudioClip("Sakit1", 1f), new AudioClip("Sakit2", 1f) }; health.suaraAudio = player.AddComponent<AudioSource>();

        var pause = Obj("PauseMenu");
        // The level music starts while the scene is built, before the first frame.
        Sound(pause, "MusikLevel").Play();
        var menu = pause.AddComponent<PauseMenu>();
        menu.pausePanel = Obj("PausePanel", false); menu.crosshairs = Obj("Crosshair", false); menu.check = Obj("Check", false);
        menu.panelTrans = Obj("PanelTrans", false); menu.suaraPelontar = pelontarSuara; menu.cameraKunci = cameraKunci;
        // PauseMenu gets the chase sounds of both zombies and the breathing, so all of them are
        // within its reach.
        menu.suaraNafasPlayer = nafas; menu.suaraNgejar = zombie.suaraNgejar; menu.suaraygKedua = finishZombie.suaraNgejar;
        var firstPlay = Obj("FirstPlay").AddComponent<FirstPlay>();
        firstPlay.cameraCutscene = Obj("CameraCutscene", false); firstPlay.lamaCutscene = 5f;
    }
}
