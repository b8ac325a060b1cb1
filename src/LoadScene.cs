using UnityEngine;

public class LoadScene : MonoBehaviour
{
	
	public string LevelName = string.Empty;
	
	// Use this for initialization
	void Start ()
	{
		
	}

	// Update is called once per frame()
	void Update ()
	{
	
	}

	public void SetScene ()
	{		
		// LevelName must name a scene in the build settings.
		UnityEngine.Application.LoadLevel (LevelName);
	}
}
