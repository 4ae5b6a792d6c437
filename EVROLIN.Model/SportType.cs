/*
 * Int-backed sport kinds; an unset value reads as Football, since it is zero.
 */
namespace EVROLIN.Model
{
    public enum SportType
    {
        Football,
        Basketball,
        Baseball,
        Hockey,
        Soccer,
        Tennis,
        Cricket,
        Rugby,
        Volleyball,
        Other
    }
}
