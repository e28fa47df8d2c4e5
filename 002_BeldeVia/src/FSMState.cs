using UnityEngine;


/// <summary>
/// One state of a finite state machine over owner type T; the owner is passed to every call.
/// </summary>
public abstract class FSMState<T>
{
    //this is executed when the state is entered
    public abstract void Enter(T Entity);

    /// <summary>
    /// Called on each update while this state is current.
    /// </summary>
    public abstract void Execute(T Entity);


    //this is executed when the state exits
    public abstract void Exit(T Entity);
}
