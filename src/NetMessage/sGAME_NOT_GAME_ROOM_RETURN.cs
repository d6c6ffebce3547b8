/*
 * Declares an empty message class with no fields, no parsing and no error handling.
 */
namespace NetMessage
{
    public class sGAME_NOT_GAME_ROOM_RETURN
    {
    }
}
