/*
 * The three choices, of which ABCOnOffGroup switches on one look.
 */
namespace InHouse.UILibrary.Runtime.ABC
{
    public enum ABCType
    {
        A,
        B,
        C
    }
}
