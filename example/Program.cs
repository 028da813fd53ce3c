// The start: loads the menu scene, then takes one command a line from standard input until the
// input ends or the game quits.
using System;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Engine.LoadScene("menu");
        Engine.RunUntilIdle();
        string line;
        while (!Application.quitCalled && (line = Console.ReadLine()) != null) Scenes.Send(line);
    }
}
