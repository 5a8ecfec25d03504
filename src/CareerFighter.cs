using UnityEngine;
using System;
using UnityEngine.UI;

public class CareerFighter :MonoBehaviour 
{



	public int StageInt; 
	public int	ArenaInt;  
	public int	DefinitionInt;
	public string Name; 
	public string	Surname; 
	public string	Age;
	public string CountryName;
	public string SkinName;
	public string ClothName;
	public int HairInt;
	public string HairColorString;
	public int BeardInt;
	public string BeardColorString;
	public int MeshInt;

	public bool Player1Bool;
	public bool Player2Bool;
	

	//General Appearance:
	[Range(0.975f, 1.0f)]
	public float Height;

	//Body Types:
	[Range (0, 100)]
	public float Fat;
	[Range (0, 100)]
	public float Muscle;
	[Range (0, 100)]
	public float Slim;

	//Fight Skills:

	[Range (0, 150)]
	public float Health;
	[Range (0, 150)]
	public float Stamina;
	[Range (0, 150)]
	public float Power;
	[Range (0, 150)]
	public float Speed;
	[Range (0, 150)]
	public float Defense;	








	// Total Strength
	 public float TotalStrength;

	/// <summary>
	/// Defaults to 1, leaving a value unchanged if used as a multiplier.
	/// </summary>
	public float StrengthMultiPlicator = 1;




	//General Methods

	public void CreateLegendaryFighter ()
	{
	





	}

	/// <summary>
	/// Stores this fighter for the next fight under the "Player1" keys, or the "Player2" keys for
	/// the opponent, who also sets the career stage and arena of that fight.
	/// </summary>
	public void StartCareerFight (bool player1, bool player2)
	{
		Player1Bool = player1;
		Player2Bool = player2;
		string Key = player1 ? "Player1" : "Player2";
		PlayerPrefs.SetString (Key + "Name", Name);
		PlayerPrefs.SetString (Key + "Surname", Surname);
		PlayerPrefs.SetString (Key + "Age", Age);
		PlayerPrefs.SetString (Key + "CountryName", CountryName);
		PlayerPrefs.SetFloat (Key + "Health", Health);
		PlayerPrefs.SetFloat (Key + "Stamina", Stamina);
		PlayerPrefs.SetFloat (Key + "Power", Power);
		PlayerPrefs.SetFloat (Key + "Speed", Speed);
		PlayerPrefs.SetFloat (Key + "Defense", Defense);
		if (player2)
		{
			PlayerPrefs.SetInt ("CareerStageFighter", StageInt);
			PlayerPrefs.SetInt ("Arena", ArenaInt);
		}
	}





}
