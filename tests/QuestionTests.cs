/*
 * Exercises each question-scene script in the same way. The test sets the script's inputs, lets
 * one step run so that Start builds the question from them, and works out the right button from
 * what was built. It then passes that button to AnswerWrongThenRight together with the script's
 * check method. Question adds a script whose type is known only at run time and ties its game-over
 * panel to a Clock. Where the question is random, a test either loops over fresh scenes until each
 * case has come up or repeats a scene a hundred times.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each question scene builds its question in Start and checks the pressed button.
/// </summary>
public class QuestionTests : GameTest
{
	/// <summary>The script in a question scene, with the Clock's panel as its game-over panel.</summary>
	private static dynamic Question(Type type, Clock clock)
	{
		// Scene.Add is generic, so the type known only at run time is bound with
		// MakeGenericMethod. The static call takes a null target, the type's name and no extra
		// object names. The result is dynamic, so a test can assign it to its own script type or
		// reach that type's fields by name.
		dynamic manager = typeof(Scene).GetMethod("Add").MakeGenericMethod(type).Invoke(null, new object[] { type.Name, new string[0] });
		manager.gameOver = clock.panel;
		manager.nextScene = 7;
		return manager;
	}

	private static void AnswerTheNumber(dynamic manager, int value)
	{
		// The labels and the panel are copied into typed locals so the call below is statically
		// bound. C# rejects a lambda as an argument to a dynamically dispatched call, and the
		// lambda is needed to wrap the dynamic checkIfRightNumber.
		Text[] answers = { manager.answer1, manager.answer2, manager.answer3 };
		GameObject gameOver = manager.gameOver;
		AnswerWrongThenRight(button => manager.checkIfRightNumber(button), ButtonShowing(value, answers), gameOver);
	}

	[Fact]
	public void ColorsWantsTheButtonWithTheAskedColourAndTheFirstSceneSetsUpTheLevel()
	{
		// Inputs are set before the first step because Start reads them. Here Start must also
		// store the game count in Clock.numberOfGamesKeeper and the level in LevelIs.
		Colors colors = Question(typeof(Colors), QuestionScene(1));
		colors.numberOfAnswers = 6;
		colors.howManyGamesInThisLevel = 4;
		colors.GameLevel = 3;
		colors.rightanswer.color = new Color(1, 0, 0);
		Engine.Run(0.02f);
		Assert.Equal(4, Clock.numberOfGamesKeeper);
		Assert.Equal(3, PlayerPrefs.GetInt("LevelIs"));
		Image[] buttons = { colors.answer1, colors.answer2, colors.answer3, colors.answer4, colors.answer5, colors.answer6 };
		// Exactly one of the six buttons carries the asked colour, and its array index plus one is
		// the button number passed to checkIfRightBall.
		Assert.Single(buttons, button => button.color.Equals(colors.rightanswer.color));
		AnswerWrongThenRight(colors.checkIfRightBall, Array.FindIndex(buttons, button => button.color.Equals(colors.rightanswer.color)) + 1, colors.gameOver);
	}

	[Fact]
	public void PressWordWantsTheButtonWithTheAskedColourAndWord()
	{
		PressWord words = Question(typeof(PressWord), QuestionScene(0));
		words.numberOfAnswers = 6;
		words.rightanswer.color = new Color(0, 0, 1);
		words.rightAnswerText.text = "Blue";
		Engine.Run(0.02f);
		Image[] buttons = { words.answer1, words.answer2, words.answer3, words.answer4, words.answer5, words.answer6 };
		Text[] labels = { words.answerText1, words.answerText2, words.answerText3, words.answerText4, words.answerText5, words.answerText6 };
		// The right button is the one labelled Blue, and it must also be painted in the asked
		// colour.
		int right = Array.FindIndex(labels, label => label.text == "Blue") + 1;
		Assert.Equal(words.rightanswer.color, buttons[right - 1].color);
		AnswerWrongThenRight(words.checkIfRightBall, right, words.gameOver);
	}

	[Fact]
	public void MixColorsWantsTheButtonWithTheMixedColour()
	{
		MixColorsSceneManager mix = Question(typeof(MixColorsSceneManager), QuestionScene(0));
		mix.rightAnswear.color = new Color(0, 1, 0);
		Engine.Run(0.02f);
		Image[] buttons = { mix.answer1, mix.answer2, mix.answer3 };
		AnswerWrongThenRight(mix.checkIfRightBall, Array.FindIndex(buttons, button => button.color.Equals(mix.rightAnswear.color)) + 1, mix.gameOver);
	}

	/// <summary>
	/// The colour asked is picked at random, so this plays scenes of a counting question until each
	/// of blue, red and green has been asked. Each is answered with how many of the objects made
	/// show the sprite of the colour that the question names.
	/// </summary>
	private static void CountEachAskedColour<Gen>(Type type, int made, Func<Gen, Image> image, Func<dynamic, Text> question, Action<dynamic, int> check) where Gen : MonoBehaviour, new()
	{
		// Holds the colours asked so far; a count of three means blue, red and green have each
		// come up.
		HashSet<string> asked = new HashSet<string>();
		while (asked.Count < 3)
		{
			dynamic manager = Question(type, QuestionScene(0));
			Gen[] gens = new Gen[made];
			for (int gen = 0; gen < made; gen++)
			{
				gens[gen] = Scene.Add<Gen>(typeof(Gen).Name);
				// Each generator is given an Image, whose sprite the count below reads through the
				// image selector.
				gens[gen].gameObject.AddComponent<Image>();
			}
			Engine.Run(0.02f);
			Text asking = question(manager);
			// Single throws unless the question text contains exactly one of the three colour
			// words, so a question naming none of them, or two, fails.
			string colour = new[] { "blue", "red", "green" }.Single(asking.text.Contains);
			asked.Add(colour);
			// The colour word is also the name of a public field on the generator that holds that
			// colour's sprite, and it is read by reflection. For example, with "red" asked and
			// three of seven balls showing the red sprite, the answer is 3.
			int count = gens.Count(gen => image(gen).sprite == typeof(Gen).GetField(colour).GetValue(gen));
			// Typed locals again keep the call with the lambda statically bound.
			Text[] answers = { manager.answer1, manager.answer2, manager.answer3 };
			GameObject gameOver = manager.gameOver;
			AnswerWrongThenRight(button => check(manager, button), ButtonShowing(count, answers), gameOver);
		}
	}

	[Fact]
	public void BallSceneWantsHowManyBallsOfTheAskedColourBallGenMade()
	{
		CountEachAskedColour<BallGen>(typeof(BallSceneManager), 7, ball => ball.ballColorSprite, manager => manager.questionBalls, (manager, button) => manager.checkIfRightBall(button));
	}

	[Fact]
	public void HowManySceneWantsHowManyPeopleInTheAskedColourPersonGenMade()
	{
		CountEachAskedColour<PersonGen>(typeof(HowManyScene), 6, person => person.personColorSprite, manager => manager.questionPerson, (manager, button) => manager.checkIfRightPerson(button));
	}

	[Fact]
	public void DifColorWantsHowManyBallsAreShownForTheLevel()
	{
		DifColor manager = Question(typeof(DifColor), QuestionScene(0));
		manager.GameLevel = 9;
		Engine.Run(0.02f);
		GameObject[] balls = { manager.colorBall1, manager.colorBall2, manager.colorBall3, manager.colorBall4, manager.colorBall5, manager.colorBall6, manager.colorBall7, manager.colorBall8, manager.colorBall9, manager.colorBall10 };
		// The answer is the number of active balls; at level 9, Start must show between 8 and 10
		// of the ten.
		int shown = balls.Count(ball => ball.activeSelf);
		Assert.InRange(shown, 8, 10);
		AnswerWrongThenRight(manager.checkIfRightBall, ButtonShowing(shown, manager.answer1, manager.answer2, manager.answer3), manager.gameOver);
	}

	[Fact]
	public void LinesSceneWantsWhetherMoreLinesMoveUpOrDownAndStoresItsLevel()
	{
		CatagorSceneMananger.catagorSet = 1;
		// The lines pick their ways at random: play scenes until more went up in one and down in another.
		bool[] seen = new bool[2];
		while (!seen[0] || !seen[1])
		{
			// LevelIs is reset to 3 on each pass, so the check after the step proves the scene
			// wrote its own GameLevel of 8.
			PlayerPrefs.SetInt("LevelIs", 3);
			LinesSceneManger manager = Question(typeof(LinesSceneManger), QuestionScene(0));
			manager.GameLevel = 8;
			LineMovement[] lines = { Scene.Add<LineMovement>("Line"), Scene.Add<LineMovement>("Line"), Scene.Add<LineMovement>("Line") };
			foreach (LineMovement line in lines)
				line.speed = 1;
			Engine.Run(0.5f);
			Assert.Equal(8, PlayerPrefs.GetInt("LevelIs"));
			// The answer is up when at least two of the three lines sit above zero after half a
			// second; with three lines there can be no tie.
			int up = lines.Count(line => line.transform.localPosition.y > 0) >= 2 ? 1 : 0;
			seen[up] = true;
			// Button 2 sends 1 (up) and button 1 sends 0 (down).
			AnswerWrongThenRight(button => manager.checkIfRight(button - 1), up + 1, manager.gameOver);
		}
		// After the loop, restart reads category 1 and the stored level 8 and must load build
		// index 445.
		Scene.Add<RestartButton>("RestartButton").restartButton();
		Assert.Equal(445, Application.loadedLevel);
	}

	[Fact]
	public void LineSizeWantsTheSetAnswerAmongOneToThree()
	{
		LineSize manager = Question(typeof(LineSize), QuestionScene(0));
		manager.rightAnswear = 2;
		Engine.Run(0.02f);
		// Sorting the labels shows they are 1, 2 and 3 in some order, with the set answer 2 among
		// them.
		Assert.Equal(new[] { "1", "2", "3" }, new[] { manager.answer1.text, manager.answer2.text, manager.answer3.text }.OrderBy(text => text));
		AnswerTheNumber(manager, 2);
	}

	[Fact]
	public void GeneralQuestionWantsTheSetAnswerAmongTwoNearNumbers()
	{
		GeneralQuestion manager = Question(typeof(GeneralQuestion), QuestionScene(0));
		manager.rightAnswear = 7;
		Engine.Run(0.02f);
		// All three labels must lie between 3 and 12, around the set answer 7.
		Assert.All(new[] { manager.answer1.text, manager.answer2.text, manager.answer3.text }, text => Assert.InRange(int.Parse(text), 3, 12));
		AnswerTheNumber(manager, 7);
	}

	[Fact]
	public void NumberGenAddEasyWantsTheSum()
	{
		NumberGenAddEasy manager = Question(typeof(NumberGenAddEasy), QuestionScene(0));
		manager.randomToRunLimit1 = 1;
		manager.randomToRunLimit = 20;
		Engine.Run(0.02f);
		// Start draws both operands within the set limits; for example, 4 and 9 give the text 4+9
		// and the answer 13.
		Assert.Equal(manager.firstInt + "+" + manager.secondeInt, manager.question.text);
		AnswerTheNumber(manager, manager.firstInt + manager.secondeInt);
	}

	[Fact]
	public void DimSceneWantsTheLargerLessTheSmaller()
	{
		DimSceneManger manager = Question(typeof(DimSceneManger), QuestionScene(0));
		manager.randomToRunLimit1 = 1;
		manager.randomToRunLimit = 20;
		Engine.Run(0.02f);
		// The larger operand comes first so the answer is never negative; for example, 3 and 8
		// give 8-3 and the answer 5.
		int larger = Math.Max(manager.firstInt, manager.secondeInt), smaller = Math.Min(manager.firstInt, manager.secondeInt);
		Assert.Equal(larger + "-" + smaller, manager.question.text);
		AnswerTheNumber(manager, larger - smaller);
	}

	[Fact]
	public void MultiSceneWantsTheProduct()
	{
		MultiSceneManager manager = Question(typeof(MultiSceneManager), QuestionScene(0));
		manager.randomToRunLimit1 = 2;
		manager.randomToRunLimit = 10;
		Engine.Run(0.02f);
		Assert.Equal(manager.firstInt + "x" + manager.secondeInt, manager.question.text);
		AnswerTheNumber(manager, manager.firstInt * manager.secondeInt);
	}

	[Fact]
	public void DevSceneWantsTheQuotient()
	{
		DevSceneManager manager = Question(typeof(DevSceneManager), QuestionScene(0));
		manager.firstInt = 12;
		manager.secondeInt = 3;
		Engine.Run(0.02f);
		// 12 divided by 3 gives the text 12÷3 and the answer 4.
		Assert.Equal("12÷3", manager.question.text);
		AnswerTheNumber(manager, 4);
	}

	[Fact]
	public void AddmultiSceneWantsTheProductPlusTheThird()
	{
		AddmultiSceneManager manager = Question(typeof(AddmultiSceneManager), QuestionScene(0));
		manager.randomToRunLimit1 = 2;
		manager.randomToRunLimit = 10;
		Engine.Run(0.02f);
		// For example, 3, 4 and 5 give the text 3x4+5 and the answer 17.
		Assert.Equal(manager.firstInt + "x" + manager.secondeInt + "+" + manager.thirdInt, manager.question.text);
		AnswerTheNumber(manager, manager.firstInt * manager.secondeInt + manager.thirdInt);
	}

	[Fact]
	public void DimMultiWantsTheProductLessTheThird()
	{
		DimMulti manager = Question(typeof(DimMulti), QuestionScene(0));
		manager.randomToRunLimit1 = 2;
		manager.randomToRunLimit = 10;
		Engine.Run(0.02f);
		Assert.Equal(manager.firstInt + "x" + manager.secondeInt + "-" + manager.thirdInt, manager.question.text);
		AnswerTheNumber(manager, manager.firstInt * manager.secondeInt - manager.thirdInt);
	}

	[Fact]
	public void AddDim3WantsTheSumLessTheThird()
	{
		AddDim3 manager = Question(typeof(AddDim3), QuestionScene(0));
		manager.randomToRunLimit1 = 3;
		manager.randomToRunLimit = 5;
		Engine.Run(0.02f);
		Assert.Equal(manager.firstInt + "+" + manager.secondeInt + "-" + manager.thirdInt, manager.question.text);
		AnswerTheNumber(manager, manager.firstInt + manager.secondeInt - manager.thirdInt);
	}

	[Fact]
	public void TheLastQuestionOfALevelLoadsTheResults()
	{
		NumberGenAddEasy manager = Question(typeof(NumberGenAddEasy), QuestionScene(0));
		// Setting lastScene to 1 makes this the level's last question. Answering it with
		// NumberGenAddEasy.answear, the static right answer, must load Transaction within 0.32
		// seconds.
		manager.lastScene = 1;
		Engine.Run(0.02f);
		manager.checkIfRightNumber(ButtonShowing(NumberGenAddEasy.answear, manager.answer1, manager.answer2, manager.answer3));
		Engine.Run(0.32f);
		Assert.Equal("Transaction", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(typeof(NumberGenAddEasy))]
	[InlineData(typeof(DimSceneManger))]
	[InlineData(typeof(MultiSceneManager))]
	[InlineData(typeof(AddmultiSceneManager))]
	[InlineData(typeof(DimMulti))]
	[InlineData(typeof(AddDim3))]
	[InlineData(typeof(DevSceneManager))]
	[InlineData(typeof(GeneralQuestion))]
	public void TheWrongAnswersDifferFromTheRightOneAndFromEachOtherAlsoForAnswersOf0And1(Type type)
	{
		// A hundred runs per type catch random repeats. Answers of 0 and 1 are forced:
		// DevSceneManager divides 0 or 1 by 1, GeneralQuestion alternates its set answer between 0
		// and 1, and the other scripts draw operands with an upper limit of 2.
		for (int run = 0; run < 100; run++)
		{
			dynamic manager = Question(type, Scene.Add<Clock>("Clock"));
			if (type == typeof(DevSceneManager))
			{
				manager.firstInt = run % 2;
				manager.secondeInt = 1;
			}
			else if (type == typeof(GeneralQuestion))
				manager.rightAnswear = run % 2;
			else
				manager.randomToRunLimit = 2;
			Engine.Run(0.02f);
			// A distinct count of 3 means no wrong answer equals the right one or the other wrong
			// one.
			Assert.Equal(3, new string[] { manager.answer1.text, manager.answer2.text, manager.answer3.text }.Distinct().Count());
			Application.LoadLevel(0);
		}
	}
}
