using UnityEngine;

/// <summary>
/// A fish in the aquarium: a tap whose ray passes within its radius makes it flee from the ray for a
/// while.
/// </summary>
public class AquaFishObject : MonoBehaviour
{
    /// <summary>
    /// Radius per unit of scale, so a fish of scale 3 is hit within 0.3.
    /// </summary>
    private const float RADIUS_PER_SCALE = 0.1f;
    private const float ESCAPE_SPEED = 1.5f;
    private const float ESCAPE_TIME = 1.0f;

    private Vector3 m_vEscapeDir;
    private float m_fEscapeTimer;
    private bool m_bMissionShader;

    public bool ActionEscape(Ray ray)
    {
        Vector3 vToFish = transform.position - ray.origin;
        Vector3 vAway = vToFish - ray.direction * Vector3.Dot(vToFish, ray.direction);
        if (vAway.magnitude > transform.localScale.x * RADIUS_PER_SCALE)
            return false;

        // A ray through the centre drives the fish straight away along it.
        m_vEscapeDir = vAway.magnitude > 0.001f ? vAway.normalized : ray.direction;
        m_fEscapeTimer = ESCAPE_TIME;
        return true;
    }

    public void SetMissionFishShader()
    {
        m_bMissionShader = true;
    }

    void Update()
    {
        if (m_fEscapeTimer <= 0.0f)
            return;
        m_fEscapeTimer -= Time.deltaTime;
        transform.position += m_vEscapeDir * ESCAPE_SPEED * Time.deltaTime;
    }
}
