/*
 * Loads a list of fish by ID one at a time into hidden, randomly placed objects, then lets callers
 * show, hide or destroy them by their list index. Init copies the IDs and finds the light.
 * BeginLoadFish starts a chain: each CreateFish callback stores the fish and starts the next load,
 * and the stored delegate fires once the count is reached. A load starts only after the previous
 * callback, so as long as each callback arrives once, a fish's index in m_listLoadFish matches its
 * ID's index. The mission path clears the fish and turns on the bubble object instead.
 */
using UnityEngine;
using System.Collections.Generic;

public class AquaRenderCamera : MonoBehaviour
{
	public delegate void DelegateLoadFishComplete();

	public GameObject m_objLight = null;

	public GameObject m_objBubble = null;

	DelegateLoadFishComplete m_delLoadComplete = ()=>{};

	List<GameObject> m_listLoadFish = new List<GameObject>();

	int m_iMissionFishIdx = 0;

	int m_iLoadCount = 0;
	int m_nCurLoadCount = 0;
    List<string> m_ListLoadString = new List<string>();

	Cubemap m_Cubemap = null;
	
	GameObject m_objSphere = null;
	
	void Awake( )
	{
		// Clears any Inspector reference, so the light is known only after Init finds it by name;
		// ShowFish depends on that having happened.
		m_objLight = null;
	}

	void Start () {
	}

	void Update () {
		if(m_objLight != null)
		{
		}
	}

    public void Init(List<string> ListLoadString)
    {
        m_objLight = GameObject.Find("Directional light");        
        // Appends to the IDs already held, so calling Init a second time queues the same IDs again
        // after the first set.
        foreach(string strLoadString in ListLoadString)
        {
            m_ListLoadString.Add(strLoadString);
        }
    }

    public void LoadMissionFishies() {
        for (int i=0; i < m_listLoadFish.Count; i++) {
            DestroyImmediate(m_listLoadFish[i]);
        }
        m_listLoadFish.Clear();
    }

    public void InitMissionMode(DelegateLoadFishComplete delLoadComplete) {
        m_iMissionFishIdx = 0;
        if (m_listLoadFish.Count > 0) {
            for (int i=0; i < m_listLoadFish.Count; i++) {
                DestroyImmediate(m_listLoadFish[i]);
            }
        }
        m_listLoadFish.Clear();
        m_delLoadComplete = delLoadComplete;
        LoadMissionFishies();
        m_objBubble.SetActive(true);
    }
    public void ShowFish(int idx) {
        m_objLight.SetActive(true);
        m_listLoadFish[idx].SetActive(true);
    }

    public void HideFish(int idx) {
        m_listLoadFish[idx].SetActive(false);
    }
    public void HideAllFish() {
        for (int i=0; i < m_listLoadFish.Count; i++) {
            m_listLoadFish[i].SetActive(false);
        }
    }

    public static string GetBkName(string strAquaID) {
        int nBG = 0;
        // The seventh character picks the background number. A non-digit there leaves the number
        // at 0, and an ID shorter than seven characters makes Substring throw. For an ID whose
        // seventh character is 3, the path ends in AquariumBk_3.
        int.TryParse(strAquaID.Substring(6, 1), out nBG);
        string strBKName = "Texture/Aquarium/AquariumBk_" + nBG.ToString();
        return strBKName;
    }

    public void SetTargetTexture(RenderTexture targetTexture)
    {
        GameObject objBG = GameObject.Find("AquaBackgroundCamera");
        if (objBG != null) {
            objBG.GetComponent<Camera>().targetTexture = targetTexture;
        }
    }

    public void UnloadFish() {
        for (int i=0; i < m_listLoadFish.Count; i++) {
            // Destroy is deferred to the end of the frame, unlike DestroyImmediate in the mission
            // methods; the list is emptied right away in both cases.
            Destroy(m_listLoadFish[i]);
        }
        m_listLoadFish.Clear();
    }

    void SetMissionShader(AquaFishObject script, bool bGotFish) {
        if (bGotFish) return;
        Renderer objRender = script.GetComponentInChildren<Renderer>();
        objRender.material.shader = Resources.Load("Custom/MissionFish") as Shader;
        script.SetMissionFishShader();
    }

    void SetRandomPlacement(Transform tmFish, float z, bool bUseDefPos) {
        // The top-right screen corner, at distance z from the main camera and turned into world
        // space, bounds the random spread: x and y are drawn between minus and plus that corner.
        // Both branches below get a random turn about the up axis and depth z.
        Vector3 spawnerMax = new Vector3(Camera.main.pixelWidth, Camera.main.pixelHeight, z);
        Vector3 spawnerStart = Camera.main.ScreenToWorldPoint(spawnerMax);

        float randomDegree = Random.Range(0.0f, 360.0f);
        tmFish.localRotation = Quaternion.AngleAxis(randomDegree, Vector3.up); 

        float randomX = Random.Range(-spawnerStart.x, spawnerStart.x);
        float randomY = Random.Range(-spawnerStart.y, spawnerStart.y);

        Vector3 fishPos = tmFish.localPosition;

        if (!bUseDefPos) {
            fishPos.x = randomX;
            fishPos.y = randomY;
            fishPos.z = z;
        } else {
            // Fixed row two units apart: indices 0, 1 and 2 give x of -2, 0 and 2.
            fishPos.x = -2.0f + m_iMissionFishIdx * 2.0f;
            fishPos.y = 0.0f;
            fishPos.z = z;
            m_iMissionFishIdx++;
        }

        tmFish.localPosition = fishPos;
    }

    public void BeginLoadFish(DelegateLoadFishComplete delLoadComplete)
    {
        m_delLoadComplete = delLoadComplete;

        // With no IDs the delegate runs at once. Otherwise the count is fixed here and loading
        // starts from index 0.
        if(m_ListLoadString.Count > 0)
        {
            m_iLoadCount = m_ListLoadString.Count;
            m_nCurLoadCount = 0;
            LoadCurFish();
        }
        else
        {
            if(m_delLoadComplete != null)
            {
                m_delLoadComplete( );
            }
        }
    }

    void LoadFishComplete()
    {
        m_nCurLoadCount++;
        // The last callback fires the completion delegate instead of starting another load.
        if (m_nCurLoadCount >= m_iLoadCount)
        {
            if(m_delLoadComplete != null)
            {
                m_delLoadComplete( );
            }
        }
        else
        {            
            LoadCurFish();
        }
    }

    void LoadCurFish()
    {
        LoadFish(m_ListLoadString[m_nCurLoadCount], false);
    }

	/// <summary>
	/// The fish is loaded hidden and placed at random in front of the camera.
	/// </summary>
	bool LoadFish( string strFishID, bool bUseEnvMap ) {
		CreateFish.Instance.LoadFish(strFishID, delegate(GameObject objFish) {
			objFish.SetActive(false);
			SetRandomPlacement(objFish.transform, 5.0f, false);
			m_listLoadFish.Add(objFish);
			LoadFishComplete();
		});
		return true;
	}
}
