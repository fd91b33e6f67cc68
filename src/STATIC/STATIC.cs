// Values handed from scene to scene, as the title screen sets them.
public static class STATIC
{
	public static ENUM.Mode PLAY_GAMEMODE = ENUM.Mode.MAIN;
	public static ENUM.Ending PLAY_ENDING = ENUM.Ending.ENDING_NORMAL;
	public static bool SCENE_FROM_XENOMEND = false;
	public static bool ENABLE_INGAME_AD = true;
}

public static class CONST
{
	// Box pages; BoxContent's own BOX_MAX counts the 100 slots.
	public const int BOX_MAX = 9;
}
