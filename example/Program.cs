// Starts the game at its main menu and plays the typed lines, one a line, until input ends or
// the game quits. After each line it prints what was done and what the player now sees.
using System;
using UnityEngine;

Host host = new Host();
Console.WriteLine(host.View());
string line;
while (!Application.quitRequested && (line = Console.ReadLine()) != null)
{
    Console.WriteLine("> " + line);
    Console.WriteLine(host.Type(line));
    Console.WriteLine(host.View());
}
