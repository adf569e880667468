/// <summary>
/// Tag names, plus a global music on-or-off flag that lasts for the whole process.
/// </summary>
public static class Constant {
	public static bool music = true;

	public static class TAG {
		public const string PLAYER = "Player", HINT = "Hint", NPC = "NPC", Penelope = "Penelope", MUSIC = "Music";
	}
}
