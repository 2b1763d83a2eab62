/*
 * Plays host for one stage, as Unity would: loads the scene index given (default 3), builds the
 * stage from the game's own scripts, runs it for the seconds given (default 50) in frames of 0.02 s,
 * has the player reach the target, runs 4 s more, sends the star events of the complete screen's
 * animation and prints what the player would see.
 *   dotnet run --project example -- [scene] [seconds]
 */
using System;
using UnityEngine;
using UnityEngine.UI;

int scene = args.Length > 0 ? int.Parse(args[0]) : 3;
float seconds = args.Length > 1 ? float.Parse(args[1]) : 50;
Application.LoadLevel(scene);

GameObject player = new GameObject("Player");
player.tag = "MainPlayer";
player.AddComponent<BikeControl>();
Collider playerCollider = player.AddComponent<Collider>();

GameObject levelComplete = new GameObject("LevelComplete");
levelComplete.SetActive(false);
GameObject target = new GameObject("Target");
target.AddComponent<TargetSr>();
target.AddComponent<Destination>().levComObj = levelComplete;

GameObject starScreen = new GameObject("StarScreen");
starScreen.AddComponent<Animator>();
starScreen.AddComponent<OnStarCompt>();
new GameObject("Star2");
new GameObject("Star3");
new GameObject("ScoreManager").AddComponent<ScoreManager>();

SetGoalSR goal = new GameObject("Goal").AddComponent<SetGoalSR>();
goal.pauseGtime = new GameObject("PauseGoal").AddComponent<Text>();
goal.showGtime = new GameObject("ShowGoal").AddComponent<Text>();
GameObject stageLabel = new GameObject("Levcompt");
stageLabel.AddComponent<Text>();
stageLabel.AddComponent<SetTextSR>();

new GameObject("Blast").AddComponent<BlastSr>();
GameObject failPage = new GameObject("GamePage");
failPage.AddComponent<GamePageSR>();
failPage.AddComponent<Animator>().enabled = false;

Host.Run(seconds);
target.SendMessage("OnTriggerEnter", playerCollider);
Host.Run(4);
starScreen.SendMessage("onstar2complision");
starScreen.SendMessage("onstar3complision");

Console.WriteLine(stageLabel.GetComponent<Text>().text);
Console.WriteLine("Goal:" + goal.showGtime.text);
Console.WriteLine("Time taken: " + ScoreManager.MinTaken + ":" + ScoreManager.SecTaken.ToString("00"));
Console.WriteLine("Complete screen shows: " + levelComplete.activeSelf);
Console.WriteLine("LevNo: " + PlayerPrefs.GetInt("LevNo"));
Console.WriteLine("Stars: " + PlayerPrefs.GetInt("Lev" + (scene - 2)));
