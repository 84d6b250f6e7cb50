// Stand-in for NGUI's widgets (outside code that can't be had here): only the members the scripts use.
// Nothing is drawn; NGUI's OnClick is sent by the host with GameObject.SendMessage.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = new Color(1f, 1f, 1f, 1f);
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISlider : MonoBehaviour
{
	public float sliderValue;
}

public class UIButton : MonoBehaviour
{
}

public class UIButtonScale : MonoBehaviour
{
}
