/*
 * Keeps an in-memory table of integer scores, keyed first by player name and then by score type,
 * and can fill it with a ranked roster of generated "time" values around one entry taken from
 * Main.ScoreTime. Every public accessor calls Init first, which creates the table lazily, so reads
 * and writes after Reset start from an empty table instead of failing. All writes go through
 * SetScore, which raises changeCounter, so callers can compare GetChangeCounter readings to notice
 * edits. Update watches flags on Main and, the first time they line up, calls DEBUG_INITIAL_SETUP,
 * which resets the table and writes the roster chosen by Main.Trassa and Main.Us.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;


public class ScoreManager : MonoBehaviour
{
	/// <summary>
	/// Outer key is the player name and inner key the score type, such as "time". It is null until
	/// Init runs and again after Reset, so it must only be read through methods that call Init
	/// first.
	/// </summary>
	private Dictionary<string, Dictionary<string, int>> playerScores;
	/// <summary>
	/// Counts calls rather than distinct values: SetScore raises it even when the stored value does
	/// not change, and Reset raises it once. It is never set back, so only the difference between
	/// two readings means anything.
	/// </summary>
	private int changeCounter;

	void Start()
	{
	}
	
	// Initialize

	private void Init()
	{
		// Returning early keeps existing scores; a new table is made only on the first call or
		// after Reset has set the field to null.
		if (playerScores != null)
		{
			return;
		}

		playerScores = new Dictionary<string, Dictionary<string, int>>();
	}
	
	/// <summary>
	/// Drops the whole table rather than clearing it, and the next accessor call recreates an empty
	/// one through Init. The counter goes up even if the table was already empty, so a Reset always
	/// reads as a change.
	/// </summary>
	public void Reset()
	{
		changeCounter++;

		playerScores = null;
	}

	/// <summary>
	/// A missing player and a missing score type both read as 0 instead of throwing, and a lookup
	/// never adds entries, so reading changes neither GetPlayerNames nor the counter. A null
	/// username throws from ContainsKey.
	/// </summary>
	public int GetScore(string username, string scoreType)
	{
		Init();

		if (playerScores.ContainsKey(username) == false) { return 0; }
		if (playerScores[username].ContainsKey(scoreType) == false) { return 0; }

		return playerScores[username][scoreType];
	}

	/// <summary>
	/// Creates the player's inner dictionary on first write, then overwrites any earlier value for
	/// that score type, so writing the same player and type twice keeps only the last value.
	/// </summary>
	public void SetScore(string username, string scoreType, int value)
	{
		Init();

		// Raised before the write, so it counts every call, including ones that store the value
		// already held.
		changeCounter++;

		if (playerScores.ContainsKey(username) == false)
		{
			playerScores[username] = new Dictionary<string, int>();
		}

		playerScores[username][scoreType] = value;
	}

	/// <summary>
	/// Read-modify-write built on GetScore and SetScore: an absent entry counts as 0, so
	/// ChangeScore(p, "time", 4) on an empty table stores 4 and a second call stores 8. Each call
	/// raises changeCounter once, through SetScore.
	/// </summary>
	public void ChangeScore(string username, string scoreType, int amount)
	{
		Init();

		SetScore(username, scoreType, GetScore(username, scoreType) + amount);
	}

	/// <summary>
	/// Returns a new array of every player holding any score; its order follows the dictionary's
	/// enumeration and is not a ranking. Later writes do not change an array already returned.
	/// </summary>
	public string[] GetPlayerNames()
	{
		Init();

		return playerScores.Keys.ToArray();
	}

	/// <summary>
	/// Sorts ascending by the chosen score type, so the smallest value comes first; for "time" the
	/// lowest time is at index 0. Players without that type read as 0 and so sort to the front.
	/// OrderBy is stable, so equal scores keep the dictionary's enumeration order.
	/// </summary>
	public string[] GetPlayerNames(string sortingScoreType)
	{
		Init();

		return playerScores.Keys.OrderBy( n => GetScore(n, sortingScoreType) ).ToArray();
	}

	/// <summary>
	/// A caller can keep the returned value and compare later; any difference means SetScore or
	/// Reset ran in between.
	/// </summary>
	public int GetChangeCounter()
	{
		return changeCounter;
	}

	/// <summary>
	/// Adds 4 to the "time" score of the "test_player" entry, creating it at 4 when absent.
	/// </summary>
	public void DEBUG_ADD_KILL_TO_QUILL()
	{
		ChangeScore("test_player", "time", 4);
	}

	// =============
	// DEBUG STUFF
	// =============
	public void DEBUG_INITIAL_SETUP()
	{
		// Resetting first stops entries from an earlier roster staying beside the new one; it also
		// discards every score set before this call. One run raises changeCounter once here and
		// once more for each SetScore below.
		Reset();

		
		

		// The outer branch picks on Main.Trassa 1 to 7 and the inner one on Main.Us 1 to 3; any
		// other value of either leaves the table empty after the Reset above.
		if (Main.Trassa == 1)
		{
			if (Main.Us == 1)
			{
				// Random.Range with int arguments excludes its upper bound, so Range(130,131)
				// always yields 130 and the first three generated entries get fixed times 130, 135
				// and 140. With Main.ScoreTime at 137, GetPlayerNames("time") ranks the recorded
				// entry third, after 130 and 135.
				SetScore("Charles Little", "time", UnityEngine.Random.Range(130,131));
				SetScore("Christopher Norman", "time", UnityEngine.Random.Range(135,136));
				// This entry takes Main.ScoreTime as it is at call time, so its rank comes only
				// from how that value compares with the generated times; on an equal value the tie
				// keeps the dictionary order.
				SetScore("Joe Kaboch", "time", Main.ScoreTime);
				SetScore("Ethan Garrison", "time", UnityEngine.Random.Range(140,141));
				

				// This group draws 142 to 149 and the next one 151 to 159, so all of them rank
				// after the three fixed times above.
				SetScore("Gavin Moody", "time", UnityEngine.Random.Range(142,150));
				SetScore("John Pope", "time", UnityEngine.Random.Range(142,150));
				SetScore("Joseph Morris", "time", UnityEngine.Random.Range(142,150));
				SetScore("Ferdinand Bennett", "time", UnityEngine.Random.Range(142,150));
				SetScore("Preston Griffin", "time", UnityEngine.Random.Range(142,150));

				SetScore("Samson Page", "time", UnityEngine.Random.Range(151,160));
				SetScore("Charles Merritt", "time", UnityEngine.Random.Range(151,160));
				SetScore("David Webster", "time", UnityEngine.Random.Range(151,160));
				SetScore("Peter Matthews", "time", UnityEngine.Random.Range(151,160));
				SetScore("Robert Thomas", "time", UnityEngine.Random.Range(151,160));
				SetScore("Beverly Riley", "time", UnityEngine.Random.Range(151,160));
			}
			else if (Main.Us == 2 )
			{
				// For Main.Us 2 the fixed times are 83, 88 and 93; the next group draws 95 to 103
				// and the last 105 upward, one entry reaching 124.
				SetScore("Richard Pope", "time", UnityEngine.Random.Range(83,84));
				SetScore("Bertram Tyler", "time", UnityEngine.Random.Range(88,89));
				SetScore("Joe Kaboch", "time", Main.ScoreTime);
				SetScore("Randall Briggs", "time", UnityEngine.Random.Range(93,94));


				SetScore("Daniel Simon", "time", UnityEngine.Random.Range(95,104));
				SetScore("Richard Oliver", "time", UnityEngine.Random.Range(95,104));
				SetScore("John Small", "time", UnityEngine.Random.Range(95,104));
				SetScore("Tobias Sanders", "time", UnityEngine.Random.Range(95,104));
				SetScore("Abner Pitts", "time", UnityEngine.Random.Range(95,104));
				SetScore("David Dixon", "time", UnityEngine.Random.Range(95,104));

				SetScore("Nicholas Potter", "time", UnityEngine.Random.Range(105,117));
				SetScore("Donald Carroll", "time", UnityEngine.Random.Range(105,125));
				SetScore("Toby Clark", "time", UnityEngine.Random.Range(105,117));
				SetScore("Amos Walters", "time", UnityEngine.Random.Range(105,117));
				SetScore("William Warren", "time", UnityEngine.Random.Range(105,120));

			}
			else if (Main.Us == 3 )
			{
				// For Main.Us 3 the fixed times are 67, 73 and 79, followed by a group in 81 to 89
				// and one in 90 to 109, where one entry stops at 106.
				SetScore("Hugo Strickland", "time", UnityEngine.Random.Range(67,68));
				SetScore("Bruce Cox", "time", UnityEngine.Random.Range(73,74));
				SetScore("Joe Kaboch", "time", Main.ScoreTime);
				SetScore("Edward Farmer", "time", UnityEngine.Random.Range(79,80));

				SetScore("Jacob Dean", "time", UnityEngine.Random.Range(81,90));
				SetScore("Brian Leonard", "time", UnityEngine.Random.Range(81,90));
				SetScore("Clifford Neal", "time", UnityEngine.Random.Range(81,90));
				SetScore("Jayson Wheeler", "time", UnityEngine.Random.Range(81,90));
				SetScore("Edward Wilkerson", "time", UnityEngine.Random.Range(81,90));
				SetScore("Joseph Phelps", "time", UnityEngine.Random.Range(81,90));

				SetScore("William Reed", "time", UnityEngine.Random.Range(90,110));
				SetScore("Simon Conley", "time", UnityEngine.Random.Range(90,107));
				SetScore("Bennett Wilson", "time", UnityEngine.Random.Range(90,110));
				SetScore("Warren Greer", "time", UnityEngine.Random.Range(90,110));
				SetScore("Nicholas Watson", "time", UnityEngine.Random.Range(90,110));

			}
		

		}
		else if (Main.Trassa == 2)
		{
			if (Main.Us == 1)
			{
				// Fixed times here are 140, 157 and 163; the faster group, plus the first entry of
				// the slower block, draws 165 to 172, and the rest draw 174 to 200.
				SetScore("Charles Little", "time", UnityEngine.Random.Range(140,141));
				SetScore("Christopher Norman", "time", UnityEngine.Random.Range(157,158));
				SetScore("Joe Kaboch", "time", Main.ScoreTime);
				SetScore("Ethan Garrison", "time", UnityEngine.Random.Range(163,164));
				

				SetScore("Gavin Moody", "time", UnityEngine.Random.Range(165,173));
				SetScore("John Pope", "time", UnityEngine.Random.Range(165,173));
				SetScore("Joseph Morris", "time", UnityEngine.Random.Range(165,173));
				SetScore("Ferdinand Bennett", "time", UnityEngine.Random.Range(165,173));
				SetScore("Preston Griffin", "time", UnityEngine.Random.Range(165,173));

				SetScore("Samson Page", "time", UnityEngine.Random.Range(165,173));
				SetScore("Charles Merritt", "time", UnityEngine.Random.Range(174,201));
				SetScore("David Webster", "time", UnityEngine.Random.Range(174,201));
				SetScore("Peter Matthews", "time", UnityEngine.Random.Range(174,201));
				SetScore("Robert Thomas", "time", UnityEngine.Random.Range(174,201));
				SetScore("Beverly Riley", "time", UnityEngine.Random.Range(174,201));
			}
			else if (Main.Us == 2 )
			{
				// Fixed times 95, 102 and 108, then a group in 110 to 118 and one in 120 to 128.
				SetScore("Richard Pope", "time", UnityEngine.Random.Range(95,96));
				SetScore("Bertram Tyler", "time", UnityEngine.Random.Range(102,103));
				SetScore("Joe Kaboch", "time", Main.ScoreTime);
				SetScore("Randall Briggs", "time", UnityEngine.Random.Range(108,109));


				SetScore("Daniel Simon", "time", UnityEngine.Random.Range(110,119));
				SetScore("Richard Oliver", "time", UnityEngine.Random.Range(110,119));
				SetScore("John Small", "time", UnityEngine.Random.Range(110,119));
				SetScore("Tobias Sanders", "time", UnityEngine.Random.Range(110,119));
				SetScore("Abner Pitts", "time", UnityEngine.Random.Range(110,119));
				SetScore("David Dixon", "time", UnityEngine.Random.Range(110,119));

				SetScore("Nicholas Potter", "time", UnityEngine.Random.Range(120,129));
				SetScore("Donald Carroll", "time", UnityEngine.Random.Range(120,129));
				SetScore("Toby Clark", "time", UnityEngine.Random.Range(120,129));
				SetScore("Amos Walters", "time", UnityEngine.Random.Range(120,129));
				SetScore("William Warren", "time", UnityEngine.Random.Range(120,129));

			}
			else if (Main.Us == 3 )
			{
				// Fixed times 67, 74 and 80, then a group in 82 to 90 and one in 92 to 109, the
				// last entry reaching 114.
				SetScore("Hugo Strickland", "time", UnityEngine.Random.Range(67,68));
				SetScore("Bruce Cox", "time", UnityEngine.Random.Range(74,75));
				SetScore("Joe Kaboch", "time", Main.ScoreTime);
				SetScore("Edward Farmer", "time", UnityEngine.Random.Range(80,81));

				SetScore("Jacob Dean", "time", UnityEngine.Random.Range(82,91));
				SetScore("Brian Leonard", "time", UnityEngine.Random.Range(82,91));
				SetScore("Clifford Neal", "time", UnityEngine.Random.Range(82,91));
				SetScore("Jayson Wheeler", "time", UnityEngine.Random.Range(82,91));
				SetScore("Edward Wilkerson", "time", UnityEngine.Random.Range(82,91));
				SetScore("Joseph Phelps", "time", UnityEngine.Random.Range(82,91));

				SetScore("William Reed", "time", UnityEngine.Random.Range(92,110));
				SetScore("Simon Conley", "time", UnityEngine.Random.Range(92,110));
				SetScore("Bennett Wilson", "time", UnityEngine.Random.Range(92,110));
				SetScore("Warren Greer", "time", UnityEngine.Random.Range(92,110));
				SetScore("Nicholas Watson", "time", UnityEngine.Random.Range(92,115));

			}

		}
		else if (Main.Trassa == 3)
		{
			if (Main.Us == 1)
			{
				// Fixed times 175, 182 and 188; the next six entries draw 190 to 198 and the final
				// five 200 to 210.
				SetScore("Charles Little", "time", UnityEngine.Random.Range(175,176));
				SetScore("Christopher Norman", "time", UnityEngine.Random.Range(182,183));
				SetScore("Joe Kaboch", "time", Main.ScoreTime);
				SetScore("Ethan Garrison", "time", UnityEngine.Random.Range(188,189));
				

				SetScore("Gavin Moody", "time", UnityEngine.Random.Range(190,199));
				SetScore("John Pope", "time", UnityEngine.Random.Range(190,199));
				SetScore("Joseph Morris", "time", UnityEngine.Random.Range(190,199));
				SetScore("Ferdinand Bennett", "time", UnityEngine.Random.Range(190,199));
				SetScore("Preston Griffin", "time", UnityEngine.Random.Range(190,199));

				SetScore("Samson Page", "time", UnityEngine.Random.Range(190,199));
				SetScore("Charles Merritt", "time", UnityEngine.Random.Range(200,211));
				SetScore("David Webster", "time", UnityEngine.Random.Range(200,211));
				SetScore("Peter Matthews", "time", UnityEngine.Random.Range(200,211));
				SetScore("Robert Thomas", "time", UnityEngine.Random.Range(200,211));
				SetScore("Beverly Riley", "time", UnityEngine.Random.Range(200,211));
			}
			else if (Main.Us == 2 )
			{
				// Fixed times 110, 117 and 123, then a group in 125 to 132 and one in 134 to 143.
				SetScore("Richard Pope", "time", UnityEngine.Random.Range(110,111));
				SetScore("Bertram Tyler", "time", UnityEngine.Random.Range(117,118));
				SetScore("Joe Kaboch", "time", Main.ScoreTime);
				SetScore("Randall Briggs", "time", UnityEngine.Random.Range(123,124));


				SetScore("Daniel Simon", "time", UnityEngine.Random.Range(125,133));
				SetScore("Richard Oliver", "time", UnityEngine.Random.Range(125,133));
				SetScore("John Small", "time", UnityEngine.Random.Range(125,133));
				SetScore("Tobias Sanders", "time", UnityEngine.Random.Range(125,133));
				SetScore("Abner Pitts", "time", UnityEngine.Random.Range(125,133));
				SetScore("David Dixon", "time", UnityEngine.Random.Range(125,133));

				SetScore("Nicholas Potter", "time", UnityEngine.Random.Range(134,144));
				SetScore("Donald Carroll", "time", UnityEngine.Random.Range(134,144));
				SetScore("Toby Clark", "time", UnityEngine.Random.Range(134,144));
				SetScore("Amos Walters", "time", UnityEngine.Random.Range(134,144));
				SetScore("William Warren", "time", UnityEngine.Random.Range(134,144));

			}
			else if (Main.Us == 3 )
			{
				// Fixed times 65, 72 and 78, then a group in 79 to 89 and one in 90 to 98, so a
				// recorded time of 80 would rank fourth.
				SetScore("Hugo Strickland", "time", UnityEngine.Random.Range(65,66));
				SetScore("Bruce Cox", "time", UnityEngine.Random.Range(72,73));
				SetScore("Joe Kaboch", "time", Main.ScoreTime);
				SetScore("Edward Farmer", "time", UnityEngine.Random.Range(78,79));

				SetScore("Jacob Dean", "time", UnityEngine.Random.Range(79,90));
				SetScore("Brian Leonard", "time", UnityEngine.Random.Range(79,90));
				SetScore("Clifford Neal", "time", UnityEngine.Random.Range(79,90));
				SetScore("Jayson Wheeler", "time", UnityEngine.Random.Range(79,90));
				SetScore("Edward Wilkerson", "time", UnityEngine.Random.Range(79,90));
				SetScore("Joseph Phelps", "time", UnityEngine.Random.Range(79,90));

				SetScore("William Reed", "time", UnityEngine.Random.Range(90,99));
				SetScore("Simon Conley", "time", UnityEngine.Random.Range(90,99));
				SetScore("Bennett Wilson", "time", UnityEngine.Random.Range(90,99));
				SetScore("Warren Greer", "time", UnityEngine.Random.Range(90,99));
				SetScore("Nicholas Watson", "time", UnityEngine.Random.Range(90,99));

			}

		}

		else if (Main.Trassa == 4)
		{
			if (Main.Us == 1)
			{
				// Fixed times 134, 141 and 147; six entries draw 149 to 157 and the last five 158
				// to 167.
				SetScore("Charles Little", "time", UnityEngine.Random.Range(134,135));
				SetScore("Christopher Norman", "time", UnityEngine.Random.Range(141,142));
				SetScore("Joe Kaboch", "time", Main.ScoreTime);
				SetScore("Ethan Garrison", "time", UnityEngine.Random.Range(147,148));
				

				SetScore("Gavin Moody", "time", UnityEngine.Random.Range(149,158));
				SetScore("John Pope", "time", UnityEngine.Random.Range(149,158));
				SetScore("Joseph Morris", "time", UnityEngine.Random.Range(149,158));
				SetScore("Ferdinand Bennett", "time", UnityEngine.Random.Range(149,158));
				SetScore("Preston Griffin", "time", UnityEngine.Random.Range(149,158));

				SetScore("Samson Page", "time", UnityEngine.Random.Range(149,158));
				SetScore("Charles Merritt", "time", UnityEngine.Random.Range(158,168));
				SetScore("David Webster", "time", UnityEngine.Random.Range(158,168));
				SetScore("Peter Matthews", "time", UnityEngine.Random.Range(158,168));
				SetScore("Robert Thomas", "time", UnityEngine.Random.Range(158,168));
				SetScore("Beverly Riley", "time", UnityEngine.Random.Range(158,168));
			}
			else if (Main.Us == 2 )
			{
				// Fixed times 105, 112 and 118, then a group in 120 to 128 and one in 130 to 139.
				SetScore("Richard Pope", "time", UnityEngine.Random.Range(105,106));
				SetScore("Bertram Tyler", "time", UnityEngine.Random.Range(112,113));
				SetScore("Joe Kaboch", "time", Main.ScoreTime);
				SetScore("Randall Briggs", "time", UnityEngine.Random.Range(118,119));


				SetScore("Daniel Simon", "time", UnityEngine.Random.Range(120,129));
				SetScore("Richard Oliver", "time", UnityEngine.Random.Range(120,129));
				SetScore("John Small", "time", UnityEngine.Random.Range(120,129));
				SetScore("Tobias Sanders", "time", UnityEngine.Random.Range(120,129));
				SetScore("Abner Pitts", "time", UnityEngine.Random.Range(120,129));
				SetScore("David Dixon", "time", UnityEngine.Random.Range(120,129));

				SetScore("Nicholas Potter", "time", UnityEngine.Random.Range(130,140));
				SetScore("Donald Carroll", "time", UnityEngine.Random.Range(130,140));
				SetScore("Toby Clark", "time", UnityEngine.Random.Range(130,140));
				SetScore("Amos Walters", "time", UnityEngine.Random.Range(130,140));
				SetScore("William Warren", "time", UnityEngine.Random.Range(130,140));

			}
			else if (Main.Us == 3 )
			{
				// Fixed times 75, 82 and 88, then a group in 90 to 98 and one in 99 to 118.
				SetScore("Hugo Strickland", "time", UnityEngine.Random.Range(75,76));
				SetScore("Bruce Cox", "time", UnityEngine.Random.Range(82,83));
				SetScore("Joe Kaboch", "time", Main.ScoreTime);
				SetScore("Edward Farmer", "time", UnityEngine.Random.Range(88,89));

				SetScore("Jacob Dean", "time", UnityEngine.Random.Range(90,99));
				SetScore("Brian Leonard", "time", UnityEngine.Random.Range(90,99));
				SetScore("Clifford Neal", "time", UnityEngine.Random.Range(90,99));
				SetScore("Jayson Wheeler", "time", UnityEngine.Random.Range(90,99));
				SetScore("Edward Wilkerson", "time", UnityEngine.Random.Range(90,99));
				SetScore("Joseph Phelps", "time", UnityEngine.Random.Range(90,99));

				SetScore("William Reed", "time", UnityEngine.Random.Range(99,119));
				SetScore("Simon Conley", "time", UnityEngine.Random.Range(99,119));
				SetScore("Bennett Wilson", "time", UnityEngine.Random.Range(99,119));
				SetScore("Warren Greer", "time", UnityEngine.Random.Range(99,119));
				SetScore("Nicholas Watson", "time", UnityEngine.Random.Range(99,119));

			}

		}

		else if (Main.Trassa == 5)
		{
			if (Main.Us == 1)
			{
				// Fixed times 120, 127 and 133; six entries draw 135 to 143 and the last five 145
				// to 154.
				SetScore("Charles Little", "time", UnityEngine.Random.Range(120,121));
				SetScore("Christopher Norman", "time", UnityEngine.Random.Range(127,128));
				SetScore("Joe Kaboch", "time", Main.ScoreTime);
				SetScore("Ethan Garrison", "time", UnityEngine.Random.Range(133,134));
				

				SetScore("Gavin Moody", "time", UnityEngine.Random.Range(135,144));
				SetScore("John Pope", "time", UnityEngine.Random.Range(135,144));
				SetScore("Joseph Morris", "time", UnityEngine.Random.Range(135,144));
				SetScore("Ferdinand Bennett", "time", UnityEngine.Random.Range(135,144));
				SetScore("Preston Griffin", "time", UnityEngine.Random.Range(135,144));

				SetScore("Samson Page", "time", UnityEngine.Random.Range(135,144));
				SetScore("Charles Merritt", "time", UnityEngine.Random.Range(145,155));
				SetScore("David Webster", "time", UnityEngine.Random.Range(145,155));
				SetScore("Peter Matthews", "time", UnityEngine.Random.Range(145,155));
				SetScore("Robert Thomas", "time", UnityEngine.Random.Range(145,155));
				SetScore("Beverly Riley", "time", UnityEngine.Random.Range(145,155));
			}
			else if (Main.Us == 2 )
			{
				// Fixed times 95, 102 and 108, then a group in 110 to 118 and one in 120 to 129.
				SetScore("Richard Pope", "time", UnityEngine.Random.Range(95,96));
				SetScore("Bertram Tyler", "time", UnityEngine.Random.Range(102,103));
				SetScore("Joe Kaboch", "time", Main.ScoreTime);
				SetScore("Randall Briggs", "time", UnityEngine.Random.Range(108,109));


				SetScore("Daniel Simon", "time", UnityEngine.Random.Range(110,119));
				SetScore("Richard Oliver", "time", UnityEngine.Random.Range(110,119));
				SetScore("John Small", "time", UnityEngine.Random.Range(110,119));
				SetScore("Tobias Sanders", "time", UnityEngine.Random.Range(110,119));
				SetScore("Abner Pitts", "time", UnityEngine.Random.Range(110,119));
				SetScore("David Dixon", "time", UnityEngine.Random.Range(110,119));

				SetScore("Nicholas Potter", "time", UnityEngine.Random.Range(120,130));
				SetScore("Donald Carroll", "time", UnityEngine.Random.Range(120,130));
				SetScore("Toby Clark", "time", UnityEngine.Random.Range(120,130));
				SetScore("Amos Walters", "time", UnityEngine.Random.Range(120,130));
				SetScore("William Warren", "time", UnityEngine.Random.Range(120,130));

			}
			else if (Main.Us == 3 )
			{
				// Fixed times 70, 77 and 83; five entries draw 85 to 93, and the sixth of that
				// block joins the final five in 95 to 105.
				SetScore("Hugo Strickland", "time", UnityEngine.Random.Range(70,71));
				SetScore("Bruce Cox", "time", UnityEngine.Random.Range(77,78));
				SetScore("Joe Kaboch", "time", Main.ScoreTime);
				SetScore("Edward Farmer", "time", UnityEngine.Random.Range(83,84));

				SetScore("Jacob Dean", "time", UnityEngine.Random.Range(85,94));
				SetScore("Brian Leonard", "time", UnityEngine.Random.Range(85,94));
				SetScore("Clifford Neal", "time", UnityEngine.Random.Range(85,94));
				SetScore("Jayson Wheeler", "time", UnityEngine.Random.Range(85,94));
				SetScore("Edward Wilkerson", "time", UnityEngine.Random.Range(85,94));
				SetScore("Joseph Phelps", "time", UnityEngine.Random.Range(95,106));

				SetScore("William Reed", "time", UnityEngine.Random.Range(95,106));
				SetScore("Simon Conley", "time", UnityEngine.Random.Range(95,106));
				SetScore("Bennett Wilson", "time", UnityEngine.Random.Range(95,106));
				SetScore("Warren Greer", "time", UnityEngine.Random.Range(95,106));
				SetScore("Nicholas Watson", "time", UnityEngine.Random.Range(95,106));

			}

		}

		else if (Main.Trassa == 6 )
		{
			if (Main.Us == 1)
			{
				// Fixed times 107, 114 and 120; six entries draw 122 to 130 and the last five 132
				// to 141.
				SetScore("Charles Little", "time", UnityEngine.Random.Range(107,108));
				SetScore("Christopher Norman", "time", UnityEngine.Random.Range(114,115));
				SetScore("Joe Kaboch", "time", Main.ScoreTime);
				SetScore("Ethan Garrison", "time", UnityEngine.Random.Range(120,121));
				

				SetScore("Gavin Moody", "time", UnityEngine.Random.Range(122,131));
				SetScore("John Pope", "time", UnityEngine.Random.Range(122,131));
				SetScore("Joseph Morris", "time", UnityEngine.Random.Range(122,131));
				SetScore("Ferdinand Bennett", "time", UnityEngine.Random.Range(122,131));
				SetScore("Preston Griffin", "time", UnityEngine.Random.Range(122,131));

				SetScore("Samson Page", "time", UnityEngine.Random.Range(122,131));
				SetScore("Charles Merritt", "time", UnityEngine.Random.Range(132,142));
				SetScore("David Webster", "time", UnityEngine.Random.Range(132,142));
				SetScore("Peter Matthews", "time", UnityEngine.Random.Range(132,142));
				SetScore("Robert Thomas", "time", UnityEngine.Random.Range(132,142));
				SetScore("Beverly Riley", "time", UnityEngine.Random.Range(132,142));
			}
			else if (Main.Us == 2 )
			{
				// Fixed times 93, 100 and 106, then a group in 108 to 116 and one in 118 to 128.
				SetScore("Richard Pope", "time", UnityEngine.Random.Range(93,94));
				SetScore("Bertram Tyler", "time", UnityEngine.Random.Range(100,101));
				SetScore("Joe Kaboch", "time", Main.ScoreTime);
				SetScore("Randall Briggs", "time", UnityEngine.Random.Range(106,107));


				SetScore("Daniel Simon", "time", UnityEngine.Random.Range(108,117));
				SetScore("Richard Oliver", "time", UnityEngine.Random.Range(108,117));
				SetScore("John Small", "time", UnityEngine.Random.Range(108,117));
				SetScore("Tobias Sanders", "time", UnityEngine.Random.Range(108,117));
				SetScore("Abner Pitts", "time", UnityEngine.Random.Range(108,117));
				SetScore("David Dixon", "time", UnityEngine.Random.Range(108,117));

				SetScore("Nicholas Potter", "time", UnityEngine.Random.Range(118,129));
				SetScore("Donald Carroll", "time", UnityEngine.Random.Range(118,129));
				SetScore("Toby Clark", "time", UnityEngine.Random.Range(118,129));
				SetScore("Amos Walters", "time", UnityEngine.Random.Range(118,129));
				SetScore("William Warren", "time", UnityEngine.Random.Range(118,129));

			}
			else if (Main.Us == 3 )
			{
				// Fixed times 82, 89 and 95, then a group in 97 to 105 and one in 107 to 114.
				SetScore("Hugo Strickland", "time", UnityEngine.Random.Range(82,83));
				SetScore("Bruce Cox", "time", UnityEngine.Random.Range(89,90));
				SetScore("Joe Kaboch", "time", Main.ScoreTime);
				SetScore("Edward Farmer", "time", UnityEngine.Random.Range(95,96));

				SetScore("Jacob Dean", "time", UnityEngine.Random.Range(97,106));
				SetScore("Brian Leonard", "time", UnityEngine.Random.Range(97,106));
				SetScore("Clifford Neal", "time", UnityEngine.Random.Range(97,106));
				SetScore("Jayson Wheeler", "time", UnityEngine.Random.Range(97,106));
				SetScore("Edward Wilkerson", "time", UnityEngine.Random.Range(97,106));
				SetScore("Joseph Phelps", "time", UnityEngine.Random.Range(97,106));

				SetScore("William Reed", "time", UnityEngine.Random.Range(107,115));
				SetScore("Simon Conley", "time", UnityEngine.Random.Range(107,115));
				SetScore("Bennett Wilson", "time", UnityEngine.Random.Range(107,115));
				SetScore("Warren Greer", "time", UnityEngine.Random.Range(107,115));
				SetScore("Nicholas Watson", "time", UnityEngine.Random.Range(107,115));

			}

		}

		else if (Main.Trassa == 7)
		{
			if (Main.Us == 1)
			{
				// Fixed times 170, 175 and 180; the next group draws 182 to 189, one entry up to
				// 194, and the final five 191 to 204, so these two groups can interleave.
				SetScore("Charles Little", "time", UnityEngine.Random.Range(170,171));
				SetScore("Christopher Norman", "time", UnityEngine.Random.Range(175,176));
				SetScore("Joe Kaboch", "time", Main.ScoreTime);
				SetScore("Ethan Garrison", "time", UnityEngine.Random.Range(180,181));
				

				SetScore("Gavin Moody", "time", UnityEngine.Random.Range(182,195));
				SetScore("John Pope", "time", UnityEngine.Random.Range(182,190));
				SetScore("Joseph Morris", "time", UnityEngine.Random.Range(182,190));
				SetScore("Ferdinand Bennett", "time", UnityEngine.Random.Range(182,190));
				SetScore("Preston Griffin", "time", UnityEngine.Random.Range(182,190));

				SetScore("Samson Page", "time", UnityEngine.Random.Range(182,190));
				SetScore("Charles Merritt", "time", UnityEngine.Random.Range(191,205));
				SetScore("David Webster", "time", UnityEngine.Random.Range(191,205));
				SetScore("Peter Matthews", "time", UnityEngine.Random.Range(191,205));
				SetScore("Robert Thomas", "time", UnityEngine.Random.Range(191,205));
				SetScore("Beverly Riley", "time", UnityEngine.Random.Range(191,205));
			}
			else if (Main.Us == 2 )
			{
				// Fixed times 137, 143 and 148, then a group in 150 to 159 and one in 161 to 169.
				SetScore("Richard Pope", "time", UnityEngine.Random.Range(137,138));
				SetScore("Bertram Tyler", "time", UnityEngine.Random.Range(143,144));
				SetScore("Joe Kaboch", "time", Main.ScoreTime);
				SetScore("Randall Briggs", "time", UnityEngine.Random.Range(148,149));


				SetScore("Daniel Simon", "time", UnityEngine.Random.Range(150,160));
				SetScore("Richard Oliver", "time", UnityEngine.Random.Range(150,160));
				SetScore("John Small", "time", UnityEngine.Random.Range(150,160));
				SetScore("Tobias Sanders", "time", UnityEngine.Random.Range(150,160));
				SetScore("Abner Pitts", "time", UnityEngine.Random.Range(150,160));
				SetScore("David Dixon", "time", UnityEngine.Random.Range(150,160));

				SetScore("Nicholas Potter", "time", UnityEngine.Random.Range(161,170));
				SetScore("Donald Carroll", "time", UnityEngine.Random.Range(161,170));
				SetScore("Toby Clark", "time", UnityEngine.Random.Range(161,170));
				SetScore("Amos Walters", "time", UnityEngine.Random.Range(161,170));
				SetScore("William Warren", "time", UnityEngine.Random.Range(161,170));

			}
			else if (Main.Us == 3 )
			{
				// Only the first two times are fixed here, 110 and 115; the third draws 120 to
				// 125, then come a group in 127 to 135 and one in 137 to 146.
				SetScore("Hugo Strickland", "time", UnityEngine.Random.Range(110,111));
				SetScore("Bruce Cox", "time", UnityEngine.Random.Range(115,116));
				SetScore("Joe Kaboch", "time", Main.ScoreTime);
				SetScore("Edward Farmer", "time", UnityEngine.Random.Range(120,126));

				SetScore("Jacob Dean", "time", UnityEngine.Random.Range(127,136));
				SetScore("Brian Leonard", "time", UnityEngine.Random.Range(127,136));
				SetScore("Clifford Neal", "time", UnityEngine.Random.Range(127,136));
				SetScore("Jayson Wheeler", "time", UnityEngine.Random.Range(127,136));
				SetScore("Edward Wilkerson", "time", UnityEngine.Random.Range(127,136));
				SetScore("Joseph Phelps", "time", UnityEngine.Random.Range(127,136));

				SetScore("William Reed", "time", UnityEngine.Random.Range(137,147));
				SetScore("Simon Conley", "time", UnityEngine.Random.Range(137,147));
				SetScore("Bennett Wilson", "time", UnityEngine.Random.Range(137,147));
				SetScore("Warren Greer", "time", UnityEngine.Random.Range(137,147));
				SetScore("Nicholas Watson", "time", UnityEngine.Random.Range(137,147));

			}

		}
	}
	
	
	/// <summary>
	/// Static, so it is shared by every ScoreManager instance and outlives any one of them; it
	/// gates the single rebuild in Update.
	/// </summary>
	public static int i=0;

	/// <summary>
	/// Unity calls this every frame; the rebuild runs on the first frame where Main.zapisrecorda
	/// and Main.stop are both true while i is 0.
	/// </summary>
	void Update()
	{
		if (Main.zapisrecorda && i==0 && Main.stop)
		{

			// The roster is built from Main.ScoreTime as it stands on this frame.
			DEBUG_INITIAL_SETUP();
			Debug.Log("obnovlyaem");
			// Raising the shared flag stops further rebuilds on later frames and in other
			// instances; nothing in this class sets it back to 0.
			i += 1;
		}
	}

}
