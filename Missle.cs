/*
 * Enums for the game phases and the missile kinds a fighter carries.
 */
namespace Pazinga
{
    public enum GameState
    {
        Start, Menu, Play, GameOver, Loading,
    }

    public enum Missle
    {
        M1,
        M2,
        M3,
        M4,
    }
}
