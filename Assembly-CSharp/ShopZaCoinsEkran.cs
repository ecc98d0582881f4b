/*
 * Runs a scrollable shop screen of reward and purchase buttons. When the screen is enabled it
 * resets the slider, hides two bubble objects, places the coin image for the stored language,
 * shows the invite count and asks the Komunikacija object to refresh installed items and prices.
 * PodesiDugmice shows or hides each entry of Dugmici from PlayerPrefs keys and static flags,
 * stacks the visible ones into PozicijeDugmica slots and derives the scroll limit from how many
 * were hidden. Update turns the back key, drags and short taps into navigation, scrolling and
 * calls to KlikNa2DObjekat. Social taps set in-memory flags, and a coroutine started on app resume
 * pays coins for one pending flag and rebuilds the buttons.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Static upaljenShopEkran lets other code see whether this screen is up. Start and OnEnable set it
/// true, and the back key and the close button set it false.
/// </summary>
public class ShopZaCoinsEkran : MonoBehaviour, UnityEngine.IUnitySerializable
{

    /// <summary>
    /// Slots filled in order by the visible buttons. All 18 buttons can be visible at once, so the
    /// array needs at least 18 entries or PodesiDugmice indexes past its end.
    /// </summary>
    public Vector3[] PozicijeDugmica;
    /// <summary>
    /// Indexed 0 to 17 by PodesiDugmice, so it needs at least 18 entries. Taps are matched by
    /// GameObject name in KlikNa2DObjekat, not by index here.
    /// </summary>
    public Transform[] Dugmici;
    /// <summary>
    /// Parent of the buttons, moved only along local y while dragging. It is reset to world zero on
    /// Start, enable, disable and resume, so each visit starts at the top of the list.
    /// </summary>
    public Transform sliderHolder;

    /// <summary>
    /// Slider local position captured on the press frame. Drag offsets are added to it rather than
    /// to the current position, so movement does not accumulate frame by frame.
    /// </summary>
    private Vector3 pocetnaSlider;
    /// <summary>
    /// Lower clamp for the slider's local y. Nothing in this class assigns it, so here it stays at
    /// its default 0.
    /// </summary>
    private float granicaDole;
    /// <summary>
    /// Upper clamp for the slider's local y, recomputed by PodesiDugmice from the number of hidden
    /// buttons.
    /// </summary>
    private float granicaGore = 10;

    /// <summary>
    /// Pointer position in HUD camera world space at press time, used as the origin of the drag
    /// delta.
    /// </summary>
    private Vector3 pocetnaMis;
    /// <summary>
    /// Time of the press, compared on release against a 0.14 second tap window.
    /// </summary>
    private float vremeKlika;

    public Camera HudCamera;
    /// <summary>
    /// Name of the object under the pointer at press time, or empty if the raycast hit nothing.
    /// </summary>
    private string rez2dKamera;

    /// <summary>
    /// When true, PodesiDugmice hides button 9 and gives its slot to no one.
    /// </summary>
    bool minigames;
    public static bool upaljenShopEkran = false;
    /// <summary>
    /// When true, Update skips drag scrolling entirely. It is set once nine or more counted buttons
    /// are hidden, and only Start or OnEnable clears it.
    /// </summary>
    bool blokirajSlide;

    /// <summary>
    /// Cached Komunikacija component, looked up by object name in OnEnable and kept from an earlier
    /// enable if the lookup fails.
    /// </summary>
    Komunikacija kom;

    public CoinsKontroler kontrolaNovcica;
    public TextMesh brojacInvajtaTXT;

    public ShopZaCoinsEkran()
    {
    }

    /// <summary>
    /// Writes a price into the text slot red_broj, which must be a valid index into ceneInapovaTXT.
    /// Strings longer than 8 characters are drawn at 0.8 size so they fit, and shorter ones at 1.0.
    /// For example, a 10-character price gets 0.8 and a 6-character price gets 1.0.
    /// </summary>
    public void PodesiCenu(string cena, int red_broj)
    {
        ceneInapovaTXT[red_broj].text = cena;
        if (cena.Length > 8)
        {
            ceneInapovaTXT[red_broj].characterSize = 0.8f;
        }
        else
        {
            ceneInapovaTXT[red_broj].characterSize = 1.0f;
        }
    }

    public TextMesh[] ceneInapovaTXT;

    /// <summary>
    /// Static flags read by PodesiDugmice. When false, Dugmici[16] and Dugmici[17] are hidden and
    /// counted as hidden.
    /// </summary>
    public static bool prikaziSpecial1;
    public static bool prikaziSpecial2;

    bool podesioEkrane;

    void Start()
    {
        upaljenShopEkran = true;
        podesioEkrane = false;
        blokirajSlide = false;
        // Resets the world position here, while dragging works on localPosition, so the list
        // starts at world zero before the first layout.
        sliderHolder.position = Vector3.zero;

        PodesiDugmice();
    }


    public void PodesiBrojInvajtova()
    {
        // A missing key yields 0, so the counter shows "0" before any invites are recorded.
        int invajti = PlayerPrefs.GetInt("brojacInvajtova", 0);

        brojacInvajtaTXT.text = invajti.ToString();
    }

    void OnDisable()
    {
        // Resets on disable, so a later enable never shows the list scrolled from the last visit.
        sliderHolder.position = Vector3.zero;
    }

    /// <summary>
    /// Unity calls OnEnable before Start on first activation. This method does not lay out buttons
    /// itself: layout comes from Start, from PodesiDugmicePosleProvere or from the resume
    /// coroutine.
    /// </summary>
    void OnEnable()
    {
        sliderHolder.position = Vector3.zero;
        PodesiCoinSliku();

        // GameObject.Find returns only active objects. The second Find therefore gets the same
        // object the check just found, and an already hidden bubble is skipped.
        if (GameObject.Find("MiniGamesBubble") != null)
            GameObject.Find("MiniGamesBubble").SetActive(false);

        if (GameObject.Find("KasetifonBubble") != null)
            GameObject.Find("KasetifonBubble").SetActive(false);

        PodesiBrojInvajtova();

        upaljenShopEkran = true;
        podesioEkrane = false;
        blokirajSlide = false;

        // If the object is absent, kom keeps whatever reference an earlier enable stored, possibly
        // none.
        if (GameObject.Find("Komunikacija") != null)
        {
            kom = GameObject.Find("Komunikacija").GetComponent<Komunikacija>();

        }

        if (kom != null)
        {

            // Only reached when a Komunikacija reference exists. It asks that object to refresh
            // installed items and prices, which may call back into PodesiCenu or
            // PodesiDugmicePosleProvere.
            kom.PodesiShopInstalirane();
            kom.ProveriCene("aaa");
        }



    }

    /// <summary>
    /// Pending-reward flags, one per social action. KlikNa2DObjekat sets a flag on tap, and
    /// PodesiDugmicePosleVracanjauIgru pays and clears one flag per resume. They live only in
    /// memory, not in PlayerPrefs.
    /// </summary>
    bool facelike;
    bool companylike;
    bool share;
    bool followonvk;
    bool youtube;
    bool followTwitter;
    bool twitshare;

    /// <summary>
    /// Public entry point for other objects to rebuild the button layout; it behaves exactly like
    /// PodesiDugmice.
    /// </summary>
    public void PodesiDugmicePosleProvere()
    {
        PodesiDugmice();
    }

    /// <summary>
    /// Has an empty body, so calling it, including through InvokeCheckVideoAds, changes nothing.
    /// </summary>
    void ProveravajVideoReklame()
    {
    }

    /// <summary>
    /// The order of the checks below fixes the slot order. It runs video, invite, special 1 and 2,
    /// InApp1 to InApp5, DoubleCoins, VK, YouTube, company like, game like, share, follow, tweet
    /// and finally minigames. Each visible button takes slot djCounter and advances it, so hidden
    /// buttons leave no gaps. For example, with no video ads and no ImaFacebook key, special 1
    /// lands in slot 0.
    /// </summary>
    void PodesiDugmice()
    {

        Debug.Log("PodesavamDugmice " + PlayerPrefs.GetString("Invite") + " i " + PlayerPrefs.GetString("ImaFacebook"));

        // djCounter is the next free slot. brojacUgaseni counts hidden buttons among only the 15
        // that increment it; the video, invite and minigames buttons never add to it.
        int djCounter = 0;
        int brojacUgaseni = 0;

        // Reset before recounting. The chain at the end assigns a value for counts 0 to 8 and
        // leaves 10 in place for 9 or more.
        granicaGore = 10;

        if (Komunikacija.imaVideoReklame == false)
        {
            Dugmici[0].gameObject.SetActive(false);
        }
        else
        {
            Dugmici[0].gameObject.SetActive(true);
            Dugmici[0].position = PozicijeDugmica[djCounter];
            djCounter++;
        }

        // The invite button shows only when the "Invite" key is absent and the "ImaFacebook" key
        // exists. Only key presence matters, not the stored value.
        if (PlayerPrefs.HasKey("Invite") || !PlayerPrefs.HasKey("ImaFacebook"))
        {
            Dugmici[1].gameObject.SetActive(false);
        }
        else
        {
            Dugmici[1].gameObject.SetActive(true);
            Dugmici[1].position = PozicijeDugmica[djCounter];
            djCounter++;

        }//--------------------------------------Invajt-----------------------------------------------

        // The special buttons depend on static flags rather than PlayerPrefs, so a change to those
        // flags only takes effect on the next rebuild.
        if (prikaziSpecial1 == false)
        {
            Dugmici[16].gameObject.SetActive(false);
            brojacUgaseni++;
        }
        else
        {
            Dugmici[16].gameObject.SetActive(true);
            Dugmici[16].position = PozicijeDugmica[djCounter];
            djCounter++;

        }

        if (prikaziSpecial2 == false)
        {
            Dugmici[17].gameObject.SetActive(false);
            brojacUgaseni++;
        }
        else
        {
            Dugmici[17].gameObject.SetActive(true);
            Dugmici[17].position = PozicijeDugmica[djCounter];
            djCounter++;

        }


        // A purchase button hides once its "InAppN" key exists, whatever the key holds. This class
        // never writes these keys.
        if (PlayerPrefs.HasKey("InApp1"))
        {
            Dugmici[11].gameObject.SetActive(false);
            brojacUgaseni++;
        }
        else
        {
            Dugmici[11].gameObject.SetActive(true);
            Dugmici[11].position = PozicijeDugmica[djCounter];
            djCounter++;

        }
        if (PlayerPrefs.HasKey("InApp2"))
        {
            Dugmici[12].gameObject.SetActive(false);
            brojacUgaseni++;
        }
        else
        {
            Dugmici[12].gameObject.SetActive(true);
            Dugmici[12].position = PozicijeDugmica[djCounter];
            djCounter++;

        }
        if (PlayerPrefs.HasKey("InApp3"))
        {
            Dugmici[13].gameObject.SetActive(false);
            brojacUgaseni++;
        }
        else
        {
            Dugmici[13].gameObject.SetActive(true);
            Dugmici[13].position = PozicijeDugmica[djCounter];
            djCounter++;

        }
        if (PlayerPrefs.HasKey("InApp4"))
        {
            Dugmici[14].gameObject.SetActive(false);
            brojacUgaseni++;
        }
        else
        {
            Dugmici[14].gameObject.SetActive(true);
            Dugmici[14].position = PozicijeDugmica[djCounter];
            djCounter++;

        }
        if (PlayerPrefs.HasKey("InApp5"))
        {
            Dugmici[15].gameObject.SetActive(false);
            brojacUgaseni++;
        }
        else
        {
            Dugmici[15].gameObject.SetActive(true);
            Dugmici[15].position = PozicijeDugmica[djCounter];
            djCounter++;

        }

        // DoubleCoins follows the same key-presence rule as the InApp buttons.
        if (PlayerPrefs.HasKey("DoubleCoins"))
        {
            Dugmici[10].gameObject.SetActive(false);
            brojacUgaseni++;
        }
        else
        {
            Dugmici[10].gameObject.SetActive(true);
            Dugmici[10].position = PozicijeDugmica[djCounter];
            djCounter++;

        }

        // Social buttons need both conditions. The done key ("vk" here) must be missing, and the
        // availability key ("ImaVK") must exist. KlikNa2DObjekat writes the done key on tap, so
        // the button disappears at the next rebuild.
        if (PlayerPrefs.HasKey("vk") || !PlayerPrefs.HasKey("ImaVK"))
        {
            Dugmici[7].gameObject.SetActive(false);
            brojacUgaseni++;
        }
        else
        {
            Dugmici[7].gameObject.SetActive(true);
            Dugmici[7].position = PozicijeDugmica[djCounter];
            djCounter++;

        }
        if (PlayerPrefs.HasKey("youtube") || !PlayerPrefs.HasKey("ImaYoutube"))
        {
            Dugmici[8].gameObject.SetActive(false);
            brojacUgaseni++;
        }
        else
        {
            Dugmici[8].gameObject.SetActive(true);
            Dugmici[8].position = PozicijeDugmica[djCounter];
            djCounter++;

        }

        // The company-like and game-like buttons share the "ImaFacebook" availability key with the
        // invite button, so removing that key hides all three.
        if (PlayerPrefs.HasKey("LikeCompany") || !PlayerPrefs.HasKey("ImaFacebook"))
        {
            Dugmici[2].gameObject.SetActive(false);
            brojacUgaseni++;
        }
        else
        {
            Dugmici[2].gameObject.SetActive(true);
            Dugmici[2].position = PozicijeDugmica[djCounter];
            djCounter++;
        }//--------------------------------------LikeCompany--------------------------------------------------------------------------------


        if (PlayerPrefs.HasKey("LikeGame") || !PlayerPrefs.HasKey("ImaFacebook"))
        {
            Dugmici[3].gameObject.SetActive(false);
            brojacUgaseni++;
        }
        else
        {
            Dugmici[3].gameObject.SetActive(true);
            Dugmici[3].position = PozicijeDugmica[djCounter];
            djCounter++;
        }//--------------------------------------LikeGame--------------------------------------------------------------------------------


        // Share has no availability key, so it stays visible until "Share" is written on tap.
        if (PlayerPrefs.HasKey("Share"))
        {
            Dugmici[6].gameObject.SetActive(false);
            brojacUgaseni++;
        }
        else
        {
            Dugmici[6].gameObject.SetActive(true);
            Dugmici[6].position = PozicijeDugmica[djCounter];
            djCounter++;
        }//--------------------------------------Share--------------------------------------------------------------------------------


        if (PlayerPrefs.HasKey("FollowOnTwitter") || !PlayerPrefs.HasKey("ImaTwitter"))
        {
            Dugmici[4].gameObject.SetActive(false);
            brojacUgaseni++;
        }
        else
        {
            Dugmici[4].gameObject.SetActive(true);
            Dugmici[4].position = PozicijeDugmica[djCounter];
            djCounter++;
        }

        if (PlayerPrefs.HasKey("Tweet") || !PlayerPrefs.HasKey("ImaTwitter"))
        {
            Dugmici[5].gameObject.SetActive(false);
            brojacUgaseni++;
        }
        else
        {
            Dugmici[5].position = PozicijeDugmica[djCounter];
            Dugmici[5].gameObject.SetActive(true);
            djCounter++;
        }

        // Button 9 is not counted in brojacUgaseni, so showing or hiding it does not change the
        // scroll range.
        if (minigames)
        {
            Dugmici[9].gameObject.SetActive(false);
        }
        else
        {
            Dugmici[9].gameObject.SetActive(true);
            Dugmici[9].position = PozicijeDugmica[djCounter];

            djCounter++;
        }

        Debug.Log("Ugaseni su broj " + brojacUgaseni);
        // Maps the hidden count to the scroll limit; fewer visible buttons means a shorter list.
        // For example, 3 hidden gives granicaGore 7.3 and 8 hidden gives 1. At 9 or more hidden,
        // scrolling is blocked and granicaGore keeps the 10 set above.
        if (brojacUgaseni >= 9)
        {
            blokirajSlide = true;
        }
        else if (brojacUgaseni == 0)
        {
            granicaGore = 11f;
        }
        else if (brojacUgaseni == 1)
        {
            granicaGore = 10f;
        }
        else if (brojacUgaseni == 2)
        {
            granicaGore = 8.5f;
        }
        else if (brojacUgaseni == 3)
        {
            granicaGore = 7.3f;
        }
        else if (brojacUgaseni == 4)
        {
            granicaGore = 6f;
        }
        else if (brojacUgaseni == 5)
        {
            granicaGore = 4.8f;
        }
        else if (brojacUgaseni == 6)
        {
            granicaGore = 3.5f;
        }
        else if (brojacUgaseni == 7)
        {
            granicaGore = 2.3f;
        }
        else if (brojacUgaseni == 8)
        {
            granicaGore = 1f;
        }
    }

    void Update()
    {
        // The back key leaves the screen by a priority chain. The Komunikacija.Chartboost flag is
        // checked first, then the stored previous-fridge flag, then the PKM room flag, and
        // otherwise the previous room. The shop flag is cleared in every case.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (Komunikacija.Chartboost)
            {
                // Each branch needs an object with that exact name to be active; SendMessage calls
                // the named method on its components.
                GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
            }
            else if (KontrolaProtokaKrozEkrane.upaliPrethodniFrizider)
            {
                GameObject.Find("KontrolaProtokaKrozEkrane").SendMessage("UpaliPrethodniFrizider");
            }
            else if (KontrolaProtokaKrozEkrane.upaljenaPKMSoba)
            {
                GameObject.Find("KontrolaProtokaKrozEkrane").SendMessage("UpaliPKMSobu");
            }
            else
            {
                GameObject.Find("KontrolaProtokaKrozEkrane").SendMessage("UpaliPrethodnuSobu");
            }

            upaljenShopEkran = false;
        }

        // The three branches are exclusive per frame. On the press frame only the capture runs,
        // and dragging starts on the next frame.
        if (Input.GetMouseButtonDown(0))
        {
            rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);
            // Captures the start state for the drag and the tap test, and shows the pressed
            // animation on whatever was hit.
            pocetnaSlider = sliderHolder.localPosition;
            pocetnaMis = HudCamera.ScreenToWorldPoint(Input.mousePosition);
            vremeKlika = Time.time;
            AnimacijaDugmeta(rez2dKamera, 0);
        }
        else if (Input.GetMouseButton(0) && !blokirajSlide)
        {
            // The drag offset is measured in HUD camera world units, so the list follows the
            // finger one to one. For example, a start y of 2 and a pointer moved up 1.5 gives 3.5,
            // which is then clamped to the range from granicaDole to granicaGore.
            float razlika = HudCamera.ScreenToWorldPoint(Input.mousePosition).y - pocetnaMis.y;
            float novaVrednostSlidea = Mathf.Clamp(pocetnaSlider.y + razlika, granicaDole, granicaGore);
            sliderHolder.localPosition = new Vector3(sliderHolder.localPosition.x, novaVrednostSlidea, sliderHolder.localPosition.z);
        }
        else if (Input.GetMouseButtonUp(0))
        {
            string trenutnoStiskanje = RaycastFunct2DCamera(Input.mousePosition);
            // A tap counts only if the release hits the same object as the press within 0.14
            // seconds, so drags and slides onto another button never trigger an action.
            if (rez2dKamera == trenutnoStiskanje && Time.time - vremeKlika < .14f)
            {
                KlikNa2DObjekat(trenutnoStiskanje);
            }

            // Always clears the pressed animation on release, including after a drag or a failed
            // tap.
            AnimacijaDugmeta(rez2dKamera, 1);
        }

    }

    /// <summary>
    /// Plays sound 0 for every tap, then dispatches on the hit object's name. A name that matches
    /// no branch does nothing further, so renaming a button's GameObject silently disables it.
    /// </summary>
    private void KlikNa2DObjekat(string imeObjekta)
    {
        kojiZvuk.PustiZvuk(0);

        if (imeObjekta == "xDugme")
        {
            // Same return chain as the back key, except the Komunikacija.Chartboost check is not
            // made here.
            upaljenShopEkran = false;

            if (KontrolaProtokaKrozEkrane.upaliPrethodniFrizider)
            {
                GameObject.Find("KontrolaProtokaKrozEkrane").SendMessage("UpaliPrethodniFrizider");
            }
            else if (KontrolaProtokaKrozEkrane.upaljenaPKMSoba)
            {
                GameObject.Find("KontrolaProtokaKrozEkrane").SendMessage("UpaliPKMSobu");
            }
            else
            {
                GameObject.Find("KontrolaProtokaKrozEkrane").SendMessage("UpaliPrethodnuSobu");
            }
        }

        else if (imeObjekta == "item0Video")
        {
            // Checked again at tap time because the static flag can change after the layout was
            // built.
            if (Komunikacija.imaVideoReklame == true)
            {
                Debug.Log(" VideoReklame ");
                kom.PustiVideoReklame();
            }
        }
        else if (imeObjekta == "item1InviteFriends")
        {
            // Unlike most branches, this call and the social calls below use kom without a null
            // check, so they rely on OnEnable having found Komunikacija.
            kom.RazneFunkcije("Invite");
        }
        else if (imeObjekta == "item2LikeCompany")
        {
            if (kom != null)
            {
                kom.LogujFBDogadjaj("SHOP:CompanyLike");
            }
            if (kom != null)
            {
                kom.LogujFlurryDogadjaj("SHOP:CompanyLike");
            }

            // Every social branch follows the same steps. It logs two events, asks Komunikacija to
            // run the action, sets the in-memory reward flag, writes the done key that hides the
            // button, and writes a "Poceo..." key that stays in PlayerPrefs until the reward
            // coroutine deletes it.
            kom.RazneFunkcije("LikeCompany");
            companylike = true; PlayerPrefs.SetString("LikeCompany", "ss");

            PlayerPrefs.SetString("PoceoCompanyLike", "sss");

        }
        else if (imeObjekta == "item3LikeGame")
        {
            if (kom != null)
            {
                kom.LogujFBDogadjaj("SHOP:LikeGame");
            }
            if (kom != null)
            {
                kom.LogujFlurryDogadjaj("SHOP:LikeGame");
            }

            kom.RazneFunkcije("LikeGame");
            facelike = true; PlayerPrefs.SetString("LikeGame", "ss");

            PlayerPrefs.SetString("PoceoObicanLike", "sss");

        }
        else if (imeObjekta == "item5FollowTwitter")
        {
            if (kom != null)
            {
                kom.LogujFBDogadjaj("SHOP:FollowTwitter");
            }
            if (kom != null)
            {
                kom.LogujFlurryDogadjaj("SHOP:FollowTwitter");
            }

            kom.RazneFunkcije("FollowOnTwitter");
            // The done key here is "FollowOnTwitter", matching the check in PodesiDugmice, and the
            // pending key is "PoceoFollowTwetter" exactly as the coroutine deletes it.
            followTwitter = true; PlayerPrefs.SetString("FollowOnTwitter", "ss");

            PlayerPrefs.SetString("PoceoFollowTwetter", "sss");

        }
        else if (imeObjekta == "item4Tweet")
        {
            if (kom != null)
            {
                kom.LogujFBDogadjaj("SHOP:TwitterShare");
            }
            if (kom != null)
            {
                kom.LogujFlurryDogadjaj("SHOP:TwitterShare");
            }

            kom.RazneFunkcije("Tweet");
            twitshare = true; PlayerPrefs.SetString("Tweet", "ss");

            PlayerPrefs.SetString("PoceoTweetShare", "sss");
        }
        else if (imeObjekta == "item6Share")
        {
            if (kom != null)
            {
                kom.LogujFBDogadjaj("SHOP:DefaultShare");
            }
            if (kom != null)
            {
                kom.LogujFlurryDogadjaj("SHOP:DefaultShare");
            }

            kom.RazneFunkcije("Share");
            share = true; PlayerPrefs.SetString("Share", "ss");

            PlayerPrefs.SetString("PoceoObicanShare", "sss");
        }
        else if (imeObjekta == "item7FollowVK")
        {
            if (kom != null)
            {
                kom.LogujFBDogadjaj("SHOP:VKLike");
            }
            if (kom != null)
            {
                kom.LogujFlurryDogadjaj("SHOP:VKLike");
            }

            kom.RazneFunkcije("FollowOnVK");
            // VK writes the done key "vk", which PodesiDugmice pairs with "ImaVK".
            followonvk = true; PlayerPrefs.SetString("vk", "ss");

            PlayerPrefs.SetString("PoceoVKLike", "sss");
        }
        else if (imeObjekta == "item8YouTube")
        {
            if (kom != null)
            {
                kom.LogujFBDogadjaj("SHOP:YouTubeSubscribe");
            }
            if (kom != null)
            {
                kom.LogujFlurryDogadjaj("SHOP:YouTubeSubscribe");
            }

            kom.RazneFunkcije("YouTube");
            youtube = true; PlayerPrefs.SetString("youtube", "ss");

            PlayerPrefs.SetString("PoceoYoutube", "sss");
        }
        else if (imeObjekta == "item9PlayGames")
        {
            if (kom != null)
            {
                kom.LogujFBDogadjaj("SHOP:MiniGames");
            }
            if (kom != null)
            {
                kom.LogujFlurryDogadjaj("SHOP:MiniGames");
            }

            // Opens minigames through the flow controller without writing any key, so this button
            // stays visible.
            GameObject.Find("KontrolaProtokaKrozEkrane").SendMessage("UpaliMiniGames");
        }
        else if (imeObjekta == "item10DoubleCoins")
        {
            if (kom != null)
            {
                kom.LogujFBDogadjaj("SHOP:PoceoKupovinuDoubleCoins");
            }
            if (kom != null)
            {
                kom.LogujFlurryDogadjaj("SHOP:PoceoKupovinuDoubleCoins");
            }

            if (kom != null)
            {
                // Only starts the purchase. The key that later hides this button is checked by
                // PodesiDugmice and is not written in this class.
                kom.InAppKupovina("DoubleCoins");
            }
        }
        else if (imeObjekta == "item12InApp1")
        {
            if (kom != null)
            {
                kom.LogujFBDogadjaj("SHOP:PoceoKupovinuInApp1");
            }
            if (kom != null)
            {
                kom.LogujFlurryDogadjaj("SHOP:PoceoKupovinuInApp1");
            }

            if (kom != null)
            {
                kom.InAppKupovina("InApp1");
            }

        }
        else if (imeObjekta == "item13InApp2")
        {
            if (kom != null)
            {
                kom.LogujFBDogadjaj("SHOP:PoceoKupovinuInApp2");
            }
            if (kom != null)
            {
                kom.LogujFlurryDogadjaj("SHOP:PoceoKupovinuInApp2");
            }
            if (kom != null)
            {
                kom.InAppKupovina("InApp2");
            }
        }
        else if (imeObjekta == "item14InApp3")
        {
            if (kom != null)
            {
                kom.LogujFBDogadjaj("SHOP:PoceoKupovinuInApp3");
            }
            if (kom != null)
            {
                kom.LogujFlurryDogadjaj("SHOP:PoceoKupovinuInApp3");
            }
            if (kom != null)
            {
                kom.InAppKupovina("InApp3");
            }
        }
        else if (imeObjekta == "item15InApp4")
        {
            if (kom != null)
            {
                kom.LogujFBDogadjaj("SHOP:PoceoKupovinuInApp4");
            }
            if (kom != null)
            {
                kom.LogujFlurryDogadjaj("SHOP:PoceoKupovinuInApp4");
            }
            if (kom != null)
            {
                kom.InAppKupovina("InApp4");
            }
        }
        else if (imeObjekta == "item16InApp5")
        {
            if (kom != null)
            {
                kom.LogujFBDogadjaj("SHOP:PoceoKupovinuInApp5");
            }
            if (kom != null)
            {
                kom.LogujFlurryDogadjaj("SHOP:PoceoKupovinuInApp5");
            }

            if (kom != null)
            {
                kom.InAppKupovina("InApp5");
            }
        }
    }

    /// <summary>
    /// Runs only when the app returns from pause, not when it pauses. Starting by string name
    /// allows the coroutine to be stopped by the same name.
    /// </summary>
    void OnApplicationPause(bool paused)
    {
        if (!paused)
        {
            StartCoroutine("PodesiDugmicePosleVracanjauIgru");
        }
    }

    /// <summary>
    /// Pays at most one pending reward per resume, picked by the else-if order. If both share and
    /// youtube are pending, this resume pays 100 coins for share, and youtube stays pending for a
    /// later resume. Rewards are 150 coins except share at 100 and Twitter follow at 120.
    /// </summary>
    IEnumerator PodesiDugmicePosleVracanjauIgru()
    {
        sliderHolder.position = Vector3.zero;

        // WaitForSeconds uses scaled time, so a time scale of 0 would hold the reward and the
        // rebuild.
        yield return new WaitForSeconds(.5f);

        if (companylike)
        {
            companylike = false;
            kontrolaNovcica.PovecajBrojKoina(150);
            kojiZvuk.PustiZvuk(47);
            // Deleting the pending key after paying keeps it only for actions whose reward has not
            // yet been given.
            PlayerPrefs.DeleteKey("PoceoCompanyLike");
        }
        else if (facelike)
        {
            facelike = false;
            kontrolaNovcica.PovecajBrojKoina(150);
            kojiZvuk.PustiZvuk(47);
            PlayerPrefs.DeleteKey("PoceoObicanLike");
        }
        else if (share)
        {
            share = false;
            kontrolaNovcica.PovecajBrojKoina(100);
            kojiZvuk.PustiZvuk(47);
            PlayerPrefs.DeleteKey("PoceoObicanShare");
        }
        else if (followonvk)
        {
            followonvk = false;
            kontrolaNovcica.PovecajBrojKoina(150);
            kojiZvuk.PustiZvuk(47);
            PlayerPrefs.DeleteKey("PoceoVKLike");
        }
        else if (youtube)
        {
            youtube = false;
            kontrolaNovcica.PovecajBrojKoina(150);
            kojiZvuk.PustiZvuk(47);
            PlayerPrefs.DeleteKey("PoceoYoutube");
        }
        else if (twitshare)
        {
            twitshare = false;
            kontrolaNovcica.PovecajBrojKoina(150);
            kojiZvuk.PustiZvuk(47);
            PlayerPrefs.DeleteKey("PoceoTweetShare");
        }
        else if (followTwitter)
        {
            followTwitter = false;
            kontrolaNovcica.PovecajBrojKoina(120);
            kojiZvuk.PustiZvuk(47);
            PlayerPrefs.DeleteKey("PoceoFollowTwetter");
        }

        // Runs even when no flag was set, so every resume refreshes the layout after external
        // state may have changed.
        PodesiDugmice();
    }

    public GameObject coin;
    float pozX;
    public ZvuciSve kojiZvuk;
    /// <summary>
    /// Starts at -0.183 with pozX at 0. A language not listed below keeps the previous values, or
    /// these defaults on the first call.
    /// </summary>
    float pozY = -0.183f;
    /// <summary>
    /// Places the coin image next to localized text by the stored "jezik" string, which defaults to
    /// "Engleski". Only local x and y change; z is preserved.
    /// </summary>
    void PodesiCoinSliku()
    {
        string kojiJezik = PlayerPrefs.GetString("jezik", "Engleski");

        if (kojiJezik == "Arapski")
        {
            pozX = 0.1f;
            pozY = -0.183f;
        }
        else if (kojiJezik == "Danski")
        {
            pozX = 0f;
            pozY = -0.113f;
        }
        else if (kojiJezik == "Engleski")
        {
            pozX = 0.776f;
            pozY = -0.183f;
        }
        else if (kojiJezik == "Francuski")
        {
            pozX = 0.165f;
            pozY = -0.183f;
        }
        else if (kojiJezik == "Holandski")
        {
            pozX = 0.776f;
            pozY = -0.183f;
        }
        else if (kojiJezik == "Hrvatski")
        {
            pozX = 0f;
            pozY = -0.15f;
        }
        else if (kojiJezik == "Indonezanski")
        {
            pozX = -0.11f;
            pozY = -0.077f;
        }
        else if (kojiJezik == "Italijanski")
        {
            pozX = 0.58f;
            pozY = -0.113f;
        }
        else if (kojiJezik == "Malezijski")
        {
            pozX = 0.7f;
            pozY = -0.194f;
        }
        else if (kojiJezik == "Nemacki")
        {
            pozX = 0.776f;
            pozY = -0.144f;
        }
        else if (kojiJezik == "Poljski")
        {
            pozX = 0f;
            pozY = -0.134f;
        }
        else if (kojiJezik == "Portugalski")
        {
            pozX = 0.23f;
            pozY = -0.117f;
        }
        else if (kojiJezik == "Ruski")
        {
            pozX = 0.435f;
            pozY = -0.16f;
        }
        else if (kojiJezik == "Spanski")
        {
            pozX = 0.152f;
            pozY = -0.137f;
        }
        else if (kojiJezik == "Srpski")
        {
            pozX = 0f;
            pozY = -0.15f;
        }
        else if (kojiJezik == "Tajlandski")
        {
            pozX = -0.17f;
            pozY = -0.182f;
        }
        else if (kojiJezik == "Turski")
        {
            pozX = 0.54f;
            pozY = -0.129f;
        }
        else if (kojiJezik == "Vijetnamski")
        {
            pozX = -0.22f;
            pozY = -0.075f;
        }

        coin.transform.localPosition = new Vector3(pozX, pozY, coin.transform.localPosition.z);
    }

    /// <summary>
    /// Name of the pressed object, kept so the release animation targets the same object even if
    /// the pointer moved off it.
    /// </summary>
    string pom = string.Empty;

    /// <summary>
    /// With on equal to 0, it stores the name and sets the Animator bool "dugmePritisnuto" true.
    /// Any other value clears that bool on the stored object. Objects without an Animator are
    /// skipped.
    /// </summary>
    void AnimacijaDugmeta(string arg, int on)
    {
        if (on == 0)
        {
            pom = arg;

            if (GameObject.Find(pom) != null)
                if (GameObject.Find(pom).GetComponent<Animator>() != null)
                {
                    GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", true);
                }
        }
        else
        {
            if (GameObject.Find(pom) != null)
                if (GameObject.Find(pom).GetComponent<Animator>() != null)
                {
                    GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", false);
                }
        }
    }

    /// <summary>
    /// Casts a 3D physics ray up to 30 units from the HUD camera through the screen point and
    /// returns the hit transform's name. It returns an empty string on a miss, so buttons need 3D
    /// colliders to be tappable.
    /// </summary>
    private string RaycastFunct2DCamera(Vector3 tach)
    {
        RaycastHit hit;
        Ray ray = HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
        if (Physics.Raycast(ray, out hit, 30f))
        {
            return hit.transform.name;
        }

        return string.Empty;
    }

    /// <summary>
    /// Writes the serialized fields in a fixed order that Unity_Deserialize must read in the same
    /// order. Arrays are written as a length and then their items, and a null array is written as
    /// length 0. At depth above 7 nothing is written.
    /// </summary>
    public override void Unity_Serialize(int depth)
    {
        if (depth <= 7)
        {
            if (this.PozicijeDugmica == null)
            {
                UnityEngine.Serialization.SerializedStateWriter.Instance.WriteInt32(0);
            }
            else
            {
                UnityEngine.Serialization.SerializedStateWriter.Instance.WriteInt32(this.PozicijeDugmica.Length);
                for (int i = 0; i < this.PozicijeDugmica.Length; i++)
                {
                    this.PozicijeDugmica[i].Unity_Serialize(depth + 1);
                }
            }
        }
        if (depth <= 7)
        {
            if (this.Dugmici == null)
            {
                UnityEngine.Serialization.SerializedStateWriter.Instance.WriteInt32(0);
            }
            else
            {
                UnityEngine.Serialization.SerializedStateWriter.Instance.WriteInt32(this.Dugmici.Length);
                for (int i = 0; i < this.Dugmici.Length; i++)
                {
                    UnityEngine.Serialization.SerializedStateWriter.Instance.WriteUnityEngineObject(this.Dugmici[i]);
                }
            }
        }
        if (depth <= 7)
        {
            UnityEngine.Serialization.SerializedStateWriter.Instance.WriteUnityEngineObject(this.sliderHolder);
        }
        if (depth <= 7)
        {
            UnityEngine.Serialization.SerializedStateWriter.Instance.WriteUnityEngineObject(this.HudCamera);
        }
        if (depth <= 7)
        {
            UnityEngine.Serialization.SerializedStateWriter.Instance.WriteUnityEngineObject(this.kontrolaNovcica);
        }
        if (depth <= 7)
        {
            UnityEngine.Serialization.SerializedStateWriter.Instance.WriteUnityEngineObject(this.brojacInvajtaTXT);
        }
        if (depth <= 7)
        {
            if (this.ceneInapovaTXT == null)
            {
                UnityEngine.Serialization.SerializedStateWriter.Instance.WriteInt32(0);
            }
            else
            {
                UnityEngine.Serialization.SerializedStateWriter.Instance.WriteInt32(this.ceneInapovaTXT.Length);
                for (int i = 0; i < this.ceneInapovaTXT.Length; i++)
                {
                    UnityEngine.Serialization.SerializedStateWriter.Instance.WriteUnityEngineObject(this.ceneInapovaTXT[i]);
                }
            }
        }
        if (depth <= 7)
        {
            UnityEngine.Serialization.SerializedStateWriter.Instance.WriteUnityEngineObject(this.coin);
        }
        if (depth <= 7)
        {
            UnityEngine.Serialization.SerializedStateWriter.Instance.WriteUnityEngineObject(this.kojiZvuk);
        }
    }

    public override void Unity_Deserialize(int depth)
    {
        if (depth <= 7)
        {
            // Reads the length first and allocates from it, so an array written as null comes back
            // as an empty array rather than null.
            this.PozicijeDugmica = new UnityEngine.Vector3[UnityEngine.Serialization.SerializedStateReader.Instance.ReadInt32()];
            for (int i = 0; i < this.PozicijeDugmica.Length; i++)
            {
                UnityEngine.Vector3 pozicijeDugmica = default(UnityEngine.Vector3);
                pozicijeDugmica.Unity_Deserialize(depth + 1);
                this.PozicijeDugmica[i] = pozicijeDugmica;
            }
        }
        if (depth <= 7)
        {
            this.Dugmici = new UnityEngine.Transform[UnityEngine.Serialization.SerializedStateReader.Instance.ReadInt32()];
            for (int i = 0; i < this.Dugmici.Length; i++)
            {
                this.Dugmici[i] = UnityEngine.Serialization.SerializedStateReader.Instance.ReadUnityEngineObject() as UnityEngine.Transform;
            }
        }
        if (depth <= 7)
        {
            this.sliderHolder = UnityEngine.Serialization.SerializedStateReader.Instance.ReadUnityEngineObject() as UnityEngine.Transform;
        }
        if (depth <= 7)
        {
            this.HudCamera = UnityEngine.Serialization.SerializedStateReader.Instance.ReadUnityEngineObject() as UnityEngine.Camera;
        }
        if (depth <= 7)
        {
            this.kontrolaNovcica = UnityEngine.Serialization.SerializedStateReader.Instance.ReadUnityEngineObject() as CoinsKontroler;
        }
        if (depth <= 7)
        {
            this.brojacInvajtaTXT = UnityEngine.Serialization.SerializedStateReader.Instance.ReadUnityEngineObject() as UnityEngine.TextMesh;
        }
        if (depth <= 7)
        {
            this.ceneInapovaTXT = new UnityEngine.TextMesh[UnityEngine.Serialization.SerializedStateReader.Instance.ReadInt32()];
            for (int i = 0; i < this.ceneInapovaTXT.Length; i++)
            {
                this.ceneInapovaTXT[i] = UnityEngine.Serialization.SerializedStateReader.Instance.ReadUnityEngineObject() as UnityEngine.TextMesh;
            }
        }
        if (depth <= 7)
        {
            this.coin = UnityEngine.Serialization.SerializedStateReader.Instance.ReadUnityEngineObject() as UnityEngine.GameObject;
        }
        if (depth <= 7)
        {
            this.kojiZvuk = UnityEngine.Serialization.SerializedStateReader.Instance.ReadUnityEngineObject() as ZvuciSve;
        }
    }

    /// <summary>
    /// Swaps each stored object reference for its replacement instance. The single fields are cast
    /// to object so the null test bypasses UnityEngine.Object's overloaded equality and compares
    /// plain references.
    /// </summary>
    public override void Unity_RemapPPtrs(int depth)
    {
        if (depth <= 7)
        {
            if (this.Dugmici != null)
            {
                for (int i = 0; i < this.Dugmici.Length; i++)
                {
                    this.Dugmici[i] = UnityEngine.Serialization.PPtrRemapper.Instance.GetNewInstanceToReplaceOldInstance(this.Dugmici[i]) as UnityEngine.Transform;
                }
            }
        }
        if ((object)this.sliderHolder != null)
        {
            this.sliderHolder = UnityEngine.Serialization.PPtrRemapper.Instance.GetNewInstanceToReplaceOldInstance(this.sliderHolder) as UnityEngine.Transform;
        }
        if ((object)this.HudCamera != null)
        {
            this.HudCamera = UnityEngine.Serialization.PPtrRemapper.Instance.GetNewInstanceToReplaceOldInstance(this.HudCamera) as UnityEngine.Camera;
        }
        if ((object)this.kontrolaNovcica != null)
        {
            this.kontrolaNovcica = UnityEngine.Serialization.PPtrRemapper.Instance.GetNewInstanceToReplaceOldInstance(this.kontrolaNovcica) as CoinsKontroler;
        }
        if ((object)this.brojacInvajtaTXT != null)
        {
            this.brojacInvajtaTXT = UnityEngine.Serialization.PPtrRemapper.Instance.GetNewInstanceToReplaceOldInstance(this.brojacInvajtaTXT) as UnityEngine.TextMesh;
        }
        if (depth <= 7)
        {
            if (this.ceneInapovaTXT != null)
            {
                for (int i = 0; i < this.ceneInapovaTXT.Length; i++)
                {
                    this.ceneInapovaTXT[i] = UnityEngine.Serialization.PPtrRemapper.Instance.GetNewInstanceToReplaceOldInstance(this.ceneInapovaTXT[i]) as UnityEngine.TextMesh;
                }
            }
        }
        if ((object)this.coin != null)
        {
            this.coin = UnityEngine.Serialization.PPtrRemapper.Instance.GetNewInstanceToReplaceOldInstance(this.coin) as UnityEngine.GameObject;
        }
        if ((object)this.kojiZvuk != null)
        {
            this.kojiZvuk = UnityEngine.Serialization.PPtrRemapper.Instance.GetNewInstanceToReplaceOldInstance(this.kojiZvuk) as ZvuciSve;
        }
    }

    /// <summary>
    /// Constructor taking a native pointer, passed straight to the base class.
    /// </summary>
    protected internal ShopZaCoinsEkran(System.UIntPtr dummy) : base(dummy)
    {
    }

    /// <summary>
    /// Handle accessors: each getter turns a field into a long handle through GCHandledObjects, and
    /// each setter turns a handle back and casts it. A handle to an object of the wrong type throws
    /// InvalidCastException.
    /// </summary>
    public static long GetSliderHolderHandle(object instance)
    {
        return WinRTBridge.GCHandledObjects.ObjectToGCHandle(((ShopZaCoinsEkran)instance).sliderHolder);
    }

    /// <summary>
    /// Assigns sliderHolder from a handle with no other effect; position resets happen only in the
    /// lifecycle methods.
    /// </summary>
    public static void SetSliderHolderHandle(object instance, long value)
    {
        ((ShopZaCoinsEkran)instance).sliderHolder = ((UnityEngine.Transform)WinRTBridge.GCHandledObjects.GCHandleToObject(value));
    }

    public static long GetHudCameraHandle(object instance)
    {
        return WinRTBridge.GCHandledObjects.ObjectToGCHandle(((ShopZaCoinsEkran)instance).HudCamera);
    }

    public static void SetHudCameraHandle(object instance, long value)
    {
        ((ShopZaCoinsEkran)instance).HudCamera = ((UnityEngine.Camera)WinRTBridge.GCHandledObjects.GCHandleToObject(value));
    }

    public static long GetCoinsControllerHandle(object instance)
    {
        return WinRTBridge.GCHandledObjects.ObjectToGCHandle(((ShopZaCoinsEkran)instance).kontrolaNovcica);
    }

    public static void SetCoinsControllerHandle(object instance, long value)
    {
        ((ShopZaCoinsEkran)instance).kontrolaNovcica = ((CoinsKontroler)WinRTBridge.GCHandledObjects.GCHandleToObject(value));
    }

    public static long GetInviteCounterTextHandle(object instance)
    {
        return WinRTBridge.GCHandledObjects.ObjectToGCHandle(((ShopZaCoinsEkran)instance).brojacInvajtaTXT);
    }

    public static void SetInviteCounterTextHandle(object instance, long value)
    {
        ((ShopZaCoinsEkran)instance).brojacInvajtaTXT = ((UnityEngine.TextMesh)WinRTBridge.GCHandledObjects.GCHandleToObject(value));
    }

    public static long GetCoinObjectHandle(object instance)
    {
        return WinRTBridge.GCHandledObjects.ObjectToGCHandle(((ShopZaCoinsEkran)instance).coin);
    }

    public static void SetCoinObjectHandle(object instance, long value)
    {
        ((ShopZaCoinsEkran)instance).coin = ((UnityEngine.GameObject)WinRTBridge.GCHandledObjects.GCHandleToObject(value));
    }

    public static long GetSoundPlayerHandle(object instance)
    {
        return WinRTBridge.GCHandledObjects.ObjectToGCHandle(((ShopZaCoinsEkran)instance).kojiZvuk);
    }

    public static void SetSoundPlayerHandle(object instance, long value)
    {
        ((ShopZaCoinsEkran)instance).kojiZvuk = ((ZvuciSve)WinRTBridge.GCHandledObjects.GCHandleToObject(value));
    }

    /// <summary>
    /// Static entry points resolve the instance from its handle and read arguments from the args
    /// array. Strings are UTF-16 pointers and ints are truncated from the long slots. Void methods
    /// report -1.
    /// </summary>
    public static unsafe long InvokeButtonAnimation(long instance, long* args)
    {
        ((ShopZaCoinsEkran)WinRTBridge.GCHandledObjects.GCHandleToObject(instance)).AnimacijaDugmeta(System.Runtime.InteropServices.Marshal.PtrToStringUni(((System.IntPtr)args[0])), ((int)args[1]));
        return -1;
    }

    public static unsafe long InvokeClickOn2DObject(long instance, long* args)
    {
        ((ShopZaCoinsEkran)WinRTBridge.GCHandledObjects.GCHandleToObject(instance)).KlikNa2DObjekat(System.Runtime.InteropServices.Marshal.PtrToStringUni(((System.IntPtr)args[0])));
        return -1;
    }

    public static unsafe long InvokeOnApplicationPause(long instance, long* args)
    {
        ((ShopZaCoinsEkran)WinRTBridge.GCHandledObjects.GCHandleToObject(instance)).OnApplicationPause((*((sbyte*)args)) != 0);
        return -1;
    }

    public static unsafe long InvokeOnDisable(long instance, long* args)
    {
        ((ShopZaCoinsEkran)WinRTBridge.GCHandledObjects.GCHandleToObject(instance)).OnDisable();
        return -1;
    }

    public static unsafe long InvokeOnEnable(long instance, long* args)
    {
        ((ShopZaCoinsEkran)WinRTBridge.GCHandledObjects.GCHandleToObject(instance)).OnEnable();
        return -1;
    }

    public static unsafe long InvokeSetInviteCount(long instance, long* args)
    {
        ((ShopZaCoinsEkran)WinRTBridge.GCHandledObjects.GCHandleToObject(instance)).PodesiBrojInvajtova();
        return -1;
    }

    public static unsafe long InvokeSetPrice(long instance, long* args)
    {
        ((ShopZaCoinsEkran)WinRTBridge.GCHandledObjects.GCHandleToObject(instance)).PodesiCenu(System.Runtime.InteropServices.Marshal.PtrToStringUni(((System.IntPtr)args[0])), ((int)args[1]));
        return -1;
    }

    public static unsafe long InvokeSetCoinPicture(long instance, long* args)
    {
        ((ShopZaCoinsEkran)WinRTBridge.GCHandledObjects.GCHandleToObject(instance)).PodesiCoinSliku();
        return -1;
    }

    public static unsafe long InvokeSetButtons(long instance, long* args)
    {
        ((ShopZaCoinsEkran)WinRTBridge.GCHandledObjects.GCHandleToObject(instance)).PodesiDugmice();
        return -1;
    }

    public static unsafe long InvokeSetButtonsAfterCheck(long instance, long* args)
    {
        ((ShopZaCoinsEkran)WinRTBridge.GCHandledObjects.GCHandleToObject(instance)).PodesiDugmicePosleProvere();
        return -1;
    }

    public static unsafe long InvokeRestoreButtonsAfterResume(long instance, long* args)
    {
        // Returns the iterator as a handle without starting it. Creating a C# iterator runs none
        // of its body, so nothing happens until the caller advances it.
        return WinRTBridge.GCHandledObjects.ObjectToGCHandle(((ShopZaCoinsEkran)WinRTBridge.GCHandledObjects.GCHandleToObject(instance)).PodesiDugmicePosleVracanjauIgru());
    }

    public static unsafe long InvokeCheckVideoAds(long instance, long* args)
    {
        ((ShopZaCoinsEkran)WinRTBridge.GCHandledObjects.GCHandleToObject(instance)).ProveravajVideoReklame();
        return -1;
    }

    public static unsafe long InvokeRaycast2DCamera(long instance, long* args)
    {
        // The Vector3 is read through the pointer stored in args[0], and the resulting name string
        // is returned as a handle.
        return WinRTBridge.GCHandledObjects.ObjectToGCHandle(((ShopZaCoinsEkran)WinRTBridge.GCHandledObjects.GCHandleToObject(instance)).RaycastFunct2DCamera((*((UnityEngine.Vector3*)(*((System.IntPtr*)args))))));
    }

    public static unsafe long InvokeStart(long instance, long* args)
    {
        ((ShopZaCoinsEkran)WinRTBridge.GCHandledObjects.GCHandleToObject(instance)).Start();
        return -1;
    }

    /// <summary>
    /// Forwards the depth from args[0], so the depth-7 cutoff applies exactly as in a direct call.
    /// </summary>
    public static unsafe long InvokeDeserialize(long instance, long* args)
    {
        ((ShopZaCoinsEkran)WinRTBridge.GCHandledObjects.GCHandleToObject(instance)).Unity_Deserialize(((int)args[0]));
        return -1;
    }

    public static unsafe long InvokeRemapPPtrs(long instance, long* args)
    {
        ((ShopZaCoinsEkran)WinRTBridge.GCHandledObjects.GCHandleToObject(instance)).Unity_RemapPPtrs(((int)args[0]));
        return -1;
    }

    public static unsafe long InvokeSerialize(long instance, long* args)
    {
        ((ShopZaCoinsEkran)WinRTBridge.GCHandledObjects.GCHandleToObject(instance)).Unity_Serialize(((int)args[0]));
        return -1;
    }

    /// <summary>
    /// Runs one frame of input handling through the handle path; calling it outside the player loop
    /// still reads the current Input state.
    /// </summary>
    public static unsafe long InvokeUpdate(long instance, long* args)
    {
        ((ShopZaCoinsEkran)WinRTBridge.GCHandledObjects.GCHandleToObject(instance)).Update();
        return -1;
    }
}
