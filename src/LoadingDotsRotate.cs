/*
 * Spins the object clockwise in 45-degree steps, one per periodSec, with each coroutine run
 * starting the next.
 */
using UnityEngine;
using System.Collections;

public class LoadingDotsRotate : MonoBehaviour
{
    public float periodSec = 0.1f;

    void Awake()
    {
        StartCoroutine(Rotate45());
    }
    IEnumerator Rotate45()
    {
        transform.Rotate(new Vector3(0, 0, 1), -45);
        yield return new WaitForSeconds(periodSec);
        StartCoroutine(Rotate45());
    }
}
