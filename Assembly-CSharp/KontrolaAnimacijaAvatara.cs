/*
 * Drives an avatar's Animator by writing one integer parameter from a serialized table of entries,
 * then returns to an idle pose after each entry's length. Public handlers usually stop the pending
 * Cekaj timer and call PustiAnimacijuBre. PustiAnimacijuBre runs PustiAnimaciju, which resets idle
 * counters and, when the same index is replayed, briefly sets the parameter to 0.
 * PustiPravuAnimaciju then sets the value, restarts Cekaj and schedules the entry's delayed sound.
 * When Cekaj fires, PustiIdle hides props and effects and picks the next idle from static
 * EnergyKontroler flags and the rotating counters kept in this component.
 */
using System.Collections;
using UnityEngine;

public class KontrolaAnimacijaAvatara : MonoBehaviour
{
	/// <summary>
	/// One row of niz_animacija, addressed by the index given to PustiAnimacijuBre;
	/// brojka_animacije, not the index, is what gets written to the Animator.
	/// </summary>
	[System.Serializable]
	public class Animacija
	{
		public string ime_animacije;

		public int brojka_animacije;

		public float duzina_animacije;

		/// <summary>
		/// Copied into the static zabranaKlika when the entry plays, and decides whether replaying
		/// the current index first pulses the parameter to 0.
		/// </summary>
		public bool moze_da_se_prekine = true;

		/// <summary>
		/// When true, Cekaj is restarted with duzina_animacije seconds, after which PustiIdle runs.
		/// </summary>
		public bool vraca_se_u_idle = true;

		public bool ima_zvuk;

		public int broj_zvuka;

		/// <summary>
		/// Seconds to wait before broj_zvuka is played; passed on through the kashnjenje field.
		/// </summary>
		public float kashnjenje_zvuka;
	}

	/// <summary>
	/// Needs an entry for every index used below, up to 57 from Slusanje, or indexing throws.
	/// </summary>
	public Animacija[] niz_animacija;

	/// <summary>
	/// Index last passed to PustiPravuAnimaciju; starts at 0.
	/// </summary>
	private int trenutnaAnimacija;

	private int brojIdleStandardan;

	private int brojIdlePiski;

	private int brojIdleGladan;

	private int brojIdleUmoran;

	private int brojIdleSmoren;

	/// <summary>
	/// Set by LevaNogaPiski and DesnaNogaPiski so that the next PustiIdle plays Piski instead of an
	/// idle; every PustiIdle path clears it.
	/// </summary>
	private bool PiskiLoopAnimacija;

	public Animator avatarAnimator;

	public ZvuciSve pustiZvuk;

	public GameObject viljuska;

	public GameObject noz;

	public GameObject BalonciciEfekat;

	public GameObject PustaVoduKadSeKupa;

	public GameObject PrskaEkranEfekat;

	public GameObject KadJeCistTreseSeKapljice;

	public AudioSource zvukKojiTrebaSmanjiti;

	private bool zaTutorijalPisanjeRedje;

	public GameObject dnevnaSobaProvera;

	/// <summary>
	/// Carries the sound delay into PustiZvukSaKashnjenjem, because a coroutine started by name
	/// takes a single argument.
	/// </summary>
	private float kashnjenje;

	/// <summary>
	/// Shared by several idle branches; its multiples of 2 or 3 decide when the listening object or
	/// entry 19 appears.
	/// </summary>
	private int brojIdleSlusanje;

	public GameObject objekatZaSlushanje;

	public GameObject slonce;

	private float vremeTrajanjaMazenja;

	/// <summary>
	/// Counts slaps; it resets to 0 after five seconds without another slap, or on the third slap.
	/// </summary>
	private int brojSamara;

	public GameObject senka;

	private Vector3 pocPozSenka;

	private int brojHranjenja;

	private string imePromenljiveAnimatora = "BrojAnimacije";

	private bool prekiniAnimaciju = true;

	/// <summary>
	/// Stays true until Start, so OnApplicationPause does nothing before then.
	/// </summary>
	private bool palimIgru = true;

	/// <summary>
	/// Cleared by Zagrljaj so that the next resume skips its idle once, which also re-arms it.
	/// </summary>
	private bool mozeAnimacijaNaPauzu = true;

