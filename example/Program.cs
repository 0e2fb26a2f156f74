using System;
using System.Linq;
using UnityEngine;

// Loads one level with a 5-second timer and runs it, as the engine would, until every piece is
// shown and the level has failed: timer out, resume page, ring full, level-fail page.
LevelScene level = new LevelScene(5);
PlayLoop.Run(12f);
Console.WriteLine("Pieces shown: " + level.Pieces.obj.Count(p => p.activeSelf) + " of " + level.Pieces.obj.Count
    + "; coins: " + level.Coins._Currettext.text + "; level-fail page active: " + level.Controls._Levelfailpage.activeSelf);
