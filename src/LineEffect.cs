/*
 * Redraws an 11-point line from m_rFollowOBj to m_underAttackObj, without the base follow or
 * self-destroy checks.
 */
using UnityEngine;

public class LineEffect : EffectAI {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	override public void Update () {
		SetPoint(m_rFollowOBj.transform.position, m_underAttackObj.transform.position);
	}
	
	public void SetPoint(Vector3 startPos, Vector3 endPos) {
		Vector3 direction = endPos - startPos;
		direction.Normalize();
		float distance = Vector3.Distance(startPos, endPos);
		
		// Both ends rise one unit, so direction and distance stay valid.
		startPos.y ++;
		endPos.y ++;
		
		// Inner points step a tenth of the distance, e.g. 10 apart gives points at 1 through 9.
		float smallWidth = distance * 0.1f;
		LineRenderer lineRenderer = GetComponent<LineRenderer>();
		lineRenderer.SetVertexCount(10 + 1);
		
		lineRenderer.SetPosition(0, startPos);
		
		for(int i = 1; i < 10; ++i) {
			lineRenderer.SetPosition(i, startPos + direction * smallWidth * i);
		}
		
		lineRenderer.SetPosition(10, endPos);
	}
}
