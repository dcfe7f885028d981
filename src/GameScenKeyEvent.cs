using UnityEngine;

public class GameScenKeyEvent : MonoBehaviour
{
	// Use this for initialization
	private void Start()
	{
	}
	
	// Update is called once per frame
	private void Update()
	{
		// GetKey is true on every frame the key is held, so backLastLevel repeats each frame.
		if (Input.GetKey(KeyCode.Escape))
		{
			LevelController.GetInstance().backLastLevel();
		}
	}
}
