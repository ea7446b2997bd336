/*
 * Click plays a click sound through the Audio_Controller object, then stores this button's city
 * number in Canvas_City.city and saves it under the PlayerPrefs key "city".
 */
using UnityEngine;

[System.Serializable]
public class Button_City : MonoBehaviour
{
	public int city;
	public GameObject audio_controller;

	public Button_City()
	{
		city = 1;
	}

	public virtual void Start()
	{
		audio_controller = GameObject.Find("Audio_Controller");
	}

	public virtual void Click()
	{
		audio_controller.SendMessage("Audio_Click",SendMessageOptions.DontRequireReceiver);

		Canvas_City.city = city;
		PlayerPrefs.SetInt("city",Canvas_City.city);
	}
}