	/// <summary>
	/// Mirrors moze_da_se_prekine of the last entry played; Cekaj sets it back to true when that
	/// entry's time runs out.
	/// </summary>
	public static bool zabranaKlika = true;

	private void OnEnable()
	{
		// Re-arms the one-time jump in the pishkiMuSe idle branch each time this component is
		// enabled in level 10.
		if (Application.loadedLevel == 10)
		{
			zaTutorijalPisanjeRedje = false;
		}
	}

	private void Start()
	{
		palimIgru = false;
	}

	/// <summary>
	/// Clears only the standard and gladan rotations; the umoran counter keeps its value.
	/// </summary>
	public void ResetujeBrojZaIdle()
	{
		brojIdleStandardan = 0;
		brojIdleGladan = 0;
	}

	public void PustiAnimacijuBre(int anim)
	{
		Debug.Log("Pustam animaciju  " + anim);
		// Stops a pending bubble effect so it cannot appear over the new animation.
		StopCoroutine("PustiEfekatBaloncica");
		if (BalonciciEfekat != null)
		{
			BalonciciEfekat.SetActive(false);
		}
		StartCoroutine("PustiAnimaciju", anim);
	}

	private IEnumerator PustiAnimaciju(int anim)
	{
		// Each counter survives only the indices its own idle branch plays. For example, standard
		// count 4 plays 24, and 24 keeps the count at 4, but a nose click (4) resets it to 0.
		if (anim != 24 && anim != 25 && anim != 0)
		{
			brojIdleStandardan = 0;
		}
		if (anim != 23 && anim != 22 && anim != 18)
		{
			brojIdleGladan = 0;
		}
		if (anim != 32 && anim != 21)
		{
			brojIdleUmoran = 0;
		}
		// Replaying the current index would not change the Animator value, so it is set to 0 and
		// the coroutine waits at least a frame, letting the state restart. Indices 0, 20, 21, 35
		// and 36 skip this and simply stay in place.
		if (anim == trenutnaAnimacija && anim != 35 && anim != 36 && anim != 0 && anim != 20 && anim != 21 && niz_animacija[trenutnaAnimacija].moze_da_se_prekine)
		{
			avatarAnimator.SetInteger(imePromenljiveAnimatora, 0);
			yield return new WaitForSeconds(0.001f);
		}
		// Set only after the optional wait, so the comparison above always sees the previous
		// index.
		trenutnaAnimacija = anim;
		PustiPravuAnimaciju(anim);
	}

	private void PustiPravuAnimaciju(int anim)
	{
		Animacija animacija = niz_animacija[anim];
		prekiniAnimaciju = animacija.moze_da_se_prekine;
		zabranaKlika = prekiniAnimaciju;
		avatarAnimator.SetInteger(imePromenljiveAnimatora, animacija.brojka_animacije);
		if (animacija.vraca_se_u_idle)
		{
			// Only one return-to-idle timer runs after this; entries with vraca_se_u_idle false
			// leave any earlier Cekaj to callers, most of which stop it.
			StopCoroutine("Cekaj");
			StartCoroutine("Cekaj", animacija.duzina_animacije);
		}
		// Cancelled for every entry, so a previous entry's delayed sound never plays after a
		// switch.
		StopCoroutine("PustiZvukSaKashnjenjem");
		if (animacija.ima_zvuk)
		{
			kashnjenje = animacija.kashnjenje_zvuka;
			StartCoroutine("PustiZvukSaKashnjenjem", animacija.broj_zvuka);
		}
	}

	public void UgasiSlushanje()
	{
		// Undoes the volume 0 set in PustiIdle's gladan branch.
		zvukKojiTrebaSmanjiti.GetComponent<AudioSource>().volume = 1f;
		objekatZaSlushanje.SetActive(false);
	}

	private IEnumerator Cekaj(float duzina)
	{
		Debug.Log("*********** ceka ******  " + duzina);
		yield return new WaitForSeconds(duzina);
		// Set before PustiIdle; the idle entry then overwrites it with its own moze_da_se_prekine.
		zabranaKlika = true;
		PustiIdle("cekaj");
	}

	private IEnumerator PustiZvukSaKashnjenjem(int zvuk)
	{
		yield return new WaitForSeconds(kashnjenje);
		// Reset so that a leftover delay does not carry into a later sound.
		kashnjenje = 0f;
		// The sound is dropped, not deferred, while slonce is inactive.
		if (slonce.activeInHierarchy)
		{
			pustiZvuk.PustiZvuk(zvuk);
		}
	}

