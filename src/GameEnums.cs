/// <summary>
/// Keys under which PlayerPrefs saves the game's progress.
/// </summary>
public class GameEnums {
	public const string Totalscore = "Totalscore";
	public const string TotalUnlockedLevs = "TotalUnlockedLevs";
	public const string Totalflights = "Totalflights";
}
