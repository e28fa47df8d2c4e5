using System.Linq;
using UnityEngine;

/// <summary>
/// Runs the scene's current state every frame. In the aquarium scene it starts the aquarium state on the
/// first aquarium of the scene data.
/// </summary>
public class SceneProcedure : MonoBehaviour
{
    private FSMState<SceneProcedure> m_curState;

    public FSMState<SceneProcedure> CurrentState
    {
        get { return m_curState; }
    }

    public void ChangeState(FSMState<SceneProcedure> state)
    {
        if (m_curState != null)
            m_curState.Exit(this);
        m_curState = state;
        if (m_curState != null)
            m_curState.Enter(this);
    }

    void Start()
    {
        if (Application.loadedLevelName != UnityScene.Aquarium)
            return;

        iQuariumProc aquarium = new iQuariumProc();
        ChangeState(aquarium);
        aquarium.ChangeAquarium(AquaSceneDataManager.DicAquaEffect.Keys.First(), null);
    }

    void Update()
    {
        if (m_curState != null)
            m_curState.Execute(this);
    }
}