	private bool MozeDaSlusa(string odakle)
	{
		// False while sleeping, when called with "izslushanje", or while Komunikacija blocks
		// listening.
		return !EnergyKontroler.spavaTrenutno && odakle != "izslushanje" && !Komunikacija.blokirajSlusanje;
	}

	private void PustiIdleAnimaciju(int anim)
	{
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(anim);
	}

	/// <summary>
	/// First hides every prop and effect and restores volume, then chooses one idle by priority:
	/// style change, pending Piski, then EnergyKontroler's pishkiMuSe, gladanJe, umoranJe and
	/// smorenJe, then a room change, else the standard rotation.
	/// </summary>
	public void PustiIdle(string odakle)
	{
		Debug.Log("TEST 1 zove idle iz: " + odakle);
		if (objekatZaSlushanje != null)
		{
			objekatZaSlushanje.SetActive(false);
		}
		if (viljuska != null)
		{
			viljuska.SetActive(false);
		}
		if (noz != null)
		{
			noz.SetActive(false);
		}
		StopCoroutine("PustiEfekatBaloncica");
		StopCoroutine("UpaliPoljubac");
		if (BalonciciEfekat != null)
		{
			BalonciciEfekat.SetActive(false);
		}
		StopCoroutine("PrskaEkranVodomEfekat");
		if (PrskaEkranEfekat != null)
		{
			PrskaEkranEfekat.SetActive(false);
		}
		if (PustaVoduKadSeKupa != null)
		{
			PustaVoduKadSeKupa.SetActive(false);
		}
		if (KadJeCistTreseSeKapljice != null)
		{
			KadJeCistTreseSeKapljice.SetActive(false);
		}
		GameObject dodatniObjekti = GameObject.Find("DodatniObjektiZaAnimacije");
		if (dodatniObjekti != null)
		{
			dodatniObjekti.SendMessage("UgasiSveDodatke");
		}
		StopCoroutine("TusiraSe1");
		Debug.Log("pre audioMixer ");
		zvukKojiTrebaSmanjiti.GetComponent<AudioSource>().volume = 1f;
		Debug.Log("zove idle iz: " + odakle);
		// A room change drops a pending Piski before the branch is chosen.
		if (odakle == "DnevnaSoba" || odakle == "promenaSobe" || odakle == "KupatiloSoba" || odakle == "KuhinjaSoba" || odakle == "IzSpavaceSobe")
		{
			PiskiLoopAnimacija = false;
		}
		if (odakle == "AnimacijaKadaPromeniStajling")
		{
			objekatZaSlushanje.SetActive(false);
			PiskiLoopAnimacija = false;
			Debug.Log("AnimacijaKadaPromeniStajling");
			StopCoroutine("Cekaj");
			IspiskioSe();
		}
		else if (PiskiLoopAnimacija)
		{
			objekatZaSlushanje.SetActive(false);
			PiskiLoopAnimacija = false;
			Piski();
		}
		else if (EnergyKontroler.pishkiMuSe)
		{
			objekatZaSlushanje.SetActive(false);
			// For example, when the count goes from 5 to 6 it is a multiple of 3, so entry 19
			// plays; at 4 or 5, entry 0 plays and listening may show.
			brojIdleSlusanje++;
			Debug.Log("zove idle piski mu se " + brojIdleSlusanje);
			if (Application.loadedLevel == 10 && !zaTutorijalPisanjeRedje)
			{
				zaTutorijalPisanjeRedje = true;
				brojIdleSlusanje = 3;
			}
			PiskiLoopAnimacija = false;
			if (brojIdleSlusanje % 3 == 0)
			{
				PustiIdleAnimaciju(19);
				brojIdlePiski = 0;
			}
			else
			{
				PustiIdleAnimaciju(0);
				if (MozeDaSlusa(odakle))
				{
					objekatZaSlushanje.SetActive(true);
				}
			}
			brojIdlePiski++;
		}
		else if (EnergyKontroler.gladanJe)
		{
			objekatZaSlushanje.SetActive(false);
			PiskiLoopAnimacija = false;
			// Trace from 0: 18 (count becomes 1), 18 (2), 23 with the cutlery props (3), 18 (4),
			// 22 (reset to 0, then 1), 18 (2), 23, and so on. 18, 22 and 23 are exempt from the
			// reset in PustiAnimaciju.
			if (brojIdleGladan == 2)
			{
				PustiIdleAnimaciju(23);
				if (viljuska != null)
				{
					viljuska.SetActive(true);
				}
				if (noz != null)
				{
					noz.SetActive(true);
				}
			}
			else if (brojIdleGladan == 4)
			{
				brojIdleGladan = 0;
				PustiIdleAnimaciju(22);
			}
			else
			{
				PustiIdleAnimaciju(18);
				brojIdleSlusanje++;
				if (brojIdleSlusanje % 2 == 0 && MozeDaSlusa(odakle) && GameObject.Find("DodatniObjektiZaAnimacije") != null)
				{
					// Volume stays 0 until the next PustiIdle or UgasiSlushanje.
					zvukKojiTrebaSmanjiti.GetComponent<AudioSource>().volume = 0f;
					objekatZaSlushanje.SetActive(true);
				}
			}
			// Returning from listening does not advance the rotation, so the same slot repeats.
			if (odakle != "izslushanje")
			{
				brojIdleGladan++;
			}
			Debug.Log("zove idle gladan " + brojIdleGladan);
		}
		else if (EnergyKontroler.umoranJe)
		{
			objekatZaSlushanje.SetActive(false);
			PiskiLoopAnimacija = false;
			if (odakle != "izslushanje")
			{
				brojIdleUmoran++;
			}
			// The counter rises first, so every fourth counted call plays 32 and the rest play 21.
			if (brojIdleUmoran == 4)
			{
				brojIdleUmoran = 0;
				PustiIdleAnimaciju(32);
				Debug.Log("zove idle umoran 1");
			}
			else
			{
				PustiIdleAnimaciju(21);
				Debug.Log("zove idle umoran 2");
				if (MozeDaSlusa(odakle))
				{
					objekatZaSlushanje.SetActive(true);
				}
			}
		}
		else if (EnergyKontroler.smorenJe)
		{
			objekatZaSlushanje.SetActive(false);
			PiskiLoopAnimacija = false;
			Debug.Log("zove idle smoren");
			PustiIdleAnimaciju(20);
			brojIdleSlusanje++;
			if (brojIdleSlusanje % 2 == 0 && MozeDaSlusa(odakle))
			{
				objekatZaSlushanje.SetActive(true);
			}
		}
		else if (odakle == "promenaSobe")
		{
			objekatZaSlushanje.SetActive(false);
			PiskiLoopAnimacija = false;
			Debug.Log("zove idle ako je energija puna pri promene sobe");
			PustiIdleAnimaciju(26);
		}
		else
		{
			objekatZaSlushanje.SetActive(false);
			PiskiLoopAnimacija = false;
			if (odakle != "izslushanje")
			{
				brojIdleStandardan++;
			}
			Debug.Log("zove idle obican " + brojIdleStandardan);
			// Counts 1–3 and 5–7 play 0, count 4 plays 24, and count 8 plays 25 and restarts from
			// 0.
			if (brojIdleStandardan == 4)
			{
				PustiIdleAnimaciju(24);
			}
			else if (brojIdleStandardan == 8)
			{
				brojIdleStandardan = 0;
				PustiIdleAnimaciju(25);
			}
			else
			{
				PustiIdleAnimaciju(0);
				brojIdleSlusanje++;
				// "kamkorde" is passed by OnApplicationPause, so a resume never brings up the
				// listening object here.
				if (brojIdleSlusanje % 2 == 0 && MozeDaSlusa(odakle) && odakle != "kamkorde")
				{
					objekatZaSlushanje.SetActive(true);
				}
			}
		}
		PiskiLoopAnimacija = false;
	}

