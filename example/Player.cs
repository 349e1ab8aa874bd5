// plays the level in the console, doing the engine's part.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Player {
    static void Main () {
        while (!Application.quit) {
            Timer timer = new Timer { text = new Text(), win = new GameObject(), lose = new GameObject() };
            // Resetting to -1 keeps the prompt below running until OnClickNewLevel sets the level
            // to 0, which starts a new round.
            Application.level = -1;
            timer.SendMessage("Start");
            string shown = null;
            while (timer.enabled) {
                System.Threading.Thread.Sleep(20);
                // Each frame advances a fixed 0.02 s rather than the time actually slept, so 50
                // frames make one second of countdown.
                Time.deltaTime = 0.02F;
                timer.SendMessage("Update");
                // Prints only when the shown text changes, so about once per whole second.
                if (timer.text.text != shown) {
                    shown = timer.text.text;
                    Console.WriteLine(shown);
                }
            }
            Console.WriteLine(timer.win.activeSelf ? "You won!" : "You lost.");
            while (!Application.quit && Application.level != 0) {
                Console.WriteLine("[e]xit or [n]ew level?");
                string line = Console.ReadLine();
                // End of input counts as exit, so the prompt cannot loop forever.
                if (line == null || line == "e") {
                    timer.OnClickExit();
                } else if (line == "n") {
                    timer.OnClickNewLevel();
                }
            }
        }
    }
}
