/// <summary>
/// Every text the game shows, in one place.
/// </summary>
public class Words {

	/// <summary>
	/// MenuShowsCaptions expects the menu labels of the same names to show these four strings.
	/// </summary>
	static public string player1="1 player";
	static public string player2="2 players";
	static public string left_hand="left hand";
	static public string right_hand="right hand";

	static public string wait2="Wait for the signal...";
	static public string fire="...then draw and shoot!";
	static public string play="Play";
	static public string wait2_1="Swipe your zone to draw";
	static public string wait2_2="Then tap fire before the other cowboy";

	static public string wait1="Too early!";
	static public string wait3="Not so fast, cowboy!";

	/// <summary>
	/// The duel tests expect win1 or win2 on start_label in the two-player level, and you_win or
	/// you_lose in the bot levels.
	/// </summary>
	static public string win1="Player 1 wins!";
	static public string win2="Player 2 wins!";
	static public string you_win="You win!";
	static public string you_lose="You lose!";
	static public string once_more="Once more";
}
