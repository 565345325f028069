using UnityEngine;

public class Sound_menu : MonoBehaviour {

	/// <summary>
	/// 1 while sound is on; static, so it survives scene loads.
	/// </summary>
	static public int sound=1;
}