	public void Slusanje()
	{
		Debug.Log("Slusanje");
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(57);
	}

	public void PogledLevoDesno()
	{
		brojIdleStandardan = 0;
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(56);
	}

	public void PoceoGolicanje()
	{
		StopCoroutine("Cekaj");
		Debug.Log("PoceoGolicanje");
		vremeTrajanjaMazenja = Time.time;
		StartCoroutine("PocetakGolicanja");
	}

	public void ZavrshioGolicanje()
	{
		Debug.Log("ZavrshioGolicanje");
		pustiZvuk.ZaustaviLoop(53);
		CancelInvoke("PustiMazenjeEx1");
		StopCoroutine("PocetakGolicanja");
		StopCoroutine("MazenjeExtended1");
		// Strokes longer than eight seconds outside level 10 end with entry 12 plus UpaliPoljubac;
		// shorter ones go straight to idle.
		if (Application.loadedLevel != 10 && Time.time - vremeTrajanjaMazenja > 8f)
		{
			PustiAnimacijuBre(12);
			// Fires 2.2 seconds later unless PustiIdle stops it first.
			StartCoroutine("UpaliPoljubac");
			brojIdleStandardan = 0;
		}
		else
		{
			pustiZvuk.PrekiniDrugiZvukZaMazenje();
			PustiIdle("zavrsioGolicanje");
		}
	}

