/*
 * Runs the aquarium scene as a state of a SceneProcedure state machine. Enter positions the main
 * camera, finds the click particles, starts a fog fade-in and prepares the caustics projection
 * matrices and texture frames. Execute then fades the fog and turns each finished tap into an
 * escape test. Exit destroys the loaded fish. ChangeAquarium sets the current aquarium id, applies
 * its fog color and ambient light, and loads its fish one after another, keeping isLoading true
 * until the last one arrives. Loaded fish are kept both by UID and in load order.
 */
using UnityEngine;
using LitJson;
using System.Collections.Generic;
using System;

public sealed class iQuariumProc : FSMState<SceneProcedure>
{
    #region member_variables

    /// <summary>
    /// 기본 물고기 크기
    /// </summary>
    private const float DEF_FISH_SCALE = 3.0f;

    /// <summary>
    /// 큰물고기 그림자 z축 높이
    /// </summary>
    private const float BIG_FISH_Z = 6.0f;

    /// <summary>
    /// 물고기 현실 길이 최대값
    /// </summary>
    private const float REAL_LENGTH_MAX = 6.0f;

    /// <summary>
    /// 물고기 현실 길이 0.04 이상만 됨
    /// </summary>
    private const float REAL_LENGTH_MIN = 0.04f;

    /// <summary>
    /// Min Velocity
    /// </summary>
    private const float MOVE_SPEED_MIN = 0.4f;

    /// <summary>
    /// Max Velocity
    /// </summary>
    private const float MOVE_SPEED_MAX = 0.7f;
    /// <summary>
    /// 물고기 기본 이동속도
    /// </summary>
    private const float DEF_MOVE_SPEED = 0.55f;

    /// <summary>
    /// Velocity Max
    /// </summary>
    private const float VELOCITY_MAX = 4.0f;

    /// <summary>
    /// 도망칠때  물고기의 속도비율 배수수치
    /// </summary>
    private const float ESCAPE_VELOCITY_RATIO = 2.5f;

    /// <summary>
    /// 작은물고기 속도저하  ,
    /// </summary>
    private const float VELOCITY_SMALL_MIN = 0.8f;

    private const float VELOCITY_NORMAL_MIN = 1.0f;
    private const float VELOCITY_BIG_MIN = 1.3f;

    private const float SMALL_LENGTH_MAX = 0.15f;
    private const float NORMAL_LENGTH_MAX = 1.0f;

    private Transform m_tmFishParent;
    /// <summary>
    /// Loaded fish by UID; UnloadFish destroys the object and drops the entry, and tap tests walk
    /// every entry.
    /// </summary>
    private Dictionary<string, GameObject> m_dicLoadedFish = new Dictionary<string, GameObject>();
    /// <summary>
    /// Same fish in load order, for GetFishObject(int); it is created in Init, so Enter must run
    /// before ChangeAquarium.
    /// </summary>
    private List<GameObject> m_listMyFishObj;

    /// <summary>
    /// Key into the AquaSceneDataManager effect and fish tables; set only by ChangeAquarium.
    /// </summary>
    private string m_strCurrAquaId;
    private string m_strBaseAquaId;

    /// <summary>
    /// True while the opening fog fade is running; once it ends, UpdateFogValue pins the density to
    /// m_fFogValue every frame.
    /// </summary>
    private bool m_bInitFogValue;
    private float m_fFogValueTimer;
    private float m_fFogValue;

    // @ Effect variables.
    private GameObject m_particleBubbleUp;      // 물 위로 올라가는 기포
    private GameObject m_particleBubble;        // 터치효과
    private GameObject m_particleTwinkle;       // 터치에 의해 움직임 반작이

    private GameObject m_goIQuariumBgCamera;     // 배경 카메라
    private Transform m_tmBubleUp;              // 물 위로 올라가는 기포 

    private int m_iTexAniNum;

    private Vector3 m_vCamPos = new Vector3(0.0f, 0.1f, -2.3f);

    //@ Causctics Variables.
    private Matrix4x4 m_matMainLPT;
    private Matrix4x4 m_matSubLPT;
    private Texture2D[] m_texCaustics;

    /// <summary>
    /// Sequential load state: m_iLoadCount fish to load, m_nCurLoadCount done so far, and the
    /// callback to run when the two match.
    /// </summary>
    private bool m_bLoading;
    private int m_iLoadCount;
    private int m_nCurLoadCount;
    private System.Action m_funcLoadComplete;

    private float m_fElapsedTime;

    #endregion

    #region method

    public bool isLoading
    {
        get { return m_bLoading; }
    }

