using UnityEngine;

public class textshowingagain : MonoBehaviour {
	/// <summary>
	/// The white car's twin of textshowing: static, so all instances share one flag.
	/// </summary>
	public static int whitecar=0;
	// Use this for initialization
	void OnEnable () {
		whitecar=1;
	}
	void OnDisable(){
		whitecar=0;
	}
	// Update is called once per frame
	void Update () {
		
	}
}
