/*
 * Reward button: clicking hides it and adds P to the shared score.
 */
using UnityEngine;

public class Price : MonoBehaviour
{
	public GameObject PriceB;

	public static int P;

	private void start()
	{
		P = 100;
	}

	private void priceB()
	{
		PriceB.SetActive(false);
		CameraMove.count += P;
	}
}
