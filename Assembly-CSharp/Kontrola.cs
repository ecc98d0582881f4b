/*
 * Runs a one-tap flying game: a tap or the A key first starts play and then gives the flying body
 * an upward impulse, timers raise the score, and a one-time game-over method records the results.
 * Start sets gravity, loads the stored high score and gives ten obstacles random heights. After
 * play starts, PrvoCekanje waits 4.75 s and Cekanje then repeats every 1.75 s, each run calling
 * PovecajBroj, which from the fourth point on moves the next obstacle 35 units ahead in turn.
 * Pausing can come from the app being paused, from Escape, or from pressing and releasing the
 * object named "PauzaDugme", with pom carrying the pressed name from mouse down to mouse up.
 */
using UnityEngine;
using System.Collections;

public class Kontrola : MonoBehaviour {
	
	public AudioSource KlikZvuk;
	public AudioSource GameOverZvuk;
	public AudioSource BonusZvuk;
	public AudioSource dugme;
	public Transform KameraSve;
	public Animator Pozadina;
	public Animator Pozadina2;
	public GameObject MajmunSlika;
	/// <summary>
	/// Set only by KrajIgre; once true, taps no longer push the body upward.
	/// </summary>
	private bool Umro = false;
	private string rez;
	public Collider MajmunCol;
	public GameObject KrajEkran;
	public GameObject[] Bandere;
	public GameObject[] Bombone;
	/// <summary>
	/// Decides whether a tap starts play or gives an upward push.
	/// </summary>
	private bool PoceoIgru = false;
	public GameObject Ptica;
	/// <summary>
	/// Current score, shown during play and also added to the stored coin total at game over.
	/// </summary>
	private int Predjeni = 0;
	public TextMesh Broj;
	public TextMesh Broj2;
	/// <summary>
	/// Index of the next obstacle to move, cycling 0 to 9; Bandere and Bombone need at least ten
	/// entries each.
	/// </summary>
	private int KojaBandera = 0;
	private int High = 0;
	public TextMesh ScoreText;
	public TextMesh HighScoreText;
	private float MaxSpeed = 6.0f;
	private string pom = string.Empty;
	public GameObject PauzaMeni;
	public GameObject HUD;
	/// <summary>
	/// Guards KrajIgre so that a second call does nothing.
	/// </summary>
	private bool Kraj = false;
	public GameObject Objashnjenje;
	public TextMesh coinsWon;
	private Komunikacija kom;

	
	// Use this for initialization
	void Start () {
		// This is a global physics setting, so it applies to every rigidbody in the scene.
		Physics.gravity = new Vector3(0, -20.0f, 0);
		
		if (PlayerPrefs.HasKey("HighScoreFlappy"))
		{
			High = PlayerPrefs.GetInt("HighScoreFlappy");
		}
		else{
			High = 0;
		}
		Screen.orientation = ScreenOrientation.Portrait;		
		
		PoredjajBandere();

		if (GameObject.Find("Komunikacija") != null) {
			kom = GameObject.Find ("Komunikacija").GetComponent<Komunikacija> ();		
		}
	}
	
	public void KrajIgre () {
		if(!Kraj)
		{
			Kraj = true;
			GameOverZvuk.Play();
			MajmunSlika.SetActive(false);
			Umro = true;
			// Both coroutines are started by name, so stopping them by name ends the scoring loop.
			StopCoroutine("PrvoCekanje");
			StopCoroutine("Cekanje");
			MajmunCol.enabled = false;		
			if (Predjeni > High)
			{
				High = Predjeni;
				PlayerPrefs.SetInt("HighScoreFlappy", Predjeni);
			}
			
			if(GameObject.Find("Komunikacija")!= null)
			{
				// Sends the best score, not the score of this run.
				GameObject.Find("Komunikacija").SendMessage("ScoreZaFlappy", High);
			}
			
			HighScoreText.text = High.ToString();
			ScoreText.text = Predjeni.ToString();
			coinsWon.text = Predjeni.ToString();
			Debug.Log("dodaj ovde coine: " + Predjeni);
			
			if(kom != null)
			{				
				kom.LogujFBDogadjajSaParametrom("OsvojioNovcice:FlappyElly", Predjeni);
			}
			
			// GetInt returns 0 when the key is missing; for example, 12 stored coins plus a score
			// of 5 gives 17.
			int koliko = PlayerPrefs.GetInt("brojKoina");
			int nov = koliko + Predjeni;
			PlayerPrefs.SetInt("brojKoina", nov);
			
			HUD.SetActive(false);
			KrajEkran.SetActive(true);
			StartCoroutine("ZaustaviOstalo");
		}
	}
	
	
	 IEnumerator ZaustaviOstalo(){
		// Motion carries on for one second before the body and both background animators are
		// stopped.
		yield return new WaitForSeconds(1.0f);
		Ptica.GetComponent<Rigidbody>().velocity = new Vector3(0.0f, 0.0f, 0.0f);
		Pozadina.speed = 0.0f;
		Pozadina2.speed = 0.0f;
	}
	
	void PoredjajBandere(){
		for (int i = 0; i < 10; i++)
		{	
			Bandere[i].transform.position = new Vector3(Bandere[i].transform.position.x,  Random.Range (-0.6f, 3.0f), 0.0f);
		}
	}

	public void PovecajBroj () {
		Predjeni++;
		BonusZvuk.Play();
		Broj.text = Predjeni.ToString();
		Broj2.text = Predjeni.ToString();
		// The first three points leave the obstacles in place; at 4 points the obstacle at index 0
		// moves, at 5 points index 1, and so on.
		if (Predjeni > 3)
		{	
			PomeriBanderu();
		}
	}
	
