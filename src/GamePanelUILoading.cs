/*
 * Records the game time, in seconds since play began, at which this component's Start runs.
 */
using UnityEngine;

public class GamePanelUILoading : MonoBehaviour
{
	public GameObject[] gs;


	private void Start()
	{
		this.startTime = Time.time;
	}

	private void Update()
	{
	}

    public float process;
	public float lastCheckRate;
	public float rate;
	private float startTime;
	
}
