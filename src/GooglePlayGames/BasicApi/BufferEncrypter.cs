/*
 * Delegate taking an encrypt flag and a byte buffer, and returning bytes.
 */
namespace GooglePlayGames.BasicApi
{

    public delegate byte[] BufferEncrypter(bool encrypt, byte[] data);
}