	void PomeriBanderu()
	{
		// Moves the obstacle 35 units ahead with a new random height between -0.6 and 3.0.
		Bandere[KojaBandera].transform.position = new Vector3(Bandere[KojaBandera].transform.position.x + 35.0f, Random.Range (-0.6f, 3.0f), 0.0f);
		Bombone[KojaBandera].SetActive(true);
		
		KojaBandera++;
		if (KojaBandera == 10)
			KojaBandera = 0;
	}


	void OnApplicationPause(bool paused){
		// Setting timeScale to 0 also freezes physics and the WaitForSeconds scoring timers.
		if (paused && !PauzaMeni.activeInHierarchy && !KrajEkran.activeInHierarchy) {
			Time.timeScale = 0;
			HUD.SetActive(false);
			Objashnjenje.SetActive(false);
			PauzaMeni.SetActive(true);				
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape) && !PauzaMeni.activeInHierarchy && !KrajEkran.activeInHierarchy)
		{
			
			// While Komunikacija.Chartboost is true, Escape sends a message instead of pausing.
			if (!Komunikacija.Chartboost) {
				Time.timeScale = 0;
				HUD.SetActive(false);
				Objashnjenje.SetActive(false);
				PauzaMeni.SetActive(true);
			} else {
				GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
			}
		}
		
		
		// Only upward speed is capped at MaxSpeed; falling speed has no limit.
		if (Ptica.GetComponent<Rigidbody>().velocity.y > MaxSpeed){
			Ptica.GetComponent<Rigidbody>().velocity = new Vector3(Ptica.GetComponent<Rigidbody>().velocity.x, MaxSpeed, 0);
		}
		if (Input.GetMouseButtonDown(0))
		{
			string rez = RaycastFunct( Input.mousePosition);

			// A press on anything other than the pause button, or on empty space, counts as a tap.
			if(rez != "PauzaDugme")
			{
				if (!PoceoIgru && !PauzaMeni.activeInHierarchy)
				{
					PoceoIgru = true;
					Pocni ();
					KlikZvuk.Play();
				}
				else if (!Umro && !PauzaMeni.activeInHierarchy )
				{
					NaGore();
					KlikZvuk.Play();
				}
			}	
			else if(rez == "PauzaDugme")
			{
				AnimacijaDugmeta(rez, 0);
			}
		}
		else if (Input.GetMouseButtonUp(0))
		{
			string end = RaycastFunct( Input.mousePosition);
			
			
			// The game pauses only if the pointer is released over the same pause object it
			// pressed.
			if((pom == end) && pom == "PauzaDugme")
			{
				dugme.Play();
				Time.timeScale = 0;
				HUD.SetActive(false);
				Objashnjenje.SetActive(false);
				PauzaMeni.SetActive(true);				
			}
			
			// This releases the button remembered at press, even if the finger lifts elsewhere, and
			// forgets it.
			AnimacijaDugmeta(pom, 1);
			pom = string.Empty;
		}

		if (Input.GetKeyDown(KeyCode.A))
		{
			if (!PoceoIgru)
			{
				PoceoIgru = true;
				Pocni ();
			}
			else{
				NaGore();
			}
			
		}
	}
	
	
	void Pocni () {
		Objashnjenje.SetActive(false);
		Ptica.GetComponent<Rigidbody>().isKinematic = false;
		Ptica.GetComponent<Rigidbody>().velocity = new Vector3(2, 0, 0);
		Ptica.GetComponent<Rigidbody>().AddForce(0, 7, 0, ForceMode.Impulse);
		StartCoroutine("PrvoCekanje");
	}
	
	IEnumerator PrvoCekanje()
	{
		yield return new WaitForSeconds(4.75f);
		PovecajBroj();
		StartCoroutine("Cekanje");
	}
	
	/// <summary>
	/// Restarting Cekanje after every point forms a loop that adds one point every 1.75 s.
	/// </summary>
	void PozoviOpet()
	{
		StopCoroutine("Cekanje");
		StartCoroutine("Cekanje");
	}
	
	IEnumerator Cekanje()
	{
		yield return new WaitForSeconds(1.75f);
		PovecajBroj();
		PozoviOpet();
	}
	
	void NaGore () {
		// Above a height of 5.2 a tap gives no push, which works as a ceiling.
		if (Ptica.transform.position.y < 5.2f)
			Ptica.GetComponent<Rigidbody>().AddForce(0, 13, 0, ForceMode.Impulse);
	}
	
	void AnimacijaDugmeta(string arg, int on)
	{
		if(on==0)
		{
			pom = arg;
			
			if(GameObject.Find(pom)!=null){
				if(GameObject.Find(pom).GetComponent<Animator>()!=null)
				{
					GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", true);
				}
			}
		}
		else
		{
			if(GameObject.Find(pom)!=null){
				if(GameObject.Find(pom).GetComponent<Animator>()!=null)
				{
					GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", false);
				}
			}
		}
	}
	
	
	
	string RaycastFunct(Vector3 tach)
	{
		Ray r;
		RaycastHit hit;
		
		r = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);

		
		// Returns the name of the first object hit within 30 units, or an empty string if nothing
		// is hit.
		if(Physics.Raycast(r , out hit, 30.0f))
		{
			return hit.transform.name;
		}
		
		return string.Empty;
	}
	
	
	
}
