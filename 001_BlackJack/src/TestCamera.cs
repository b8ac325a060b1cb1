using UnityEngine;

/// <summary>
/// Hides whatever non-actor object lies on the line from this camera to a point one unit above the
/// target, and shows the last hidden one again when an actor is hit.
/// </summary>
public class TestCamera : MonoBehaviour
{
    private GameObject m_pLastOBJ;
    public Transform cameraTransform;
    Transform _target;

    void Start()
    {
        cameraTransform = transform;
        // The target is this same transform, so the linecast starts and ends on one object.
        _target = transform;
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

        // Only one hidden object is tracked; hiding a second one drops the reference to the first,
        // which then stays invisible.
        if (Physics.Linecast(cameraTransform.position, check, out hit) )
        {
            GameObject obj = hit.collider.gameObject;
            string tag = obj.tag;

            if (tag != "Monster" && tag != "Player" && tag != "TrapMonster" && tag != "MainCamera")
            {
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
    }
}
