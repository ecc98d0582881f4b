using UnityEngine;
#if UNITY_WINRT


#endif



public class SkriptaZaKomunikaciju : MonoBehaviour
{
    public bool podigniLeaderBoardNakonLogIn_a = false;
    public static bool PrviPut = true;

    public void LeaderBoard_Unity()
    {

    }

    public void RestorePurchase()
    {
       
    }


   


    public void RemoveAds()
    {

    }


    public void UlogujSeNaGoogle()
    {

    }

    public void IzlogujSeSaGoogla()
    {
   
    }





    public void GameCenterPosaljiSkor()
    {
        int kojiSkoruPosaljem = PlayerPrefs.GetInt("TrenutniHighScoreStariDizajn", 0);
        Debug.Log("Skor za VUCKA za slanje JE " + kojiSkoruPosaljem);
     }



    public void Reklame(string odakle)
    {
        windowsKomunikacija wk = FindObjectOfType<windowsKomunikacija>();
        if (wk != null && wk.vs_Reklame != null)
        {
            wk.vs_Reklame(odakle);
        }
    }

    public void ObustaviReklame()
    {

    }

    public void MoreApps(string bilosta)
    {
        windowsKomunikacija wk = FindObjectOfType<windowsKomunikacija>();
        if (wk != null && wk.vs_More_Apps != null)
        {
            wk.vs_More_Apps(bilosta);
        }
    }

    public void DaLiJeUlaz(string biloSta)
    {
        if (PrviPut == true)
        {
            PrviPut = false;

            GameObject.Find("OrtografskaKamera").SendMessage("podesiStanjeOldDesign", true);
        }
        else
        {
            GameObject.Find("OrtografskaKamera").SendMessage("podesiStanjeOldDesign", false);

        }
    }

    public void FlurryDogadjaj(string dogadjaj)
    {

    }

    public void UlogovaoSeNaGoogle(string arg)
    {

    }

    public void IzlogovaoSeNaGoogle(string arg)
    {

    }


    public void Kupljeno(string pom)
    {



    }



}