    private void SetEnvironment()
    {
        Debug.Log("SetEnvironment");

        // Without effect data for the id, fog color and ambient light stay as they were.
        if (!AquaSceneDataManager.DicAquaEffect.ContainsKey(m_strCurrAquaId))
            return;

        RenderSettings.fogColor = AquaSceneDataManager.DicAquaEffect[m_strCurrAquaId].m_fogColor;
        // Zero here does not last: after the fade-in, UpdateFogValue sets the density back to
        // m_fFogValue each frame.
        RenderSettings.fogDensity = 0.00f;
        RenderSettings.ambientLight = AquaSceneDataManager.DicAquaEffect[m_strCurrAquaId].m_ambient;
    }

    public override void Enter(SceneProcedure SceneProc)
    {
        Debug.Log("iQuariumProc Enter");
          
        Init();
    }

    public override void Execute(SceneProcedure SceneProc)
    {
        UpdateBubbleParticle();
        UpdateFish();
        UpdateFogValue();

        UpdateTouchEvent();
    }

    public override void Exit(SceneProcedure SceneProc)
    {
        // Destroys every loaded fish so none outlive the state.
        StopAmbientSound();
        UnloadFishes();

    }

    private void Init()
    {
        // Data tables are set up first, since SetEnvironment and BeginLoadFishes read them.
        AquaSceneDataManager.Init();

        Camera.main.transform.position = m_vCamPos;

        LoadSound();

        m_listMyFishObj = new List<GameObject>();

        m_particleBubble = GameObject.Find("Aqua_EffClick");
        m_particleTwinkle = GameObject.Find("Aqua_EffClick/Star");

        // Emission stays off until a tap makes a fish escape.
        EnableParticle(false);

        // for fog
        m_bInitFogValue = true;
        m_fFogValueTimer = 0.0f;
        // Target density; the fade reaches it after about two seconds of Execute frames (one
        // second of waiting, one second of ramp).
        m_fFogValue = 0.02f;

        SetTextureMatrix();
        LoadCausticsTexture();

        GameObject goGUIBk = GameObject.Find("AquaBackgroundCamera/GUIBk");

        if (goGUIBk != null)
        {
        }
    }

    private void LoadSound()
    {
    }
       
    private void SetTextureMatrix()
    {
        Camera CameraLight = GameObject.FindWithTag("LightCamera").GetComponent<Camera>();
        if (null == CameraLight)
        {
            Debug.LogError("Couldn't Find Light Camera");
            return;
        }
        // The wide size 3 view gives the main matrix; the size 0.75 view below gives the sub
        // matrix, and the camera is left at 0.75.
        CameraLight.orthographicSize = 3.0f;
        Matrix4x4 mSkewTexMat;
        mSkewTexMat = new Matrix4x4();
        // Scale-and-bias matrix: halves each axis and adds 0.5, mapping clip space from -1..1 to
        // texture space 0..1.
        mSkewTexMat.SetColumn(0, new Vector4(0.5f, 0.0f, 0.0f, 0.0f));//  0.5，0，0，0.5
        mSkewTexMat.SetColumn(1, new Vector4(0.0f, 0.5f, 0.0f, 0.0f));//  0，0.5，0，0.5
        mSkewTexMat.SetColumn(2, new Vector4(0.0f, 0.0f, 0.5f, 0.0f));
        mSkewTexMat.SetColumn(3, new Vector4(0.5f, 0.5f, 0.5f, 1));   //  0，0，0，1
        // Read right to left: world to light-camera view, then projection, then bias, so a world
        // point becomes a caustics texture coordinate.
        m_matMainLPT = mSkewTexMat * CameraLight.projectionMatrix * CameraLight.worldToCameraMatrix;

        CameraLight.orthographicSize = 0.75f;
        mSkewTexMat.SetColumn(0, new Vector4(0.5f, 0.0f, 0.0f, 0.0f));
        mSkewTexMat.SetColumn(1, new Vector4(0.0f, 0.5f, 0.0f, 0.0f));
        mSkewTexMat.SetColumn(2, new Vector4(0.0f, 0.0f, 0.5f, 0.0f));
        mSkewTexMat.SetColumn(3, new Vector4(0.5f, 0.5f, 0.5f, 1));
        m_matSubLPT = mSkewTexMat * CameraLight.projectionMatrix * CameraLight.worldToCameraMatrix;
    }

    public Matrix4x4 GetMainCausticsMatrix()
    {
        return m_matMainLPT;
    }

    public Matrix4x4 GetSubCausticsMatrix()
    {
        return m_matSubLPT;
    }

