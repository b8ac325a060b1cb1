/*
 * Turns a crosshair to face the camera, shrinks it and spins it 135 degrees with iTween, and then
 * drifts it toward the camera.
 */
using UnityEngine;

public class CrosshairEffect : MonoBehaviour {
	
    GameObject obj;
    GameObject m_camera;
    
	void Start () {
		obj = transform.GetChild(0).gameObject;
        m_camera = GameObject.FindGameObjectWithTag("MainCamera");
        transform.forward = -m_camera.transform.forward;
		iTween.ScaleTo(gameObject, new Vector3(0.5f, 0.5f, 0.5f), 0.6f);	
		iTween.RotateAdd(gameObject, iTween.Hash("amount", new Vector3(0f, 0f, 135f),"time", 0.5f, "space", Space.Self));		
	}
    
    void LateUpdate()
    {
        // Moves 0.8 units on each frame, not scaled by time.
        transform.position += m_camera.transform.forward * -0.8f;
    }
}
