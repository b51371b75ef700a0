// Stands in for NGUI's UIWidget, UILabel, UISprite, UITexture and UIAtlas: what a widget shows (colour,
// size, text, sprite, texture) kept as state, with its rectangle in local and world space. Nothing is
// drawn; a label sizes itself to its text at half its font size per character.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	[SerializeField] protected Color mColor = Color.white;
	[SerializeField] protected int mWidth = 100;
	[SerializeField] protected int mHeight = 100;

	public Color color {
		get { return mColor; }
		set { mColor = value; }
	}

	public float alpha {
		get { return mColor.a; }
		set { Color c = mColor; c.a = value; color = c; }
	}

	public int width { get { return mWidth; } set { mWidth = value; } }
	public int height { get { return mHeight; } set { mHeight = value; } }

	// Local rectangle (left, bottom, right, top) around the widget's centre.
	public virtual Vector4 drawingDimensions {
		get { return new Vector4(-0.5f * width, -0.5f * height, 0.5f * width, 0.5f * height); }
	}

	// Corners in world space: bottom-left, top-left, top-right, bottom-right.
	public Vector3[] worldCorners {
		get {
			Vector4 d = drawingDimensions;
			Transform t = transform;
			return new Vector3[] {
				t.TransformPoint(new Vector3(d.x, d.y, 0f)),
				t.TransformPoint(new Vector3(d.x, d.w, 0f)),
				t.TransformPoint(new Vector3(d.z, d.w, 0f)),
				t.TransformPoint(new Vector3(d.z, d.y, 0f)),
			};
		}
	}
}

public class UILabel : UIWidget
{
	[SerializeField] string mText = "";
	[SerializeField] int mFontSize = 16;

	public string text {
		get { return mText; }
		set {
			mText = value ?? "";
			string[] lines = mText.Split('\n');
			int longest = 0;
			foreach (string l in lines) longest = Mathf.Max(longest, l.Length);
			mWidth = longest * mFontSize / 2;
			mHeight = lines.Length * mFontSize;
		}
	}

	// The text as printed; labels here neither wrap nor clip, so it is the text.
	public string processedText { get { return mText; } }
}

public class UISprite : UIWidget
{
	[SerializeField] UIAtlas mAtlas;
	[SerializeField] string mSpriteName = "";
	[SerializeField] float mFillAmount = 1f;

	public UIAtlas atlas { get { return mAtlas; } set { mAtlas = value; } }

	public string spriteName { get { return mSpriteName; } set { mSpriteName = value ?? ""; } }

	public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }
}

public class UITexture : UIWidget
{
	[SerializeField] Texture mTexture;

	public Texture mainTexture { get { return mTexture; } set { mTexture = value; } }
}

// Holds the sprites of an NGUI atlas; no art ships, so it is only the reference widgets share.
public class UIAtlas : MonoBehaviour
{
}