	private IEnumerator UpaliPoljubac()
	{
		yield return new WaitForSeconds(2.2f);
		GameObject dodatniObjekti = GameObject.Find("DodatniObjektiZaAnimacije");
		if (dodatniObjekti != null)
		{
			dodatniObjekti.SendMessage("UpaliPoljubac");
		}
	}

	/// <summary>
	/// Plays 13, then 10 after 0.66 s; from then on, PustiMazenjeEx1 and MazenjeExtended1 alternate
	/// 11 and 10 until ZavrshioGolicanje cancels both.
	/// </summary>
	private IEnumerator PocetakGolicanja()
	{
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(13);
		yield return new WaitForSeconds(0.66f);
		PustiAnimacijuBre(10);
		if (GameObject.Find("DodatniObjektiZaAnimacije") != null)
		{
			Invoke("PustiMazenjeEx1", 3f);
		}
	}

	private void PustiMazenjeEx1()
	{
		Debug.Log("Mazenje Extended");
		// Guarantees only one pending Invoke before the next cycle schedules another.
		CancelInvoke("PustiMazenjeEx1");
		StartCoroutine("MazenjeExtended1");
	}

	private IEnumerator MazenjeExtended1()
	{
		PustiAnimacijuBre(11);
		yield return new WaitForSeconds(4.2f);
		PustiAnimacijuBre(10);
		Invoke("PustiMazenjeEx1", 3f);
	}

	public void PokreniKlavir()
	{
		StopCoroutine("Cekaj");
		StopCoroutine("PustiEfekatBaloncica");
		if (BalonciciEfekat != null)
		{
			BalonciciEfekat.SetActive(false);
		}
		PustiAnimacijuBre(14);
	}

	/// <summary>
	/// Only clears the wait and bubbles; no animation is started here.
	/// </summary>
	public void PokreniKasetofon()
	{
		StopCoroutine("Cekaj");
		StopCoroutine("PustiEfekatBaloncica");
		if (BalonciciEfekat != null)
		{
			BalonciciEfekat.SetActive(false);
		}
	}

	public void SvajpLevo()
	{
		Debug.Log("SvajpLevo");
	}

	public void SvajpDesno()
	{
		Debug.Log("SvajpDesno");
	}

	public void SvajpGore()
	{
		Debug.Log("SvajpGore");
	}

	public void SvajpDole()
	{
		Debug.Log("SvajpDole");
	}

	public void KlikNaLevuNogu()
	{
		Debug.Log("KlikNaLevuNogu");
		StopCoroutine("Cekaj");
		// Random.Range with ints excludes 100, so each outcome has a 50 % chance.
		PustiAnimacijuBre(Random.Range(0, 100) < 50 ? 6 : 8);
	}

	public void KlikNaDesnuNogu()
	{
		Debug.Log("KlikNaDesnuNogu");
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(Random.Range(0, 100) < 50 ? 7 : 8);
	}

	public void KlikNaNos()
	{
		Debug.Log("KlikNaNos");
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(4);
	}

	public void KlikNaUvo()
	{
		Debug.Log("KlikNaUvo");
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(5);
	}

	public void KlikNaStomak()
	{
		Debug.Log("KlikNaStomak");
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(9);
	}

