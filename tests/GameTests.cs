/*
 * Drives the game through Play.Command as a player would, checking the status line each command
 * returns and counting the "play <clip>" lines that the sound calls write to the captured standard
 * output. xUnit makes a new instance for each test, and its constructor resets the scripts'
 * statics and loads Title, so every test starts from the title screen. Run sends commands in order
 * and returns only the last answer. A sort needs the round running, so most tests call StartRound
 * first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The scripts' statics outlive a level, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
	/// <summary>
	/// Each item tag maps to the command that sorts it; the four values differ, so a wrong arrow
	/// always exists for any kind.
	/// </summary>
	static Dictionary<string, string> arrow = new Dictionary<string, string> {
		{ "Kan", "right" }, { "Pet", "up" }, { "Moeru", "down" }, { "Pura", "left" }
	};
	StringWriter output = new StringWriter();
	Play play = new Play();
	
	/// <summary>
	/// Standard output is redirected before loading Title, so sounds played during Start are
	/// counted too.
	/// </summary>
	public GameTests() {
		Score.score = 0;
		Combo.combo = 0;
		randam.ballCount = 0;
		Console.SetOut(output);
		play.Load("Title");
	}
	
	string Run(params string[] commands) {
		// ToArray runs every command in order; Last alone on the Select projection may skip the
		// earlier ones.
		return commands.Select(play.Command).ToArray().Last();
	}
	
	int Plays(string clip) {
		return Regex.Matches(output.ToString(), "play " + clip).Count;
	}
	
	GameObject OnTray() {
		// Items lists the oldest first, and the oldest is the one resting on the tray.
		return play.Items().First();
	}
	
	string SortTray() {
		return Run(arrow[OnTray().tag]);
	}
	
	void StartRound() {
		// The 4.1 s wait passes the countdown; the tests expect Ready before 2.9 s and Go by 3.1
		// s.
		Run("click", "wait 4.1");
		Assert.True(Timer.start);
	}
	
	[Fact]
	public void ClickOnTitleStartsARound() {
		// Command prepends the level name, so a bare "Title" means no script shows any text.
		Assert.Equal("Title", Run("wait 1"));
		Assert.StartsWith("siwake", Run("click"));
		Assert.Equal(1, Plays("sound03"));
	}
	
	[Fact]
	public void CountdownShowsReadyThenGoWithOneSoundThenTheTimeUntilScore() {
		Assert.Contains("Timer: Ready", Run("click", "wait 2.9"));
		Assert.Contains("Timer: Go", Run("wait 0.2"));
		Assert.False(Timer.start);
		Assert.Contains("Timer: Time:60", Run("wait 1"));
		Assert.Contains("Timer: Time:1", Run("wait 59"));
		Assert.StartsWith("Score", Run("wait 1"));
		Assert.Equal(1, Plays("sound05"));
	}
	
	[Fact]
	public void DropsEveryHalfSecondAtTheSpawnPointOntoTheTray() {
		// 0.45 s is 27 frames and the next 0.1 s adds 6 more, so the first drop lands between
		// them.
		Run("click", "wait 0.45");
		Assert.Empty(play.Items());
		Assert.Contains("pile: ", Run("wait 0.1"));
		GameObject item = OnTray();
		Assert.Equal(item.tag + "1(Clone)", item.name);
		Assert.Equal(new Vector3(-2, 14, 0), item.transform.localPosition);
		Run("wait 0.5");
		Assert.Equal(2, randam.ballCount);
		Assert.Equal(item, OnTray());
	}
	
	[Fact]
	public void DropsStopAtFiveLiveItemsUntilASortOrAFallFreesASlot() {
		StartRound();
		Run("wait 2");
		Assert.Equal(5, play.Items().Count());
		SortTray();
		Assert.Equal(4, play.Items().Count());
		// 0.02 s rounds to one frame.
		Run("wait 0.02");
		Assert.Equal(5, play.Items().Count());
		// The item on the tray and those of its kind fall off unsorted into the bin; its arrow
		// then finds nothing to sort, and the next drop takes a freed slot.
		GameObject fallen = OnTray();
		// ToList copies the matches first, since the bin's collision removes items from the list
		// being filtered.
		foreach (GameObject item in play.Items().Where(o => o.tag == fallen.tag).ToList()) {
			GameObject.Find("Destroy").SendMessage("OnCollisionEnter", new Collision { gameObject = item });
		}
		int left = play.Items().Count();
		Run(arrow[fallen.tag], "wait 0.6");
		Assert.Equal(left + 1, play.Items().Count());
	}
	
	[Fact]
	public void EachKindGoesWithItsOwnArrowOnlyWhileTheTimeRuns() {
		Run("click", "wait 1");
		SortTray();
		Assert.Equal(0, Plays("sound02"));
		Run("wait 3.1");
		HashSet<string> sorted = new HashSet<string>();
		while (sorted.Count < 4) {
			Run("wait 0.5");
			GameObject item = OnTray();
			SortTray();
			Assert.NotEqual(new Vector3(-2, 14, 0), item.transform.localPosition);
			sorted.Add(item.tag);
			Assert.Equal(Plays("sound02"), Combo.combo);
		}
		Assert.Equal(0, Plays("sound01"));
	}
	
	[Fact]
	public void WrongArrowResetsTheComboAndTheItemWaitsForItsOwn() {
		StartRound();
		SortTray();
		GameObject item = OnTray();
		string wrong = arrow.Values.First(a => a != arrow[item.tag]);
		Assert.Contains("Combo: 0", Run(wrong));
		Assert.Equal(1, Plays("sound01"));
		Assert.Equal(item, OnTray());
		Assert.Contains("Combo: 1", SortTray());
	}
	
	[Fact]
	public void ScoreAddsTenTimesTheComboAndShowsOnScore() {
		StartRound();
		Assert.Contains("Score: 10", SortTray());
		Assert.Contains("Score: 30", SortTray());
		// Once 61 s have passed, Score is the level and its Score script is the only text left.
		Assert.Equal("Score | Score: 30", Run("wait 61"));
	}
	
	[Fact]
	public void ComboDropsAfterOnePointEightSecondsWithNoSort() {
		StartRound();
		SortTray();
		Assert.Contains("Combo: 2", SortTray());
		Assert.Contains("Combo: 2", Run("wait 1.7"));
		Assert.Contains("Combo: 0", Run("wait 0.2"));
	}
	
	[Fact]
	public void BinRemovesTheSortedItemAndTheNextLandsOnTheTray() {
		StartRound();
		GameObject item = OnTray();
		GameObject next = play.Items().ElementAt(1);
		SortTray();
		Assert.DoesNotContain(item, GameObject.live);
		Assert.Equal(next, OnTray());
	}
	
	[Fact]
	public void ClickOnScoreClearsTheRoundAndGoesBackToTitle() {
		StartRound();
		SortTray();
		Run("wait 61");
		Assert.Equal("Title", Run("click"));
		Assert.Equal(1, Plays("sound04"));
		// All three statics are zero again after going back to Title.
		Assert.Equal(0, Score.score + Combo.combo + randam.ballCount);
	}
}
