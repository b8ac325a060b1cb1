/*
 * Draws an arc or ellipse on a LineRenderer in local space; Init must run before CreatePoints,
 * which fills segments + 1 points.
 */
using UnityEngine;

public class Circle : MonoBehaviour {
	
	LineRenderer line;
	public float m_fStarAngle;
	
	public float m_fCircleAngle = 360;
	public int segments;
    public float xradius;
    public float yradius;

	// Use this for initialization
	void Start () {
	    
	}
	
	public void Init()
	{
		line = gameObject.GetComponent<LineRenderer>();
        line.SetVertexCount (segments + 1);
        line.useWorldSpace = false;
	}
	
	public void CreatePoints ()
    {

        float z = 0f;
		float x;
        float y;

	for (int i = 0; i < (segments + 1); i++)
	{
			x = Mathf.Sin (Mathf.Deg2Rad * m_fStarAngle) * xradius;
            y = Mathf.Cos (Mathf.Deg2Rad * m_fStarAngle) * yradius;
            line.SetPosition (i, new Vector3(x,y,z) );
	
		
			// The stored start angle itself advances, so a second call continues the arc; e.g. 4
			// segments over 360 step by 90 degrees.
			m_fStarAngle += (m_fCircleAngle / segments);
	}
	}
}
