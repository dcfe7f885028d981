/*
 * Loads the scene named by the static levelName in the background behind a loading screen. Start
 * hides the dots, starts the load with scene activation held back, runs the dot animation and
 * picks a random background and tip. Update turns each new load progress into an iTween tween
 * whose OnUpdate callback moves the slider. The scene may activate only once the tween hands
 * OnUpdate a value of 1.
 */
using System;
using UnityEngine;
using System.Collections;
using Random = UnityEngine.Random;

public class LoadingScenLogic : MonoBehaviour
{
		public UISlider progressBar;
		public float lastCheckRate;
		public UISprite bg;
		public UILabel label;
		public UISprite[] loadingPoint;
		public float pointAnimationDuration = 2f;
		private AsyncOperation async = null; // 当前进度信息
		public static string levelName;

		private void loadAsync ()
		{
				if (levelName != null) {
						async = Application.LoadLevelAsync (levelName);
						async.allowSceneActivation = false;
				}
		}

		public void OnUpdate (float v)
		{
				progressBar.sliderValue = v;
				if (v >= 1.0f) {
						async.allowSceneActivation = true;
				}
		}

		IEnumerator pointAnimation ()
		{
				// With the default 2 seconds and four dots, each dot appears 0.5 s after the
				// previous one.
				var deltaTime = pointAnimationDuration / loadingPoint.Length;
				for (int i = 0; i < loadingPoint.Length; i++) {
						yield return new WaitForSeconds (deltaTime);
						loadingPoint [i].gameObject.SetActive (true);
				}
				for (int i = loadingPoint.Length - 1; i >= 0; i--) {
						loadingPoint [i].gameObject.SetActive (false);
				}
				yield return new WaitForSeconds (deltaTime);
		}

		void Start ()
		{
				lastCheckRate = 0;
				
				foreach (var item in loadingPoint) {
						item.gameObject.SetActive (false);
				}
				
				loadAsync ();
				StartCoroutine (pointAnimation ());

				// The integer Range excludes its upper bound, so this returns 1 or 2 with equal
				// odds.
				if (Random.Range (1, 3) == 1) {
						bg.spriteName = "loading1";
				} else {
						bg.spriteName = "loading2";
				}
				label.text = GameSetting.GetInstance ().tips [Random.Range (0, GameSetting.GetInstance ().tips.Length)];
		}

		void Update ()
		{
				if (async != null) {
						if ((lastCheckRate != async.progress && lastCheckRate < 0.9f) || (lastCheckRate < 1.0f && async.isDone)) {
								lastCheckRate = async.progress;
								// While activation is held back, progress stops at 0.9, so 0.9 is
								// treated as fully loaded.
								if (async.isDone || lastCheckRate >= 0.9f) {
										lastCheckRate = 1.0f;
								}
								iTween.Pause (gameObject);
								// The running tween is removed before a new one starts from the
								// slider's current value.
								DestroyImmediate (GetComponent<iTween> ());
								iTween.ValueTo (gameObject, iTween.Hash ("from", progressBar.sliderValue, "to", lastCheckRate,
				                                    "time", 0.8f,
				                                    "easetype", iTween.EaseType.easeOutQuad,
				                                    "onupdate", "OnUpdate"));
						}
						
				}
		}
}
