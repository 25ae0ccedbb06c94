/*
 * On a Button message, submits Controller.total cast to long, then shows the leaderboard with the
 * same id string.
 */
using UnityEngine;

public class ScoreTable_Button_Ranking : MonoBehaviour
{
	void Button()
    {
		GoogleGPGS.Instance().SubmitScore("LEADERBOARD_ID", (long)Controller.total);
		GoogleGPGS.Instance().ShowLeaderboard("LEADERBOARD_ID");
    }
}
