/*
 * Applies the chosen tee texture to this renderer and keeps the selection, together with the
 * per-tee values tee_02 to tee_25, in PlayerPrefs. Start loads every key, falls back to tee 1 when
 * nothing is stored, then applies the texture and writes everything back. All the state is static,
 * so other scripts can change tee directly. Update notices the change against tee_check and
 * reapplies and saves. Every apply rewrites all 25 keys, not just the one that changed.
 */
using System;
using UnityEngine;

[Serializable]
public class Player_Selection_Tee_Texture : MonoBehaviour
{
	/// <summary>
	/// Textures are indexed directly by tee, so the array needs at least tee plus one entries.
	/// </summary>
	public Texture[] texture;
	/// <summary>
	/// Holds the last tee this instance applied. Its starting value of 1 means a stored tee of 5 is
	/// applied once in Start and again on the first Update, when 5 exceeds 1.
	/// </summary>
	public int tee_check = 1;
	/// <summary>
	/// These values are loaded from and saved to keys named player_tee_02 through player_tee_25.
	/// Here they are only stored and saved.
	/// </summary>
	public static int tee_02;
	public static int tee_03;
	public static int tee_04;
	public static int tee_05;
	public static int tee_06;
	public static int tee_07;
	public static int tee_08;
	public static int tee_09;
	public static int tee_10;
	public static int tee_11;
	public static int tee_12;
	public static int tee_13;
	public static int tee_14;
	public static int tee_15;
	public static int tee_16;
	public static int tee_17;
	public static int tee_18;
	public static int tee_19;
	public static int tee_20;
	public static int tee_21;
	public static int tee_22;
	public static int tee_23;
	public static int tee_24;
	public static int tee_25;
	public GameObject player_selection_holder;
	/// <summary>
	/// This selection is shared by every instance. Any script that assigns it triggers a reapply on
	/// the next Update.
	/// </summary>
	public static int tee = 1;
	/// <summary>
	/// tee_01 is neither loaded nor saved here, so it keeps its initial value of 1.
	/// </summary>
	public static int tee_01 = 1;
	/// <summary>
	/// Prices are static values that other scripts can read or change, and they are not persisted
	/// here.
	/// </summary>
	public static int tee_01_price = 2000;
	public static int tee_02_price = 3000;
	public static int tee_03_price = 4000;
	public static int tee_04_price = 6000;
	public static int tee_05_price = 7000;
	public static int tee_06_price = 8000;
	public static int tee_07_price = 9000;
	public static int tee_08_price = 10000;
	public static int tee_09_price = 11000;
	public static int tee_10_price = 13000;
	public static int tee_11_price = 14000;
	public static int tee_12_price = 16000;
	public static int tee_13_price = 18000;
	public static int tee_14_price = 20000;
	public static int tee_15_price = 21000;
	public static int tee_16_price = 24000;
	public static int tee_17_price = 26000;
	public static int tee_18_price = 28000;
	public static int tee_19_price = 29000;
	public static int tee_20_price = 30000;
	public static int tee_21_price = 30000;
	public static int tee_22_price = 30000;
	public static int tee_23_price = 30000;
	public static int tee_24_price = 30000;
	public static int tee_25_price = 30000;
	
	public virtual void Start()
	{
		// GetInt returns 0 for a missing key, which is why 0 is replaced by 1 below.
		tee = PlayerPrefs.GetInt("player_tee");
		tee_02 = PlayerPrefs.GetInt("player_tee_02");
		tee_03 = PlayerPrefs.GetInt("player_tee_03");
		tee_04 = PlayerPrefs.GetInt("player_tee_04");
		tee_05 = PlayerPrefs.GetInt("player_tee_05");
		tee_06 = PlayerPrefs.GetInt("player_tee_06");
		tee_07 = PlayerPrefs.GetInt("player_tee_07");
		tee_08 = PlayerPrefs.GetInt("player_tee_08");
		tee_09 = PlayerPrefs.GetInt("player_tee_09");
		tee_10 = PlayerPrefs.GetInt("player_tee_10");
		tee_11 = PlayerPrefs.GetInt("player_tee_11");
		tee_12 = PlayerPrefs.GetInt("player_tee_12");
		tee_13 = PlayerPrefs.GetInt("player_tee_13");
		tee_14 = PlayerPrefs.GetInt("player_tee_14");
		tee_15 = PlayerPrefs.GetInt("player_tee_15");
		tee_16 = PlayerPrefs.GetInt("player_tee_16");
		tee_17 = PlayerPrefs.GetInt("player_tee_17");
		tee_18 = PlayerPrefs.GetInt("player_tee_18");
		tee_19 = PlayerPrefs.GetInt("player_tee_19");
		tee_20 = PlayerPrefs.GetInt("player_tee_20");
		tee_21 = PlayerPrefs.GetInt("player_tee_21");
		tee_22 = PlayerPrefs.GetInt("player_tee_22");
		tee_23 = PlayerPrefs.GetInt("player_tee_23");
		tee_24 = PlayerPrefs.GetInt("player_tee_24");
		tee_25 = PlayerPrefs.GetInt("player_tee_25");
		if (tee == 0)
		{
			tee = 1;
		}
		// Applying the texture also writes the loaded values back unchanged.
		Update_Texture();
	}
	
	public virtual void Update_Texture()
	{
		// The same keys read in Start are written here, so the two lists must stay in step.
		renderer.material.mainTexture = texture[tee];
		PlayerPrefs.SetInt("player_tee", tee);
		PlayerPrefs.SetInt("player_tee_02", tee_02);
		PlayerPrefs.SetInt("player_tee_03", tee_03);
		PlayerPrefs.SetInt("player_tee_04", tee_04);
		PlayerPrefs.SetInt("player_tee_05", tee_05);
		PlayerPrefs.SetInt("player_tee_06", tee_06);
		PlayerPrefs.SetInt("player_tee_07", tee_07);
		PlayerPrefs.SetInt("player_tee_08", tee_08);
		PlayerPrefs.SetInt("player_tee_09", tee_09);
		PlayerPrefs.SetInt("player_tee_10", tee_10);
		PlayerPrefs.SetInt("player_tee_11", tee_11);
		PlayerPrefs.SetInt("player_tee_12", tee_12);
		PlayerPrefs.SetInt("player_tee_13", tee_13);
		PlayerPrefs.SetInt("player_tee_14", tee_14);
		PlayerPrefs.SetInt("player_tee_15", tee_15);
		PlayerPrefs.SetInt("player_tee_16", tee_16);
		PlayerPrefs.SetInt("player_tee_17", tee_17);
		PlayerPrefs.SetInt("player_tee_18", tee_18);
		PlayerPrefs.SetInt("player_tee_19", tee_19);
		PlayerPrefs.SetInt("player_tee_20", tee_20);
		PlayerPrefs.SetInt("player_tee_21", tee_21);
		PlayerPrefs.SetInt("player_tee_22", tee_22);
		PlayerPrefs.SetInt("player_tee_23", tee_23);
		PlayerPrefs.SetInt("player_tee_24", tee_24);
		PlayerPrefs.SetInt("player_tee_25", tee_25);
	}
	
	public virtual void Update()
	{
		// Together the two comparisons react to any change of tee, in either direction, once per
		// frame.
		if (tee > tee_check)
		{
			tee_check = tee;
			Update_Texture();
		}
		if (tee < tee_check)
		{
			tee_check = tee;
			Update_Texture();
		}
	}
	
}
