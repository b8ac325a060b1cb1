using UnityEngine;

public class EffectCenterAI : MonoBehaviour {
	
	public GameObject m_rFollowOBj;
	public float m_fDestorTime = 3.0f;
	public int ShowNum;
	
	// Use this for initialization
	void Start () {
		// Unlike EffectAI, a time of zero also disables auto-destruction.
		if(m_fDestorTime > 0){
			Destroy (gameObject, m_fDestorTime);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if( m_rFollowOBj != null)		{
			Vector3 position = m_rFollowOBj.transform.position;
			position.y += 0.5f;
			// Writes a world position into localPosition, so it only lines up when there is no
			// parent or the parent is at the origin.
			gameObject.transform.localPosition = position;
		}
	}
}
