/*
 * Grows or shrinks a chain of effect links as this object moves. Whenever it has moved farther
 * than one link's collider depth since the last change, it chains a new copy of m_GenerateEffect
 * onto the newest link, or, with m_bIsGenerate off, destroys the newest link.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChainEffectAI : MonoBehaviour {
	
	public GameObject m_GenerateEffect;
	public bool m_bIsGenerate;
	private List<GameObject> m_GenerateEffectList;
	private BoxCollider m_BoxCollider;
	private BoxCollider m_CurrentBoxCollider;
	private GameObject m_LastGenerateEffect;
	private Vector3 m_LastPosition;
	
	void Start () {
		m_bIsGenerate = true;
		m_LastGenerateEffect = gameObject;
		m_BoxCollider = GetComponent<BoxCollider>();
		
		m_GenerateEffectList = new List<GameObject>();
		
		m_LastPosition = gameObject.transform.position;
		m_CurrentBoxCollider = m_GenerateEffect.GetComponent<BoxCollider>();
	}
	
	void Update () {
		// Measured from where the chain last changed, so at most one link is added or removed per
		// frame.
		float len = Vector3.Distance(m_LastPosition, gameObject.transform.position);
		if(len > m_CurrentBoxCollider.size.z)
		{
			if(m_bIsGenerate)
			{
				GameObject chainEffect = Instantiate(m_GenerateEffect, m_LastGenerateEffect.transform.position, m_LastGenerateEffect.transform.rotation) as GameObject;
				
				// Only z is kept: half of both depths plus their center gap, e.g. depths 2 and 1
				// with centers at 0 give 1.5.
				Vector3 pos = m_BoxCollider.size*0.5f + m_CurrentBoxCollider.size*0.5f + m_BoxCollider.center - m_CurrentBoxCollider.center;
				pos.y = 0;
				pos.x = 0;
				
				// Later links attach to a link, not to this object.
				m_BoxCollider = m_CurrentBoxCollider;
				
				chainEffect.transform.parent = m_LastGenerateEffect.transform;
				chainEffect.transform.localPosition = pos;
				
				m_GenerateEffectList.Add(chainEffect);
				m_LastGenerateEffect = chainEffect;
			}
			else 
			{
				if(m_GenerateEffectList.Count > 0)
				{
					GameObject eff = m_GenerateEffectList[m_GenerateEffectList.Count - 1];
					m_GenerateEffectList.Remove(eff);
					Destroy(eff);
					
					// The next segment hangs on the newest one left, or on this object with its own collider.
					m_LastGenerateEffect = m_GenerateEffectList.Count > 0 ? m_GenerateEffectList[m_GenerateEffectList.Count - 1] : gameObject;
					if(m_GenerateEffectList.Count == 0)
						m_BoxCollider = GetComponent<BoxCollider>();
				}
			}
			
			m_LastPosition = gameObject.transform.position;
		}
	}
}
