/*
 * Runs a single-scene quiz app. The player picks one of six questions, enters a name, a gender and
 * a photo, watches a timed scan animation, and then sees a result panel filled from hard-coded
 * answer lists. Panels move only through Animator triggers ("in", "out", "proses"). Coroutines
 * that wait two or eight seconds separate one panel's exit from the next panel's entrance.
 * intIdPertanyaan is set when a question is picked, and it decides which generator scanStart runs,
 * which panel hasilMuncul shows and which texts hasilKeluar clears. Three status flags gate the
 * identity panel, and the laki/perempuan flags choose which answer list the gender-dependent
 * generators use. A separate path captures the screen to a PNG and passes it to an Android share
 * intent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ImageAndVideoPicker;
using System.IO;

/// <summary>
/// Scene references come from two places: public GameObject fields assigned in the Inspector, and
/// lookups by object name in Start. Renaming a scene object therefore breaks the matching lookup at
/// startup.
/// </summary>
public class GameControl : MonoBehaviour
{
    public GameObject textGO;
    public GameObject imgUser;
    /// <summary>
    /// Holds the texture most recently delivered by the image picker. All four photo sprites
    /// created in OnImageLoad are cut from this one texture.
    /// </summary>
    private Texture2D texture;
    public GameObject imgFotoGO;
    /// <summary>
    /// This Image is cached in Start. The scan and result photo Images are fetched again with
    /// GetComponent inside OnImageLoad.
    /// </summary>
    private Image imgFoto;
    public GameObject imgFotoScanGO;
    private Image imgFotoScan;
    public GameObject imgFotoHasilGO;
    private Image imgFotoHasil;
    public GameObject imgFotoHasilGOJodoh;
    private Image imgFotoHasilJodoh;

    /// <summary>
    /// Holds the question id (1 to 6) chosen in pilihPertanyaan. scanStart, hasilMuncul and
    /// hasilKeluar all switch on it. With any other value their switches match nothing, and only
    /// their shared steps (sound, reset, coroutines) run.
    /// </summary>
    private int intIdPertanyaan;
    private Animator pnlPilihanPertanyaan_anim;
    private Animator pnlIdntitas_anim;
    private Animator pnlKamera_anim;
    private Animator pnlScan_anim;
    private Animator pnlHasil_anim;
    private Animator pnlHasilJodoh_anim;
    private Animator pnlHasilPemeran_anim;
    private Animator pnlDialogIdentitas_anim;
    private Animator pnlHasilProfesi_anim;
    private Animator pnlHasilFtv_anim;
    /// <summary>
    /// A component on the object named "Main Camera". Only its playCamera method is called here.
    /// </summary>
    private WebCam webCamScript;

    public InputField inputField;
    /// <summary>
    /// Filled only through simpanUserName. Every result generator overwrites it with its upper-case
    /// form, so it stays upper case for the rest of the session.
    /// </summary>
    public string userName;
    /// <summary>
    /// simpanIdentitas writes this int to PlayerPrefs. The result generators never read it; they
    /// branch on laki and perempuan instead.
    /// </summary>
    private int Gender;
    /// <summary>
    /// statusFoto, statusNama and statusGender must all be true before pnlIdentitas_Out lets the
    /// flow reach the scan panel. hasilKeluar sets all three back to false after each result.
    /// </summary>
    public bool statusFoto;
    private bool statusNama;
    private bool statusGender;

    /// <summary>
    /// idJawaban, idKomen and idUraian are random indexes rolled again by each generator. Each one
    /// selects a case in the switch that follows its roll.
    /// </summary>
    private int idJawaban;
    private string jawaban;
    /// <summary>
    /// Sprite names passed to Resources.Load&lt;Sprite&gt;. A name with no matching sprite in a
    /// Resources folder makes Load return null, and the image then shows no sprite.
    /// jawabanGambarFilm plays the same role for the role question.
    /// </summary>
    private string jawabanGambar;
    private string jk;
    private Sprite spriteJawaban;
    private Text txtNamaJawaban;
    private string jawabanArtisPemeran;
    public string jawabanJudulFilm;
    private string jawabanGambarFilm;

    public GameObject imgJawaban;
    public GameObject imgJawabanJodoh;
    public GameObject imgJawabanPemeran;
    public GameObject imgJawabanProfesi;
    public GameObject imgJawabanFtv;
    private string namaUser;

    // variabel text hasil
    private Text txtNamaUser;
    private Text txtNamaJawabanJodoh;
    private Text txtNamaUserJodoh;
    private Text txtNamaJawabanPemeran;
    private Text txtNamaUserPemeran;
    private Text txtKomenPemeran;
    private Text txtUraianPemeran;
    private int idKomen;
    /// <summary>
    /// Hold the comment and description strings picked by the most recent generator.
    /// randomHasilPemeran sets only uraian, so for questions 3 and 4 komentar keeps the value from
    /// an earlier round.
    /// </summary>
    public string komentar;
    private int idUraian;
    public string uraian;
    public GameObject txtKomenGO;
    private Text txtKomen;
    public GameObject txtUraianGO;
    private Text txtUraian;
    private Text txtKomenJodoh;
    private Text txtUraianJodoh;
    private Text txtNilaiJodoh;
    private Text txtNamaJawabanProfesi;
    private Text txtNamaUserProfesi;
    private Text txtUraianProfesi;
    private Text txtNamaJawabanFtv;
    private Text txtNamaUserFtv;
    private Text txtUraianFtv;
    /// <summary>
    /// Drawn with the integer overload Random.Range(70, 99), which excludes the maximum, so the
    /// value lies between 70 and 98.
    /// </summary>
    public int intNilai;
    public GameObject txtNilaiGO;
    private Text txtNilai;
    private Text txtNamaScan;
    private Text txtPertanyaan;
    private Text txtStatusScan;
    private Text txtJudulHasil;

    private MatrixText scriptMatrix;
    private MtTextDialog scriptMtTextDialog;

    /// <summary>
    /// Both flags are false until one of the gender toggle handlers runs. With both false, every
    /// gender-dependent generator takes its else branch. For the role question this also gives the
    /// smaller range of 1 to 9.
    /// </summary>
    private bool laki;
    private bool perempuan;
    private Toggle toggleLkGO;
    private Toggle togglePGO;



    

    /// <summary>
    /// Empty; every reference lookup happens in Start instead.
    /// </summary>
    void Awake()
    {

    }

    // Start is called before the first frame update
    void Start()
    {
        // variabel animator
        pnlPilihanPertanyaan_anim = GameObject.Find("pnlPilihanPertanyaan").GetComponent<Animator>();
        // GameObject.Find returns only active objects. Each panel named here must therefore be
        // active when Start runs. Otherwise Find returns null, GetComponent throws, and the
        // lookups after it never run.
        pnlIdntitas_anim = GameObject.Find("pnlIdentitas").GetComponent<Animator>();
        pnlKamera_anim = GameObject.Find("pnlKameraFoto").GetComponent<Animator>();
        pnlScan_anim =  GameObject.Find("pnlScan").GetComponent<Animator>();
        pnlHasil_anim =  GameObject.Find("pnlHasil").GetComponent<Animator>();
        pnlHasilJodoh_anim =  GameObject.Find("pnlHasilJodoh").GetComponent<Animator>();
        pnlHasilPemeran_anim =  GameObject.Find("pnlHasilPemeranFilm").GetComponent<Animator>();
        pnlHasilProfesi_anim = GameObject.Find("pnlHasilProfesi").GetComponent<Animator>();
        pnlHasilFtv_anim = GameObject.Find("pnlHasilFtv").GetComponent<Animator>();

        // This dialog opens from pnlIdentitas_Out when the name, gender or photo is still missing.
        pnlDialogIdentitas_anim = GameObject.Find("pnlDialogBelumIsi").GetComponent<Animator>();

        // variabel script kamera
        webCamScript = GameObject.Find("Main Camera").GetComponent<WebCam>();

        // variabel text scan
        txtNamaScan = GameObject.Find("NamaUserScan").GetComponent<Text>();
        // These scan panel texts are only cleared by hasilKeluar; nothing in this class writes a
        // value into them.
        txtPertanyaan = GameObject.Find("PertanyaanScan").GetComponent<Text>();
        txtStatusScan = GameObject.Find("textStatusScan").GetComponent<Text>();

        // variabel text Hasil
        txtNamaJawaban = GameObject.Find("TextNamaJawaban").GetComponent<Text>();
        txtNamaUser = GameObject.Find("TextNamaUser").GetComponent<Text>();
        // This title text is cleared in hasilKeluar only for questions 1 and 2.
        txtJudulHasil = GameObject.Find("TextJudulHasil").GetComponent<Text>();

        // variabel Hasil Jodoh
        txtNamaJawabanJodoh = GameObject.Find("TextNamaJawabanJodoh").GetComponent<Text>();
        txtNamaUserJodoh = GameObject.Find("TextNamaUserJodoh").GetComponent<Text>();
        // The match panel's score text. hasilKeluar clears it together with the rest of that
        // panel.
        txtNilaiJodoh = GameObject.Find("txtAngkaPersenJodoh").GetComponent<Text>();
        txtKomenJodoh = GameObject.Find("hasilKomenJodoh").GetComponent<Text>();
        txtUraianJodoh = GameObject.Find("hasilUraianJodoh").GetComponent<Text>();

        // variabel Pemeran Film
        txtNamaJawabanPemeran = GameObject.Find("textNamaJawabanPemeran").GetComponent<Text>();
        txtNamaUserPemeran = GameObject.Find("textNamaUserPemeran").GetComponent<Text>();
        txtKomenPemeran = GameObject.Find("hasilKomenPemeran").GetComponent<Text>();
        txtUraianPemeran = GameObject.Find("hasilUraianPemeran").GetComponent<Text>();

        // variabel Profesi
        txtNamaJawabanProfesi = GameObject.Find("textNamaJawabanProfesi").GetComponent<Text>();
        txtNamaUserProfesi = GameObject.Find("textNamaUserProfesi").GetComponent<Text>();
        txtUraianProfesi = GameObject.Find("hasilUraianProfesi").GetComponent<Text>();

        // variabel Ftv
        txtNamaJawabanFtv = GameObject.Find("textNamaJawabanFtv").GetComponent<Text>();
        txtNamaUserFtv = GameObject.Find("textNamaUserFtv").GetComponent<Text>();
        txtUraianFtv = GameObject.Find("hasilUraianFtv").GetComponent<Text>();

        // variabel komen, uraian, nilai
        txtKomen = txtKomenGO.GetComponent<Text>();
        txtUraian = txtUraianGO.GetComponent<Text>();
        txtNilai = txtNilaiGO.GetComponent<Text>();

        // These four Image components all receive sprites cut from the same picked texture in
        // OnImageLoad, so they always show the same photo.
        imgFoto = imgFotoGO.GetComponent<Image>();
        imgFotoScan = imgFotoScanGO.GetComponent<Image>();
        imgFotoHasil = imgFotoHasilGO.GetComponent<Image>();
        imgFotoHasilJodoh = imgFotoHasilGOJodoh.GetComponent<Image>();

        scriptMatrix = GameObject.Find("judulApp").GetComponent<MatrixText>();
        scriptMtTextDialog = GameObject.Find("GameControl").GetComponent<MtTextDialog>();
        // Kept so that hasilKeluar can switch both gender toggles off when a result is closed.
        toggleLkGO = GameObject.Find("toggle1").GetComponent<Toggle>();
        togglePGO = GameObject.Find("toggle2").GetComponent<Toggle>();

        // untuk mengecek userGender yg di isi di menu sebelumnya,dan diconvert ke bool
        // jika forcus di laki-laki, maka boolnya laki true, dan artis yg di random semua waniata
        // jika focus di perempuan, maka boolnya perempuan true, dan artis yg di random adalah semua pria
        Debug.Log("laki " + laki +" dan perempuan " + perempuan);

        
        
        

        // pegang gambat awal
        spriteJawaban = Resources.Load<Sprite>("lunamaya");
        // Both the lookalike and the match result images start with the same sprite, loaded by
        // name. If no sprite with that name exists in a Resources folder, Load returns null and
        // both images start empty.
        imgJawaban.GetComponent<Image>().sprite = spriteJawaban;
        imgJawabanJodoh.GetComponent<Image>().sprite = spriteJawaban;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    // pilih pertanyaan, simpan pilihan pertanyaan, tampil identitas
    public void pilihPertanyaan(int intPertanyaan)
    {
        // Maps question ids 1 to 6 to the question text stored in PlayerPrefs. Any other id leaves
        // the previously stored text in place, while the id itself is still saved on the next
        // line.
        switch(intPertanyaan)
        {
            case 1 : PlayerPrefs.SetString("pilihPertanyaanPrefs", "Siapa Artis Yang Mirip Kamu?"); break; 
            case 2 : PlayerPrefs.SetString("pilihPertanyaanPrefs", "Siapa Artis Jodoh Impian Kamu ?"); break; 
            case 3 : PlayerPrefs.SetString("pilihPertanyaanPrefs", "Kamu Cocok Pemeran Film Apa?"); break; 
            case 4 : PlayerPrefs.SetString("pilihPertanyaanPrefs", "Kamu seperti Artis KW ke berapa?"); break; 
            case 5 : PlayerPrefs.SetString("pilihPertanyaanPrefs", "Apa Profesimu di Dunia Film?"); break; 
            case 6 : PlayerPrefs.SetString("pilihPertanyaanPrefs", "Judul FTV yang Kamu Perankan?"); break;
        }
        // The id is saved and then read straight back, so intIdPertanyaan ends up equal to
        // intPertanyaan. The PlayerPrefs copies persist across app launches.
        PlayerPrefs.SetInt("intPilihPertanyaanPrefs", intPertanyaan);
        
        // ambil prefs intPertanyaanPrefs
        intIdPertanyaan = PlayerPrefs.GetInt("intPilihPertanyaanPrefs");

        // tampil animasi
        pnlPilihanPertanyaan_anim.SetTrigger("out");
        // Started by method name. If WaitPanelIdentitas is renamed without updating this string,
        // Unity cannot find the coroutine and the identity panel never slides in.
        StartCoroutine("WaitPanelIdentitas");
        Debug.Log("simpan pilihan pertanyaan");
    }

    IEnumerator WaitPanelIdentitas()
    {
        // The two-second pause lets the question panel's "out" animation play before the identity
        // panel's "in" trigger fires.
        yield return new WaitForSeconds(2f);
        pnlIdntitas_anim.SetTrigger("in");
        
        // Looked up again by name on every call rather than cached, so the identity panel must
        // still be active at this point.
        GameObject.Find("pnlIdentitas").GetComponent<AudioSource>().Play();
    }

    // tampil pillihan gambar
    public void btnImagePicker()
    {
        // buka gambar
        AndroidPicker.BrowseImage(true, 10, 10);
        // Handlers are removed before they are added, so repeated presses keep one subscription
        // to the picker events.
        PickerEventListener.onImageSelect -= OnImageSelect;
        PickerEventListener.onImageLoad -= OnImageLoad;
        PickerEventListener.onImageSelect += OnImageSelect;
        PickerEventListener.onImageLoad += OnImageLoad;
    }

    /// <summary>
    /// Only reports the chosen file path in the on-screen text. The picture itself arrives later
    /// through OnImageLoad, which is the handler that marks the photo as taken.
    /// </summary>
    void OnImageSelect(string imgPath, ImageOrientation orientation)
    {
        // debug
        Debug.Log("Image Location : " + imgPath);
        Debug.Log("image selected");
        // tampil keterangan bahwa image telah di buka
        textGO.GetComponent<Text>().text = "Image Location : " + imgPath;
    }

    /// <summary>
    /// Picker callback carrying the decoded texture. Of the code shown, this is the only place that
    /// sets statusFoto to true.
    /// </summary>
    void OnImageLoad(string imgPath, Texture2D tex, ImageOrientation imgOrientation)
    {
       
        Debug.Log("Image Location : " + imgPath);
        // gambar texture sama dengan file yg terseleksi
        texture = tex;

        // The rectangle spans the whole texture, so each sprite shows the full picture. The pivot
        // (0.5, 0.5) centres it, and 100 is the pixels-per-unit value. For example, a 1080 by 1440
        // texture gives a rect of (0, 0, 1080, 1440).
        Rect rec = new Rect(0,0, texture.width, texture.height);
        // set gambar foto di screenshot dengan gambar hasil di buka
        imgFoto.sprite = Sprite.Create(texture, rec, new Vector2(0.5f,0.5f), 100);
        // set gambar image hasil dengan foto user di buka
        imgFotoScanGO.GetComponent<Image>().sprite = Sprite.Create(texture, rec, new Vector2(0.5f,0.5f), 100);
        // Each photo Image gets its own Sprite built from the same texture and rect, so the scan
        // panel and both result panels display the same photo.
        imgFotoHasilGO.GetComponent<Image>().sprite = Sprite.Create(texture, rec, new Vector2(0.5f,0.5f), 100);
        // set gambar image hasil jodoh dengan foto user di buka
        imgFotoHasilGOJodoh.GetComponent<Image>().sprite = Sprite.Create(texture, rec, new Vector2(0.5f,0.5f), 100);

        // image foto di tampilkan
        imgFotoGO.SetActive(true);
        // status foto telah di ambil
        statusFoto = true;
        Debug.Log("status Foto " + statusFoto);
    }

    // simpan userName
    public void simpanUserName(string namaUser)
    {
        // Concatenating with string.Empty turns a null argument into an empty string. After this
        // call userName is never null, so the ToUpper calls in the generators cannot throw on it.
        userName = string.Empty + namaUser;
        // Any call counts as entering a name, even with empty text. The identity check only looks
        // at this flag.
        statusNama = true;
        Debug.Log("namaku " + namaUser + " dan status nama " + statusNama);
    }
    // simpan userGender
    public void simpanUserGender(int intGender)
    {
        // Sets the Gender int and statusGender but leaves laki and perempuan as they were. The
        // answer lists therefore depend only on which toggle handler ran last.
        Gender = intGender;
        Debug.Log("genderku "+ intGender);
        statusGender = true;
    }

    //simpan inputan Gender toggle
    public void simpanUserGenderTg_Lk(bool boolGender)
    {
        // Each gender toggle sets its own flag from the toggle value and the other flag to its
        // opposite, so the result screens read these two booleans, not the Gender int.
        perempuan = !boolGender;
        // Example: switching the male toggle off calls this with false, which gives laki false and
        // perempuan true. The female lists are then used even though the female toggle was never
        // touched.
        laki = boolGender;
        statusGender = true;
        Debug.Log("laki " + laki + " dan perempuan " + perempuan + " dan status Gender " + statusGender);
    }
    public void simpanUserGenderTg_P(bool boolGender)
    {
        // Mirror of the male toggle handler: this sets perempuan from the toggle value and laki
        // from its opposite.
        laki = !boolGender;
        // Example: switching the female toggle on passes true, which gives perempuan true and laki
        // false. Whichever toggle handler runs last decides both flags.
        perempuan = boolGender;
        statusGender = true;
        Debug.Log("laki " + laki + " dan perempuan " + perempuan + " dan status Gender " + statusGender);
    }

    // simpan inputan NamaUser dan Gender
    public void simpanIdentitas()
    {
        // Stores the name and the Gender int in PlayerPrefs. The laki and perempuan flags, which
        // actually steer the results, are not saved.
        PlayerPrefs.SetString("userNamePref", userName);
        PlayerPrefs.SetInt("userGenderPref", Gender);
    }

    //button start pertanyaan in
    public void btnStarPertanyaan_in()
    {
        // Entry point of the flow: brings in the question panel, where pilihPertanyaan is then
        // called.
        pnlPilihanPertanyaan_anim.SetTrigger("in");
    }


    //menampilkan animasi panel identitas
    public void pnlIdentitas_In()
    {
        // Same entrance and sound as WaitPanelIdentitas, but without the two-second delay.
        pnlIdntitas_anim.SetTrigger("in");
        GameObject.Find("pnlIdentitas").GetComponent<AudioSource>().Play();
    }

    //menutup animasi panel identitas
    public void pnlIdentitas_Out()
    {
        // All three flags must be true. If any is false, the incomplete-identity dialog opens and
        // the identity panel stays on screen.
        if(statusNama && statusGender && statusFoto)
        {
            pnlIdntitas_anim.SetTrigger("out");
            // Started by name, like the other delay coroutines, so the string must match the
            // method name exactly.
            StartCoroutine("WaitPanelScan");
        } else {
            Debug.Log("identitas belum lengkap");
            pnlDialogIdentitas_anim.SetTrigger("in");
        }
    }

    IEnumerator WaitPanelScan()
    {
        // Two seconds let the identity panel leave before the scan panel enters.
        yield return new WaitForSeconds(2f);
        pnlScan_anim.SetTrigger("in");
    }

    // menjalankan animasi pemrosesan foto di panel Scan
    public void scanStart()
    {
        // "proses" starts the scanning animation. The result is chosen immediately below while the
        // animation plays.
        pnlScan_anim.SetTrigger("proses");
    
        // audio scan
        GameObject.Find("pnlScan").GetComponent<AudioSource>().Play();

        // random hasil menurut id Pertanyaan
        switch (intIdPertanyaan)
        {
            // The chosen generator fills its result panel's texts and image right away, before
            // hasilMuncul shows that panel eight seconds later.
            case 1 : randomHasilMiripArtis(); break;
            case 2 : randomHasilJodoh(); break;
            case 3 : randomHasilPemeran(); break;
            // Question 4 reuses the role generator, so it draws from the same role lists and fills
            // the same panel as question 3.
            case 4 : randomHasilPemeran(); break;
            case 5 : randomHasilProfesi(); break;
            case 6 : randomHasilFtv(); break;
        }
        // tampilkan hasil setelah proses scanning selesai
        StartCoroutine("hasilMuncul");
    }

    // tampilkan hasil dari pemrosesan foto di panel scan
    IEnumerator hasilMuncul()
    {
        // tunggu 8 detik sampai animasi scaning foto selesai
        yield return new WaitForSeconds(8f);

        // tmpilkan hasil setelah animasi scaning foto selesai
        switch (intIdPertanyaan)
        {
            // Each case shows the panel whose texts the matching generator in scanStart has
            // already filled.
            case 1 : pnlHasil_anim.SetTrigger("in"); break;
            case 2 : pnlHasilJodoh_anim.SetTrigger("in"); break;
            case 3 : pnlHasilPemeran_anim.SetTrigger("in"); break;
            case 4 : pnlHasilPemeran_anim.SetTrigger("in"); break;
            case 5 : pnlHasilProfesi_anim.SetTrigger("in"); break;
            case 6 : pnlHasilFtv_anim.SetTrigger("in"); break;
        }
    }

    // keluar dari tampilan hasil scaning
    public void hasilKeluar()
    {
         // kembalikan toggle seperti semula
        togglePGO.isOn = false;
        // Both toggles are switched off for the next round. This method itself does not change
        // laki or perempuan.
        toggleLkGO.isOn = false;

        // tutup panel hasil sesuai pertanyaan
        switch (intIdPertanyaan)
        {
            // The "out" trigger goes to the panel that hasilMuncul showed for the same id.
            // intIdPertanyaan must therefore not change between showing and closing a result.
            case 1 : pnlHasil_anim.SetTrigger("out"); Debug.Log("hasil mirip keluar"); break;
            case 2 : pnlHasilJodoh_anim.SetTrigger("out"); Debug.Log("hasil jodoh keluar"); break;
            case 3 : pnlHasilPemeran_anim.SetTrigger("out"); Debug.Log("hasil pemeran keluar"); break;
            case 4 : pnlHasilPemeran_anim.SetTrigger("out"); Debug.Log("hasil pemeran keluar"); break;
            case 5 : pnlHasilProfesi_anim.SetTrigger("out"); Debug.Log("hasil profesi keluar"); break;
            case 6 : pnlHasilFtv_anim.SetTrigger("out"); Debug.Log("hasil ftv keluar"); break;
        }

        // resset eleme image foto
        imgFotoGO.SetActive(false);

        // resset input field
        inputField.text = string.Empty;
        // Clearing the three flags means the next round must supply a name, a gender and a photo
        // again before pnlIdentitas_Out lets it pass. Hiding imgFotoGO above keeps the screen
        // consistent with statusFoto being false.
        statusNama = false;
        statusFoto = false;
        statusGender = false;

        // reset semua text
        txtNamaScan.text = string.Empty;
        // The scan texts are cleared whatever the question was.
        txtPertanyaan.text = string.Empty;
        txtStatusScan.text = string.Empty;

        // reset text title,nama ,komen ,uraian ,
        switch (intIdPertanyaan)
        {
            // Only the texts of the panel used for this question are cleared. The title text is
            // cleared only for questions 1 and 2.
            case 1 : 
            txtNamaJawaban.text = string.Empty;
            txtNamaUser.text = string.Empty;
            txtKomen.text = string.Empty;
            txtUraian.text = string.Empty;
            txtNilai.text = string.Empty;
            txtJudulHasil.text = string.Empty;
            break;
            case 2 : 
            txtNamaJawabanJodoh.text = string.Empty;
            txtNamaUserJodoh.text = string.Empty;
            txtKomenJodoh.text = string.Empty;
            txtUraianJodoh.text = string.Empty;
            txtNilaiJodoh.text = string.Empty;
            txtJudulHasil.text = string.Empty;
            break;
            case 3 : 
            txtNamaJawabanPemeran.text = string.Empty;
            txtNamaUserPemeran.text = string.Empty;
            txtKomenPemeran.text = string.Empty;
            txtUraianPemeran.text = string.Empty;
            break;
            // Question 4 shares the role panel with question 3 and clears the same texts.
            case 4 : 
            txtNamaJawabanPemeran.text = string.Empty;
            txtNamaUserPemeran.text = string.Empty;
            txtKomenPemeran.text = string.Empty;
            txtUraianPemeran.text = string.Empty;
            break;
            // The profession and FTV panels have no comment text here, so only three texts are
            // cleared.
            case 5 :  
            txtNamaJawabanProfesi.text = string.Empty;
            txtNamaUserProfesi.text = string.Empty;
            txtUraianProfesi.text = string.Empty;
            break;
            case 6 : 
            txtNamaJawabanFtv.text = string.Empty;
            txtNamaUserFtv.text = string.Empty;
            txtUraianFtv.text = string.Empty;
            break;
        }
        
        // menampilkan panel pilihan pertanyaan
        StartCoroutine("pilihanPertanyaanMunculUlang");
    }

    // menampilkan panel pilihan pertanyaan
    IEnumerator pilihanPertanyaanMunculUlang()
    {
        // The two-second wait lets the result panel's "out" animation run before the question
        // panel returns, which starts the next round.
        yield return new WaitForSeconds(2f);
        pnlPilihanPertanyaan_anim.SetTrigger("in");
    }

    // tampilkan panel kamera di menu
    public void PnlKamera_In()
    {
        // Brings in the camera panel and plays the identity panel's AudioSource as a click sound.
        // It then starts the webcam through WebCam.playCamera.
        pnlKamera_anim.SetTrigger("in");
        
        GameObject.Find("pnlIdentitas").GetComponent<AudioSource>().Play(); // bunyi kamera klik
        webCamScript.playCamera();
    }

    // keluar panel kamera di menu
    public void PnlKamera_Out()
    {
        // Closing the camera panel shows the photo image but does not set statusFoto. Of the code
        // shown, only OnImageLoad sets that flag.
        pnlKamera_anim.SetTrigger("out");
        imgFotoGO.SetActive(true);
    }

    // start file untuk fungsi screenshot
    public void bantuanTantangTambahPointWa()
    {
        // take screenshot
        StartCoroutine(takeScreenshotAndSaveTantang());
    }

    // mengambil screenshot
    private IEnumerator takeScreenshotAndSaveTantang()
    {
        string path =  string.Empty;

        // ReadPixels copies from the current render target. Waiting for the end of the frame makes
        // sure the whole frame, including the UI, has been drawn before it is read.
        yield return new WaitForEndOfFrame();

        // The texture is exactly screen-sized, for example 1080 by 1920. Reading the rect (0, 0,
        // width, height) at offset (0, 0) therefore fills it completely.
        Texture2D screenImage = new Texture2D(Screen.width, Screen.height);
        //Get Image from screen
        screenImage.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
        screenImage.Apply();
        //Convert to png
        byte[] imageBytes = screenImage.EncodeToPNG();
        // Only the PNG bytes are needed from here on, so the texture is destroyed right away to
        // free its memory.
        Destroy(screenImage);

        //Save image to local disk
        System.IO.Directory.CreateDirectory(Application.persistentDataPath + "/GameOverScreenShot");
        // The file name is fixed, so each capture overwrites the previous one.
        // Directory.CreateDirectory does nothing if the folder already exists.
        path = Application.persistentDataPath + "/GameOverScreenShot/DiedScreenShot.png";
        File.WriteAllBytes(path, imageBytes);

        // Sharing starts only after File.WriteAllBytes has returned, so the file exists when the
        // intent refers to it.
        StartCoroutine(shareTantangTambahPointWa(path));
    }
    
    // fungsi untuk share gambar screenshot
    IEnumerator shareTantangTambahPointWa(string destination)
    {
        // The subject goes into EXTRA_SUBJECT. The question text and the download line are joined
        // into EXTRA_TEXT below.
        string ShareSubject = "TES MIRIP ARTIS";
        string shareLink = "\nDownload : \nhttps://play.google.com/store/apps/details?id=com.pelririx.Tes.Mirip.Artis";
        string textToShare = "\nApakah Kamu mirip artis??";
        // The editor has no Android activity, so the whole intent block is skipped there and the
        // coroutine just ends.
        if (!Application.isEditor)
        {
            //creating a Intent object
		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		// Builds an ACTION_SEND Intent through Unity's Java bridge. The Intent class object is
		// used to read the ACTION and EXTRA constants.
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
 
		//call setAction method of the Intent object created
		intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
 
		AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
		AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://" + destination);
 
		//call putExtra method of the Intent object to attach an image to share
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
 
		//call putExtra method of the Intent object to attach a text to share
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"),textToShare+ shareLink);
 
		//call putExtra method of the Intent object to attach a subject to share
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), ShareSubject);
 
		//call setType method of the Intent object to set image type
		intentObject.Call<AndroidJavaObject>("setType", "image/png");
 
		// UnityPlayer.currentActivity is the running Unity activity. Calling startActivity on it
		// hands the send intent to the Android system.
		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
		//instantiate the activity
		currentActivity.Call("startActivity", intentObject);
            
        }
        // Everything above runs in the same frame. This final yield only satisfies the iterator
        // signature.
        yield return null;
    }

    // end file untuk fungsi screenshot

    public void randomHasilMiripArtis()
    {
        // random text dasar
        idJawaban = Random.Range(1, 18);
        // Random.Range(1, 18) gives idJawaban a value from 1 to 17, one per case in each answer
        // list. idKomen and idUraian get 0 to 3, one per comment or description case. If a case is
        // added, the upper bound must be raised by one, or the new case is never chosen.
        idKomen = Random.Range(0, 4);
        idUraian = Random.Range(0, 4);
        intNilai = Random.Range(70, 99);

        // gambar jawaban selanjutnya akan di tentukan dari jk user
        if (perempuan)
        {
            // tampilan foto text jawaban jk pria
            switch (idJawaban)
            {
                // The first list is used when perempuan is true. Example: with perempuan true and
                // idJawaban 4, jawaban gets the case 4 display name and jawabanGambar gets its
                // matching sprite key.
                case 1: jawaban = "Syahrini";  jawabanGambar = "syahrini" ;
                break;
                case 2: jawaban = "Isyana Sarasvati"; jawabanGambar = "isyanasarasvati" ;
                break;
                case 3: jawaban = "Julie Estelle "; jawabanGambar = "julieestelle" ;
                break;
                case 4: jawaban = "Luna Maya"; jawabanGambar = "lunamaya" ;
                break;
                case 5: jawaban = "Nagita Slavina"; jawabanGambar = "nagitaslavina" ;
                break;
                case 6: jawaban = "Nikita Mirzani"; jawabanGambar = "nikitamirzani" ;
                break;
                case 7: jawaban = "Nikita Willy"; jawabanGambar = "nikitawilly" ;
                break;
                case 8: jawaban = "Olivia Jensen"; jawabanGambar = "oliviajensen" ;
                break;
                case 9: jawaban = "Pevita Pearce"; jawabanGambar = "pevitapearce" ;
                break;
                case 10: jawaban = "Prilly Latuconsina"; jawabanGambar = "prillylatuconsina" ;
                break;
                case 11: jawaban = "Raisa Andriana";jawabanGambar = "raisaandriana" ;
                break;
                case 12: jawaban = "Raline Shah"; jawabanGambar = "ralineshah" ;
                break;
                case 13: jawaban = "Rossa"; jawabanGambar = "rossa" ;
                break;
                case 14: jawaban = "Ariel Tatum"; jawabanGambar = "arieltatum" ;
                break;
                case 15: jawaban = "Ayu Tingting"; jawabanGambar = "ayutingting" ;
                break;
                case 16: jawaban = "Cita Citata"; jawabanGambar = "citacitata" ;
                break;
                case 17: jawaban = "Acha Septriasa"; jawabanGambar = "achaseptriasa" ;
                break;

            }
        } else {
            // tampilan text jawaban jk wanita
            switch (idJawaban)
            {
                // The else list covers laki being true and also the state where no gender toggle
                // has run yet.
                case 1: jawaban = "Iqbaal Cjr";  jawabanGambar = "iqbaalcjr" ;
                break;
                case 2: jawaban = "Joe Taslim"; jawabanGambar = "joetaslim" ;
                break;
                case 3: jawaban = "Pandji Pragiwaksono"; jawabanGambar = "pandjipragiwaksono" ;
                break;
                case 4: jawaban = "Raditya Dika"; jawabanGambar = "radityadika" ;
                break;
                case 5: jawaban = "Raffi Ahmad"; jawabanGambar = "raffiahmad" ;
                break;
                case 6: jawaban = "Rhoma Irama"; jawabanGambar = "rhomairama" ;
                break;
                case 7: jawaban = "Sammy Simmorangkir"; jawabanGambar = "sammysimmorangkir" ;
                break;
                case 8: jawaban = "Stefan William";jawabanGambar = "stefanwilliam" ;
                break;
                case 9: jawaban = "Afgan Syahreza"; jawabanGambar = "afgansyahreza" ;
                break;
                case 10: jawaban = "Aliando Syarief"; jawabanGambar = "aliandosyarief" ;
                break;
                case 11: jawaban = "Andre Taulany"; jawabanGambar = "andretaulany" ;
                break;
                case 12: jawaban = "Ariel Noah"; jawabanGambar = "arielnoah" ;
                break;
                case 13: jawaban = "Bastian Steel"; jawabanGambar = "bastiansteel" ;
                break;
                case 14: jawaban = "Ari Wibowo"; jawabanGambar = "ariwibowo" ;
                break;
                case 15: jawaban = "Gilang Dirga"; jawabanGambar = "gilangdirga" ;
                break;
                case 16: jawaban = "Iko Uwais"; jawabanGambar = "ikouwais" ;
                break;
                case 17: jawaban = "Verrell Bramasta"; jawabanGambar = "verrellbramasta" ;
                break;

            }
        }

        switch (idKomen)
        {
            // The four comments line up with idKomen values 0 to 3.
            case 0 : komentar = "BAGAI PINANG DIBELAH DUA"; break;
            case 1 : komentar = "SEPERTI SAUDARA KEMBAR"; break;
            case 2 : komentar = "MIRIP, TAK ADA PERBEDAAN"; break;
            case 3 : komentar = "MIRIP BANGET"; break;
        }

        switch (idUraian)
        {
            case 0 :
            uraian = "Dia adalah kembaran kamu.."; break;
            case 1 :
            uraian = "Saat orang melihatmu, mereka mengira kamu adalah artis itu"; break;
            case 2 :
            uraian = "Kamu memang sama keren dengannya"; break;
            case 3 :
            uraian = "Kamu bisa menggantikannya sebagai Artis"; break;
        }

        // The answer and the name are upper-cased before display. userName is changed in place, so
        // later generators upper-case an already upper-case string.
        jawaban = jawaban.ToUpper();
        userName = userName.ToUpper();
        txtNamaJawaban.text = jawaban;
        txtNamaUser.text = userName;

        // random gambar
        spriteJawaban = Resources.Load<Sprite>(jawabanGambar);
        // spriteJawaban keeps the loaded sprite so that munculGambarJawaban can apply it again to
        // the lookalike image.
        imgJawaban.GetComponent<Image>().sprite = spriteJawaban;
    }

    
    // script random jodoh yg baru di generate (portrait)
    public void randomHasilJodoh()
    {
        // random text dasar
        idJawaban = Random.Range(1, 18);
        // Same ranges as randomHasilMiripArtis: answers 1 to 17, comment and description 0 to 3,
        // score 70 to 98.
        idKomen = Random.Range(0, 4);
        idUraian = Random.Range(0, 4);
        intNilai = Random.Range(70, 99);

        // gambar jawaban selanjutnya akan di tentukan dari jk user
        if (laki)
        {
            // tampilan foto text jawaban jk pria
            switch (idJawaban)
            {
                // Here the first list is chosen when laki is true, the reverse of
                // randomHasilMiripArtis, where it is chosen for perempuan. Both methods share the
                // same two lists.
                case 1: jawaban = "Syahrini";  jawabanGambar = "syahrini" ;
                break;
                case 2: jawaban = "Isyana Sarasvati"; jawabanGambar = "isyanasarasvati" ;
                break;
                case 3: jawaban = "Julie Estelle "; jawabanGambar = "julieestelle" ;
                break;
                case 4: jawaban = "Luna Maya"; jawabanGambar = "lunamaya" ;
                break;
                case 5: jawaban = "Nagita Slavina"; jawabanGambar = "nagitaslavina" ;
                break;
                case 6: jawaban = "Nikita Mirzani"; jawabanGambar = "nikitamirzani" ;
                break;
                case 7: jawaban = "Nikita Willy"; jawabanGambar = "nikitawilly" ;
                break;
                case 8: jawaban = "Olivia Jensen"; jawabanGambar = "oliviajensen" ;
                break;
                case 9: jawaban = "Pevita Pearce"; jawabanGambar = "pevitapearce" ;
                break;
                case 10: jawaban = "Prilly Latuconsina"; jawabanGambar = "prillylatuconsina" ;
                break;
                case 11: jawaban = "Raisa Andriana";jawabanGambar = "raisaandriana" ;
                break;
                case 12: jawaban = "Raline Shah"; jawabanGambar = "ralineshah" ;
                break;
                case 13: jawaban = "Rossa"; jawabanGambar = "rossa" ;
                break;
                case 14: jawaban = "Ariel Tatum"; jawabanGambar = "arieltatum" ;
                break;
                case 15: jawaban = "Ayu Tingting"; jawabanGambar = "ayutingting" ;
                break;
                case 16: jawaban = "Cita Citata"; jawabanGambar = "citacitata" ;
                break;
                case 17: jawaban = "Acha Septriasa"; jawabanGambar = "achaseptriasa" ;
                break; 

            }
        } else {
            // tampilan text jawaban jk wanita
            switch (idJawaban)
            {
                // The else list covers perempuan being true and the state where neither flag has
                // been set.
                case 1: jawaban = "Iqbaal Cjr";  jawabanGambar = "iqbaalcjr" ;
                break;
                case 2: jawaban = "Joe Taslim"; jawabanGambar = "joetaslim" ;
                break;
                case 3: jawaban = "Pandji Pragiwaksono"; jawabanGambar = "pandjipragiwaksono" ;
                break;
                case 4: jawaban = "Raditya Dika"; jawabanGambar = "radityadika" ;
                break;
                case 5: jawaban = "Raffi Ahmad"; jawabanGambar = "raffiahmad" ;
                break;
                case 6: jawaban = "Rhoma Irama"; jawabanGambar = "rhomairama" ;
                break;
                case 7: jawaban = "Sammy Simmorangkir"; jawabanGambar = "sammysimmorangkir" ;
                break;
                case 8: jawaban = "Stefan William";jawabanGambar = "stefanwilliam" ;
                break;
                case 9: jawaban = "Afgan Syahreza"; jawabanGambar = "afgansyahreza" ;
                break;
                case 10: jawaban = "Aliando Syarief"; jawabanGambar = "aliandosyarief" ;
                break;
                case 11: jawaban = "Andre Taulany"; jawabanGambar = "andretaulany" ;
                break;
                case 12: jawaban = "Ariel Noah"; jawabanGambar = "arielnoah" ;
                break;
                case 13: jawaban = "Bastian Steel"; jawabanGambar = "bastiansteel" ;
                break;
                case 14: jawaban = "Ari Wibowo"; jawabanGambar = "ariwibowo" ;
                break;
                case 15: jawaban = "Gilang Dirga"; jawabanGambar = "gilangdirga" ;
                break;
                case 16: jawaban = "Iko Uwais"; jawabanGambar = "ikouwais" ;
                break;
                case 17: jawaban = "Verrell Bramasta"; jawabanGambar = "verrellbramasta" ;
                break;   

            }
        }

        switch (idKomen)
        {
            // The four match comments line up with idKomen values 0 to 3.
            case 0 : komentar = "JODOH IMPIAN TERSEMBUNYI"; break;
            case 1 : komentar = "JODOH KHAYALAN TINGGI"; break;
            case 2 : komentar = "ARTIS IMPIAN SEMUA ORANG"; break;
            case 3 : komentar = "JODOH SEBATAS IMPIAN"; break;
        }

        switch (idUraian)
        {
            case 0 :
            uraian = "Wajahmu keren, karenanya kamu pantas memimpikan dia.."; break;
            case 1 :
            uraian = "Wajahmu keren seperti artis itu, ini mungkin jodoh impianmu"; break;
            case 2 :
            uraian = "Jangan galau, kalau memang jodoh tak kan lari kemana"; break;
            case 3 :
            uraian = "Hanya impian saja, kareana Jodoh terbaikmu ada di tangan Tuhan"; break;
        }

        jawaban = jawaban.ToUpper();
        userName = userName.ToUpper();
        // Writes into the match panel's texts, which hasilKeluar clears when question 2 is closed.
        txtNamaJawabanJodoh.text = jawaban;
        txtNamaUserJodoh.text = userName;

        // random textre gambar
        spriteJawaban = Resources.Load<Sprite>(jawabanGambar);
        // Only the match panel image changes; the lookalike image keeps its earlier sprite.
        imgJawabanJodoh.GetComponent<Image>().sprite = spriteJawaban;
    }

    /// <summary>
    /// Serves both question 3 and question 4. It picks a role and its film, shows the role name as
    /// the answer and the film's sprite as the image, and stores the film title in the public
    /// jawabanJudulFilm.
    /// </summary>
    public void randomHasilPemeran()
    {
        // random text dasar
        // 1 to 10 for a woman and 1 to 9 for a man, one for each role case below.
        idJawaban = Random.Range(1, perempuan ? 11 : 10);
        idKomen = Random.Range(0, 4);
        idUraian = Random.Range(0, 4);
        intNilai = Random.Range(70, 99);

        // gambar jawaban selanjutnya akan di tentukan dari jk user
        if (perempuan)
        {
            // tampilan foto text jawaban jk pria
            switch (idJawaban)
            {
                // The perempuan list has ten cases, matching the 1 to 10 range rolled above.
                case 1: 
                jawabanArtisPemeran = "Milea";
                jawabanJudulFilm = "Dilan 1990";  
                jawabanGambarFilm = "dilan1990" ;
                break;
                case 2: 
                jawabanArtisPemeran = "Cinta";
                jawabanJudulFilm = "Ada Apa Dengan Cinta?"; 
                jawabanGambarFilm = "aadc" ;
                break;
                case 3:
                jawabanArtisPemeran = "Siti Nurbaya";
                jawabanJudulFilm = "Siti Nurbaya"; 
                jawabanGambarFilm = "sitinurbaya" ;
                break;
                case 4: 
                jawabanArtisPemeran = "Juliet";
                jawabanJudulFilm = "Romeo and Juliet"; 
                jawabanGambarFilm = "romidanjuli" ;
                break;
                case 5: 
                jawabanArtisPemeran = "Oneng";
                jawabanJudulFilm = "Bajaj Bajuri"; 
                jawabanGambarFilm = "bajajbajuri" ;
                break;
                case 6: 
                jawabanArtisPemeran = "Amira";
                jawabanJudulFilm = "Putri Yang Ditukar"; 
                jawabanGambarFilm = "putriyangditukar" ;
                break;
                case 7: 
                jawabanArtisPemeran = "Mak Lampir";
                jawabanJudulFilm = "Misteri Gunung Merapi"; 
                jawabanGambarFilm = "misterigunungmerapi" ;
                break;
                case 8: 
                jawabanArtisPemeran = "Ainun";
                jawabanJudulFilm = "Habibie dan Ainun"; 
                jawabanGambarFilm = "habibiedanainun" ;
                break;
                case 9: 
                jawabanArtisPemeran = "Ratna";
                jawabanJudulFilm = "Galih dan Ratna"; 
                jawabanGambarFilm = "galihdanratna" ;
                break;
                case 10: 
                jawabanArtisPemeran = "Aisha";
                jawabanJudulFilm = "Ayat-Ayat Cinta"; 
                jawabanGambarFilm = "aac" ;
                break;
            }
        } else {
            // tampilan text jawaban jk wanita
            switch (idJawaban)
            {
                // This list has nine cases, matching the exclusive upper bound of 10 used when
                // perempuan is false.
                case 1: 
                jawabanArtisPemeran = "Dilan";
                jawabanJudulFilm = "Dilan 1990";  
                jawabanGambarFilm = "dilan1990" ;
                break;
                case 2: 
                jawabanArtisPemeran = "Rangga";
                jawabanJudulFilm = "Ada Apa Dengan Cinta?"; 
                jawabanGambarFilm = "aadc" ;
                break;
                case 3:
                jawabanArtisPemeran = "Datuk Maringgi";
                jawabanJudulFilm = "Siti Nurbaya"; 
                jawabanGambarFilm = "sitinurbaya" ;
                break;
                case 4: 
                jawabanArtisPemeran = "Bajuri";
                jawabanJudulFilm = "Bajaj Bajuri"; 
                jawabanGambarFilm = "bajajbajuri" ;
                break;
                case 5: 
                jawabanArtisPemeran = "Romeo";
                jawabanJudulFilm = "Romeo and Juliet"; 
                jawabanGambarFilm = "romidanjuli" ;
                break;
                case 6: 
                jawabanArtisPemeran = "Sulam";
                jawabanJudulFilm = "Tukang Bubur Naik Haji The Series"; 
                jawabanGambarFilm = "tukangbubur" ;
                break;
                case 7: 
                jawabanArtisPemeran = "si Boy";
                jawabanJudulFilm = "Catatan si Boy"; 
                jawabanGambarFilm = "catatansiboy" ;
                break;
                case 8: 
                jawabanArtisPemeran = "Boy";
                jawabanJudulFilm = "Sinetron Anak Jalanan"; 
                jawabanGambarFilm = "sinetronanakjalanan" ;
                break;
                case 9: 
                jawabanArtisPemeran = "Fahri";
                jawabanJudulFilm = "Ayat-ayat Cinta"; 
                jawabanGambarFilm = "aac" ;
                break;

            }
        }

        // The description uses the shared idUraian roll of 0 to 3.
        switch (idUraian)
        {
            case 0 :
            uraian = "Kamu mempunyai karakter yang cocok sebagai Artis Pemeran."; break;
            case 1 :
            uraian = "Wajahmu sangat sesuai memerankan tokoh film itu"; break;
            case 2 :
            uraian = "Pemirsa akan terkesan dengan akting kamu"; break;
            case 3 :
            uraian = "Film itu akan menjadi terlaris karena akting kamu"; break;
        }

        // The role name, not the film title, becomes the displayed answer. It is copied into
        // jawaban so it is upper-cased like the other generators' answers.
        jawaban = jawabanArtisPemeran.ToUpper();
        userName = userName.ToUpper();
        txtNamaJawabanPemeran.text = jawaban;
        txtNamaUserPemeran.text = userName;
        
        // random textre gambar
        spriteJawaban = Resources.Load<Sprite>(jawabanGambarFilm);
        // The image comes from the film key. Both lists can load the same sprite; for example,
        // case 1 in each list uses the same film key.
        imgJawabanPemeran.GetComponent<Image>().sprite = spriteJawaban;


    }

    /// <summary>
    /// Picks one of seven professions, whatever the gender flags say, and fills the profession
    /// panel.
    /// </summary>
    public void randomHasilProfesi()
    {
        // random text dasar
        Debug.Log("hasil profesi");
        // Random.Range(1, 8) gives 1 to 7, one value per profession case below.
        idJawaban = Random.Range(1, 8);
        idKomen = Random.Range(0, 4);
        idUraian = Random.Range(0, 4);
        intNilai = Random.Range(70, 99);

        
        switch (idJawaban)
        {
            case 1: jawaban = "Fashion Designer";  jawabanGambar = "fashion_designer" ;
            break;
            case 2: jawaban = "Make Up Artis"; jawabanGambar = "make_up_artis" ;
            break;
            case 3: jawaban = "Pemain Figuran"; jawabanGambar = "pemain_figuran" ;
            break;
            case 4: jawaban = "Pengisi Suara"; jawabanGambar = "pengisi_suara" ;
            break;
            case 5: jawaban = "Penonton Bayaran"; jawabanGambar = "penonton_bayaran" ;
            break;
            // The displayed name and the sprite key need not match word for word; only the key is
            // passed to Resources.Load.
            case 6: jawaban = "Pemeran Pengganti"; jawabanGambar = "stunt_man" ;
            break;
            case 7: jawaban = "Sutradara"; jawabanGambar = "sutradara" ;
            break;
        }
       
        switch (idKomen)
        {
            case 0 : komentar = "MIRIP"; break;
            case 1 : komentar = "SEPERTI SAUDARA KEMBAR"; break;
            case 2 : komentar = "TAK ADA PERBEDAAN"; break;
            case 3 : komentar = "SANGAT MIRIP"; break;
        }

        switch (idUraian)
        {
            case 0 :
            uraian = "Wajahmu yang keren dan bakatmu cocok untuk menjadi pekerjaan itu .."; break;
            case 1 :
            uraian = "Wajah keren dan bakat hebat, kamu akan sukses di profesi itu"; break;
            case 2 :
            uraian = "Kamu berbakat untuk profesi itu, karena kamu aktif dan wajahmu keren"; break;
            case 3 :
            uraian = "Kemampuanmu tidak diragukan, Bakat dan wajahmu mendukung"; break;
        }

        jawaban = jawaban.ToUpper();
        userName = userName.ToUpper();
        // Writes into the profession panel's texts, which hasilKeluar clears when question 5 is
        // closed.
        txtNamaJawabanProfesi.text = jawaban;
        txtNamaUserProfesi.text = userName;

        // random gambar
        spriteJawaban = Resources.Load<Sprite>(jawabanGambar);
        imgJawabanProfesi.GetComponent<Image>().sprite = spriteJawaban;
    }

    /// <summary>
    /// Follows the same pattern as randomHasilProfesi, with seven FTV titles and no gender branch.
    /// </summary>
    public void randomHasilFtv()
    {
        // random text dasar
        Debug.Log("hasil judul Ftv");
        // 1 to 7, one value per title case. The titles are upper-cased before display, so their
        // mixed casing here does not show.
        idJawaban = Random.Range(1, 8);
        idKomen = Random.Range(0, 4);
        idUraian = Random.Range(0, 4);
        intNilai = Random.Range(70, 99);

    
        switch (idJawaban)
        {
            case 1: jawaban = "cantik-cantik tukang sedot tinja";  jawabanGambar = "cantiktukangsedottinja" ; break;
            case 2: jawaban = "from pembantu jadi mantu"; jawabanGambar = "frompembantujadimantu" ; break;
            case 3: jawaban = "Kaleng Krupuk Pembawa Cinta"; jawabanGambar = "kalengkrupuk" ; break;
            case 4: jawaban = "ketemu jodoh di kandang sapi"; jawabanGambar = "ketemujodohdikandangsapi" ; break;
            case 5: jawaban = "pacarku tukang gali kubur"; jawabanGambar = "pacarkutukanggalikubur" ; break;
            case 6: jawaban = "playboy cap jengkol"; jawabanGambar = "playboycapjengkol" ; break;
            case 7: jawaban = "kecolok cinta tukang cilok"; jawabanGambar = "tukangcilok" ; break;
        }

        switch (idKomen)
        {
            case 0 : komentar = "MIRIP"; break;
            case 1 : komentar = "SEPERTI SAUDARA KEMBAR"; break;
            case 2 : komentar = "TAK ADA PERBEDAAN"; break;
            case 3 : komentar = "SANGAT MIRIP"; break;
        }

        switch (idUraian)
        {
            case 0 :
            uraian = "Kamu menjiwai peran FTV itu, karena kamu pernah mengalaminya dalam dunia nyata."; break;
            case 1 :
            uraian = "Kamu keren, Wajahmu cocok untuk memerankan FTV itu."; break;
            case 2 :
            uraian = "Aktingmu bagus karena FTV itu sangat cocok dengan nasibmu. "; break;
            case 3 :
            uraian = "Sepertinya kisah hidupmu sesuai judul FTV itu, Kamu berbakat."; break;
        }

        jawaban = jawaban.ToUpper();
        userName = userName.ToUpper();
        // Writes into the FTV panel's texts, which hasilKeluar clears when question 6 is closed.
        txtNamaJawabanFtv.text = jawaban;
        txtNamaUserFtv.text = userName;

        // random gambar
        spriteJawaban = Resources.Load<Sprite>(jawabanGambar);
        // Loads the title's sprite by key into the FTV result image.
        imgJawabanFtv.GetComponent<Image>().sprite = spriteJawaban;
    }

    // tampil setiap kali sebuah kata selesai di animasi
    public void munculGambarJawaban()
    {
        // Reapplies the last loaded answer sprite, but only to the lookalike result image. The
        // match, role, profession and FTV images are left as they are.
        imgJawaban.GetComponent<Image>().sprite = spriteJawaban;
    }

    // tampil setiap kali sebuah kata selesai di animasi
    public void munculKomen()
    {
        // Makes the comment text object visible. hasilKeluar clears its text but does not hide the
        // object again.
        txtKomenGO.SetActive(true);
    }

    // tampil setiap kali sebuah kata selesai di animasi
    public void munculUraian()
    {
        txtUraianGO.SetActive(true);
    }

    // tampil setiap kali sebuah kata selesai di animasi
    public void munculNilai()
    {
        txtNilaiGO.SetActive(true);
    }

    public void btnPilihPertanyaanClose()
    {
        // Closes the question panel without opening any other panel.
        pnlPilihanPertanyaan_anim.SetTrigger("out");
    }

    // animasi close pnlKeluar
    public void btnDialogKeluarClose()
    {
        // pnlKeluar is looked up by name on each call, so it must remain an active object for Find
        // to return it.
        GameObject.Find("pnlKeluar").GetComponent<Animator>().SetTrigger("out");;
    }

    // panggil dialog keluar game
    public void btnKeluar()
    {
        GameObject.Find("pnlKeluar").GetComponent<Animator>().SetTrigger("in");
    }
    public void nilai()
    {
        // Opens the fixed store URL through the system's URL handler.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.pelririx.Tes.Mirip.Artis");
    }

    public void keluar_app()
    {
        // Application.Quit is ignored while running in the editor; it only closes a built player.
        Application.Quit();
    }



    






}//end class
