/*
 * Starts a new game, then runs each typed line until Application.Quit or input ends.
 */
using System;
using UnityEngine;

Console.WriteLine("commands: press Script.method [int] | click [NAME] | walk NAME | key KEY | wait SECONDS | get NAME|Script.field ...");
Host.Start();
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null)
	Host.Run(line);
