using System;
using UnityEngine;

// Loads the scene, then reads one command a line from standard input until its end.
Host host = new Host(SpaceScene.Build());

string line;
while ((line = Console.ReadLine()) != null)
{
    string output = host.Execute(line);
    if (output.Length > 0)
        Console.WriteLine(output);
}

PlayerPrefs.Save();