	public void SamarPravo()
	{
		StopCoroutine("Cekaj");
		// Cancelling the pending reset means three slaps, each within five seconds of the last,
		// reach the third-slap branch.
		CancelInvoke("VratiBrojUdarca");
		Debug.Log("SamarPravo");
		brojSamara++;
		if (brojSamara == 3)
		{
			brojSamara = 0;
			// Entry 2 needs both the coin flip and an active dnevnaSobaProvera; otherwise entry 3
			// plays.
			if (Random.Range(0, 100) < 50 && dnevnaSobaProvera.activeInHierarchy)
			{
				Debug.Log("pusti onesvesti se");
				PustiAnimacijuBre(2);
			}
			else
			{
				Debug.Log("pusti onesvesti se2");
				PustiAnimacijuBre(3);
			}
		}
		else
		{
			Debug.Log("pusti obican udarac");
			Invoke("VratiBrojUdarca", 5f);
			PustiAnimacijuBre(1);
		}
	}

	private IEnumerator PomeriSenku()
	{
		yield return new WaitForSeconds(1.3f);
		Vector3 pozicija = senka.transform.position;
		senka.transform.position = new Vector3(pozicija.x, pozicija.y, pozicija.z + 0.015f);
		yield return new WaitForSeconds(2.9f);
		senka.transform.position = pocPozSenka;
	}

	private void VratiBrojUdarca()
	{
		Debug.Log("vraca broj udaraca na 0");
		brojSamara = 0;
	}

	public void SamarLevo()
	{
		Debug.Log("SamarLevo");
		SamarPravo();
	}

	public void SamarDesno()
	{
		Debug.Log("SamarDesno");
		SamarPravo();
	}

	public void MenjaStajling()
	{
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(33);
	}

	public void PripremaSpavanja()
	{
		Debug.Log("PripremaSpavanja");
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(34);
	}

	public void SpavanjeLoop()
	{
		Debug.Log("SpavanjeLoop");
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(35);
	}

	public void PrekidSpavanjaUdarac()
	{
		Debug.Log("PrekidSpavanjaUdarac");
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(36);
	}

	private IEnumerator PustiSpavanjeLoop()
	{
		yield return new WaitForSeconds(5f);
		SpavanjeLoop();
	}

	public void Budjenje1()
	{
		Debug.Log("Budjenje1");
		StopCoroutine("Cekaj");
		StopCoroutine("PustiSpavanjeLoop");
		PustiAnimacijuBre(37);
	}

	public void Budjenje2()
	{
		Debug.Log("Budjenje2");
		StopCoroutine("Cekaj");
		StopCoroutine("PustiSpavanjeLoop");
		PustiAnimacijuBre(38);
	}

	public void Piski()
	{
		Debug.Log("Piski");
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(40);
	}

	public void LevaNogaPiski()
	{
		Debug.Log("LevaNogaPiski");
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(41);
		// Set after the call, so the next PustiIdle, typically from Cekaj, plays Piski (40).
		PiskiLoopAnimacija = true;
	}

	public void DesnaNogaPiski()
	{
		Debug.Log("DesnaNogaPiski");
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(42);
		PiskiLoopAnimacija = true;
	}

	private IEnumerator PiskiLoop()
	{
		yield return new WaitForSeconds(3.33f);
		Piski();
	}

	public void IspiskioSe()
	{
		Debug.Log("IspiskioSe");
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(43);
		PiskiLoopAnimacija = false;
	}

	public void TusiraSe()
	{
		Debug.Log("TusiraSe");
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(44);
		// Water shows from 3 s to 5.6 s and drops from 7.3 s to 9.3 s; PustiIdle stops this and
		// hides both.
		StartCoroutine("TusiraSe1");
	}

	private IEnumerator TusiraSe1()
	{
		yield return new WaitForSeconds(3f);
		PustaVoduKadSeKupa.SetActive(true);
		yield return new WaitForSeconds(2.6f);
		PustaVoduKadSeKupa.SetActive(false);
		yield return new WaitForSeconds(1.7f);
		KadJeCistTreseSeKapljice.SetActive(true);
		yield return new WaitForSeconds(2f);
		KadJeCistTreseSeKapljice.SetActive(false);
	}

	public void PustiSapun()
	{
		Debug.Log("PustiSapun");
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(45);
	}

	public void KadSeOkupao()
	{
		Debug.Log("KadSeOkupao");
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(46);
	}

	public void Zagrljaj()
	{
		Debug.Log("Zagrljaj");
		mozeAnimacijaNaPauzu = false;
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(47);
	}

	public void PrskanjeEkrana()
	{
		Debug.Log("PrskanjeEkrana");
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(48);
		StartCoroutine("PrskaEkranVodomEfekat");
	}

