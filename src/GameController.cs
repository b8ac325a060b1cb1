/// <summary>
/// Global static flags for camera control, debug printing, config-update checks and platform index.
/// </summary>
public class GameController
{	
	public static bool IsControlCamera;
	public static bool IsPrintDebugInfo = true;
	public static bool IsCheckConfigUpdate = true;
	public static int GamePlatformIndex = 1;
}