    private void LoadCausticsTexture()
    {
        // Frames are numbered from 1 with three digits: i = 0 loads Caustics_001 and i = 31 loads
        // Caustics_032; a missing frame stays null and only logs an error.
        m_iTexAniNum = 32;
        string strTexName = string.Empty;
        m_texCaustics = new Texture2D[m_iTexAniNum];
        for (int i = 0; i < m_iTexAniNum; ++i)
        {
            strTexName = string.Format("{0}{1:000}", "Texture/Aquarium/Caustics/Caustics_", i + 1);

            Debug.LogWarning("strTexName : " + strTexName);
            m_texCaustics[i] = Resources.Load(strTexName) as Texture2D;
            if (null == m_texCaustics[i])
            {
                Debug.LogError("Caustics Texture Load Failed!");
            }
        }
    }

    public Texture2D GetCausticsTexture(int nIdx)
    {
        // nIdx must lie in 0..31, the frame count set in LoadCausticsTexture.
        return m_texCaustics[nIdx];
    }

    public GameObject GetFishObject(string strUID)
    {
        // An unknown UID gives null rather than throwing.
        if (m_dicLoadedFish.Count == 0 || !m_dicLoadedFish.ContainsKey(strUID))
            return null;

        return m_dicLoadedFish[strUID];
    }

    public GameObject GetFishObject(int idx)
    {
        if (m_listMyFishObj == null || m_listMyFishObj.Count == 0)
            return null;
        // idx must be below the number of fish loaded so far.
        return m_listMyFishObj[idx];
    }

    private void AddTestData(string strFishId)
    {
    }

    public void ChangeAquarium(string strAquaId, System.Action func)
    {
        // The id is set first because SetEnvironment and BeginLoadFishes both look it up.
        m_strCurrAquaId = strAquaId;
        SetEnvironment();
        BeginLoadFishes(func);
    }

    /// <summary>
    /// Replaces the fish shown with the current aquarium's, loaded one at a time; func runs after the
    /// last one, or at once when there are none or the aquarium has no scene data.
    /// </summary>
    private void BeginLoadFishes(System.Action func)
    {
        UnloadFishes();
        m_listMyFishObj.Clear();
        m_funcLoadComplete = func;
        // An id absent from the fish table counts as zero fish.
        m_iLoadCount = AquaSceneDataManager.DicAquaFish.ContainsKey(m_strCurrAquaId) ? AquaSceneDataManager.DicAquaFish[m_strCurrAquaId].Count : 0;
        m_nCurLoadCount = 0;
        m_bLoading = m_iLoadCount > 0;
        if (m_bLoading)
            LoadCurFish();
        else if (func != null)
            func();
    }

    private void LoadFishComplete()
    {
        // Each finished fish either starts the next one or, after the last, clears isLoading and
        // runs the stored callback.
        m_nCurLoadCount++;
        if (m_nCurLoadCount >= m_iLoadCount)
        {
            m_bLoading = false;
            if (m_funcLoadComplete != null)
                m_funcLoadComplete();
        }
        else
        {
            LoadCurFish();
        }
    }

    private void LoadCurFish()
    {
        // m_nCurLoadCount doubles as the index of the next fish in the aquarium's list.
        AquaSceneDataManager.AquaFish fish = AquaSceneDataManager.DicAquaFish[m_strCurrAquaId][m_nCurLoadCount];
        LoadFish(m_nCurLoadCount, fish.UID, fish.FishID, fish.FISH_TYPE);
    }

    /// <summary>
    /// The fish is set in a row across the view by its load order and registered by its UID.
    /// </summary>
    private bool LoadFish(int loadOrder, string strUID, string strFishID, FISH_TYPE fishType)
    {
        CreateFish.Instance.LoadFish(strFishID, delegate(GameObject objFish)
        {
            objFish.AddComponent<AquaFishObject>();
            objFish.transform.localScale = Vector3.one * DEF_FISH_SCALE;
            // Centres the row on x = 0 with 0.8 spacing: with three fish, orders 0, 1 and 2 go to
            // -0.8, 0 and 0.8.
            objFish.transform.position = new Vector3((loadOrder - (m_iLoadCount - 1) * 0.5f) * 0.8f, 0.0f, 0.0f);
            // A repeated UID replaces the dictionary entry but still adds to the list.
            m_dicLoadedFish[strUID] = objFish;
            m_listMyFishObj.Add(objFish);
            LoadFishComplete();
        });
        return true;
    }

 
    public void UnloadFishes()
    {
        if (m_dicLoadedFish == null || m_dicLoadedFish.Count == 0)
        {
            return;
        }

        // Keys are copied first because UnloadFish removes entries, and changing a Dictionary
        // while enumerating it throws.
        List<string> listFishUIDs = new List<string>();
        foreach (string key in m_dicLoadedFish.Keys)
        {
            listFishUIDs.Add(key);
        }
        foreach (var fishUID in listFishUIDs)
        {
            UnloadFish(fishUID);
        }
    }

