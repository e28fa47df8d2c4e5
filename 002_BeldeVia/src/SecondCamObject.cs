/*
 * A second camera that copies the main camera's rotation, position and field of view every frame.
 * It can draw into a screen-sized render texture, and it clears nothing, so it draws over existing
 * content.
 */
using UnityEngine;

public class SecondCamObject : MonoBehaviour
{
    RenderTexture m_RenderTexture;

    Transform m_tmMainCam;

    public void ActiveRenderTexture(bool bActive)
    {
        if (bActive)
        {
            // The texture is created in Start. Calling this earlier assigns null.
            camera.targetTexture = m_RenderTexture;
        }
        else
        {
            camera.targetTexture = null;
        }
    }

    public void EnableDepthOfField(bool bEnable)
    {
    }

    public RenderTexture GetRenderTexture()
    {
        return m_RenderTexture;
    }

    void InitRenderTexture()
    {
        // Fixed at the screen size when created, with a 24-bit depth buffer.
        m_RenderTexture = new RenderTexture(Screen.width, Screen.height, 24);
    }

    void LateUpdate()
    {
        // Runs in LateUpdate, so it follows the main camera after that camera's Update movement.
        transform.eulerAngles = m_tmMainCam.eulerAngles;
        transform.position = m_tmMainCam.position;
        transform.camera.fieldOfView = m_tmMainCam.camera.fieldOfView;
    }

    public void SetClearFlag(CameraClearFlags flag)
    {
        camera.clearFlags = flag;
    }

    // Use this for initialization
    void Start()
    {
        camera.backgroundColor = Color.clear;
        SetClearFlag(CameraClearFlags.Nothing);
        // Needs an object tagged MainCamera, or this throws.
        m_tmMainCam = GameObject.FindWithTag("MainCamera").transform;
        InitRenderTexture();
    }

}
