using UnityEngine;

/// <summary>
/// Hides whatever non-actor object lies on the line from this camera to a point one unit above the
/// player, and shows the hidden one again once the line hits an actor, another object or nothing.
/// </summary>
public class TestCamera : MonoBehaviour
{
    private GameObject m_pLastOBJ;
    public Transform cameraTransform;
    Transform _target;

    void Start()
    {
        cameraTransform = transform;
        // The target is the player; without one Update does nothing.
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        _target = player == null ? null : player.transform;
    }

    void Update()
    {
        if (_target == null)
            return ;

        Vector3 pos = _target.position;
        Vector3 forwardDir = (_target.position - cameraTransform.position).normalized;
        float y = cameraTransform.eulerAngles.y;
        pos = pos - y * forwardDir;


        Debug.DrawLine(cameraTransform.position, _target.position, Color.red);
        RaycastHit hit;
        Vector3 check = _target.position;
        check.y += 1;

        // Only one object is hidden at a time: the one hidden before is shown again first.
        if (Physics.Linecast(cameraTransform.position, check, out hit) )
        {
            GameObject obj = hit.collider.gameObject;
            string tag = obj.tag;

            if (tag != "Monster" && tag != "Player" && tag != "TrapMonster" && tag != "MainCamera")
            {
                if (m_pLastOBJ != null)
                {
                    m_pLastOBJ.renderer.enabled = true;
                }
                obj.renderer.enabled = false;
                m_pLastOBJ = obj;
            }
            else
            {
                if (m_pLastOBJ != null)
                {
                    m_pLastOBJ.renderer.enabled = true;
                }
            }
        }
        else if (m_pLastOBJ != null)
        {
            m_pLastOBJ.renderer.enabled = true;
        }
    }
}
