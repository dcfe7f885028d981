// Stand-in for NGUI: each widget holds the value that NGUI would draw.
using UnityEngine;

public class UISlider : MonoBehaviour
{
	public float sliderValue;
}

public class UISprite : MonoBehaviour
{
	public string spriteName;
}

public class UILabel : MonoBehaviour
{
	public string text;
}
