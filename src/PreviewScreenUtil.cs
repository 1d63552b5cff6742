using UnityEngine;

public class PreviewScreenUtil
{
	/// <summary>
	/// The screen rect, in pixels with y up from the bottom, that the object's renderer bounds
	/// cover as Camera.main sees them.
	/// </summary>
	public static Rect getObjectBounds(GameObject obj)
	{
		Bounds bounds = obj.renderer.bounds;
		Vector3 min = bounds.min;
		Vector3 max = bounds.max;

		float minX = float.MaxValue;
		float minY = float.MaxValue;
		float maxX = float.MinValue;
		float maxY = float.MinValue;

		// The eight corners of the box.
		for (int i = 0; i < 8; i++)
		{
			Vector3 corner = new Vector3((i & 1) == 0 ? min.x : max.x, (i & 2) == 0 ? min.y : max.y, (i & 4) == 0 ? min.z : max.z);
			Vector3 point = Camera.main.WorldToScreenPoint(corner);
			minX = Mathf.Min(minX, point.x);
			minY = Mathf.Min(minY, point.y);
			maxX = Mathf.Max(maxX, point.x);
			maxY = Mathf.Max(maxY, point.y);
		}

		return new Rect(minX, minY, maxX - minX, maxY - minY);
	}
}
