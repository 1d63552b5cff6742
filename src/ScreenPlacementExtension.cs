/*
 * Moves a transform to one of nine screen anchor points, optionally inset by a pixel offset, at a
 * depth taken from its current z. Every public overload, for GameObject or Transform, forwards to
 * DoScreenPlacement, defaulting to Camera.main and a zero offset.
 */
using UnityEngine;

public static class ScreenPlacementExtension
{
    public static void ScreenPlacement(this GameObject target, ScreenPosition position)
    {
        DoScreenPlacement(target.transform, position, Vector2.zero, Camera.main);
    }

    public static void ScreenPlacement(this GameObject target, ScreenPosition position, Camera renderingCamera)
    {
        DoScreenPlacement(target.transform, position, Vector2.zero, renderingCamera);
    }

    public static void ScreenPlacement(this GameObject target, ScreenPosition position, Vector2 pixelsFromEdge)
    {
        DoScreenPlacement(target.transform, position, pixelsFromEdge, Camera.main);
    }

    public static void ScreenPlacement(this GameObject target, ScreenPosition position, Vector2 pixelsFromEdge, Camera renderingCamera)
    {
        DoScreenPlacement(target.transform, position, pixelsFromEdge, renderingCamera);
    }

    public static void ScreenPlacement(this Transform target, ScreenPosition position)
    {
        DoScreenPlacement(target.transform, position, Vector2.zero, Camera.main);
    }

    public static void ScreenPlacement(this Transform target, ScreenPosition position, Camera renderingCamera)
    {
        DoScreenPlacement(target.transform, position, Vector2.zero, renderingCamera);
    }

    public static void ScreenPlacement(this Transform target, ScreenPosition position, Vector2 pixelsFromEdge)
    {
        DoScreenPlacement(target.transform, position, pixelsFromEdge, Camera.main);
    }

    public static void ScreenPlacement(this Transform target, ScreenPosition position, Vector2 pixelsFromEdge, Camera renderingCamera)
    {
        DoScreenPlacement(target.transform, position, pixelsFromEdge, renderingCamera);
    }

    private static void DoScreenPlacement(this Transform target, ScreenPosition position, Vector2 pixelsFromEdge, Camera renderingCamera)
    {
        Vector3 placementPosition = Vector3.zero;
        // The depth given to ScreenToWorldPoint is the target's z minus the camera's z, which
        // matches the view distance for an unrotated camera.
        float zOffset = -renderingCamera.transform.position.z + target.position.z;

        // Screen coordinates start at the bottom left; pixelsFromEdge.x moves inward from the left
        // or right edge and rightward from the centre, and pixelsFromEdge.y moves inward from the
        // top or bottom edge and downward from the middle row.
        switch (position)
        {
            case ScreenPosition.UpperLeft:
                placementPosition = renderingCamera.ScreenToWorldPoint(new Vector3(pixelsFromEdge.x, Screen.height - pixelsFromEdge.y, zOffset));
                break;
            case ScreenPosition.UpperMiddle:
                // Screen.width / 2 and Screen.height / 2 are integer divisions, so an odd height
                // of 1081 gives a middle of 540.
                placementPosition = renderingCamera.ScreenToWorldPoint(new Vector3(Screen.width / 2 + pixelsFromEdge.x, Screen.height - pixelsFromEdge.y, zOffset));
                break;
            case ScreenPosition.UpperRight:
                // On a 1920 by 1080 screen with an offset of (20, 10), UpperRight maps to screen
                // point (1900, 1070).
                placementPosition = renderingCamera.ScreenToWorldPoint(new Vector3(Screen.width - pixelsFromEdge.x, Screen.height - pixelsFromEdge.y, zOffset));
                break;
            case ScreenPosition.Left:
                placementPosition = renderingCamera.ScreenToWorldPoint(new Vector3(pixelsFromEdge.x, Screen.height / 2 - pixelsFromEdge.y, zOffset));
                break;
            case ScreenPosition.Middle:
                // With the same screen and offset, Middle maps to (980, 530).
                placementPosition = renderingCamera.ScreenToWorldPoint(new Vector3(Screen.width / 2 + pixelsFromEdge.x, Screen.height / 2 - pixelsFromEdge.y, zOffset));
                break;
            case ScreenPosition.Right:
                placementPosition = renderingCamera.ScreenToWorldPoint(new Vector3(Screen.width - pixelsFromEdge.x, Screen.height / 2 - pixelsFromEdge.y, zOffset));
                break;
            case ScreenPosition.LowerLeft:
                placementPosition = renderingCamera.ScreenToWorldPoint(new Vector3(pixelsFromEdge.x, pixelsFromEdge.y, zOffset));
                break;
            case ScreenPosition.LowerMiddle:
                placementPosition = renderingCamera.ScreenToWorldPoint(new Vector3(Screen.width / 2 + pixelsFromEdge.x, pixelsFromEdge.y, zOffset));
                break;
            case ScreenPosition.LowerRight:
                placementPosition = renderingCamera.ScreenToWorldPoint(new Vector3(Screen.width - pixelsFromEdge.x, pixelsFromEdge.y, zOffset));
                break;
        }

        // A ScreenPosition with no case above leaves placementPosition at zero, moving the target
        // to the world origin.
        target.transform.position = placementPosition;
    }
}
