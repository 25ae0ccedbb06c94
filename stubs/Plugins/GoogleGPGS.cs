// Stand-in for the leaderboard service's plug-in: no sign-in and no server. It keeps the scores
// submitted to each board and the board last shown, so that a run can read them back.
using System.Collections.Generic;

public class GoogleGPGS
{
	static GoogleGPGS instance;

	public Dictionary<string, List<long>> scores = new Dictionary<string, List<long>>();
	public string shownBoard;

	public static GoogleGPGS Instance ()
	{
		if (instance == null) instance = new GoogleGPGS();
		return instance;
	}

	public void SubmitScore (string board, long score)
	{
		if (!scores.ContainsKey(board)) scores[board] = new List<long>();
		scores[board].Add(score);
	}

	public void ShowLeaderboard (string board)
	{
		shownBoard = board;
	}
}
