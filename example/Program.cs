// The start: loads the title scene, then runs each line of standard input, FRAMES [X Y] [HELD...],
// and prints the scene after it.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
Scenes.Register();
Engine.Load(0);
Input.mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0);
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    if (!int.TryParse(words[0], out var frames))
    {
        Console.WriteLine("expected: FRAMES [X Y] [HELD...]");
        continue;
    }
    var held = words.Skip(1);
    if (words.Length > 2 && float.TryParse(words[1], out var x) && float.TryParse(words[2], out var y))
    {
        Input.mousePosition = new Vector3(x, y, 0);
        held = words.Skip(3);
    }
    Scenes.Run(frames, held);
    Console.Write(Scenes.Describe());
}
if (Engine.quit) Console.WriteLine("quit");
