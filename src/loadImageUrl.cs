/*
 * Downloads one fixed image when the object starts and shows it as the sprite of this object's
 * Image. The download runs in a coroutine so frames keep running meanwhile.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class loadImageUrl : MonoBehaviour {

	// Use this for initialization
	void Start () {
		LoadImage ();
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void LoadImage () {
		StartCoroutine(RealLoadImage ());

	}

	IEnumerator RealLoadImage () {
		string url = "http://images.example/downloads/TileLogo.png";
		WWW imageURLWWW = new WWW (url);
		yield return imageURLWWW;
		// On a failed download the texture is null and the current sprite stays. The new sprite
		// covers the whole texture, with its pivot at the bottom-left corner.
		if (imageURLWWW.texture != null) {
			Sprite sprite = Sprite.Create (imageURLWWW.texture, new Rect (0, 0, imageURLWWW.texture.width, imageURLWWW.texture.height), Vector2.zero);
			GetComponent <Image>().sprite = sprite;
		}
		yield return null;
	}
}
