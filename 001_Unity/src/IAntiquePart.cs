/// <summary>
/// Something an AntiquePart switches when it is clicked.
/// </summary>
public interface IAntiquePart
{
    void On();
    void Off();
}
