/*
 * Byte-sized game progress kinds; an unset value reads as None, which is zero.
 */
namespace EVROLIN.Model
{
    public enum GameProgressType : byte
    {
        None,
        Baseball,
        Quarters,
        Halves,
        Hockey,
        Soccer,
        Tennis
    }
}
