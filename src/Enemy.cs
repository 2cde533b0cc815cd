/*
 * Runs an enemy that loses one hit point per Damage call, shows its health as text and a
 * scrollbar, pays a growing reward when defeated, and drains the shared score on a timer until any
 * enemy falls.
 */
using UnityEngine;
using UnityEngine.UI;

public class Enemy : MonoBehaviour
{
	public GameObject HPStat;
	public GameObject BgEnemy;
	public GameObject Price;
	public int HP = 0;
	public Text HpText;

	public int HPbar = 0;
	public Scrollbar Scroll;
	public Text HpTextN;

	public int HPN = 0;
	public float HpDelit = 0;

	public Text PriceT;

	public int WinPrice;

	public int bonus = 0;
	public static int MynusScore = 1;

	public float size = 1f;

	public float MS = 1f;

	public int HPUP = 100;

	private void Start()
	{
		bonus = 100;
		WinPrice += bonus;
		PriceT.text = string.Empty + WinPrice;
		HP = 50;
		HPN = HP;
		size = 1f;
		// Bar share per hit: with HP 50 each DamageScrolle call takes 0.02, shrinking the bar
		// separately from Damage.
		HpDelit = 1f / HP;
		InvokeRepeating("MinusScore", 0f, MS);
	}

	private void Update()
	{
		Scroll.size = size;
		size = size;
		PriceT.text = string.Empty + WinPrice;
	}

	private void DamageScrolle()
	{
		size -= HpDelit;
		Scroll.size = size;
	}

	private void Damage()
	{
		HP--;
		HpTextN.text = string.Empty + HPN;
		HpText.text = string.Empty + HP;
		if (HP <= 0)
		{
			// HP is at most zero here, so the next enemy gets HPUP plus that remainder: 0 becomes
			// 100.
			HP += HPUP;
			HPN = HP;
			HpTextN.text = string.Empty + HPN;
			HpText.text = string.Empty + HP;
			size = 1f;
			HpDelit = 1f / HP;
			MS -= 0.01f;
			// MynusScore is static, so this stops MinusScore draining the score for every Enemy at
			// once.
			MynusScore = 0;
			PriceT.text = string.Empty + WinPrice;
			WinPrice += bonus;
			BgEnemy.SetActive(false);
			Price.SetActive(true);
		}
	}

	private void MinusScore()
	{
		CameraMove.count -= MynusScore;
	}
}
