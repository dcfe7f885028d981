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
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			LevelController.GetInstance().backLastLevel();
		}
	}
}
