/*
 * Runs a 30-second countdown that stores remaining and elapsed milliseconds only as the XOR of two
 * fields, re-keyed with a fresh random value every frame. Update decodes both, advances them,
 * shows seconds left, and once elapsed passes 30000 shows win or lose and disables itself.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class Timer : MonoBehaviour {
    public Text text;

    // objects
    public GameObject win;
    public GameObject lose;

    // time variables
    private uint checkXorTime1;
    private uint checkXorTime2;

    private uint xorTime1;
    private uint xorTime2;
    private float restTime;

	void Start () {
        // variables
        checkXorTime1 = (uint) Random.Range(0, int.MaxValue);
        // Equal keys XOR to zero, so elapsed time starts at 0.
        checkXorTime2 = checkXorTime1;

        xorTime1 = (uint) Random.Range(0, int.MaxValue);
        xorTime2 = 30000U ^ xorTime1;
	}
	
	void Update () {
        // Only whole milliseconds are applied; the fraction carries over, so 16.7 ms applies 16
        // and keeps 0.7.
        restTime += Time.deltaTime * 1000F;
        uint checkXorTimeDecrypt = (checkXorTime1 ^ checkXorTime2) + (uint) restTime;
        uint xorTimeDecrypt = (xorTime1 ^ xorTime2) - (uint) restTime;
        restTime %= 1F;

        // A remaining value below zero wraps to a huge uint and fails the range check.
        if (checkXorTimeDecrypt > 30000U) {
            // Timer failed or ended
            if (xorTimeDecrypt > 0U && xorTimeDecrypt < 1000000U) {
                // You won!
                win.SetActive(true);
            } else {
                // Failed
                lose.SetActive(true);
            }

            this.enabled = false;
        } else {
            // Timer should work properlly
            // Update the UI
            string timeString = xorTimeDecrypt.ToString();
            // Dropping three digits shows whole seconds: 12345 shows 12, under 1000 shows 0.
            text.text = (timeString.Length <= 3 ? "0" : timeString.Remove(timeString.Length - 3, 3));

            // Encrypt the new Time
            // 1st variable
            xorTime1 = (uint)Random.Range(0, int.MaxValue);
            xorTime2 = xorTimeDecrypt ^ xorTime1;

            // Check time
            checkXorTime1 = (uint)Random.Range(0, int.MaxValue);
            checkXorTime2 = checkXorTimeDecrypt ^ checkXorTime1;
        }
	}

    // buttons!
    public void OnClickExit () {
        Application.Quit();
    }

    public void OnClickNewLevel () {
        Application.LoadLevel(0);
    }
}
