/*
 * Main-menu button handlers that load the "main" scene or swap the main panel for the purchase or
 * settings panel and back.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{
	public GameObject Setting;

	public GameObject Main;

	public GameObject Pursh;

	private void start()
	{
	}

	private void playB()
	{
		// LoadLevel replaces the current scene, while static fields in other classes keep their
		// values.
		Application.LoadLevel("main");
	}

	private void PurshB()
	{
		Main.SetActive(false);
		Pursh.SetActive(true);
	}

	private void PurshBack()
	{
		Main.SetActive(true);
		Pursh.SetActive(false);
	}

	private void PurshMenu()
	{
		Main.SetActive(false);
		Pursh.SetActive(true);
	}

	private void RateB()
	{
	}

	private void SettingB()
	{
		Main.SetActive(false);
		Setting.SetActive(true);
	}

	private void SettingBack()
	{
		Main.SetActive(true);
		Setting.SetActive(false);
	}

	private void SettingMenu()
	{
	}
}