    public void UnloadFish(int iIdx)
    {
        Debug.LogError("UnloadFish error");
    }

    public void UnloadFish(string strUID)
    {
        if (!m_dicLoadedFish.ContainsKey(strUID))
        {
            Debug.LogError("No fishUID : " + strUID);
            return;
        }
        var value = m_dicLoadedFish[strUID];

        // Unity objects compare false once destroyed, so an object that is already gone is only
        // removed from the table.
        if (value)
            UnityEngine.Object.Destroy(value);

        m_dicLoadedFish.Remove(strUID);
    }


    #region Update member variables.

    private void UpdateBubbleParticle()
    {
    }

    private void UpdateFish()
    {
    }

    public void UpdateFogValue()
    {
        if (!m_bInitFogValue)
        {
            RenderSettings.fogDensity = m_fFogValue;
            return;
        }

        // Fade-in: no fog for the first second, then density rises linearly; at a timer of 1.5 s
        // it is 0.02 * 0.5 = 0.01, and from 2 s it holds 0.02 and the fade ends.
        float fElapsedTime = 1.0f;
        float fWaitTime = 1.0f;

        if (m_fFogValueTimer > fWaitTime)
        {
            if (m_fFogValueTimer - fWaitTime < fElapsedTime)
            {
                RenderSettings.fogDensity = m_fFogValue * (m_fFogValueTimer - fWaitTime) / fElapsedTime;
            }
            else
            {
                RenderSettings.fogDensity = m_fFogValue;
                m_bInitFogValue = false;
            }
        }

        // The timer advances after the check, so the first frame sees 0.
        m_fFogValueTimer += Time.deltaTime;
    }

    public void UpdateTouchEvent()
    {
        // In the editor, a released left mouse button acts as a tap; on devices, each touch in its
        // Ended phase does.
        if (Application.isEditor)
        {
            if (Input.GetMouseButtonUp(0))
            {
                Ray r = Camera.main.ScreenPointToRay(Input.mousePosition);
                bool b = ActionFishEscape(r);
                if (b)
                {
                    EnableParticle(true);

                    if (m_particleBubble != null)
                    {
                        // Places the click effect 1.3 units in front of the camera, under the
                        // pointer.
                        m_particleBubble.transform.position =
                            Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 1.3f));
                        m_particleBubble.GetComponent<ParticleSystem>().Play();
                    }
                    if (m_particleTwinkle != null)
                    {
                        m_particleTwinkle.GetComponent<ParticleSystem>().Play();
                    }
                }
            }
        }
        else
        {
            foreach (Touch touch in Input.touches)
            {
                Debug.LogWarning("touch.phase In UpdateTouchEvent : " + touch.phase);
                if (touch.phase == TouchPhase.Ended)
                {
                    Ray r = Camera.main.ScreenPointToRay(touch.position);
                    bool b = ActionFishEscape(r);
                    if (b)
                    {
                        EnableParticle(true);

                        if (m_particleBubble != null)
                        {
                            m_particleBubble.transform.position =
                                Camera.main.ScreenToWorldPoint(new Vector3(touch.position.x, touch.position.y, 1.3f));
                            m_particleBubble.GetComponent<ParticleSystem>().Play();
                        }
                        if (m_particleTwinkle != null)
                        {
                            m_particleTwinkle.GetComponent<ParticleSystem>().Play();
                        }
                    }
                }
            }
        }
    }

    private void EnableParticle(bool bEnable)
    {
        // Emission is written only when it differs from the wanted state.
        if (m_particleBubble != null &&
            m_particleBubble.GetComponent<ParticleSystem>().enableEmission == !bEnable)
        {
            m_particleBubble.GetComponent<ParticleSystem>().enableEmission = bEnable;
        }

        if (m_particleTwinkle != null &&
            m_particleTwinkle.GetComponent<ParticleSystem>().enableEmission == !bEnable)
        {
            m_particleTwinkle.GetComponent<ParticleSystem>().enableEmission = bEnable;
        }
    }

    private bool ActionFishEscape(Ray ray)
    {
        bool foundEscaper = false;
        // Every fish is tested, with no early exit, so all fish hit by the ray get to escape.
        foreach (var kv in m_dicLoadedFish)
        {
            // Relies on the AquaFishObject added in LoadFish.
            AquaFishObject fish = kv.Value.GetComponent<AquaFishObject>();
            if (fish.ActionEscape(ray))
            {
                foundEscaper = true;
            }
        }
        return foundEscaper;
    }


    #endregion

    #region sounds_method

    public void PlayAmbientSound()
    {
    }

    public void StopAmbientSound()
    {
    }

    #endregion sounds_method

    #endregion
}
