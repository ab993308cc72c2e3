/*
 * Lists nine game states, from Game and Menu through Pause and Battle.
 */
namespace GameFramework.GameTypes
{
    public enum GameState
    {
        Game,
        Menu,
        Options,
        Credits,
        Loading,
        Play,
        Stop,
        Pause,
        Battle,
    }
}
