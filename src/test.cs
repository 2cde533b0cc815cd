/*
 * Mirrors the static score CameraMove.count into an instance field every frame.
 */
using UnityEngine;

public class test : MonoBehaviour
{
    public int count = CameraMove.count;

    private void Start()
    {
        count = CameraMove.count;
    }

    private void Update()
    {
        count = CameraMove.count;
    }
}
