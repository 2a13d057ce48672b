/*
 * The start: plays the engine's part for one run of the game, from its Splash scene to the
 * results of the first level. It builds each scene that the run reaches from new GameObjects,
 * with the game's scripts and what the scene gives them, runs frames on the engine's stand-in,
 * presses the buttons a player would and prints what each screen shows. All it works out itself
 * is which button shows the answer.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// Splash, with the MusicManager on an object of that scene.
int coinsBefore = PlayerPrefs.GetInt("Coins");
MusicManager music = Scene.Add<MusicManager>("MusicManager");
Scene.Add<Splash>("Splash");
Engine.Run(0.1f);
Console.WriteLine("Splash: menu music " + (music.menuMusic.isPlaying ? "playing" : "silent") + ", coins " + coinsBefore + " before it and " + PlayerPrefs.GetInt("Coins") + " now");
Engine.Run(1.4f);

StartGame welcome = Scene.Add<StartGame>("StartGame", "options", "muteButtonOff", "disableAdsButton");
Engine.Run(0.1f);
Console.WriteLine("Welcome: " + welcome.coins.text + " coins; Play");
welcome.Play();

CatagorSceneMananger categories = Scene.Add<CatagorSceneMananger>("CatagorSceneMananger");
Scene.Add<Fading>("Fader");
Engine.Run(0.1f);
Console.WriteLine("Catagor: category 2");
categories.GoToLevel(2);
Engine.Run(0.9f);

ColorsLevelsManager levels = Scene.Add<ColorsLevelsManager>("ColorsLevelsManager");
Engine.Run(0.1f);
Console.WriteLine("Level select: level 1 " + levels.Score1.text + ", level 2 " + levels.Score2.text + "; level 1");
levels.StartLevel(1);

// The first scene of level 1 is also its last question; its game-over panel is the Clock's panel.
Clock clock = Scene.Add<Clock>("Clock");
clock.gameObject.AddComponent<AudioSource>();
clock.firstInLevelCheck = 1;
NumberGenAddEasy question = Scene.Add<NumberGenAddEasy>("NumberGenAddEasy");
question.gameOver = clock.panel;
question.howManyGamesInThisLevel = 1;
question.lastScene = 1;
question.GameLevel = 1;
question.randomToRunLimit1 = 1;
question.randomToRunLimit = 10;
Engine.Run(0.02f);
for (int count = 0; count < 3; count++)
{
	Console.WriteLine("Level 1: " + clock.Count.text + "...");
	Engine.Run(0.75f);
}
Text[] answers = { question.answer1, question.answer2, question.answer3 };
Console.WriteLine("Level 1: " + question.question.text + " = " + answers[0].text + ", " + answers[1].text + " or " + answers[2].text + "? " + clock.clock.text + " seconds left, in-game music " + (music.inGameMusic.isPlaying ? "playing" : "silent"));
string[] terms = question.question.text.Split('+');
int button = Array.FindIndex(answers, answer => answer.text == (int.Parse(terms[0]) + int.Parse(terms[1])).ToString()) + 1;
question.checkIfRightNumber(button);
Console.WriteLine("Level 1: button " + button + ", " + clock.feedBackAnswer.text);
Engine.Run(0.4f);

TranSceneManager results = Scene.Add<TranSceneManager>("TranSceneManager", "buttons");
Engine.Run(2.5f);
Console.WriteLine("Results: " + results.Score.text + ", " + (results.star3.activeSelf ? 3 : results.star2.activeSelf ? 2 : results.star1.activeSelf ? 1 : 0) + " stars, best of level 1 " + PlayerPrefs.GetInt("ScoreNumbersLevel1") + "; next level");
results.NextLevel();
