/// <summary>
/// A state that a StateMachine drives for its owner.
/// </summary>
public interface IState<T>
{
    T Parent { get; set; }
    int StateNumber { get; set; }

    void OnAwake();
    void OnEnter();
    void OnExit();
    void OnUpdate();
}
