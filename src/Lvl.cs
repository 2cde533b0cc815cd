/*
 * Keeps level and experience in static fields that XMLManager saves, redraws them every frame, and
 * from level 20 enables the boss button and hides LvlT.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lvl : MonoBehaviour
{
	public Text LVL;

	public Text EXPC;

	public static int LVLINT = 1;

	public static int EXPCINT;

	public Text EXPN;

	public static int EXPNC = 100;

	public Scrollbar EXP;

	public static float EX = 0.01f;

	public static float size;

	public static float EXTOTAL = 100f;

	public Button Bosses;

    public GameObject LvlT;



	private void start()
	{
		EXPN.text = string.Empty + EXPNC;
		EXPC.text = string.Empty + EXPCINT;
		LVL.text = string.Empty + LVLINT;
		EXP.size = size;
	}

	private void EXPPLUS()
	{
		EXP.size = size + EX;
		EXPCINT++;
		// EXPCINT is compared with the float EXTOTAL: at 100 points the level rises, 50 score is
		// paid, and the next level needs 130 points with a bar step of 1/130.
		if (EXPCINT == EXTOTAL)
		{
			CameraMove.count += 50;
			LVLINT++;
			size = 0f;
			EXPNC += 30;
			EXPCINT = 0;
			EXTOTAL += 30f;
			EX = 1f / EXTOTAL;
		}
		if (LVLINT >= 20)
		{
			Bosses.interactable = true;
		}
	}

	private void Scroller()
	{
		size += EX;
		EXP.size = size;
	}

	private void Update()
	{
		EXPN.text = string.Empty + EXPNC;
		EXPC.text = string.Empty + EXPCINT;
		EXP.size = size;
		LVL.text = string.Empty + LVLINT;
		if (LVLINT >= 20)
		{
			Bosses.interactable = true;
            LvlT.SetActive(false);
		}
	}
}
