/*
 * In-game button handlers that show or hide the pause, purchase, clicker, home-planet and boss
 * panels, or load the "Menu" scene.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour
{
	public GameObject PauseM;

	public GameObject purchaseM;

	public GameObject ClickerFunM;

	public GameObject PlanetM;

	public GameObject planetB;
    public GameObject Bosses;

	private void PauseOn()
	{
		PauseM.SetActive(true);
	}

	private void PauseOff()
	{
		PauseM.SetActive(false);
	}

	private void purchaseOn()
	{
		purchaseM.SetActive(true);
	}

	private void purchaseOff()
	{
		purchaseM.SetActive(false);
	}

	private void ClickerFunOn()
	{
		ClickerFunM.SetActive(true);
	}

	private void ClickerFunOff()
	{
		ClickerFunM.SetActive(false);
	}

	private void HomePlanetOn()
	{
		PlanetM.SetActive(true);
	}

	private void HomePlanetOff()
	{
		PlanetM.SetActive(false);
	}

	private void PlanetB()
	{
		// Shows planetB; no handler in this class hides it again.
		planetB.SetActive(true);
	}

    private void Bosson()
    {
        Bosses.SetActive(true);
    }
    private void bossoff()
    {
        Bosses.SetActive(false);
    }

    private void mainmenu()
    {
        // Loading "Menu" destroys this scene's objects, while statics such as the score keep their
        // values.
        Application.LoadLevel("Menu");
    }
}
