/*
 * Base effect that can destroy itself after a delay and copy a source object's position and
 * rotation each frame; Enter and Update are virtual.
 */
using UnityEngine;

public class EffectAI : MonoBehaviour {
	
	public GameObject m_rFollowOBj;
	public GameObject m_underAttackObj;
	public float m_fDestorTime = 3.0f;
	
	public int effectAngleType;
	
	public bool m_bIsFollow;				//是否跟随释放对象
	
	public bool m_bIsFollowRotate;			//是否跟随释放对象的旋转
	
	public int ShowNum;
	
	public virtual void Enter ()
	{		
		// A negative m_fDestorTime keeps the effect until something else removes it.
		if(m_fDestorTime >= 0)
		{
			Destroy (gameObject, m_fDestorTime);
		}
	}	

	// Use this for initialization
	void Start () {		
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// A destroyed source compares equal to null, so a following effect goes with it.
		if(m_bIsFollow && m_rFollowOBj == null)
		{
			Destroy(gameObject);
			
			return ;
		}		
		
		if( m_rFollowOBj != null)
		{
			if(m_bIsFollow)
			{
				Vector3 pos = m_rFollowOBj.transform.position;
				
				gameObject.transform.position = pos;
			}
			
			if(m_bIsFollowRotate) gameObject.transform.rotation = m_rFollowOBj.transform.rotation;
		}
	}
}
