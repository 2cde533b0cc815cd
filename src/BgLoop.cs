using System;
using UnityEngine;
using Random=UnityEngine.Random;

public class BgLoop : MonoBehaviour { public GameObject BG;

    public float YY;
    public float Y = 145.5f;
    public float YYY = 48f;

    public void Start () {
        // YY is the y of the first spawned copy, 193.5 with the defaults.
        YY = Y + YYY;
    }
    /// <summary>
    /// Each trigger entry spawns ten more BG copies stacked upward, YYY apart, starting one step
    /// above Y. With Y 145.5 and YYY 48 they sit at y 193.5 through 625.5. Y then moves up past
    /// them, so the next entry stacks ten more above.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        Instantiate(BG, new Vector3(0.09f, Y + YYY, 0), Quaternion.identity);
        Instantiate(BG, new Vector3(0.09f, Y + YYY * 2, 0), Quaternion.identity);
        Instantiate(BG, new Vector3(0.09f, Y + YYY * 3, 0), Quaternion.identity);
        Instantiate(BG, new Vector3(0.09f, Y + YYY * 4, 0), Quaternion.identity);
        Instantiate(BG, new Vector3(0.09f, Y + YYY * 5, 0), Quaternion.identity);
        Instantiate(BG, new Vector3(0.09f, Y + YYY * 6, 0), Quaternion.identity);
        Instantiate(BG, new Vector3(0.09f, Y + YYY * 7, 0), Quaternion.identity);
        Instantiate(BG, new Vector3(0.09f, Y + YYY * 8, 0), Quaternion.identity);
        Instantiate(BG, new Vector3(0.09f, Y + YYY * 9, 0), Quaternion.identity);
        Instantiate(BG, new Vector3(0.09f, Y + YYY * 10, 0), Quaternion.identity);
        Y += YYY * 10;
    }
    void Update () {
        YY = Y + YYY; // Изменить переменную
         YYY = YYY;
    }
}
