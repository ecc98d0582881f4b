using System;
using System.Globalization;
using System.Windows;
using Microsoft.Phone.Controls;
using UnityEngine;
using UnityPlayer;
using Slonce1_0;
using Windows.ApplicationModel.Store;

namespace Telefon
{
	/// <summary>
	/// Does the host's part, as the phone and the Unity player would: the scene loads, the page is
	/// shown, the player finishes loading; then the phone's input comes from standard input, one
	/// line each, until it ends.
	/// </summary>
	public static class Program
	{
		public static void Main () {
			PhoneHost.Reset();
			ListajProizvode();
			new Scena();
			MainPage strana = Pokreni();
			string linija;
			while ((linija = Console.ReadLine()) != null)
			{
				try
				{
					if (!Izvrsi(strana, linija.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries)))
					{
						Console.WriteLine("The app closes.");
						return;
					}
				}
				catch (Exception greska) when (greska is FormatException || greska is ArgumentException || greska is IndexOutOfRangeException)
				{
					Console.WriteLine("Bad input: " + linija);
				}
			}
		}

		/// <summary>The game's eight products in the phone store, the prices in euros.</summary>
		public static void ListajProizvode () {
			string[] proizvodi = { "DoubleCoins", "consumable1", "consumable2", "consumable3", "consumable4", "consumable5", "consumable6", "consumable7" };
			string[] cene = { "2,99 €", "1,99 €", "4,99 €", "9,99 €", "19,99 €", "49,99 €", "1,99 €", "4,99 €" };
			for (int i = 0; i < proizvodi.Length; i++)
			{
				CurrentApp.AddProduct(proizvodi[i], i == 0 ? ProductType.Durable : ProductType.Consumable, cene[i]);
			}
		}

		/// <summary>Creates App and MainPage, shows the page, and finishes the player's loading.</summary>
		public static MainPage Pokreni () {
			new Slonce1_0.App();
			MainPage strana = new MainPage();
			PhoneHost.ShowPage(strana);
			UnityApp.FinishLoading();
			Korak(0.02f);
			return strana;
		}

		/// <summary>One step of the engine, then the phone's UI queue.</summary>
		public static void Korak (float sekunde) {
			EngineHost.Step(sekunde);
			PhoneHost.RunUI();
		}

		// False when the back key closes the app.
		static bool Izvrsi (MainPage strana, string[] reci) {
			if (reci.Length == 0)
			{
				return true;
			}
			switch (reci[0])
			{
				case "tap":
					Input.Down(Broj(reci[1]), Broj(reci[2]));
					Korak(0.02f);
					Input.Up(Broj(reci[1]), Broj(reci[2]));
					Korak(0.02f);
					break;
				case "down":
					Input.Down(Broj(reci[1]), Broj(reci[2]));
					Korak(0.02f);
					break;
				case "move":
					Input.Move(Broj(reci[1]), Broj(reci[2]));
					Korak(0.02f);
					break;
				case "up":
					Input.Up(Broj(reci[1]), Broj(reci[2]));
					Korak(0.02f);
					break;
				case "key":
					Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), reci[1]));
					Korak(0.02f);
					break;
				case "back":
					if (!PhoneHost.PressBack(strana))
					{
						return false;
					}
					Korak(0.02f);
					break;
				case "pause":
				case "resume":
					EngineHost.ApplicationPause(reci[0] == "pause");
					PhoneHost.RunUI();
					break;
				case "rotate":
					PhoneHost.Rotate(strana, (PageOrientation)Enum.Parse(typeof(PageOrientation), reci[1]));
					break;
				case "wait":
					for (float proteklo = 0; proteklo < Broj(reci[1]) - 0.001f; proteklo += 0.02f)
					{
						Korak(0.02f);
					}
					break;
				case "send":
					Posalji(reci);
					PhoneHost.RunUI();
					break;
				default:
					Console.WriteLine("Unknown input: " + string.Join(" ", reci));
					break;
			}
			return true;
		}

		static float Broj (string rec) {
			return float.Parse(rec, CultureInfo.InvariantCulture);
		}

		// The native side's message to a game object, as UnitySendMessage does.
		static void Posalji (string[] reci) {
			GameObject objekat = reci.Length > 2 ? GameObject.Find(reci[1]) : null;
			if (objekat == null)
			{
				Console.WriteLine("No active object for: " + string.Join(" ", reci));
				return;
			}
			if (reci.Length == 3)
			{
				objekat.SendMessage(reci[2]);
				return;
			}
			int ceo;
			float realan;
			if (int.TryParse(reci[3], out ceo))
				objekat.SendMessage(reci[2], ceo);
			else if (float.TryParse(reci[3], NumberStyles.Float, CultureInfo.InvariantCulture, out realan))
				objekat.SendMessage(reci[2], realan);
			else
				objekat.SendMessage(reci[2], string.Join(" ", reci, 3, reci.Length - 3));
		}
	}
}
