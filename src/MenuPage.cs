/// <summary>
/// Level, scores and flags that the scenes hand on to each other.
/// </summary>
public class MenuPage {
	public static int currentLevel = 1;
	public static int lvlscore;
	public static int totalscore;
	public static int lvlcoins;
	public static bool fromlvlpage;
}