	private IEnumerator PrskaEkranVodomEfekat()
	{
		yield return new WaitForSeconds(3f);
		PrskaEkranEfekat.SetActive(true);
	}

	public void PustaBaloncice()
	{
		Debug.Log("PustaBaloncice");
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(49);
		StartCoroutine("PustiEfekatBaloncica");
	}

	private IEnumerator PustiEfekatBaloncica()
	{
		yield return new WaitForSeconds(3.3f);
		BalonciciEfekat.SetActive(true);
	}

	public void KadaSeUplasi()
	{
		Debug.Log("KadaSeUplasi");
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(54);
	}

	/// <summary>
	/// A nonzero arg stops Cekaj again 0.01 s later, which catches a timer started in between.
	/// </summary>
	public void ZaustaviCekanje(int arg)
	{
		StopCoroutine("Cekaj");
		if (arg != 0)
		{
			StartCoroutine("ZaustaviAnimacijeCekanja");
		}
	}

	private IEnumerator ZaustaviAnimacijeCekanja()
	{
		yield return new WaitForSeconds(0.01f);
		StopCoroutine("Cekaj");
	}

	public void NeceViseDajede()
	{
		Debug.Log("NeceViseDajede");
		StopCoroutine("Cekaj");
		StartCoroutine("NeceDaJede");
	}

	private IEnumerator NeceDaJede()
	{
		// The parameter passes through entry 0's value for at least a frame before 52 is set.
		PustiAnimacijuBre(0);
		yield return new WaitForSeconds(0.01f);
		PustiAnimacijuBre(52);
	}

	public void JedeKrace()
	{
		Debug.Log("JedeKrace");
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(53);
	}

	public void PojeoHranu()
	{
		StopCoroutine("Cekaj");
		// Stopping first makes a repeated call restart the timeline rather than run two copies.
		StopCoroutine("Jedenje");
		StartCoroutine("Jedenje");
	}

	private IEnumerator Jedenje()
	{
		PustiAnimacijuBre(0);
		yield return new WaitForSeconds(0.01f);
		PustiAnimacijuBre(51);
		yield return new WaitForSeconds(3.3f);
		// 3.3 s after entry 51 starts, the object named "1SobaKuhinjaa" is notified, if it exists.
		GameObject kuhinja = GameObject.Find("1SobaKuhinjaa");
		if (kuhinja != null)
		{
			kuhinja.SendMessage("RotacijaSloncetaPoslePojedeneHraneNaklik");
		}
	}

	public void PKMPocni()
	{
		StopCoroutine("Cekaj");
		StartCoroutine("PocniPKMCor");
	}

	private IEnumerator PocniPKMCor()
	{
		// Cekaj is stopped again after the short wait, in case something restarted it in between.
		yield return new WaitForSeconds(0.01f);
		StopCoroutine("Cekaj");
		PustiAnimacijuBre(27);
	}

	public void PKMIzabraoPapir()
	{
		// All three choices play the same entry.
		PustiAnimacijuBre(28);
	}

	public void PKMIzabraoKamen()
	{
		PustiAnimacijuBre(28);
	}

	public void PKMIzabraoMakaze()
	{
		PustiAnimacijuBre(28);
	}

	public void PKMIzgubio()
	{
		PustiAnimacijuBre(31);
	}

	public void PKMNereseno()
	{
		PustiAnimacijuBre(30);
	}

	public void PKMPobedio()
	{
		PustiAnimacijuBre(29);
	}

	private void OnApplicationPause(bool paused)
	{
		// Acts only on resume, after Start, while not sleeping, with
		// KontrolaProtokaKrozEkrane.AnimacijaNaPauzu set and KupatiloSoba.pisaTrenutnoZbogOnResume
		// clear.
		if (palimIgru || paused || EnergyKontroler.spavaTrenutno || !KontrolaProtokaKrozEkrane.AnimacijaNaPauzu || KupatiloSoba.pisaTrenutnoZbogOnResume)
		{
			return;
		}
		// After Zagrljaj, exactly one resume is skipped, and skipping it sets the flag back.
		if (mozeAnimacijaNaPauzu)
		{
			Debug.Log("Pusta animaciju na pauzu ");
			PustiIdle("kamkorde");
			UgasiSlushanje();
		}
		else
		{
			mozeAnimacijaNaPauzu = true;
		}
	}
}
