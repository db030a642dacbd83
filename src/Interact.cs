/*
 * Casts a ray each frame along this transform's forward direction, up to distanceInteract and only
 * against interactLayer, and uses the hit collider's tag to pick which scene object gets its
 * outline or stroke highlight. When nothing is hit, DeactiveAnObject hides the icons and clears
 * every highlight at once. InteractButton repeats the same raycast and sends the tag to the
 * matching action method, so the highlight and the action refer to the same target. The referenced
 * components are called without null checks, apart from the two icons in Start and Update.
 */
using System.Collections; using System.Collections.Generic;
using UnityEngine; public class Interact : MonoBehaviour{
    /// <summary>
    /// Both icons are shown while the ray hits anything on interactLayer, whatever its tag.
    /// </summary>
    public GameObject iconInteract, icoonInteract;
    /// <summary>
    /// interactLayer filters the raycast and distanceInteract caps its length in world units, 3 by
    /// default.
    /// </summary>
    public LayerMask interactLayer; public float distanceInteract = 3f;
    public PickupKnife knifePickup;
    public PickupFlashlight flashlightPickup;
    public PickupHook hookPickup;
    public PickupKey keyPickup;
    public CutRope ropeCut;
    public CraftHook hookCraft;
    public PickupKayuHook kayuHookPicklup;
    public PasangKayuHook kayuHookPasang;
    public Pelontar melejit;
    /// <summary>
    /// Outlines for these doors are grouped by tag in Update, but a press acts on the PintuAja of
    /// the collider that was hit.
    /// </summary>
    public PintuAja pintuPrison, pintuJerry, pintuArrow, pintuPaper, pintuPrisonRoom, pintuWc;
    public LaserBlue blueLaser;
    public LaserRed redLaser;
    public PickupTuas tuasPickup;
    public SafeCode codeSafe;
    public FinishGame gameFinished;
    public NambahTuas tuasNambah;
    public LaserGreen greenLaser;
    public PiecePaper paperSatu;public PiecePaperTwo paperDua;
    public PiecePaperThree paperTiga; public PiecePaperFour paperEmpat;
    public GeserinLemari buatLemari;
    void Start(){
        // Looked up at start rather than assigned in the Inspector; this one instance is what gets
        // outlined and cleared.
        ngambilobat = FindObjectOfType<PickupHealth>();
        if(iconInteract != null){ iconInteract.SetActive(false); }
        if(icoonInteract != null){ icoonInteract.SetActive(false); }
    }
    void Update(){
        Ray ray = new Ray(transform.position, transform.forward);
        RaycastHit hit;
        // Highlights are only cleared when the ray misses everything, so moving straight from one
        // target to another leaves the first one highlighted until a miss.
        if(Physics.Raycast(ray, out hit, distanceInteract, interactLayer)){

            if(iconInteract != null){ iconInteract.SetActive(true); }
            if(icoonInteract != null){ icoonInteract.SetActive(true); }

            // Tags are compared as exact, case-sensitive strings in order, and only the first
            // match acts.
            if(hit.collider.tag == "Pisau"){knifePickup.BuatOutline();}
            else if(hit.collider.tag == "Senter"){flashlightPickup.BuatOutline();}
            else if(hit.collider.tag == "Hook"){hookPickup.BuatOutline();}
            else if(hit.collider.tag == "Key"){keyPickup.BuatOutline();}
            else if(hit.collider.tag == "Tali"){ropeCut.BuatOutline();}
            else if(hit.collider.tag == "Kayu"){hookCraft.BuatOutline();}
            else if(hit.collider.tag == "KyuHook"){kayuHookPicklup.BuatOutline();}
            else if(hit.collider.tag == "Pelontar"){kayuHookPasang.BuatOutline();}
            else if(hit.collider.tag == "Tombol"){melejit.BuatOutline();}
            else if(hit.collider.tag == "Door"){
                // Any "Door" hit outlines all four ordinary doors together, because the collider
                // itself is not consulted.
                pintuArrow.BuatOutline(); pintuPaper.BuatOutline();
                pintuPrisonRoom.BuatOutline();
                pintuWc.BuatOutline();
            }else if(hit.collider.tag == "PintuPenjara"){
                // Likewise, any "PintuPenjara" hit outlines both prison doors.
                pintuPrison.BuatOutline(); pintuJerry.BuatOutline(); }
            else if(hit.collider.tag == "InteractB"){blueLaser.BuatOutline();}
            else if(hit.collider.tag == "InteractR"){redLaser.BuatOutline();}
            else if(hit.collider.tag == "Tuas"){tuasPickup.BuatOutline();}
            else if(hit.collider.tag == "Button"){codeSafe.BuatOutline();}
            else if(hit.collider.tag == "PintuFinish"){gameFinished.BuatOutline();}
            else if(hit.collider.tag == "Cube"){tuasNambah.BuatOutline();}
            else if(hit.collider.tag == "InteractG"){greenLaser.BuatOutline();}
            else if(hit.collider.tag == "Paper 1"){paperSatu.ShowStroke1();}
            else if(hit.collider.tag == "Paper 2"){paperDua.ShowStroke2();}
            else if(hit.collider.tag == "Paper 3"){paperTiga.ShowStroke3();}
            else if(hit.collider.tag == "Paper 4"){paperEmpat.ShowStroke4();}
            else if(hit.collider.tag == "Obat"){ngambilobat.BuatOutline();}
            else if(hit.collider.tag == "Tombil"){buatLemari.BuatOutline();}
        }
        else{
            // Runs on every frame with no hit, hiding the icons and calling each clear method even
            // when nothing was highlighted.
            DeactiveAnObject();
        }
    }
    /// <summary>
    /// Undoes every highlight the branches in Update can turn on, including all six doors; unlike
    /// Start, this needs both icon objects assigned.
    /// </summary>
    void DeactiveAnObject(){
        iconInteract.SetActive(false);
        icoonInteract.SetActive(false);
        knifePickup.OutlineGaAktif();
        flashlightPickup.OutlineGaAktif();
        hookPickup.OutlineGaAktif();
        keyPickup.OutlineGaAktif();
        ropeCut.OutlineGaAktif();
        hookCraft.OutlineGaAktif();
        kayuHookPicklup.OutlineGaAktif();
        kayuHookPasang.OutlineGaAktif();
        melejit.OutlineGaAktif();
        pintuPrison.OutlineGaAktif();
        blueLaser.OutlineGaAktif();
        redLaser.OutlineGaAktif();
        tuasPickup.OutlineGaAktif();
        codeSafe.OutlineGaAktif();
        gameFinished.OutlineGaAktif();
        tuasNambah.OutlineGaAktif();
        greenLaser.OutlineGaAktif();
        paperSatu.HideStroke1();
        paperDua.HideStroke2();
        paperTiga.HideStroke3();
        paperEmpat.HideStroke4();
        pintuArrow.OutlineGaAktif(); pintuJerry.OutlineGaAktif();
        pintuPaper.OutlineGaAktif(); pintuPrisonRoom.OutlineGaAktif(); pintuWc.OutlineGaAktif();
        ngambilobat.OutlineGaAktif();
        buatLemari.OutlineGaAktif();
    }
    /// <summary>
    /// Casts its own ray instead of reusing the result from Update, so it acts on whatever is in
    /// front at the moment it is called.
    /// </summary>
    public void InteractButton(){
        Ray ray = new Ray(transform.position, transform.forward);
        RaycastHit hit;
        if(Physics.Raycast(ray, out hit, distanceInteract, interactLayer)){
            // Doors, prison doors and health pickups use the component on the hit collider, so
            // each one acts on its own; the other tags call the single field assigned for them.
            if(hit.collider.tag == "InteractR"){ redLaser.DestroyLaserR(); }
            else if(hit.collider.tag == "InteractG"){ greenLaser.DestroyLaserG(); }
            else if(hit.collider.tag == "InteractB"){ blueLaser.DestroyLaserB(); }
            else if(hit.collider.tag == "Key"){ keyPickup.KeyPickup(); }
            else if(hit.collider.tag == "Door"){hit.collider.GetComponent<PintuAja>().ChangeState();}
            else if(hit.collider.tag == "PintuPenjara"){hit.collider.GetComponent<PintuAja>().ChangeState();}
            else if(hit.collider.tag == "Button"){codeSafe.ShowSafe();}
            else if(hit.collider.tag == "Paper 1"){paperSatu.PickupPaper1();}
            else if(hit.collider.tag == "Paper 2"){paperDua.PickupPaper2();}
            else if(hit.collider.tag == "Paper 3"){paperTiga.PickupPaper3();}
            else if(hit.collider.tag == "Paper 4"){paperEmpat.PickupPaper4();}
            else if(hit.collider.tag == "Tuas"){tuasPickup.TuasAmbil();}
            else if(hit.collider.tag == "Cube"){tuasNambah.NambahinTuas();}
            else if(hit.collider.tag == "Pisau"){knifePickup.NgambilPisau();}
            else if(hit.collider.tag == "Tombol"){melejit.Ditekan();}
            else if(hit.collider.tag == "Senter"){flashlightPickup.NgambilSenter();}
            else if(hit.collider.tag == "Tali"){ropeCut.Putus();}
            else if(hit.collider.tag == "Hook"){hookPickup.NgambilHook();}
            else if(hit.collider.tag == "Kayu"){hookCraft.HookCraft();}
            else if(hit.collider.tag == "KyuHook"){kayuHookPicklup.KayuHookUp();}
            else if(hit.collider.tag == "Pelontar"){kayuHookPasang.Pasang();}
            else if(hit.collider.tag == "PintuFinish"){ gameFinished.TekanPintu(); }
            else if(hit.collider.tag == "Obat"){ hit.collider.GetComponent<PickupHealth>().NgambilObat();  }
            else if(hit.collider.tag == "Tombil"){ buatLemari.geserAja(); }
        }
    } private PickupHealth ngambilobat;
}
