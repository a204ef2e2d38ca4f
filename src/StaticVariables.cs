// this script allows to save variables that can be accesed by any other script
public class StaticVariables  {

    public static bool soundsEnabled = true;
    public static bool isHorseMoving;
    public static bool isHorseAnimatingJumporRearUp;
    public static bool isStandAnimRunning;
    public static bool GameSuccess;
    public static bool LevelEnd;
    public static bool NoSideRotate;
    public static bool ExitNow;
    public static int Score;
    public static bool mathclamp=true;
    public static bool TargetPoint;
    public static bool HorseRun;
    /// <summary>
    /// Ball hit counter, shown by SharkDistruction as ballCount.
    /// </summary>
    public static int Count;
    public static bool healthbar;
    public static bool game_Pause;
    /// <summary>
    /// SharkDistruction adds boat hits to MenCounter on levels 8 and 10, and untags boats on level
    /// 10.
    /// </summary>
    public static int LevelCounter;
    public static int  MaxLevels= 10;
    public static int AnimalId= 1;
    public static int boat;
    public static int umbrella;
    public static int soldiers;
    /// <summary>
    /// Raised by character hits and, on levels 8 and 10, by boat hits.
    /// </summary>
    public static int MenCounter;


    /// <summary>
    /// Returns per-level state to its starting values. LevelCounter, MaxLevels, AnimalId,
    /// soundsEnabled, healthbar and game_Pause are not touched, so they keep their values through a
    /// reset.
    /// </summary>
    public static void reset()
    {

        GameSuccess = false;
        isHorseMoving = false;
        isHorseAnimatingJumporRearUp = false;
        isStandAnimRunning = false;
     
        LevelEnd = false;
        NoSideRotate = false;
        ExitNow = false;
        Score = 0;
        TargetPoint = false;
        HorseRun = false;
        Count = 0;
        mathclamp = true;
        boat = 0;
        umbrella = 0;
        soldiers = 0;
        MenCounter = 0;
    }
}
